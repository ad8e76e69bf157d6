/*
 * Drives the admin content pages end to end with a signed-in Browser and checks each step twice:
 * in the HTML a page returns and, through Db.Scalar, in the rows it left. Each test builds its
 * data from TestData.Name so that tests sharing the "site" collection's fixture find only their
 * own rows, and most delete that data again at the end. Two tests write probe pages into the
 * fixture's site root to host user controls and read the links those controls render.
 * PostWithNoFile covers the friend-link edit form, which has to be posted as multipart with an
 * empty file part.
 */
using System.Text.RegularExpressions;
using Xunit;

// The admin area's announcements, friend links (logo links and the footer's YX_Link list), the Inves
// list and news comments.
[Collection("site")]
public class AdminContentTests
{
    /// <summary>
    /// The fixture that xUnit hands to every test of the "site" collection. Its Root is the folder
    /// that probe pages are written to and uploaded logos are saved in.
    /// </summary>
    readonly Site site;
    public AdminContentTests(Site site) => this.site = site;

    /// <summary>
    /// Convert.ToInt32 accepts whatever numeric type the column has, so this helper also reads
    /// single ids and order values, not only count(*).
    /// </summary>
    int Count(string sql) => Convert.ToInt32(Db.Scalar(site, sql));

    // Posts the page's form as a browser does when its file field is left empty: multipart, with
    // the file part present and an empty file name (Browser.PostBack sends no such part).
    static async Task<Page> PostWithNoFile(Browser b, Page page, Dictionary<string, string> fields, string button, string fileField)
    {
        // Starts from every field the form already carries, so whatever the page round-trips goes
        // back unchanged.
        var values = Browser.FormFields(page.Html);
        // Caller's values replace the scraped ones of the same name.
        foreach (var kv in fields) values[kv.Key] = kv.Value;
        // The button's value is scraped only when its name attribute comes before value in the
        // tag. With no match, the button is posted with an empty value.
        values[button] = Regex.Match(page.Html, "name=\"" + button + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
        var multi = new MultipartFormDataContent();
        foreach (var kv in values) multi.Add(new StringContent(kv.Value), kv.Key);
        var empty = new ByteArrayContent(Array.Empty<byte>());
        // The header is set raw so that the empty filename="" goes out exactly as a browser writes
        // it.
        empty.Headers.TryAddWithoutValidation("Content-Disposition", $"form-data; name=\"{fileField}\"; filename=\"\"");
        empty.Headers.ContentType = new("application/octet-stream");
        multi.Add(empty);
        // A separate client that shares the Browser's cookie container, so the admin session
        // cookie goes along with the request.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        var r = await http.PostAsync(page.Url, multi);
        // RequestMessage.RequestUri is the last request HttpClientHandler made, so after a
        // followed redirect Url is the final page.
        return new Page { Status = r.StatusCode, Html = await r.Content.ReadAsStringAsync(), Url = r.RequestMessage.RequestUri };
    }

    /// <summary>
    /// Path prefixes, relative to the site, for the announcement pages and the friend-link pages.
    /// </summary>
    const string A = "Admin/Admin_Announcement/";
    const string F = "Admin/Admin_FriendLink/";

    [Fact]
    public async Task AdministratorPublishesEditsAndDeletesAnnouncements()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        // The content is exactly 80 characters. content[1..] drops one character to make 79, just
        // under the minimum named in the refusal message.
        string t = TestData.Name(), title = "公告" + t, content = new string('房', 80);
        var p = await b.Get(A + "admin_publishAnnouncement.aspx");
        p = await b.PostBack(p, new() { ["txtAnnouncementTitle"] = "", ["txtAnnouncementCentent"] = content }, "btnAdd");
        Assert.Contains("公告标题不能为空", p.Html);
        p = await b.PostBack(p, new() { ["txtAnnouncementTitle"] = title, ["txtAnnouncementCentent"] = content[1..] }, "btnAdd");
        Assert.Contains("公告内容不能少于80字", p.Html);
        // Neither refused post left a row behind.
        Assert.Equal(0, Count($"select count(*) from announcement where announcement_title = '{title}'"));
        p = await b.PostBack(p, new() { ["txtAnnouncementTitle"] = title, ["txtAnnouncementCentent"] = content }, "btnAdd");
        Assert.Contains("公告发布成功", p.Html);
        Assert.Equal(1, Count($"select count(*) from announcement where announcement_title = '{title}'"));
        int id = Count($"select announcement_id from announcement where announcement_title = '{title}'");

        var list = await b.Get(A + "admin_manageAnnouncement.aspx");
        // The manage list quotes the href with double quotes and YX_MoreAnnouncement.aspx with
        // single quotes, and each is matched exactly.
        Assert.Contains($"announcement.aspx?announcement_id={id}\">{title}<", list.Html);
        Assert.Contains($"announcement.aspx?announcement_id={id}'>{title}<", (await b.Get(A + "YX_MoreAnnouncement.aspx")).Html);
        var one = await b.Get(A + "announcement.aspx?announcement_id=" + id);
        Assert.Contains(title, one.Html);
        Assert.Contains(content, one.Html);
        // Opening the announcement once raised its hit count from 0 to 1.
        Assert.Equal(1, Count($"select announcement_hit from announcement where announcement_id = {id}"));
        // A fresh Browser has no admin cookie, and the page does not show it the content.
        Assert.DoesNotContain(content, (await site.Browser().Get(A + "announcement.aspx?announcement_id=" + id)).Html);

        p = await b.Get(A + "admin_announcementEdit.aspx?announcement_id=" + id);
        Assert.Contains(title, p.Html);
        // Only the title is overridden. The content goes back as the edit page filled it in.
        p = await b.PostBack(p, new() { ["txtAnnouncementTitle"] = "改" + title }, "btnEdit");
        Assert.Contains("公告修改成功", p.Html);
        Assert.Contains("改" + title, (await b.Get(A + "admin_manageAnnouncement.aspx")).Html);

        p = await b.Get(A + "admin_deleteAnnouncement.aspx?announcement_id=" + id);
        // The delete request ends on the manage list, which no longer shows the title.
        Assert.EndsWith("/admin_manageAnnouncement.aspx", p.Url.AbsolutePath);
        Assert.DoesNotContain(title, p.Html);
        Assert.Equal(0, Count($"select count(*) from announcement where announcement_id = {id}"));
    }

    [Fact]
    public async Task AdministratorAddsEditsReordersAndDeletesLogoFriendLinks()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string t = TestData.Name(), title = "友链" + t;
        var p = await b.Get(F + "admin_friendLink.aspx");
        // Title, address, description and order. The order starts at 3 so that the later edit to 7
        // is visible.
        var fields = new Dictionary<string, string> { ["TextBox1"] = title, ["TextBox2"] = $"http://f{t}.example", ["TextBox3"] = "简介" + t, ["TextBox4"] = "3" };
        // GIF bytes under a .png name are refused, so the check goes by the file name, not the
        // content.
        p = await b.PostBack(p, fields, "Button1", files: new() { ["FileUpload1"] = ("logo.png", TestData.Gif()) });
        Assert.Contains("请上传gif,bmp或jpg格式的图片", p.Html);
        Assert.Equal(0, Count($"select count(*) from friendlinks where friend_title = '{title}'"));
        p = await b.PostBack(p, fields, "Button1", files: new() { ["FileUpload1"] = ("logo.gif", TestData.Gif()) });
        Assert.Contains("友情链接添加成功", p.Html);
        Assert.Contains(title, p.Html);
        Assert.True(File.Exists(Path.Combine(site.Root, "Admin", "Admin_FriendLink", "friendLink", $"f{t}.example.gif")));
        int id = Count($"select friend_id from friendlinks where friend_title = '{title}'");
        // A link address with a path names the logo after the host and path.
        fields["TextBox1"] = title + "页"; fields["TextBox2"] = $"http://f{t}.example/links";
        Assert.Contains("友情链接添加成功", (await b.PostBack(p, fields, "Button1", files: new() { ["FileUpload1"] = ("logo.gif", TestData.Gif()) })).Html);
        Assert.True(File.Exists(Path.Combine(site.Root, "Admin", "Admin_FriendLink", "friendLink", $"f{t}.example_links.gif")));
        // An anonymous visitor's home page lists the new link.
        Assert.Contains(title, (await site.Browser().Get("")).Html);
        // The control friendLink.ascx has no host page left; a probe page in the fixture's copy hosts it.
        const string probe = "AdminContent_FriendLink.aspx";
        // The file is rewritten on each run. The page wraps the control in a server-side form.
        File.WriteAllText(Path.Combine(site.Root, probe), "<%@ Page Language=\"C#\" %><%@ Register Src=\"~/Admin/Admin_FriendLink/friendLink.ascx\" TagName=\"friendLink\" TagPrefix=\"uc1\" %><form runat=\"server\"><uc1:friendLink ID=\"f\" runat=\"server\" /></form>");
        Assert.Contains($"Admin/Admin_FriendLink/friendLink/f{t}.example.gif", (await site.Browser().Get(probe)).Html);

        p = await b.Get(F + "admin_editFriendLink.aspx?friend_id=" + id);
        Assert.Contains(title, p.Html);
        // Goes through PostWithNoFile so that the request carries the empty file part a browser
        // sends when no new logo is picked.
        p = await PostWithNoFile(b, p, new() { ["TextBox1"] = "改" + title, ["TextBox4"] = "7" }, "Button1", "FileUpload1");
        Assert.Contains("友情链接修改成功", p.Html);
        // The order moved from 3 to 7.
        Assert.Equal(7, Count($"select friend_order from friendlinks where friend_id = {id}"));
        Assert.Contains("改" + title, (await b.Get(F + "admin_friendLink.aspx")).Html);

        // Deletion is a plain GET with the link's id.
        p = await b.Get(F + "admin_deleteFriendLink.aspx?friend_id=" + id);
        Assert.Contains("友情链接删除成功", p.Html);
        Assert.Equal(0, Count($"select count(*) from friendlinks where friend_id = {id}"));
    }

    [Fact]
    public async Task AdministratorKeepsTheFooterLinksWithAnUploadedLogo()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string t = TestData.Name(), name = "链接" + t;
        // The upload page answers with a script that sets imgUrl.value to the stored path, and the
        // next line scrapes that path.
        var up = await b.PostBack(await b.Get("Admin/YX_Product/YX_Upfile.aspx"), button: "Button1", files: new() { ["FileUpload1"] = ("logo.gif", TestData.Gif()) });
        string logo = Regex.Match(up.Html, "imgUrl.value='([^']*)'").Groups[1].Value;
        Assert.Contains("YX_UpFile/LinkPic/", logo);

        var p = await b.Get("Admin/YX_Link.aspx?YX_FS=Add");
        // The scraped path is posted straight into imgUrl, as the upload page's script would have
        // filled it in.
        p = await b.PostBack(p, new() { ["YX_fcname"] = name, ["imgUrl"] = logo, ["YX_fcurl"] = $"http://l{t}.example/" }, "Button1");
        Assert.Contains("操作成功", p.Html);
        int id = Count($"select YX_ID from YX_Link where YX_WebName = '{name}'");
        Assert.Equal(1, Count($"select YX_Type from YX_Link where YX_ID = {id}"));
        Assert.Contains(name, (await b.Get("Admin/YX_Link.aspx")).Html);
        Assert.Contains(name, (await site.Browser().Get("")).Html);
        // The footer control WebBottom.ascx has no host page left; a probe page in the fixture's copy hosts it.
        const string probe = "AdminContent_WebBottom.aspx";
        File.WriteAllText(Path.Combine(site.Root, probe), "<%@ Page Language=\"C#\" %><%@ Register Src=\"~/Controls/cylaRex/WebBottom.ascx\" TagName=\"WebBottom\" TagPrefix=\"uc1\" %><uc1:WebBottom ID=\"w\" runat=\"server\" />");
        // The footer renders the link as an anchor with inline style and target _blank. The match
        // starts at the host because the scheme comes before it.
        Assert.Contains($"l{t}.example/' style='text-decoration:none' target='_blank'>{name}</a>", (await site.Browser().Get(probe)).Html);

        p = await b.Get($"Admin/YX_Link.aspx?YX_FS=Edit&YX_MID={id}");
        Assert.Contains(logo, p.Html);
        // Ticking tj stores YX_Ver as 1, and the NSJ action on the next request sets it back to 0.
        p = await b.PostBack(p, new() { ["YX_fcname"] = "改" + name, ["tj"] = "on" }, "Button1");
        Assert.Equal(1, Count($"select YX_Ver from YX_Link where YX_ID = {id} and YX_WebName = '改{name}'"));
        await b.Get($"Admin/YX_Link.aspx?YX_FS=NSJ&YX_MID={id}");
        Assert.Equal(0, Count($"select YX_Ver from YX_Link where YX_ID = {id}"));

        p = await b.Get("Admin/YX_Link.aspx");
        // YX_CH is the list's selection box. Posting the id with Button2 deletes the checked rows.
        p = await b.PostBack(p, new() { ["YX_CH"] = id.ToString() }, "Button2");
        Assert.DoesNotContain(name, p.Html);
        Assert.Equal(0, Count($"select count(*) from YX_Link where YX_ID = {id}"));
    }

    [Fact]
    public async Task AdministratorKeepsTheInvesList()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string name = "Inv" + TestData.Name();
        var p = await b.Get("Admin/Link/Inves.aspx?YX_FS=Add");
        p = await b.PostBack(p, new() { ["YX_fcname"] = name }, "Button1");
        Assert.Contains("操作成功", p.Html);
        int id = Count($"select YX_ID from YX_Inves where YX_InvesName = '{name}'");
        Assert.Contains(name, (await b.Get("Admin/Link/Inves.aspx")).Html);
        // The Del action is a GET and returns the list without the row.
        p = await b.Get($"Admin/Link/Inves.aspx?YX_FS=Del&YX_MID={id}");
        Assert.DoesNotContain(name, p.Html);
        Assert.Equal(0, Count($"select count(*) from YX_Inves where YX_ID = {id}"));
    }

    [Fact]
    public async Task VisitorCommentsOnANewsItemAndSeesTheComments()
    {
        var v = site.Browser();
        // A random news id from 9000 to 9999. No news row is created here; the comments only carry
        // the id in GuanLian.
        int news = 9000 + new Random().Next(1000);
        string t = TestData.Name();
        // The first comment goes through BiaoDanChuLi.aspx, with Text3 as the name and Text4 as
        // the text.
        var p = await v.Get($"News/BiaoDanChuLi.aspx?Text3=访客{t}&Text4=评论{t}&id={news}");
        Assert.Contains("评论成功", p.Html);
        // The second comment goes in through NewsCont.aspx's own query string, and the page that
        // answers lists both comments.
        p = await v.Get($"NewsCont.aspx?name=访客2{t}&cont=再评{t}&id={news}");
        Assert.Contains($"评论{t}", p.Html);
        Assert.Contains($"再评{t}", p.Html);
        // Both comments are stored under the same id.
        Assert.Equal(2, Count($"select count(*) from NewsPingLun where GuanLian = {news}"));
    }
}
