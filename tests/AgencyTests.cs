/*
 * Runs agency members end to end: the public registration, sign-in through Members.SignIn, account
 * edits, shops, agents, and the public shop pages with their searches, bookings and comments.
 * NewAgency calls AddDistrict first, so the area lists have a district of the current city, then
 * registers and signs in a new agency. OpenShop posts the shop form with four pictures.
 * ShopWithListings adds an agent and approved listings straight into the database, and Clean
 * removes the listings by the suffix t. Shop names, listing numbers and t are all slices of a
 * TestData.Name user name, so rows from different tests and runs do not collide.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Agencies (Member/AgencyCompany/): registration, account, shops, agents, and the public shop pages.
[Collection("site")]
public class AgencyTests
{
    /// <summary>
    /// The collection's shared site: its browsers, folder on disk and base URL.
    /// </summary>
    readonly Site site;
    public AgencyTests(Site site) => this.site = site;

    /// <summary>
    /// The bytes sent for every picture upload in this class.
    /// </summary>
    static readonly byte[] Gif = Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");


    /// <summary>
    /// Posts the whole registration form and returns the response unchecked, so callers assert
    /// success or refusal. dd.x and dd.y are the image button's click, and list is the id of the
    /// grade 中介免费会员, looked up in the database.
    /// </summary>
    async Task<Page> Register(Browser b, string user, string company, string pwd)
    {
        var form = await b.Get("Member/AgencyCompany/Register_agencycompany.aspx");
        return await b.PostBack(form, new()
        {
            ["txtUserName"] = user, ["txtPassword"] = pwd, ["txtCompanyName"] = company, ["txtDescription"] = company + "全称",
            ["txtAddress"] = "人民路1号", ["txtLinkMan"] = "李四", ["txtMobile"] = "13900000000", ["txtPhone"] = "02800000000",
            ["txtEmail"] = user + "@example.com", ["txtShopCount"] = "2", ["txtBuildDate"] = "2001",
            ["ddlArea"] = Area(form), ["dd.x"] = "5", ["dd.y"] = "5",
            ["list"] = Db.Scalar(site, "select id from PerGradeManage where gradename = N'中介免费会员'").ToString()
        });
    }

    // The value of the first district in a page's area list (one is added for the city when none is).
    string Area(Page form)
    {
        // The first option with a numeric value, or "" when the page has none.
        var m = Regex.Match(form.Html, @"<option[^>]*value=""(\d+)""");
        return m.Success ? m.Groups[1].Value : "";
    }

    /// <summary>
    /// Reads the current city from City.xml. Only when YX_QuYu holds no district for it does this
    /// insert one with YX_Key 1, so repeated calls add nothing.
    /// </summary>
    void AddDistrict()
    {
        string city = Regex.Match(File.ReadAllText(Path.Combine(site.Root, "Config", "City.xml")), "<BigName>(.*)</BigName>").Groups[1].Value;
        if (Convert.ToInt32(Db.Scalar(site, $"select count(*) from YX_QuYu where YX_BigName = N'{city}'")) == 0)
            Db.Exec(site, $"insert into YX_QuYu (Area_Name, YX_BigName, YX_Key) values (N'高新区', N'{city}', 1)");
    }

    /// <summary>
    /// A registered agency signed in on its own browser, with its user and company names.
    /// </summary>
    async Task<(Browser b, string user, string company)> NewAgency()
    {
        AddDistrict();
        var b = site.Browser();
        // Example: a user name a12345678 gives the company name 公司12345.
        string user = TestData.Name("a", 9), company = "公司" + user.Substring(1, 5);
        await Register(b, user, company, "pw1234");
        // Signing in as type 中介公司 must land on Default.aspx, or later steps would run without a
        // session.
        Assert.EndsWith("Default.aspx", (await Members.SignIn(b, user, "pw1234", "中介公司")).Url.AbsolutePath);
        return (b, user, company);
    }

    /// <summary>
    /// Saving the shop redirects to the shop's page, which is what the method returns.
    /// </summary>
    async Task<Page> OpenShop(Browser b, string shop, string address = "春熙路8号")
    {
        var form = await b.Get("Member/AgencyCompany/YX_AgencyShopSet1.aspx");
        var files = new Dictionary<string, (string, byte[])> { ["file"] = ("logo.gif", Gif), ["fileUpload1"] = ("pos.gif", Gif), ["fileUpload2"] = ("show.gif", Gif), ["shopkeeperPhoto"] = ("boss.gif", Gif) };
        return await b.PostBack(form, new()
        {
            ["TextBox1"] = shop, ["DropDownList1"] = Area(form), ["txtName"] = "02811111111", ["Text1"] = "02822222222",
            ["Text2"] = address, ["Text3"] = "610000", ["Text4"] = "shop@example.com", ["content"] = "本店专营二手房",
            ["employment"] = "招聘置业顾问", ["shopStyle"] = "1"
        }, "Button1", files: files);
    }

    [Fact]
    public async Task AgencyRegistersSignsInAndEditsItsDetailsAndPassword()
    {
        AddDistrict();
        var b = site.Browser();
        // The region page links to the agency registration.
        Assert.Contains("Register_agencycompany.aspx", (await b.Get("region.aspx")).Html);
        string user = TestData.Name("a", 9), company = "公司" + user.Substring(1, 5);
        var form = await b.Get("Member/AgencyCompany/Register_agencycompany.aspx");
        Assert.Contains("中介免费会员", form.Html);
        var done = await Register(b, user, company, "pw1234");
        Assert.Contains("等待管理员审核", done.Html);
        // AC_Type stores the grade's name, not the id posted in list.
        Assert.Equal("中介免费会员", Db.Scalar(site, $"select AC_Type from YX_AgencyCompanyRegInfo where AC_UserName = '{user}'"));

        var centre = await Members.SignIn(b, user, "pw1234", "中介公司");
        // Agencies land in the Member_AgentPepole centre.
        Assert.EndsWith("Member/Member_AgentPepole/Default.aspx", centre.Url.AbsolutePath);
        Assert.Contains("YX_ModfiyInfo.aspx", (await b.Get("Member/Member_AgentPepole/ManageLeft.aspx")).Html);
        Assert.Contains("中介免费会员", (await b.Get("Member/Member_AgentPepole/index1.aspx")).Html);

        var info = await b.Get("Member/AgencyCompany/YX_ModfiyInfo.aspx");
        Assert.Contains(company, info.Html);
        Assert.Contains("修改成功", (await b.PostBack(info, new() { ["tbCompanyAdress"] = "天府大道9号" }, "Button1")).Html);
        Assert.Contains("天府大道9号", (await b.Get("Member/AgencyCompany/YX_ModfiyInfo.aspx")).Html);

        var pass = await b.Get("Member/AgencyCompany/YX_ModfiyPass.aspx");
        // The same form page is posted twice: first with a wrong old password, which is refused,
        // then with the right one.
        Assert.Contains("旧密码不正确", (await b.PostBack(pass, new() { ["tbOlbPass"] = "wrong", ["tbPass"] = "new5678" }, "Button1")).Html);
        Assert.Contains("修改成功", (await b.PostBack(pass, new() { ["tbOlbPass"] = "pw1234", ["tbPass"] = "new5678" }, "Button1")).Html);
        // The new password works in a browser that was not signed in.
        Assert.EndsWith("Default.aspx", (await Members.SignIn(site.Browser(), user, "new5678", "中介公司")).Url.AbsolutePath);

        Assert.Contains("Index.aspx", (await b.Get("Member/AgencyCompany/Logout.aspx")).Html);
    }

    [Fact]
    public async Task ATakenUserNameIsReportedAndAnEmptyFieldStopsTheRegistration()
    {
        var (_, user, _) = await NewAgency();
        var b = site.Browser();
        var form = await b.Get("Member/AgencyCompany/Register_agencycompany.aspx");
        // The AjaxPro endpoint's URL is read from the page's script.
        string url = Regex.Match(form.Html, @"url:""([^""]+)""").Groups[1].Value;
        // Shares the browser's cookies so the call runs in the same session as the page.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies }) { BaseAddress = new Uri(site.Url) };
        var call = new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent("{\"username\":\"" + user + "\"}", Encoding.UTF8, "application/json") };
        // The X-AjaxPro-Method header picks the server method, and the JSON body carries its
        // username argument.
        call.Headers.Add("X-AjaxPro-Method", "IsValidate_userNmae");
        Assert.Contains(user + "己经存在", await (await http.SendAsync(call)).Content.ReadAsStringAsync());

        string other = TestData.Name("a", 9);
        // Only name, password and area are posted, so the company name is empty.
        var page = await b.PostBack(form, new() { ["txtUserName"] = other, ["txtPassword"] = "pw", ["ddlArea"] = Area(form), ["dd.x"] = "1", ["dd.y"] = "1" });
        // The message sits in a script with escapes, which Regex.Unescape turns back into text.
        Assert.Contains("公司名称不能为空", Regex.Unescape(page.Html));
        Assert.Equal(0, Convert.ToInt32(Db.Scalar(site, $"select count(*) from YX_AgencyCompanyRegInfo where AC_UserName = '{other}'")));
    }

    [Fact]
    public async Task TheTrialAllowsFiftyAgencies()
    {
        AddDistrict();
        // Placeholder rows fill the table up to 50 agencies; when 50 or more already exist, none
        // are added.
        int have = Convert.ToInt32(Db.Scalar(site, "select count(*) from YX_AgencyCompanyRegInfo"));
        for (int i = have; i < 50; i++) Db.Exec(site, "insert into YX_AgencyCompanyRegInfo (AC_UserName, AC_ShopName) values ('trialfill', 'fill')");
        // The finally block removes the placeholder rows, so later registrations are not refused.
        try
        {
            string user = TestData.Name("a", 9);
            var page = await Register(site.Browser(), user, "公司" + user.Substring(1, 5), "pw1234");
            Assert.Contains("最多为50家", Regex.Unescape(page.Html));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar(site, $"select count(*) from YX_AgencyCompanyRegInfo where AC_UserName = '{user}'")));
        }
        finally { Db.Exec(site, "delete from YX_AgencyCompanyRegInfo where AC_UserName = 'trialfill'"); }
    }

    [Fact]
    public async Task YX_AddAgencyCompanySavesTheTypeAndUserName()
    {
        AddDistrict();
        string user = TestData.Name("a", 9);
        string grade = Db.Scalar(site, "select id from PerGradeManage where gradename = N'中介收费会员'").ToString();
        // A plain client with no cookies posts as an anonymous visitor, without view state.
        using var http = new HttpClient { BaseAddress = new Uri(site.Url) };
        await http.PostAsync("Member/AgencyCompany/YX_AddAgencyCompany.aspx", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["txtUserName"] = user, ["txtPassword"] = "pw1234", ["txtCompanyName"] = "公司" + user.Substring(1, 5), ["txtAddress"] = "路1号",
            ["txtLinkMan"] = "王五", ["txtMobile"] = "13700000000", ["ddlArea"] = "1", ["list"] = grade
        }));
        // The stored type is the name of the grade whose id was posted.
        Assert.Equal("中介收费会员", Db.Scalar(site, $"select AC_Type from YX_AgencyCompanyRegInfo where AC_UserName = '{user}'"));
    }

    [Fact]
    public async Task AgencyOpensEditsListsAndClosesAShop()
    {
        var (b, user, _) = await NewAgency();
        string shop = "店" + user.Substring(1, 6);
        // The picture list page offers 1.gif.
        Assert.Contains("1.gif", (await b.Get("Member/AgencyCompany/inc_file.aspx")).Html);
        var shown = await OpenShop(b, shop);
        // The page is passed as the failure message so a failure shows what came back.
        Assert.True(shown.Html.Contains("春熙路8号"), shown.Html);
        Assert.EndsWith("ShowShop/ShowShop.aspx", shown.Url.AbsolutePath);
        // The posted shop style is stored in ACS_SHOPSTYLE.
        Assert.Equal("1", Db.Scalar(site, $"select ACS_SHOPSTYLE from YX_AgencyCompanyShop where ACS_SHOPNAME = N'{shop}'"));

        var list = await b.Get("Member/AgencyCompany/ShowShop/YX_ShopMange.aspx");
        Assert.Contains(shop, list.Html);

        // A shop is opened for editing by its name in id.
        var edit = await b.Get("Member/AgencyCompany/YX_AgencyShopSet1.aspx?id=" + Uri.EscapeDataString(shop));
        Assert.Contains("02811111111", edit.Html);
        shown = await b.PostBack(edit, new() { ["txtName"] = "02833333333", ["shopStyle"] = "2" }, "Button1");
        Assert.Contains("02833333333", shown.Html);
        // Editing updates the shop rather than adding a second row.
        Assert.Equal(1, Convert.ToInt32(Db.Scalar(site, $"select count(*) from YX_AgencyCompanyShop where ACS_SHOPNAME = N'{shop}'")));

        var noName = await b.PostBack(await b.Get("Member/AgencyCompany/YX_AgencyShopSet1.aspx"), new() { ["TextBox1"] = "" }, "Button1");
        // An empty shop name is refused with a message in a script.
        Assert.Contains("请添写店铺名称", Regex.Unescape(noName.Html));

        string id = Db.Scalar(site, $"select ACS_ID from YX_AgencyCompanyShop where ACS_SHOPNAME = N'{shop}'").ToString();
        Assert.Contains("delete.aspx?id=" + id, list.Html);
        var (other, _, _) = await NewAgency();
        // Another agency requesting the delete leaves the shop in its owner's list.
        await other.Get("Member/AgencyCompany/ShowShop/delete.aspx?id=" + id);
        Assert.Contains(shop, (await b.Get("Member/AgencyCompany/ShowShop/YX_ShopMange.aspx")).Html);
        // The owner's request closes it with a message.
        Assert.Contains("你己经关闭了店铺", Regex.Unescape((await b.Get("Member/AgencyCompany/ShowShop/delete.aspx?id=" + id)).Html));
        Assert.DoesNotContain(shop, (await b.Get("Member/AgencyCompany/ShowShop/YX_ShopMange.aspx")).Html);
    }

    [Fact]
    public async Task AgencyAddsAndDeletesAgentsAndAnAgentSignsIn()
    {
        var (b, user, company) = await NewAgency();
        string shop = "店" + user.Substring(1, 6);
        await OpenShop(b, shop);
        Assert.Contains("YX_AddAgentPeople.aspx", (await b.Get("Member/AgencyCompany/YX_Agentpeople.aspx")).Html);

        var form = await b.Get("Member/AgencyCompany/YX_AddAgentPeople.aspx");
        Assert.Contains(shop, form.Html);
        // The shop's id is what the shopList option posts.
        string shopId = Db.Scalar(site, $"select ACS_ID from YX_AgencyCompanyShop where ACS_SHOPNAME = N'{shop}'").ToString();
        string agent = TestData.Name("a", 9);
        var added = await b.PostBack(form, new()
        {
            ["TextBox1"] = agent, ["TextBox2"] = "ag1234", ["TextBox4"] = "赵六", ["TextBox5"] = "13600000000",
            ["TextBox6"] = "agent.long.mail@example.com", ["shopList"] = shopId, ["area"] = Area(form), ["ImageButton1.x"] = "3", ["ImageButton1.y"] = "3"
        }, files: new() { ["fileUpload1"] = ("me.gif", Gif) });
        Assert.Contains("添加成功", added.Html);
        // The e-mail is stored in full.
        Assert.Equal("agent.long.mail@example.com", Db.Scalar(site, $"select U_Email from YX_JingJiRen where U_Name = '{agent}'"));

        var list = await b.Get("Member/AgencyCompany/YX_ManagerAgentPeople.aspx");
        Assert.Contains(agent, list.Html);

        // An agent signs in as 经济人用户 and reaches the same centre.
        var centre = await Members.SignIn(site.Browser(), agent, "ag1234", "经济人用户");
        Assert.EndsWith("Member/Member_AgentPepole/Default.aspx", centre.Url.AbsolutePath);

        // Delete$0 is the first grid row, the agency's only agent.
        var after = await b.PostBack(list, eventTarget: "GridView1", eventArgument: "Delete$0");
        Assert.DoesNotContain(agent, after.Html);
        Assert.Equal(0, Convert.ToInt32(Db.Scalar(site, $"select count(*) from YX_JingJiRen where U_Name = '{agent}'")));

        // The shop list left at its first entry ("请选择店铺", an empty value) adds the agent with no shop.
        string noShop = TestData.Name("a", 9);
        added = await b.PostBack(await b.Get("Member/AgencyCompany/YX_AddAgentPeople.aspx"), new()
        {
            ["TextBox1"] = noShop, ["TextBox2"] = "ag1234", ["TextBox4"] = "钱七", ["shopList"] = "", ["ImageButton1.x"] = "3", ["ImageButton1.y"] = "3"
        }, files: new() { ["fileUpload1"] = ("me.gif", Gif) });
        Assert.Contains("添加成功", added.Html);
        // With no shop chosen, ShopId is stored as 0.
        Assert.Equal(0, Convert.ToInt32(Db.Scalar(site, $"select ShopId from YX_JingJiRen where U_Name = '{noShop}'")));
    }

    [Fact]
    public async Task VisitorOpensTheShopItsRentalBooksSearchesAndComments()
    {
        var (b, user, _) = await NewAgency();
        string shop = "店" + user.Substring(1, 6);
        await OpenShop(b, shop);
        // Puts < and > into the address to see how the pages encode it.
        Db.Exec(site, $"update YX_AgencyCompanyShop set ACS_ShopAddress = N'春熙路8号<B座>' where ACS_SHOPNAME = N'{shop}'");
        var v = site.Browser();
        var page = await v.Get("Member/AgencyCompany/ShowShop/ShowShop.aspx?shopName=" + Uri.EscapeDataString(shop));
        // Both pages show the address HTML-encoded.
        Assert.Contains("春熙路8号&lt;B座&gt;", page.Html);
        Assert.Contains("春熙路8号&lt;B座&gt;", (await v.Get("Member/AgencyCompany/ShowShop/YX_shopInfo.aspx?Flag=Con&shopName=" + Uri.EscapeDataString(shop))).Html);
        Assert.Contains("YX_shopInfo.aspx?shopName=", page.Html);
        Assert.Equal(2, Convert.ToInt32(Db.Scalar(site, $"select ACS_ShopIntegral from YX_AgencyCompanyShop where ACS_SHOPNAME = N'{shop}'")));
        Assert.Contains("本店专营二手房", (await v.Get("Member/AgencyCompany/ShowShop/YX_shopInfo.aspx?Flag=Intr&shopName=" + Uri.EscapeDataString(shop))).Html);
        Assert.Contains("招聘置业顾问", (await v.Get("Member/AgencyCompany/ShowShop/YX_shopInfo.aspx?Flag=Job&shopName=" + Uri.EscapeDataString(shop))).Html);

        // The rental search bar redirects with SearchType=Zent in the query.
        var found = await v.PostBack(page, new() { ["selectWay"] = "zf_rent", ["zf_rent"] = "1500" }, eventTarget: "Submit2");
        Assert.Contains("SearchType=Zent", found.Url.Query);
        Assert.Contains("春熙路8号", found.Html);

        string bh = "ZF" + user.Substring(1, 6);
        // A rental with no agent or member, inserted straight into the table.
        Db.Exec(site, $"insert into YX_ChuZu (HR_BianHao, Area_ID, HR_HouseHirePrice, HR_HouseSize, HR_Household, HR_HouseOffice, HR_Housewash, HR_Housefloor, HR_HousefloorTotol, HR_PublishDate) values ('{bh}', 1, 1500, 80, 2, 1, 1, 3, 6, getdate())");
        Db.Exec(site, $"insert into YX_TuPian (TP_Name, TP_BianHao, TP_IsDefault) values ('default.gif', '{bh}', 1)");
        string hr = Db.Scalar(site, $"select HR_ID from YX_ChuZu where HR_BianHao = '{bh}'").ToString();
        var detail = await v.Get("Member/AgencyCompany/ShowShop/YX_Zfdetail.aspx?id=" + hr);
        Assert.Contains(bh, detail.Html);
        // Built from HR_Household 2, HR_HouseOffice 1 and HR_Housewash 1.
        Assert.Contains("2室1厅1卫", detail.Html);
        var booked = await v.PostBack(detail, new() { ["TextBox1"] = "访客" + hr, ["TextBox2"] = "13500000000", ["TextBox4"] = "周末看房" }, "Button1");
        // The booking message is in a script, so it is unescaped before checking.
        Assert.Contains("预约成功", Regex.Unescape(booked.Html));
        Assert.Contains("访客" + hr, booked.Html);
        Assert.Contains("default.gif", (await v.Get("Member/AgencyCompany/ShowShop/YX_ZufangHandle.aspx?id=" + hr)).Html);

        // A comment is sent entirely in the query string of a GET.
        var rated = await v.Get($"Member/AgencyCompany/ShowShop/YX_ZfPinLun.aspx?PLType=zf&id={hr}&traffic=好&content=" + Uri.EscapeDataString("交通方便" + hr));
        Assert.Contains("交通方便" + hr, rated.Html);
        // The comment is tied to the listing by its number.
        Assert.Equal(bh, Db.Scalar(site, $"select PL_BianHao from YX_PingLun where PL_Content = N'交通方便{hr}'"));
    }

    // An agency's shop (made through its pages), one agent of it, and the agent's approved sale and
    // rental with a picture each (as agents publish them and the administrator approves them).
    async Task<(string shop, string t)> ShopWithListings()
    {
        // The shop name is 店 plus user characters 1 to 6, and t is the same six characters.
        var (b, user, _) = await NewAgency();
        string shop = "店" + user.Substring(1, 6), t = user.Substring(1, 6);
        await OpenShop(b, shop);
        AddListings(shop, t);
        return (shop, t);
    }

    void AddListings(string shop, string t)
    {
        // Inserting from a select gives the agent the shop's ACS_ID.
        Db.Exec(site, $"insert into YX_JingJiRen (U_Name, U_TureName, ShopId) select 'ag{t}', '赵六', ACS_ID from YX_AgencyCompanyShop where ACS_SHOPNAME = N'{shop}'");
        // The agent's U_ID ties both listings to it.
        string uid = Db.Scalar(site, $"select U_ID from YX_JingJiRen where U_Name = 'ag{t}'").ToString();
        // House_IsCheck 1 marks the sale approved. 3 rooms and 2 halls show as 3室2厅 on the detail
        // page.
        Db.Exec(site, "insert into YX_ChuShou (House_BianHao, House_Type, U_ID, U_Name, Area_ID, House_Addrinfo, House_HouseType, House_Size1, House_InputPrice, House_RoomNum, House_OfficeNum, House_ReleaseDay, House_IsCheck) " +
            $"values ('CS{t}', N'中介出售', {uid}, 'ag{t}', 1, N'售房小区{t}', N'公寓', 88, 120.5, 3, 2, 30, 1)");
        // HR_IsCheck 1 marks the rental approved, with rent 1800 and 60 of size that the search
        // tests aim at.
        Db.Exec(site, "insert into YX_ChuZu (HR_BianHao, HR_Type, U_ID, U_Name, Area_ID, HR_XiaoQuDZ, HR_Use, HR_Household, HR_HouseOffice, HR_Housewash, HR_HouseSize, HR_HouseHirePrice, HR_Housefloor, HR_HousefloorTotol, HR_PublishPeriod, HR_IsCheck) " +
            $"values ('CZ{t}', N'中介出租', {uid}, 'ag{t}', 1, N'租房小区{t}', N'住宅', 2, 1, 1, 60, 1800, 3, 6, 30, 1)");
        // Each listing gets a default picture, matched by its number.
        foreach (string bh in new[] { "CS" + t, "CZ" + t })
            Db.Exec(site, $"insert into YX_TuPian (TP_Name, TP_BianHao, TP_IsDefault) values ('default.gif', '{bh}', 1)");
    }

    /// <summary>
    /// Removes the listings and their pictures; the agent and shop stay.
    /// </summary>
    void Clean(string t)
    {
        Db.Exec(site, $"delete from YX_ChuShou where House_BianHao = 'CS{t}'");
        Db.Exec(site, $"delete from YX_ChuZu where HR_BianHao = 'CZ{t}'");
        Db.Exec(site, $"delete from YX_TuPian where TP_BianHao in ('CS{t}', 'CZ{t}')");
    }

    [Fact]
    public async Task VisitorReachesAShopFromTheHomePageAndOpensItsAgentsListings()
    {
        var (shop, t) = await ShopWithListings();
        try
        {
            // A very high score puts the shop into the channel's lists.
            Db.Exec(site, $"update YX_AgencyCompanyShop set ACS_ShopIntegral = 1000000 where ACS_SHOPNAME = N'{shop}'");
            var v = site.Browser();
            Assert.Contains("href=\"/PingDao/ShopPingDao.aspx\"", (await v.Get("")).Html);
            var channel = await v.Get("PingDao/ShopPingDao.aspx");
            // No template token is left unreplaced on the channel page.
            Assert.DoesNotContain("{#", channel.Html);
            // 人气店铺 counts the shop's sale and rental (and any listing whose member id is its agent's
            // id); 店铺排行 shows its rank pictures.
            var count = Regex.Match(channel.Html, "(?s)店铺名称:" + shop.Substring(0, 4) + "</td>(?:(?!店铺名称).)*信息条数:(\\d+)<");
            // The shop has at least its sale and its rental.
            Assert.True(int.Parse(count.Groups[1].Value) >= 2, count.Value);
            Assert.Contains("/skin/skin1/order/1.jpg'", channel.Html);
            Assert.Equal(HttpStatusCode.OK, (await v.Get("skin/skin1/order/1.jpg")).Status);
            // The first link whose unescaped shopName equals this shop.
            string link = Regex.Matches(channel.Html, @"Member/AgencyCompany/ShowShop/ShowShop\.aspx\?shopName=[^'""]+").Select(m => m.Value)
                .First(l => Uri.UnescapeDataString(l.Substring(l.IndexOf('=') + 1)) == shop);

            var page = await v.Get(link);
            Assert.Contains("春熙路8号", page.Html);
            Assert.Contains("售房小区" + t, page.Html);
            Assert.Contains("租房小区" + t, page.Html);
            string hr = Db.Scalar(site, $"select HR_ID from YX_ChuZu where HR_BianHao = 'CZ{t}'").ToString();
            Assert.Contains($"href=\"YX_Zfdetail.aspx?id={hr}\"", page.Html);

            // Open follows the first link on the page that matches the pattern.
            var detail = await v.Open(page, @"YX_Detail\.aspx\?id=\d+&amp;Type=sell");
            Assert.Contains("售房小区" + t, detail.Html);
            Assert.Contains("CS" + t, detail.Html);
            Assert.Contains("3室2厅", detail.Html);
            Assert.Contains("Upload/default.gif", detail.Html);
            // The detail page has no link to the admin sign-in.
            Assert.DoesNotContain("admin/index.aspx", detail.Html);
        }
        finally { Clean(t); }
    }

    [Fact]
    public async Task TheShopSearchBarNarrowsItsSalesOrRentals()
    {
        var (shop, t) = await ShopWithListings();
        try
        {
            var v = site.Browser();
            var page = await v.Get("Member/AgencyCompany/ShowShop/ShowShop.aspx?shopName=" + Uri.EscapeDataString(shop));
            // Sale search by type and exact price, through Submit1.
            var sales = await v.PostBack(page, new() { ["selectType"] = "公寓", ["selectCond"] = "House_InputPrice", ["price"] = "120.5" }, eventTarget: "Submit1");
            Assert.Contains("SearchType=oldHouse", sales.Url.Query);
            Assert.Contains("售房小区" + t, sales.Html);
            Assert.DoesNotContain("租房小区" + t, sales.Html);
            // A size of 87 misses the 88 sale, so the no-results message shows.
            var none = await v.PostBack(page, new() { ["selectCond"] = "House_Size1", ["area"] = "87" }, eventTarget: "Submit1");
            Assert.DoesNotContain("售房小区" + t, none.Html);
            Assert.Contains("对不起，暂时没有相关信息！", none.Html);

            // Rental search by number of rooms, through Submit2.
            var rentals = await v.PostBack(page, new() { ["Type"] = "住宅", ["selectWay"] = "zf_hm", ["zf_hm"] = "2" }, eventTarget: "Submit2");
            Assert.Contains("租房小区" + t, rentals.Html);
            Assert.DoesNotContain("售房小区" + t, rentals.Html);
            // A rent of 1799 misses the 1800 rental.
            none = await v.PostBack(page, new() { ["selectWay"] = "zf_rent", ["zf_rent"] = "1799" }, eventTarget: "Submit2");
            Assert.DoesNotContain("租房小区" + t, none.Html);
            Assert.Contains("对不起，暂时没有相关信息！", none.Html);

            // A rental search by district (the search bar sends the district's name).
            string area = Db.District(site, "区" + t);
            Db.Exec(site, $"update YX_ChuZu set Area_ID = {area} where HR_BianHao = 'CZ{t}'");
            // The district search must answer 200 and find the rental.
            var district = await v.PostBack(page, new() { ["selectArea1"] = area, ["selectWay"] = "zf_hm", ["zf_hm"] = "2" }, eventTarget: "Submit2");
            Assert.True(district.Status == HttpStatusCode.OK, district.ToString());
            Assert.Contains("租房小区" + t, district.Html);
        }
        finally { Clean(t); }
    }

    // 房源搜索's 房产中介 form (housesearch.aspx, which=yx6) finds a shop whose name and address both
    // hold the term, in its district.
    [Fact]
    public async Task VisitorFindsAShopThroughTheHouseSearchForm()
    {
        var (b, user, _) = await NewAgency();
        string t = user.Substring(1, 6);
        // Both shop names hold t, but only the first shop's address does.
        await OpenShop(b, $"店{t}甲", $"路{t}号");
        await OpenShop(b, $"店{t}乙");
        // Listings for the first shop only.
        AddListings($"店{t}甲", t);
        try
        {
            // The district the first shop was given when it was opened.
            string area = Db.Scalar(site, $"select AC_AreaId from YX_AgencyCompanyShop where ACS_SHOPNAME = N'店{t}甲'").ToString();
            string other = Db.District(site, "区" + t);
            var v = site.Browser();
            var page = await v.Get("housesearch.aspx");
            // Submits the form whose submit is yx6 with the term in dzdp.
            var found = await v.Submit(page, new() { ["dzdp"] = t }, "yx6");
            Assert.Contains($"店{t}甲", found.Html);
            // The second shop is left out because its address lacks the term.
            Assert.DoesNotContain($"店{t}乙", found.Html);
            var shop = await v.Open(found, @"ShowShop\.aspx\?shopName=" + Uri.EscapeDataString($"店{t}甲"));
            Assert.Contains($"路{t}号", shop.Html);
            Assert.Contains("售房小区" + t, shop.Html);
            Assert.Contains("租房小区" + t, shop.Html);
            Assert.Contains($"店{t}甲", (await v.Submit(page, new() { ["zhongjiequyue"] = area, ["dzdp"] = t }, "yx6")).Html);
            // Searching the same term in another district finds nothing.
            Assert.DoesNotContain($"店{t}甲", (await v.Submit(page, new() { ["zhongjiequyue"] = other, ["dzdp"] = t }, "yx6")).Html);
        }
        finally { Clean(t); }
    }
}
