/*
 * Checks the admin sign-in, the frames, the administrator accounts and the information pages
 * through real requests. SignIn and Admin pass through to AdminSignIn, so each sign-in reads a
 * fresh captcha code. AddMaster creates an administrator and scrapes its id from the
 * YX_SystemMaster list; the freeze, delete and password tests then put that id into query strings.
 * IdIn and StatusOf read that list by its cell widths. Link rebuilds the __doPostBack fields that
 * a grid link posts, so Admin_Manage's edit, update, save and delete links can be pressed without
 * script.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// The admin area: sign-in with the captcha, the frames, the administrators, the server information.
// The captcha's code is read back as tests/AdminSignIn.cs says; the sign-in page's check is unchanged.
[Collection("site")]
public class AdminTests
{
    readonly Site site;
    public AdminTests(Site site) => this.site = site;

    /// <summary>
    /// With code left null, AdminSignIn reads the real captcha from the session. A given code is
    /// posted instead, which is how a wrong code gets tested.
    /// </summary>
    Task<Page> SignIn(Browser b, string name, string password, string code = null) => AdminSignIn.SignIn(site, b, name, password, code);

    /// <summary>
    /// Returns a Browser that holds the seeded administrator's session.
    /// </summary>
    Task<Browser> Admin() => AdminSignIn.SignInAsAdmin(site);


    // The id that the list YX_SystemMaster.aspx shows for an administrator.
    static string IdIn(Page list, string name) => Regex.Match(list.Html, @"<td width=""8%"">(\d+)</td>\s*<td width=""20%"">" + name + "</td>").Groups[1].Value;

    // The state (正常 or 冻结) that the list shows for an administrator.
    static string StatusOf(Page list, string name) => Regex.Match(list.Html, @"<td width=""20%"">" + name + @"</td>(?:\s*<td width=""1\d%"">[^<]*</td>){3}\s*<td width=""10%"">([^<]*)</td>").Groups[1].Value;

    /// <summary>
    /// Returns "" when the list has no row for the name, which the duplicate test checks for.
    /// </summary>
    async Task<string> AddMaster(Browser b, string name, string password)
    {
        var add = await b.Get("Admin/YX_AddMaster.aspx");
        Assert.Contains("添加成功!", (await b.PostBack(add, new() { ["YX_Manage"] = name, ["YX_Pwd"] = password }, "Button1")).Html);
        return IdIn(await b.Get("Admin/YX_SystemMaster.aspx"), name);
    }

    [Fact]
    public async Task AdministratorSignsInReachesTheFramesAndSignsOut()
    {
        var b = site.Browser();
        var web = await SignIn(b, "admin", "admin888");
        Assert.EndsWith("/Admin/YX_AdminWeb.aspx", web.Url.AbsolutePath);
        Assert.Contains("<title>房产网--后台管理</title>", web.Html);
        Assert.Contains("src=\"YX_AdminLeft.aspx\"", web.Html);
        var left = await b.Get("Admin/YX_AdminLeft.aspx");
        Assert.Contains("管理员：admin", left.Html);
        Assert.Contains("href=\"YX_SystemMaster.aspx\"", left.Html);
        Assert.Contains("欢迎使用网站后台管理系统", (await b.Get("Admin/YX_Readme.aspx")).Html);
        // The logout page sends the parent frame to the site's index.
        Assert.Contains("window.parent.location.href='../Index.aspx'", (await b.Get("Admin/YX_Logout.aspx")).Html);
        // Afterwards the frames page sends the visitor to the admin login, so the session has
        // ended.
        Assert.Contains("window.parent.location.href='../Admin/index.aspx'", (await b.Get("Admin/YX_AdminWeb.aspx")).Html);
    }

    [Fact]
    public async Task WrongCodeOrPasswordIsRefused()
    {
        var b = site.Browser();
        // "x" never equals the code stored in the session.
        Assert.Contains("验证码不正确！", (await SignIn(b, "admin", "admin888", "x")).Html);
        // Right code but wrong password: the request lands back on index.aspx, and its text shows
        // no ThreadAbortException message.
        var p = await SignIn(b, "admin", "wrong");
        Assert.EndsWith("/Admin/index.aspx", p.Url.AbsolutePath);
        Assert.Contains("后台管理登录", p.Html);
        Assert.DoesNotContain("Thread was being aborted", p.Html);
        // The failed sign-in left no admin session.
        Assert.Contains("window.parent.location.href='../Admin/index.aspx'", (await b.Get("Admin/YX_AdminWeb.aspx")).Html);
    }

    [Fact]
    public async Task AdministratorIsAddedAndADuplicateNameRefused()
    {
        var b = await Admin();
        string name = TestData.Name("m", 7);
        Assert.NotEqual("", await AddMaster(b, name, "pw1"));
        Assert.Equal("正常", StatusOf(await b.Get("Admin/YX_SystemMaster.aspx"), name));
        var add = await b.Get("Admin/YX_AddMaster.aspx");
        Assert.Contains("此用户名已经存在！", (await b.PostBack(add, new() { ["YX_Manage"] = name, ["YX_Pwd"] = "pw2" }, "Button1")).Html);
        // A fresh browser still signs in with the first password, so the refused duplicate
        // overwrote nothing.
        Assert.EndsWith("/Admin/YX_AdminWeb.aspx", (await SignIn(site.Browser(), name, "pw1")).Url.AbsolutePath);
    }

    [Fact]
    public async Task AdministratorChangesAPasswordKnowingTheOldOne()
    {
        var b = await Admin();
        string name = TestData.Name("m", 7), id = await AddMaster(b, name, "old1");
        // The query opens the edit form for this id, with the name filled in.
        var edit = await b.Get($"Admin/YX_AddMaster.aspx?EXC=XXX&YX_Mid={id}");
        Assert.Contains($"value=\"{name}\"", edit.Html);
        // tb2 holds the old password and tb3 the new one. A wrong old password is refused.
        Assert.Contains("密码输入错误！", (await b.PostBack(edit, new() { ["tb2"] = "bad", ["tb3"] = "new1" }, "Button2")).Html);
        // Posts the same edit page again, this time with the right old password.
        await b.PostBack(edit, new() { ["tb2"] = "old1", ["tb3"] = "new1" }, "Button2");
        // The old password no longer works, and the new one does.
        Assert.EndsWith("/Admin/index.aspx", (await SignIn(site.Browser(), name, "old1")).Url.AbsolutePath);
        Assert.EndsWith("/Admin/YX_AdminWeb.aspx", (await SignIn(site.Browser(), name, "new1")).Url.AbsolutePath);
    }

    [Fact]
    public async Task FrozenAdministratorCannotSignInAndTheSuperAdministratorCannotBeFrozen()
    {
        var b = await Admin();
        string name = TestData.Name("m", 7), id = await AddMaster(b, name, "pw1");
        // YX_Stat=0 freezes the account and YX_Stat=1 restores it. Both requests return the list.
        var list = await b.Get($"Admin/YX_Setstat.aspx?YX_MID={id}&YX_Stat=0");
        Assert.Equal("冻结", StatusOf(list, name));
        Assert.EndsWith("/Admin/index.aspx", (await SignIn(site.Browser(), name, "pw1")).Url.AbsolutePath);
        await b.Get($"Admin/YX_Setstat.aspx?YX_MID={id}&YX_Stat=1");
        Assert.EndsWith("/Admin/YX_AdminWeb.aspx", (await SignIn(site.Browser(), name, "pw1")).Url.AbsolutePath);
        Assert.Contains("超级管理员不能冻结", (await b.Get("Admin/YX_Setstat.aspx?YX_MID=36&YX_Stat=0")).Html);
    }

    [Fact]
    public async Task AdministratorIsDeletedButNotByAVisitor()
    {
        var b = await Admin();
        string name = TestData.Name("m", 7), id = await AddMaster(b, name, "pw1");
        // An anonymous browser's delete request leaves the row in place, as the next line checks.
        await site.Browser().Get($"Admin/YX_DelMaster.aspx?YX_MId={id}");
        Assert.Contains($">{name}<", (await b.Get("Admin/YX_SystemMaster.aspx")).Html);
        Assert.DoesNotContain($">{name}<", (await b.Get($"Admin/YX_DelMaster.aspx?YX_MId={id}")).Html);
        Assert.DoesNotContain($">{name}<", (await b.Get("Admin/YX_SystemMaster.aspx")).Html);
    }

    [Fact]
    public async Task AdminManageAddsAnAdministratorAndRefusesAnEmptyOrDuplicateOne()
    {
        var b = await Admin();
        string name = TestData.Name("m", 7);
        var add = await b.Get("Admin/Admin_Member/YX_AddAdmin.aspx");
        Assert.Contains("添加管理员成功！", (await b.PostBack(add, new() { ["add_adminname"] = name, ["add_adminpassword"] = "pw1" }, "add_admin")).Html);
        // The second add with the same name and the add with empty fields each get their own
        // refusal.
        Assert.Contains("该名称已经存在", (await b.PostBack(add, new() { ["add_adminname"] = name, ["add_adminpassword"] = "pw1" }, "add_admin")).Html);
        Assert.Contains("请输入管理员名称和密码！", (await b.PostBack(add, new() { ["add_adminname"] = "", ["add_adminpassword"] = "" }, "add_admin")).Html);
        Assert.Contains($">{name}<", (await b.Get("Admin/Admin_Member/Admin_Manage.aspx")).Html);
        Assert.EndsWith("/Admin/YX_AdminWeb.aspx", (await SignIn(site.Browser(), name, "pw1")).Url.AbsolutePath);
    }

    [Fact]
    public async Task AdminManageChangesAPasswordAndRightsAndDeletes()
    {
        var b = await Admin();
        string name = TestData.Name("m", 7), id = await AddMaster(b, name, "pw1");
        var manage = await b.Get("Admin/Admin_Member/Admin_Manage.aspx");
        // Presses the 编辑 link in this administrator's row, which opens the row for editing.
        var edit = await b.PostBack(manage, Link(manage, "编辑", name));
        // The row's name box has a generated name, so it is found by the value it shows.
        string nameBox = Regex.Match(edit.Html, @"<input type=""text"" value=""" + name + @""" name=""([^""]+)""").Groups[1].Value;
        // Posts the row's update link with the name box and the new password pw2.
        await b.PostBack(edit, Link(edit, "更新", name, (nameBox, name), ("admin_password", "pw2")));
        Assert.EndsWith("/Admin/YX_AdminWeb.aspx", (await SignIn(site.Browser(), name, "pw2")).Url.AbsolutePath);

        var rights = await b.Get($"Admin/Admin_Member/YX_AdminUpdateRoles.aspx?id={id}");
        Assert.Contains(name, rights.Html);
        // The first text box on the rights page holds the rights string.
        string rightsBox = Regex.Match(rights.Html, @"<input type=""text""[^>]*name=""([^""]+)""").Groups[1].Value;
        // The saved string 1|2|3 is shown again in the box.
        Assert.Contains("value=\"1|2|3\"", (await b.PostBack(rights, Link(rights, "保存", name, (rightsBox, "1|2|3")))).Html);

        manage = await b.Get("Admin/Admin_Member/Admin_Manage.aspx");
        Assert.DoesNotContain($">{name}<", (await b.PostBack(manage, Link(manage, "删除", name))).Html);
    }

    // The fields that a link of the grid posts (__doPostBack): the first link with this text after
    // the administrator's name, with the values typed into the row.
    static Dictionary<string, string> Link(Page page, string text, string after, params (string name, string value)[] typed)
    {
        // The href's quotes are HTML-encoded as &#39;. The search starts at the first occurrence
        // of the name after <body, so the link found is the one in that row or after it. If the
        // name is absent, IndexOf gives -1 and Match throws.
        var m = new Regex(@"<a [^>]*href=""javascript:__doPostBack\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\)""[^>]*>" + text + "</a>")
            .Match(page.Html, page.Html.IndexOf(after, page.Html.IndexOf("<body")));
        // The grid's link names the control in __EVENTTARGET and the command in __EVENTARGUMENT.
        var values = new Dictionary<string, string> { ["__EVENTTARGET"] = m.Groups[1].Value, ["__EVENTARGUMENT"] = m.Groups[2].Value };
        foreach (var (name, value) in typed) values[name] = value;
        return values;
    }

    [Fact]
    public async Task ServerAndSiteInformationPagesShowTheirFigures()
    {
        var b = await Admin();
        // A browser of the page's time: the page splits its User-Agent into the client labels.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies }) { BaseAddress = new Uri(site.Url) };
        // The page prints the Windows NT 5.1 part of this header as its OS label.
        http.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 2.0.50727)");
        // The Page is built by hand so that PostBack can submit its form later.
        var info = new Page { Status = HttpStatusCode.OK, Url = new Uri(site.Url + "Admin/YX_AdminInfo.aspx"), Html = await http.GetStringAsync("Admin/YX_AdminInfo.aspx") };
        // The port the page reports equals the port of the fixture's URL.
        Assert.Contains($"<span id=\"SERVER_PORT\">{new Uri(site.Url).Port}</span>", info.Html);
        Assert.Contains("<span id=\"OS\"> Windows NT 5.1</span>", info.Html);
        Assert.Contains("<span id=\"fso\">×</span>", info.Html);
        // The other field names a component to look for, and the page reports that JMail.Message
        // is absent.
        Assert.Contains("检测结果：JMail.Message 组件不存在", (await b.PostBack(info, new() { ["other"] = "JMail.Message" }, "submit")).Html);

        var room = await b.Get("Admin/YX_ViewRoom.aspx");
        // The size page shows the site total in Kb and lists Admin as a directory.
        Assert.Matches(@"当前网站共计约为<font color='red'>\d+Kb</font>", room.Html);
        Assert.Matches(@"<td>Admin</td>\s*<td>目录</td>", room.Html);
    }

    [Fact]
    public async Task DelAdminUserDeletesAMemberAndShowsTheMemberList()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string name = TestData.Name("m", 7);
        // The member row is inserted directly into the table, so the test does not depend on the
        // registration pages.
        Db.Exec(site, $"insert into YX_GeRenYH (U_Name, U_Pwd, U_Type) values ('{name}', 'p', N'个人免费会员')");
        int id = Convert.ToInt32(Db.Scalar(site, $"select U_ID from YX_GeRenYH where U_Name = '{name}'"));
        // The delete request deletes the member and then shows the personal member list.
        var list = await b.Get($"Admin/Admin_Member/YX_DelAdminUser.aspx?YX_MId={id}");
        Assert.Contains("<b>个人会员管理</b>", list.Html);
        Assert.DoesNotContain(name, list.Html);
        Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_GeRenYH where U_ID = {id}"));
    }
}
