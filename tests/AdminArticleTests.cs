/*
 * The tests sign in as administrator and drive the admin pages with a Browser, posting each
 * WebForms form by its field names and the name of its submit button. Results are checked twice:
 * in the returned HTML (messages such as 操作成功) and in the database through Db.Scalar. AddChannel
 * and AddClass create a channel or category under a fresh TestData.Name and return its id, which
 * later steps put into query strings as YX_ID, YX_MID or ChannelID. Tests that change shared data,
 * namely the seeded channel 0 and its templates, work on data that already exists, and the
 * template test writes the old text back in a finally block.
 */
using System.Text.RegularExpressions;
using Xunit;

// The admin area's channels, article categories and articles, each used as a signed-in
// administrator from the pages the admin menu links to.
[Collection("site")]
public class AdminArticleTests
{
    /// <summary>
    /// The Site that xUnit passes in for the "site" collection; pages are fetched and the database
    /// is queried through it.
    /// </summary>
    readonly Site site;
    public AdminArticleTests(Site site) => this.site = site;


    // A channel of the template in use, added through YX_AddChannel as an outside channel (no folder).
    async Task<string> AddChannel(Browser b, string name)
    {
        var add = await b.Get("Admin/channel/YX_AddChannel.aspx");
        var done = await b.PostBack(add, new() { ["Channelname"] = name, ["cmstype"] = "0", ["url"] = "http://example.com/" }, "Button1");
        Assert.Contains("操作成功", done.Html);
        // The id is read from the channel list. The lazy .*? with Singleline finds the first
        // YX_EditChannel link that follows the name, even on a later line. If the name is not in
        // the list, Groups[1].Value is "", which the caller checks with Assert.NotEqual.
        var list = await b.Get("Admin/channel/YX_AdminChannel.aspx");
        return Regex.Match(list.Html, Regex.Escape(name) + ".*?YX_EditChannel.aspx\\?YX_ID=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
    }

    /// <summary>
    /// parent "0" adds a top-level category. Any other value is the id of an existing category, and
    /// the new category becomes its child. The id is then looked up in YX_Article_CMSClass by the
    /// unique name.
    /// </summary>
    async Task<string> AddClass(Browser b, string channel, string name, string parent = "0")
    {
        var add = await b.Get("Admin/channel/YX_AddArticleClass.aspx?ChannelID=" + channel);
        var done = await b.PostBack(add, new() { ["classroot"] = parent, ["ClassName"] = name, ["Keys_Words"] = "k" }, "Button1");
        Assert.Contains("操作成功", done.Html);
        return Db.Scalar(site, "select YX_ID from YX_Article_CMSClass where YX_ClassName='" + name + "'").ToString();
    }

    [Fact]
    public async Task AddEditAndDeleteAChannel()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        // Both strings are declared in one statement, so name is set before AddChannel uses it.
        string name = TestData.Name("频道"), id = await AddChannel(b, name);
        Assert.NotEqual("", id);
        var edit = await b.Get("Admin/channel/YX_EditChannel.aspx?YX_ID=" + id);
        // The edit form fills in the stored name as the input's value attribute.
        Assert.Contains("value=\"" + name + "\"", edit.Html);
        string renamed = TestData.Name("改名");
        Assert.Contains("操作成功", (await b.PostBack(edit, new() { ["Channelname"] = renamed }, "Button1")).Html);
        var list = await b.Get("Admin/channel/YX_AdminChannel.aspx");
        Assert.Contains(renamed, list.Html);
        Assert.DoesNotContain(name, list.Html);
        // Deleting is a plain GET with Flag=Del, and the same id goes into both YX_ID and
        // ChannelID.
        Assert.Contains("操作成功", (await b.Get("Admin/channel/YX_EditChannel.aspx?Flag=Del&YX_ID=" + id + "&ChannelID=" + id)).Html);
        Assert.DoesNotContain(renamed, (await b.Get("Admin/channel/YX_AdminChannel.aspx")).Html);
    }

    [Fact]
    public async Task AddRenameReorderAndDeleteCategories()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string channel = await AddChannel(b, TestData.Name("频道"));
        string first = TestData.Name("甲"), second = TestData.Name("乙");
        string firstId = await AddClass(b, channel, first), secondId = await AddClass(b, channel, second);
        string manage = "Admin/channel/YX_AddArticleClass.aspx?YX_SF=Manage&ChannelID=" + channel;
        var list = await b.Get(manage);
        // The manage list shows categories in the order they were added, so first comes before
        // second.
        Assert.True(list.Html.IndexOf(first) < list.Html.IndexOf(second));

        // Dic=Down moves first one place below second. The response is not checked; only the order
        // in the list afterwards.
        await b.Get("Admin/channel/YX_UDClass.aspx?Dic=Down&YX_MID=" + firstId + "&ChannelID=" + channel);
        list = await b.Get(manage);
        Assert.True(list.Html.IndexOf(second) < list.Html.IndexOf(first));

        var edit = await b.Get("Admin/channel/YX_EditClaas.aspx?YX_MID=" + firstId + "&ChannelID=" + channel);
        Assert.Contains("value=\"" + first + "\"", edit.Html);
        string renamed = TestData.Name("丙");
        Assert.Contains("操作成功", (await b.PostBack(edit, new() { ["ClassName"] = renamed }, "Button1")).Html);
        Assert.Contains(renamed, (await b.Get(manage)).Html);

        // Deleting is a GET on the add page with YX_SF=Del.
        await b.Get("Admin/channel/YX_AddArticleClass.aspx?YX_SF=Del&YX_MID=" + secondId + "&ChannelID=" + channel);
        list = await b.Get(manage);
        Assert.DoesNotContain(second, list.Html);
        // The renamed category is still listed, so only the chosen category was deleted.
        Assert.Contains(renamed, list.Html);
    }

    [Fact]
    public async Task ACategoryNameIsTakenOnlyOnce()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string channel = await AddChannel(b, TestData.Name("频道")), name = TestData.Name("类");
        await AddClass(b, channel, name);
        var add = await b.Get("Admin/channel/YX_AddArticleClass.aspx?ChannelID=" + channel);
        // The second add uses the same name under the same root and is rejected with 该分类名称已经存在.
        var again = await b.PostBack(add, new() { ["classroot"] = "0", ["ClassName"] = name }, "Button1");
        Assert.Contains("该分类名称已经存在", again.Html);
        // Convert.ToInt64 takes whatever integer type count(*) returns, so the comparison with 1L
        // holds for Int32 or Int64 alike.
        Assert.Equal(1L, Convert.ToInt64(Db.Scalar(site, "select count(*) from YX_Article_CMSClass where YX_ClassName='" + name + "'")));
    }

    [Fact]
    public async Task WriteApproveAndDeleteAnArticle()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        // The seeded category 资讯 (1) of the site-level channel 0, which the channel page lists.
        string channel = "0", cls = "1";
        string title = TestData.Name("文章");
        var add = await b.Get("Admin/channel/YX_News.aspx?ChannelID=" + channel);
        // The add form must offer the classroot category select before anything is posted.
        Assert.Contains("name=classroot", add.Html);
        var done = await b.PostBack(add, new() { ["classroot"] = cls, ["CH2"] = title, ["FreeTextBox1"] = "<p>正文</p>" }, "Button1");
        Assert.Contains("添加新闻成功", done.Html);

        // The form ticks 审核 by default, so the article starts approved; 退回 then 审核 in bulk.
        string manage = "Admin/channel/YX_News.aspx?YX_FS=Admin&ChannelID=" + channel;
        // YX_fla=2 filters the list to approved articles, and the new article already appears
        // there.
        Assert.Contains(title, (await b.Get(manage + "&YX_fla=2")).Html);
        string id = Db.Scalar(site, "select YX_ID from YX_CmsArticle where YX_newstitle='" + title + "'").ToString();
        // The YX_CH checkbox value picks the article. DropDownList1 "10" with Button2 applies 退回
        // in bulk, which moves it to the YX_fla=1 list.
        await b.PostBack(await b.Get(manage), new() { ["YX_CH"] = id, ["DropDownList1"] = "10" }, "Button2");
        Assert.Contains(title, (await b.Get(manage + "&YX_fla=1")).Html);
        Assert.DoesNotContain(title, (await b.Get(manage + "&YX_fla=2")).Html);
        // The action value "0" approves it again, so it goes back to the YX_fla=2 list.
        await b.PostBack(await b.Get(manage), new() { ["YX_CH"] = id, ["DropDownList1"] = "0" }, "Button2");
        Assert.Contains(title, (await b.Get(manage + "&YX_fla=2")).Html);
        Assert.DoesNotContain(title, (await b.Get(manage + "&YX_fla=1")).Html);
        // An anonymous browser sees the approved article as link text on the public channel page.
        Assert.Contains(">" + title + "</a>", (await site.Browser().Get("PingDao/WenZhangPingDao.aspx")).Html);

        Assert.Contains("YX_EditNews.aspx?YX_MID=" + id + "&ChannelID=" + channel, (await b.Get(manage)).Html);
        var edit = await b.Get("Admin/channel/YX_EditNews.aspx?YX_MID=" + id + "&ChannelID=" + channel);
        Assert.Contains("value=\"" + title + "\"", edit.Html);
        // The category select marks the article's category with an unquoted value=1 selected.
        Assert.Contains("value=" + cls + " selected", edit.Html);
        string renamed = TestData.Name("改");
        Assert.Contains("操作成功", (await b.PostBack(edit, new() { ["classroot"] = cls, ["CH2"] = renamed }, "Button1")).Html);
        Assert.Contains(renamed, (await b.Get(manage)).Html);

        // Deleting an article is a GET with YX_FS=Del.
        await b.Get("Admin/channel/YX_News.aspx?YX_FS=Del&YX_MID=" + id + "&ChannelID=" + channel);
        Assert.DoesNotContain(title, (await b.Get(manage)).Html);
    }

    [Fact]
    public async Task AnArticleGoesOnlyIntoALowestCategory()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string channel = await AddChannel(b, TestData.Name("频道")), parent = await AddClass(b, channel, TestData.Name("父"));
        await AddClass(b, channel, TestData.Name("子"), parent);
        var add = await b.Get("Admin/channel/YX_News.aspx?ChannelID=" + channel);
        // parent now has a child, so posting an article with classroot set to parent is refused.
        var refused = await b.PostBack(add, new() { ["classroot"] = parent, ["CH2"] = TestData.Name("文章") }, "Button1");
        Assert.Contains("不能在该根分类", refused.Html);
    }

    [Fact]
    public async Task MoveACategoryUnderAnotherTree()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string channel = await AddChannel(b, TestData.Name("频道"));
        string a = await AddClass(b, channel, TestData.Name("甲")), other = await AddClass(b, channel, TestData.Name("乙"));
        string child = TestData.Name("子"), childId = await AddClass(b, channel, child, a);
        var move = await b.Get("Admin/channel/Move_Class.aspx?YX_MID=" + childId + "&ChannelID=" + channel);
        Assert.Contains(child, move.Html);
        Assert.Contains("操作成功", (await b.PostBack(move, new() { ["classroot2"] = other }, "Button1")).Html);
        // After the move, the child's YX_ParentID is the other tree's root.
        Assert.Equal(other, Db.Scalar(site, "select YX_ParentID from YX_Article_CMSClass where YX_ID=" + childId).ToString());
        // a has lost its only child, so its YX_Child count drops to 0.
        Assert.Equal("0", Db.Scalar(site, "select YX_Child from YX_Article_CMSClass where YX_ID=" + a).ToString());

        // Within its own tree the move is refused.
        move = await b.Get("Admin/channel/Move_Class.aspx?YX_MID=" + childId + "&ChannelID=" + channel);
        // The child already sits under other, so moving it to other again targets its own tree.
        Assert.Contains("不能把栏目移动到自身分类", (await b.PostBack(move, new() { ["classroot2"] = other }, "Button1")).Html);
    }

    [Fact]
    public async Task GenerateTheStaticHomePage()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        // Opening YX_SystemHtml.aspx writes the static index.html and reports 成功生成.
        Assert.Contains("成功生成", (await b.Get("Admin/YX_SystemHtml.aspx")).Html);
        var home = await site.Browser().Get("index.html");
        Assert.Equal(System.Net.HttpStatusCode.OK, home.Status);
        Assert.Contains("</html>", home.Html);
        // #cylaRex_Top# is a template marker. If it is still in the file, that tag was not filled
        // in.
        Assert.DoesNotContain("#cylaRex_Top#", home.Html);
    }

    [Fact]
    public async Task GenerateTheArticlePagesAndAVisitorOpensOne()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string channel = await AddChannel(b, TestData.Name("频道")), cls = await AddClass(b, channel, TestData.Name("类"));
        string title = TestData.Name("文章");
        await b.PostBack(await b.Get("Admin/channel/YX_News.aspx?ChannelID=" + channel), new() { ["classroot"] = cls, ["CH2"] = title, ["FreeTextBox1"] = "静态正文" }, "Button1");
        // The channel's article template is written by the channel template page (YX_channel_SitModel), not built here.
        Db.Exec(site, "insert into YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) values (" + channel + ", 'ArticleContent', '1', '内容页', '<html><body><h1>#News_title#</h1>#News_Content#</body></html>', 1)");
        var gen = await b.Get("Admin/YX_GetNewsHtml.aspx?ChannelID=" + channel);
        // Button2 is posted without changing any field and starts generation for the channel.
        var done = await b.PostBack(gen, null, "Button2");
        // Success is judged by the progress script reaching 100.
        Assert.Contains("setPgb('pgbMain',100", done.Html);
        // YX_URL is the article's generated path, relative to the site's Html folder.
        string url = Db.Scalar(site, "select YX_URL from YX_CmsArticle where YX_newstitle='" + title + "'").ToString();
        var page = await site.Browser().Get("Html/" + url);
        Assert.Contains("<h1>" + title + "</h1>", page.Html);
        Assert.Contains("静态正文", page.Html);
    }

    [Fact]
    public async Task EditAPageTemplateAndTheChannelPageShowsIt()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        var list = await b.Get("Admin/YX_SitModel/YX_channel_SitModel.aspx?ChannelID=0");
        // Gets the id from the Edit link that follows WenZhangPingDao in the template list.
        string id = Regex.Match(list.Html, "WenZhangPingDao.*?YX_FS=Edit&YX_ID=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
        var edit = await b.Get("Admin/YX_SitModel/YX_channel_SitModel.aspx?YX_FS=Edit&YX_ID=" + id + "&ChannelID=0");
        string content = Regex.Match(edit.Html, "<textarea[^>]*TextBox4[^>]*>(.*?)</textarea>", RegexOptions.Singleline).Groups[1].Value;
        Assert.Contains("文章频道", content);
        // The textarea holds HTML-encoded text, which is decoded here. The leading line break is
        // trimmed, so posting original back restores the same template text.
        string original = System.Net.WebUtility.HtmlDecode(content).TrimStart('\r', '\n');
        try
        {
            var saved = await b.PostBack(edit, new() { ["TextBox4"] = original.Replace("<b>文章频道</b>", "<b>本周文章</b>") }, "Button3");
            Assert.Contains("操作成功", saved.Html);
            Assert.Contains("本周文章", (await site.Browser().Get("PingDao/WenZhangPingDao.aspx")).Html);
        }
        finally { await b.PostBack(await b.Get("Admin/YX_SitModel/YX_channel_SitModel.aspx?YX_FS=Edit&YX_ID=" + id + "&ChannelID=0"), new() { ["TextBox4"] = original }, "Button3"); }
        // The public channel page shows the old heading again, which confirms the restore worked.
        Assert.Contains("<b>文章频道</b>", (await site.Browser().Get("PingDao/WenZhangPingDao.aspx")).Html);
    }

    [Fact]
    public async Task AddAndRenameATemplateSet()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string name = TestData.Name("方案");
        var add = await b.Get("Admin/YX_SitModel/YX_Tempalte.aspx?Flag=Add");
        // t1 is the set's name, t2 its folder and t3 its description. Button3 saves the new set.
        Assert.Contains("操作成功", (await b.PostBack(add, new() { ["t1"] = name, ["t2"] = "skin2", ["t3"] = "说明" }, "Button3")).Html);
        var list = await b.Get("Admin/YX_SitModel/YX_Tempalte.aspx?Flag=Admin");
        // The set's id is read from the first YX_FX link that follows its name in the admin list.
        string id = Regex.Match(list.Html, Regex.Escape(name) + ".*?YX_FX=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
        var edit = await b.Get("Admin/YX_SitModel/YX_Tempalte.aspx?Flag=Edit&YX_FX=" + id);
        string renamed = TestData.Name("改名");
        // Only et1 is posted for the rename. The response is not checked; the list fetched next
        // is.
        await b.PostBack(edit, new() { ["et1"] = renamed }, "Button1");
        list = await b.Get("Admin/YX_SitModel/YX_Tempalte.aspx?Flag=Admin");
        Assert.Contains(renamed, list.Html);
        Assert.DoesNotContain(name, list.Html);
    }
}
