/*
 * Checks that articles added through the admin channel pages reach visitors. AddArticle posts
 * YX_News.aspx for a channel and class and returns the title, which Link then uses to scrape the
 * detail page's address from a list. Each test adds its data as the administrator, then reads,
 * comments or searches in an anonymous Browser. One test also generates static pages and reads ids
 * back from the database.
 */
using System.Text.RegularExpressions;
using Xunit;

// The article pages a visitor opens from a channel's page: YX_DetailNew.aspx through the
// channel's "ArticleContent" template, its comment form, and a new channel's folder.
[Collection("site")]
public class ArticleTests
{
    readonly Site site;
    public ArticleTests(Site site) => this.site = site;

    static async Task<string> AddArticle(Browser admin, string channel, string cls, string title, string content)
    {
        // classroot is the class id, CH2 the title and FreeTextBox1 the body.
        var done = await admin.PostBack(await admin.Get("Admin/channel/YX_News.aspx?ChannelID=" + channel), new() { ["classroot"] = cls, ["CH2"] = title, ["FreeTextBox1"] = content }, "Button1");
        Assert.Contains("添加新闻成功", done.Html);
        return title;
    }

    /// <summary>
    /// The list writes the href without quotes. Returns "" when no link carries the title.
    /// </summary>
    static string Link(Page list, string title) => Regex.Match(list.Html, "href=(YX_DetailNew.aspx\\?YX_ID=\\d+)[^>]*>" + title).Groups[1].Value;

    [Fact]
    public async Task AVisitorOpensAnArticleFromTheChannelPageAndComments()
    {
        var admin = await AdminSignIn.SignInAsAdmin(site);
        string title = await AddArticle(admin, "0", "1", TestData.Name("文章"), "<p>文章正文</p>");
        var b = site.Browser();
        string link = Link(await b.Get("PingDao/WenZhangPingDao.aspx"), title);
        var page = await b.Get("PingDao/" + link);
        Assert.Contains("<b>" + title + "</b>", page.Html);
        Assert.Contains("<p>文章正文</p>", page.Html);
        // The view count before the comment, so that the reopened page can be compared with views
        // + 1.
        int views = int.Parse(Regex.Match(page.Html, "浏览次数：(\\d+)").Groups[1].Value);

        string name = TestData.Name("网友"), text = TestData.Name("好文");
        // Submit fills in and sends the comment form on the article page.
        Assert.Contains("评论成功", (await b.Submit(page, new() { ["Text3"] = name, ["Text4"] = text })).Html);
        page = await b.Get("PingDao/" + link);
        Assert.Contains("<td>" + name + "</td><td>" + text + "</td>", page.Html);
        Assert.Contains("浏览次数：" + (views + 1), page.Html);
    }

    [Fact]
    public async Task ANewChannelsFolderShowsItsPageAndArticlesAndTheStaticPageTheirComments()
    {
        var admin = await AdminSignIn.SignInAsAdmin(site);
        string dir = TestData.Name("c"), name = TestData.Name("频道");
        var added = await admin.PostBack(await admin.Get("Admin/channel/YX_AddChannel.aspx"), new() { ["Channelname"] = name, ["dir"] = dir }, "Button1");
        Assert.Contains("操作成功", added.Html);
        // The new channel's id is found by its unique folder name.
        string channel = Db.Scalar(site, "select YX_ID from YX_Channel where YX_ChannelDir='" + dir + "'").ToString();
        var cls = await admin.PostBack(await admin.Get("Admin/channel/YX_AddArticleClass.aspx?ChannelID=" + channel), new() { ["classroot"] = "0", ["ClassName"] = TestData.Name("类"), ["Keys_Words"] = "k" }, "Button1");
        Assert.Contains("操作成功", cls.Html);
        // The new channel has only this one class, so the lookup by channel finds it.
        string clsId = Db.Scalar(site, "select YX_ID from YX_Article_CMSClass where YX_ChannelClass=" + channel).ToString();
        string title = await AddArticle(admin, channel, clsId, TestData.Name("文章"), "频道正文");
        // Two templates are added. WenZhangPingDao is the channel page, listing the class's
        // articles through its tag. ArticleContent is the detail page, with placeholders and a GET
        // comment form aimed at BiaoDanChuLi.aspx.
        foreach (var (model, content) in new[] {
            ("WenZhangPingDao", "<html><body><b>" + name + "</b>{#Hope_ZiXun*10,1,,30," + clsId + ",0,0,0,400,0#}</body></html>"),
            ("ArticleContent", "<html><body><h1>#News_title#</h1>#News_Content##News_Ping#<form action=\"/News/BiaoDanChuLi.aspx\" method=\"get\"><input type=\"hidden\" name=\"id\" value=\"#News_ID#\" /><input name=\"Text3\" /><input name=\"Text4\" /></form></body></html>") })
        {
            var add = await admin.Get("Admin/YX_SitModel/YX_channel_SitModel.aspx?YX_FS=Add&ChannelID=" + channel);
            Assert.Contains("操作成功", (await admin.PostBack(add, new() { ["YX_fcname"] = model, ["DropDownList4"] = channel, ["content1"] = content }, "Button1")).Html);
        }

        var b = site.Browser();
        // The channel's folder URL serves its WenZhangPingDao template.
        var list = await b.Get(dir + "/");
        Assert.Contains("<b>" + name + "</b>", list.Html);
        var page = await b.Get(dir + "/" + Link(list, title));
        Assert.Contains("<h1>" + title + "</h1>频道正文", page.Html);
        string text = TestData.Name("评论");
        Assert.Contains("评论成功", (await b.Submit(page, new() { ["Text3"] = TestData.Name("网友"), ["Text4"] = text })).Html);

        // Button2 generates the channel's static pages. The article's YX_URL, under Html/, then
        // shows the comment.
        await admin.PostBack(await admin.Get("Admin/YX_GetNewsHtml.aspx?ChannelID=" + channel), null, "Button2");
        string url = Db.Scalar(site, "select YX_URL from YX_CmsArticle where YX_newstitle='" + title + "'").ToString();
        Assert.Contains(text, (await b.Get("Html/" + url)).Html);
    }

    // 房源搜索's 地产咨询 form (housesearch.aspx, which=yx7) lists a 专题 category's article only for a
    // keyword that its content matches.
    [Fact]
    public async Task AVisitorSearchesTopicArticlesByKeyword()
    {
        var admin = await AdminSignIn.SignInAsAdmin(site);
        string cls = TestData.Name("专题");
        var added = await admin.PostBack(await admin.Get("Admin/channel/YX_AddArticleClass.aspx?ChannelID=0"), new() { ["classroot"] = "0", ["ClassName"] = cls, ["Keys_Words"] = "k" }, "Button1");
        Assert.Contains("操作成功", added.Html);
        string clsId = Db.Scalar(site, "select YX_ID from YX_Article_CMSClass where YX_ClassName='" + cls + "'").ToString();
        string content = TestData.Name("正文"), title = await AddArticle(admin, "0", clsId, TestData.Name("文章"), content);
        var b = site.Browser();
        var page = await b.Get("housesearch.aspx");
        // Sends the form with button yx7: dichanzhixun picks the category and guanjianizi the
        // keyword.
        var found = await b.Submit(page, new() { ["dichanzhixun"] = "专题", ["guanjianizi"] = content }, "yx7");
        Assert.Contains(title, found.Html);
        string id = Db.Scalar(site, "select YX_ID from YX_CmsArticle where YX_newstitle='" + title + "'").ToString();
        // (?!\d) keeps id 12 from matching a link to id 123.
        var article = await b.Open(found, @"PingDao/YX_DetailNew\.aspx\?YX_ID=" + id + @"(?!\d)");
        Assert.Contains(title, article.Html);
        Assert.Contains(content, article.Html);
        // A keyword that the content does not contain lists nothing.
        Assert.DoesNotContain(title, (await b.Submit(page, new() { ["dichanzhixun"] = "专题", ["guanjianizi"] = TestData.Name("别的") }, "yx7")).Html);
    }
}
