/*
 * Checks the admin moderation pages for sale, rental, wanted-to-buy and wanted-to-rent listings,
 * listing comments and building projects. The tests seed unapproved rows with SQL, then post the
 * grids back with chosen rows ticked or given a drop-down value. They check the page text, the row
 * counts in the tables, and what an anonymous browser sees on the home page. Rows and Ticked build
 * the posted fields from each seeded text's table row, so controls are addressed by the names the
 * page generated. The same button id stands for different actions on different pages: Button2
 * approves on the Admin* pages but withdraws approval on the plain list pages and on the Pass*
 * comment pages.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// The admin area's moderation of listings, comments and building projects: sales, rentals,
// wanted-to-buy and wanted-to-rent posts approved, recommended, given days and deleted, one or several
// ticked at once; sale and rental comments; developments approved, recommended and deleted.
[Collection("site")]
public class AdminModerationTests
{
    readonly Site site;
    public AdminModerationTests(Site site) => this.site = site;

    const string House = "Admin/Admin_House/";
    /// <summary>
    /// Converts the first value of a query to int. It is also used to read single ids, such as
    /// House_ID and BU_ID, and not only counts.
    /// </summary>
    int Count(string sql) => Convert.ToInt32(Db.Scalar(site, sql));

    /// <summary>
    /// Gives the Area_ID stored with the seeded sale and rental listings, taken from what
    /// Db.District returns for "区" + t.
    /// </summary>
    int Area(string t) => Convert.ToInt32(Db.District(site, "区" + t));

    // The posted fields for a grid's rows: the row showing each text gets `value` in its control `id`.
    static Dictionary<string, string> Rows(Page p, string id, string value, params string[] texts)
    {
        // Keys are the controls' posted names, and a text given twice writes the same key twice.
        var fields = new Dictionary<string, string>();
        foreach (string text in texts)
        {
            // Cutting the HTML at each "<tr" gives one chunk per row, and a row is chosen when a
            // cell's whole text equals the given text. If no row matches, First throws
            // InvalidOperationException and the test fails.
            string row = Regex.Split(p.Html, "<tr").First(r => r.Contains(">" + text + "<"));
            // The regex takes the name ending in "$" + id, such as a grid's "...$CheckBox1". The
            // name is HTML-decoded because it is read from an attribute. If no control matches,
            // the key is an empty string.
            fields[WebUtility.HtmlDecode(Regex.Match(row, "name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value)] = value;
        }
        return fields;
    }
    /// <summary>
    /// Ticks each row's CheckBox1. The wanted-to-rent grids call Rows with "cbi" instead, because
    /// their box has a different id.
    /// </summary>
    static Dictionary<string, string> Ticked(Page p, params string[] texts) => Rows(p, "CheckBox1", "on", texts);

    [Fact]
    public async Task SaleListingsAreApprovedRecommendedGivenDaysAndDeletedSeveralAtOnce()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string t = TestData.Name(), a = "CSa" + t, c = "CSb" + t;
        int area = Area(t);
        foreach (var n in new[] { a, c })
            Db.Exec(site, "insert into YX_ChuShou (House_BianHao, House_Type, U_Name, Area_ID, House_Addrinfo, House_InputPrice, House_ReleaseDay) " +
                $"values ('{n}', '个人出售', 'u{t}', {area}, '小区{n}', 80, 30)");
        var visitor = site.Browser();
        // Before approval the listing must not be linked from the home page, which the test checks
        // by fetching the home page with an anonymous browser.
        Assert.DoesNotContain("House_BianHao=" + a, (await visitor.Get("")).Html);

        var p = await b.Get(House + "AdminChuShou.aspx");
        Assert.Contains("房屋出售信息管理", p.Html);
        Assert.Contains(a, p.Html);
        // Both seeded rows are ticked in one postback. Both must become approved, and the tick
        // must remove them from the pending grid.
        p = await b.PostBack(p, Ticked(p, a, c), "Button2");
        Assert.Contains("审核成功", p.Html);
        Assert.DoesNotContain(">" + a + "<", p.Html);
        Assert.Equal(2, Count($"select count(*) from YX_ChuShou where House_IsCheck = 1 and House_BianHao in ('{a}', '{c}')"));
        var home = (await visitor.Get("")).Html;
        Assert.Contains("House_BianHao=" + a, home);
        Assert.Contains("House_BianHao=" + c, home);
        Assert.Contains(">" + a + "<", (await b.Get("Admin/Two_verifications.aspx")).Html);

        var list = await b.Get(House + "ChuShou.aspx");
        // LinkButton1 is posted as the event target, not as a pressed button. It saves every row's
        // DropDownList1 value, here 60, into House_ReleaseDay.
        list = await b.PostBack(list, Rows(list, "DropDownList1", "60", a, c), eventTarget: "LinkButton1");
        Assert.Equal(2, Count($"select count(*) from YX_ChuShou where House_ReleaseDay = 60 and House_BianHao in ('{a}', '{c}')"));
        // On ChuShou.aspx, Button2 withdraws approval, so listing a drops off the home page again.
        list = await b.PostBack(list, Ticked(list, a), "Button2");
        Assert.Contains("取消审核成功", list.Html);
        Assert.DoesNotContain("House_BianHao=" + a, (await visitor.Get("")).Html);

        // The pending page is loaded again because a is unapproved once more. Button3 recommends
        // the ticked row and Button1 deletes it.
        p = await b.Get(House + "AdminChuShou.aspx");
        p = await b.PostBack(p, Ticked(p, a), "Button3");
        Assert.Contains("推荐成功", p.Html);
        Assert.Equal(1, Count($"select count(*) from YX_ChuShou where House_IsCommend = 1 and House_BianHao = '{a}'"));
        p = await b.PostBack(p, Ticked(p, a), "Button1");
        Assert.Contains("删除成功", p.Html);
        Assert.Equal(0, Count($"select count(*) from YX_ChuShou where House_BianHao = '{a}'"));
    }

    [Fact]
    public async Task SecondHandHouseRecommendationIsToggledFromItsList()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string n = "CSr" + TestData.Name();
        Db.Exec(site, $"insert into YX_ChuShou (House_BianHao, U_Name, House_ReleaseDay, House_IsCheck) values ('{n}', 'u', 30, 1)");
        int id = Count($"select House_ID from YX_ChuShou where House_BianHao = '{n}'");
        var p = await b.Get(House + "ErHouFangTuiJian.aspx");
        Assert.Contains($"ErShouFangIsTuiJian.aspx?id={id}&amp;tuijian=False\">未推荐</a>", p.Html);
        // Following the toggle link must redirect back to the list, which the test checks on the
        // final URL. The link must then offer tuijian=True, with the link text showing the new
        // state.
        p = await b.Get(House + $"ErShouFangIsTuiJian.aspx?id={id}&tuijian=False");
        Assert.EndsWith("/ErHouFangTuiJian.aspx", p.Url.AbsolutePath);
        Assert.Contains($"ErShouFangIsTuiJian.aspx?id={id}&amp;tuijian=True\">推荐</a>", p.Html);
    }

    [Fact]
    public async Task RentalsAreApprovedRecommendedGivenDaysAndDeletedSeveralAtOnce()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string t = TestData.Name(), a = "CZa" + t, c = "CZb" + t;
        int area = Area(t);
        foreach (var n in new[] { a, c })
            Db.Exec(site, "insert into YX_ChuZu (HR_BianHao, HR_Type, U_Name, Area_ID, HR_XiaoQuDZ, HR_HouseHirePrice, HR_PublishPeriod) " +
                $"values ('{n}', '个人出租', 'u{t}', {area}, '小区{n}', 1500, 30)");
        var visitor = site.Browser();
        Assert.DoesNotContain("HR_BianHao=" + a, (await visitor.Get("")).Html);

        var p = await b.Get(House + "AdminChuZu.aspx");
        Assert.Contains("房屋出租信息管理", p.Html);
        p = await b.PostBack(p, Ticked(p, a, c), "Button2");
        Assert.Equal(2, Count($"select count(*) from YX_ChuZu where HR_IsCheck = 1 and HR_BianHao in ('{a}', '{c}')"));
        Assert.Contains("HR_BianHao=" + c, (await visitor.Get("")).Html);

        var list = await b.Get(House + "ChuZu.aspx");
        // For rentals, the drop-down saves into HR_PublishPeriod.
        list = await b.PostBack(list, Rows(list, "DropDownList1", "15", a, c), eventTarget: "LinkButton1");
        Assert.Equal(2, Count($"select count(*) from YX_ChuZu where HR_PublishPeriod = 15 and HR_BianHao in ('{a}', '{c}')"));
        // Here both rows are withdrawn, so the recommend and delete steps below tick rows that are
        // unapproved again.
        list = await b.PostBack(list, Ticked(list, a, c), "Button2");
        Assert.Contains("取消审核成功", list.Html);
        Assert.Equal(0, Count($"select count(*) from YX_ChuZu where HR_IsCheck = 1 and HR_BianHao in ('{a}', '{c}')"));

        p = await b.Get(House + "AdminChuZu.aspx");
        p = await b.PostBack(p, Ticked(p, a, c), "Button3");
        Assert.Equal(2, Count($"select count(*) from YX_ChuZu where HR_IsCommend = 1 and HR_BianHao in ('{a}', '{c}')"));
        p = await b.PostBack(p, Ticked(p, a, c), "Button1");
        Assert.Contains("删除成功", p.Html);
        Assert.Equal(0, Count($"select count(*) from YX_ChuZu where HR_BianHao in ('{a}', '{c}')"));
    }

    [Fact]
    public async Task WantedToBuyPostsAreApprovedGivenDaysAndDeleted()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string t = TestData.Name(), a = "QGa" + t, c = "QGb" + t;
        foreach (var n in new[] { a, c })
            Db.Exec(site, $"insert into YX_QiuGou (CS_BianHao, CS_Type, U_Name, CS_XiaoQuDZ, CS_PublishDay) values ('{n}', '个人求购', 'u{t}', '小区{n}', 30)");
        var p = await b.Get(House + "AdminQiuGou.aspx");
        Assert.Contains("房屋求购信息管理", p.Html);
        p = await b.PostBack(p, Ticked(p, a, c), "Button2");
        Assert.Contains("审核成功", p.Html);
        Assert.Equal(2, Count($"select count(*) from YX_QiuGou where CS_IsCheck = 1 and CS_BianHao in ('{a}', '{c}')"));

        var list = await b.Get(House + "QiuGou.aspx");
        // For wanted-to-buy posts, the drop-down saves into CS_PublishDay.
        list = await b.PostBack(list, Rows(list, "DropDownList1", "90", a, c), eventTarget: "LinkButton1");
        Assert.Equal(2, Count($"select count(*) from YX_QiuGou where CS_PublishDay = 90 and CS_BianHao in ('{a}', '{c}')"));
        list = await b.PostBack(list, Ticked(list, a), "Button2");
        Assert.DoesNotContain(">" + a + "<", list.Html);
        // The assignment inside the expression keeps this fresh pending page in p, so the delete
        // below posts back that page's form.
        Assert.Contains(">" + a + "<", (p = await b.Get(House + "AdminQiuGou.aspx")).Html);
        p = await b.PostBack(p, Ticked(p, a), "Button1");
        Assert.Equal(0, Count($"select count(*) from YX_QiuGou where CS_BianHao = '{a}'"));
    }

    [Fact]
    public async Task WantedToRentPostsAreApprovedListedByStateGivenDaysAndDeleted()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string t = TestData.Name(), a = "QZa" + t, c = "QZb" + t;
        foreach (var n in new[] { a, c })
            Db.Exec(site, $"insert into YX_QiuZu (TE_BianHao, TE_Type, U_Name, TE_Validity) values ('{n}', '个人求租', 'u{t}', 30)");
        Assert.Contains(">" + a + "<", (await b.Get("Admin/Rents_a_room_has_not_verified.aspx")).Html);
        var p = await b.Get(House + "AdminQiuZu.aspx");
        Assert.Contains("房屋求租信息管理", p.Html);
        // The approval must also move the post from the "not verified" admin page to the
        // "verification" admin page.
        p = await b.PostBack(p, Rows(p, "cbi", "on", a, c), "Button2");
        Assert.Equal(2, Count($"select count(*) from YX_QiuZu where TE_Check = 1 and TE_BianHao in ('{a}', '{c}')"));
        Assert.Contains(">" + c + "<", (await b.Get("Admin/Rents_a_room_the_verification.aspx")).Html);
        Assert.DoesNotContain(">" + c + "<", (await b.Get("Admin/Rents_a_room_has_not_verified.aspx")).Html);

        var list = await b.Get(House + "QiuZu.aspx");
        list = await b.PostBack(list, Rows(list, "DropDownList1", "7", a, c), eventTarget: "LinkButton1");
        Assert.Equal(2, Count($"select count(*) from YX_QiuZu where TE_Validity = 7 and TE_BianHao in ('{a}', '{c}')"));
        list = await b.PostBack(list, Rows(list, "cbi", "on", a), "Button2");
        Assert.Contains("取消审核成功", list.Html);
        Assert.Contains(">" + a + "<", (await b.Get("Admin/Rents_a_room_has_not_verified.aspx")).Html);
        int id = Count($"select TE_ID from YX_QiuZu where TE_BianHao = '{a}'");
        // The anonymous request to the member approval page must leave TE_Check at 0, while the
        // same request from the admin session sets it to 1.
        await site.Browser().Get($"Member/Member_User/editshenhe.aspx?id={id}");
        Assert.Equal(0, Count($"select count(*) from YX_QiuZu where TE_Check = 1 and TE_ID = {id}"));
        await b.Get($"Member/Member_User/editshenhe.aspx?id={id}");
        Assert.Equal(1, Count($"select count(*) from YX_QiuZu where TE_Check = 1 and TE_ID = {id}"));

        list = await b.Get(House + "QiuZu.aspx");
        // On the QiuZu list, Button1 deletes the ticked posts.
        list = await b.PostBack(list, Rows(list, "cbi", "on", a, c), "Button1");
        Assert.Contains("删除成功", list.Html);
        Assert.Equal(0, Count($"select count(*) from YX_QiuZu where TE_BianHao in ('{a}', '{c}')"));
    }

    [Fact]
    public async Task SaleAndRentalCommentsAreApprovedWithdrawnAndDeleted()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string t = TestData.Name(), a = "评论a" + t, c = "评论b" + t, r = "评论r" + t;
        // The three comments share one listing number. The two sale comments differ from the
        // rental comment only in PL_Type, which decides the page that lists each of them.
        foreach (var (n, type) in new[] { (a, "房屋出售"), (c, "房屋出售"), (r, "房屋出租") })
            Db.Exec(site, $"insert into YX_PingLun (PL_BianHao, PL_Type, PL_Content) values ('H{t}', N'{type}', N'{n}')");
        var p = await b.Get(House + "ChuShouComment.aspx");
        Assert.Contains("房屋出售评论管理", p.Html);
        Assert.DoesNotContain(r, p.Html);
        p = await b.PostBack(p, Ticked(p, a, c), "Button2");
        Assert.Contains("审核成功", p.Html);
        var pass = await b.Get(House + "PassChuShou.aspx");
        Assert.Contains(">" + a + "<", pass.Html);
        Assert.Contains(">" + c + "<", pass.Html);
        // On the passed-comments page, Button2 withdraws approval and sends comment a back to
        // ChuShouComment, while Button1 deletes.
        pass = await b.PostBack(pass, Ticked(pass, a), "Button2");
        Assert.DoesNotContain(">" + a + "<", pass.Html);
        pass = await b.PostBack(pass, Ticked(pass, c), "Button1");
        Assert.Equal(0, Count($"select count(*) from YX_PingLun where PL_Content = N'{c}'"));
        Assert.Contains(">" + a + "<", (await b.Get(House + "ChuShouComment.aspx")).Html);

        p = await b.Get(House + "ChuZuComment.aspx");
        Assert.Contains("房屋出租评论管理", p.Html);
        p = await b.PostBack(p, Ticked(p, r), "Button2");
        pass = await b.Get(House + "PassChuZu.aspx");
        Assert.Contains(">" + r + "<", pass.Html);
        pass = await b.PostBack(pass, Ticked(pass, r), "Button1");
        Assert.Equal(0, Count($"select count(*) from YX_PingLun where PL_Content = N'{r}'"));
    }

    [Fact]
    public async Task BuildingProjectsAreApprovedRecommendedAndDeleted()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string n = "楼盘" + TestData.Name();
        Db.Exec(site, $"insert into YX_Building (BU_Name, BU_Developer) values ('{n}', '开发商')");
        int id = Count($"select BU_ID from YX_Building where BU_Name = '{n}'");
        const string Flats = "Admin/Admin_SellFlats/";
        Assert.Contains(">" + n + "<", (await b.Get(Flats + "YX_LouPanChecked.aspx")).Html);
        // The admin page, fetched by an anonymous browser, must not show the project.
        Assert.DoesNotContain(n, (await site.Browser().Get(Flats + "YX_SellFlatsAdmin.aspx")).Html);
        var p = await b.Get(Flats + "YX_SellFlatsAdmin.aspx");
        // The project's name, developer and status must be three adjacent cells, so this checks
        // that the status cell belongs to this row.
        Assert.Matches(n + @"</td>\s*<td[^>]*>开发商</td>\s*<td[^>]*>未审核</td>", p.Html);
        Assert.Contains($"YX_AdminSellFlatsChecked.aspx?bu_id={id}&amp;user_status=False", p.Html);
        p = await b.Get(Flats + $"YX_AdminSellFlatsChecked.aspx?bu_id={id}&user_status=False");
        Assert.Matches(n + @"</td>\s*<td[^>]*>开发商</td>\s*<td[^>]*>己审核</td>", p.Html);
        Assert.Contains(">" + n + "<", (await b.Get("Admin/Building_verification.aspx")).Html);
        Assert.DoesNotContain(">" + n + "<", (await b.Get(Flats + "YX_LouPanChecked.aspx")).Html);

        var m = await b.Get(House + "ManagerHouseComments.aspx");
        // On ManagerHouseComments, links are HTML-encoded (&amp;). Each link carries the value
        // that the row will change from and shows the current state as its text.
        Assert.Contains($"LouPanIsShenHe.aspx?id={id}&amp;shehe=1\">已审核</a>", m.Html);
        Assert.Contains($"LouPanIsTuiJian.aspx?id={id}&amp;tuijian=0\">未推荐</a>", m.Html);
        // Each toggle page redirects back to ManagerHouseComments, and the list then shows the new
        // state.
        m = await b.Get(House + $"LouPanIsTuiJian.aspx?id={id}&tuijian=0");
        Assert.EndsWith("/ManagerHouseComments.aspx", m.Url.AbsolutePath);
        Assert.Contains($"LouPanIsTuiJian.aspx?id={id}&amp;tuijian=1\">已推荐</a>", m.Html);
        Assert.Contains(">" + n + "<", (await b.Get(House + "loupanyishenhe.aspx")).Html);
        // Following shehe=1 withdraws approval, which must remove the project from the approved
        // list, loupanyishenhe.
        m = await b.Get(House + $"LouPanIsShenHe.aspx?id={id}&shehe=1");
        Assert.Contains($"LouPanIsShenHe.aspx?id={id}&amp;shehe=0\">未审核</a>", m.Html);
        Assert.DoesNotContain(">" + n + "<", (await b.Get(House + "loupanyishenhe.aspx")).Html);

        p = await b.Get(Flats + $"YX_AdminSellFlatsDell.aspx?YX_MId={id}");
        Assert.DoesNotContain(n, p.Html);
        Assert.Equal(0, Count($"select count(*) from YX_Building where BU_ID = {id}"));
    }

    [Fact]
    public async Task ModerationPagesAreForAdministratorsOnly()
    {
        var p = await site.Browser().Get(House + "AdminChuShou.aspx");
        // Without a session, the page answers with a script that sends the whole frameset to the
        // admin sign-in page, and it renders no grid.
        Assert.Contains("window.parent.location.href='../../admin/index.aspx'", p.Html);
        Assert.DoesNotContain("GridView1", p.Html);
        var flats = await site.Browser().Get("Admin/Admin_SellFlats/YX_AdminSellFlatsDell.aspx?YX_MId=1");
        // The anonymous delete request must end up, after redirects, on
        // Building_verification.aspx.
        Assert.EndsWith("/Admin/Building_verification.aspx", flats.Url.AbsolutePath);
    }
}
