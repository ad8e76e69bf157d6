/*
 * Runs sale listings and wanted-to-buy posts for both individual members and agents, mostly as
 * theories that run once for each kind. SignedIn(agent) builds the account. For an agent it
 * inserts an agency, a shop and an agent row, each linked to the one before. For a member it
 * registers through the page. Either way it signs in with the matching user type, checks the menu
 * and returns a fresh district. Quotas are kept on different counters: the member's own in
 * YX_GeRenYH, and for an agent the agency's in YX_AgencyCompanyRegInfo.
 */
using System.Text.RegularExpressions;
using Xunit;

// Members and agents publish and manage sale listings (YX_AddHouse, YX_UpdateHouse,
// YX_ManagerHouse) and wanted-to-buy posts (YX_AddCustomerSouce, AddCustomerSouce,
// YX_ManagerRequestSale) in Member/Member_User/, from the member centre's menu.
[Collection("site")]
public class MemberSaleTests
{
    readonly Site site;
    public MemberSaleTests(Site site) => this.site = site;

    const string Dir = "Member/Member_User/";

    // Signed in from logion.aspx: a member registered as MemberTests does, or an agent of a shop
    // of a free agency (no page of these jobs makes agents); and a district of the current city.
    async Task<(Browser b, string name, string area)> SignedIn(bool agent)
    {
        var b = site.Browser();
        string name = TestData.Name("s", 10);
        if (agent)
        {
            // The agency's user name is "c" plus the agent's name, so later quota queries find it
            // by AC_UserName alone.
            Db.Exec(site, $"insert into YX_AgencyCompanyRegInfo (AC_UserName, AC_ShopName, AC_Type) values ('c{name}', '公司{name}', '中介免费会员')");
            // The shop is tied to the agency by selecting AC_ACID, and the agent row then selects
            // ACS_ID, so these inserts must run in this order.
            Db.Exec(site, $"insert into YX_AgencyCompanyShop (ACS_SHOPNAME, ACS_Agencyid) select '店{name}', AC_ACID from YX_AgencyCompanyRegInfo where AC_UserName = 'c{name}'");
            Db.Exec(site, $"insert into YX_JingJiRen (U_Name, U_Pwd, U_TureName, U_CompanyName, ShopId) select '{name}', '{TestData.Hash("secret1")}', '李四', '公司{name}', ACS_ID from YX_AgencyCompanyShop where ACS_SHOPNAME = '店{name}'");
        }
        else
        {
            Assert.Contains("注册成功", (await Members.Register(b, name, "secret1")).Html);
        }
        // The user type chosen at sign-in must match how the account was made.
        await Members.SignIn(b, name, "secret1", agent ? "经济人用户" : "个人用户");
        var menu = (await b.Get("Member/Member_AgentPepole/ManageLeft.aspx")).Html;
        Assert.Contains("../Member_User/YX_AddHouse.aspx", menu);
        Assert.Contains("../Member_User/YX_AddCustomerSouce.aspx", menu);
        // The district name is built from the user name, so each call gets its own district.
        return (b, name, Db.District(site, "区" + name));
    }

    /// <summary>
    /// Ticks the first facility and the second fitting; one test removes the facility key to trip
    /// the facilities validator.
    /// </summary>
    static Dictionary<string, string> Sale(string area, string estate) => new()
    {
        ["ddlArea"] = area, ["txtSmallAddress"] = estate, ["txtAddress"] = "滨江路1号", ["txtAreaSize"] = "88.5",
        ["txtGiveAreaSize"] = "95", ["txtHousePrice"] = "120.5", ["txtRoomNum"] = "3", ["txtOfficeNum"] = "2",
        ["txtHouseFloorA"] = "5", ["txtFloorTotol"] = "18", ["ddlBuildingYear"] = "2001", ["txtFee"] = "1.5",
        ["cblInfrastructure$0"] = "水", ["chblFixingRoom$1"] = "衣柜", ["txtHouseFeature"] = "南北通透"
    };

    async Task<Page> PublishSale(Browser b, string area, string estate) =>
        await b.PostBack(await b.Get(Dir + "YX_AddHouse.aspx"), Sale(area, estate), "Button2");

    [Theory, InlineData(false), InlineData(true)]
    public async Task PublishASaleWithTwoPhotos(bool agent)
    {
        var (b, name, area) = await SignedIn(agent);
        var form = await b.Get(Dir + "YX_AddHouse.aspx");
        Assert.Contains("添加房屋出售信息", form.Html);
        // The form is replaced by each upload's result, so the second round starts from a page
        // already holding the first photo.
        foreach (var file in new[] { "front.jpg", "room.jpg" })
        {
            var panel = await b.PostBack(form, null, "Button3");
            // Sends the site's own Upload/water.bmp bytes under a .jpg name.
            form = await b.PostBack(panel, null, "Button1", files: new() { ["FUImage"] = (file, File.ReadAllBytes(Path.Combine(site.Root, "Upload", "water.bmp"))) });
            Assert.Contains("图片上传成功", form.Html);
        }
        Assert.Equal(2, Regex.Matches(form.Html, @"src='../../Upload/[^']+_finally\.jpg'").Count);

        var done = await b.PostBack(form, Sale(area, "翠湖" + name), "Button2");
        Assert.Contains("房屋出售信息发布成功", done.Html);
        Assert.Contains("window.location='YX_ManagerHouse.aspx'", done.Html);
        var list = await b.Get(Dir + "YX_ManagerHouse.aspx");
        Assert.Contains("翠湖" + name, list.Html);
        Assert.Contains("120.5", list.Html);

        string bianHao = Db.Scalar(site, $"select House_BianHao from YX_ChuShou where U_Name = '{name}'").ToString();
        // Packs type, picture flag, build year and size into one string; the type starts with the
        // agency or personal prefix depending on the account kind.
        Assert.Equal((agent ? "中介" : "个人") + "出售|1|2001|88.5", Db.Scalar(site, $"select House_Type + '|' + cast(House_IsHavePicture as varchar(1)) + '|' + cast(House_BuildYear as varchar(4)) + '|' + cast(House_Size1 as varchar(10)) from YX_ChuShou where House_BianHao = '{bianHao}'"));
        // An agent's sale is counted on its agency, a member's on the member row.
        Assert.Equal(1, Db.Scalar(site, agent ? $"select AC_ChuShouItems from YX_AgencyCompanyRegInfo where AC_UserName = 'c{name}'" : $"select U_UseItems from YX_GeRenYH where U_Name = '{name}'"));
        // The default photo's stored name must exist as a file under the site's Upload folder.
        string photo = Db.Scalar(site, $"select TP_Name from YX_TuPian where TP_BianHao = '{bianHao}' and TP_IsDefault = 1").ToString();
        Assert.True(File.Exists(Path.Combine(site.Root, "Upload", photo)));

        // Once an administrator approves it, the visitors' list of its kind shows it.
        string visitors = agent ? "YX_ZhongJieCS.aspx" : "YX_GeRenCS.aspx";
        Assert.DoesNotContain("翠湖" + name, (await site.Browser().Get(visitors)).Html);
        Db.Exec(site, $"update YX_ChuShou set House_IsCheck = 1 where House_BianHao = '{bianHao}'");
        Assert.Contains("翠湖" + name, (await site.Browser().Get(visitors)).Html);
    }

    [Fact]
    public async Task ASaleIsRefusedPastTheQuotaTheTrialLimitOrWithoutFacilities()
    {
        var (b, name, area) = await SignedIn(false);
        var bare = Sale(area, "无设施" + name);
        bare.Remove("cblInfrastructure$0");
        var refused = await b.PostBack(await b.Get(Dir + "YX_AddHouse.aspx"), bare, "Button2");
        // Without a ticked facility, CustomValidator1 shows its message and nothing is published.
        Assert.Matches("<span id=\"[^\"]*CustomValidator1\"[^>]*>请选择室内设施", refused.Html);
        Assert.DoesNotContain("房屋出售信息发布成功", refused.Html);

        // The free grade allows 5 sales: the fifth passes, the sixth is refused.
        Db.Exec(site, $"update YX_GeRenYH set U_UseItems = 4 where U_Name = '{name}'");
        Assert.Contains("房屋出售信息发布成功", (await PublishSale(b, area, "甲" + name)).Html);
        Assert.Contains("当前信息发布的条数己达管理员设置的上限", (await PublishSale(b, area, "乙" + name)).Html);
        Assert.Equal(1, Db.Scalar(site, $"select count(*) from YX_ChuShou where U_Name = '{name}'"));

        var (a, agent, agentArea) = await SignedIn(true);
        // A counter of 20 on the agency refuses the agent's sale.
        Db.Exec(site, $"update YX_AgencyCompanyRegInfo set AC_ChuShouItems = 20 where AC_UserName = 'c{agent}'");
        Assert.Contains("当前信息发布的条数己达管理员设置的上限", (await PublishSale(a, agentArea, "丁" + agent)).Html);

        // The counter is reset so that only the 50-row trial limit can refuse the next sale;
        // padding and cleanup work as in the rental test.
        Db.Exec(site, $"update YX_GeRenYH set U_UseItems = 0 where U_Name = '{name}'");
        int count = (int)Db.Scalar(site, "select count(*) from YX_ChuShou");
        for (int i = count; i < 50; i++)
            Db.Exec(site, $"insert into YX_ChuShou (House_BianHao, U_Name) values ('trial{i}', 'trial')");
        try { Assert.Contains("测试版本限制所有用户出售信息最多可以添加的数据总量为50条", (await PublishSale(b, area, "丙" + name)).Html); }
        finally { Db.Exec(site, "delete from YX_ChuShou where U_Name = 'trial'"); }
        Assert.Equal(1, Db.Scalar(site, $"select count(*) from YX_ChuShou where U_Name = '{name}'"));
    }

    [Theory, InlineData(false), InlineData(true)]
    public async Task EditReDateAndDeleteASale(bool agent)
    {
        var (b, name, area) = await SignedIn(agent);
        await PublishSale(b, area, "翠湖" + name);
        var list = await b.Get(Dir + "YX_ManagerHouse.aspx");
        string edit = Regex.Match(list.Html, @"href=""(YX_UpdateHouse\.aspx\?House_BianHao=[^""]+)""").Groups[1].Value;

        var form = await b.Get(Dir + edit);
        Assert.Contains("修改房屋出售信息", form.Html);
        Assert.Contains("value=\"翠湖" + name + "\"", form.Html);
        // The stored build year comes back as the selected dropdown option.
        Assert.Contains("<option selected=\"selected\" value=\"2001\">", form.Html);
        var (other, _, _) = await SignedIn(agent);
        Assert.DoesNotContain("翠湖" + name, (await other.Get(Dir + edit)).Html);
        var saved = await b.PostBack(form, new() { ["txtSmallAddress"] = "翠苑" + name, ["txtHousePrice"] = "99.5", ["ddlBuildingYear"] = "1999" }, "Button2");
        Assert.Contains("房屋出售信息修改成功", saved.Html);
        list = await b.Get(Dir + "YX_ManagerHouse.aspx");
        Assert.Contains("翠苑" + name, list.Html);
        Assert.Contains("99.5", list.Html);
        // Build year changed to 1999, one modification recorded, size unchanged at 88.5.
        Assert.Equal("1999|1|88.5", Db.Scalar(site, $"select cast(House_BuildYear as varchar(4)) + '|' + cast(House_ModifyNum as varchar(4)) + '|' + cast(House_Size1 as varchar(10)) from YX_ChuShou where U_Name = '{name}'"));

        // With one listing on the page, the day count is set to 60 and applied through
        // LinkButton1, then Button1 deletes the ticked row.
        list = await b.PostBack(list, new() { ["DropDownList1"] = "60" }, eventTarget: "LinkButton1");
        Assert.Contains("<td>60</td>", list.Html);
        list = await b.PostBack(list, new() { ["CheckBox1"] = "on" }, "Button1");
        Assert.Contains("删除成功", list.Html);
        Assert.DoesNotContain("翠苑" + name, list.Html);
        Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_ChuShou where U_Name = '{name}'"));
    }

    [Theory, InlineData(false), InlineData(true)]
    public async Task PublishEditAndDeleteAWantedToBuyPost(bool agent)
    {
        var (b, name, area) = await SignedIn(agent);
        var form = await b.Get(Dir + "YX_AddCustomerSouce.aspx");
        Assert.Contains("发布房屋求购信息", form.Html);
        // Ticking chbHouseType is stored as CS_HouseTypeMust = 1, checked after the edit below.
        var done = await b.PostBack(form, new()
        {
            ["txtSmoallArea"] = "求购" + name, ["ddlArea"] = area, ["txtSizeMin"] = "60", ["txtSizeMax"] = "90",
            ["txtPriceMin"] = "50", ["txtPriceMax"] = "80", ["ddlHouseType"] = "公寓", ["chbHouseType"] = "on", ["txtOther"] = "近地铁"
        }, "btnSure");
        Assert.Contains("房屋求购信息发布成功", done.Html);
        var list = await b.Get(Dir + "YX_ManagerRequestSale.aspx");
        Assert.Contains("求购" + name, list.Html);
        Assert.Equal(1, Db.Scalar(site, agent ? $"select AC_QiuGouItems from YX_AgencyCompanyRegInfo where AC_UserName = 'c{name}'" : $"select U_QiuGouItems from YX_GeRenYH where U_Name = '{name}'"));
        // Approves the post directly, then checks the visitor list for its kind.
        Db.Exec(site, $"update YX_QiuGou set CS_IsCheck = 1 where U_Name = '{name}'");
        Assert.Contains("求购" + name, (await site.Browser().Get(agent ? "YX_ZhongJieQG.aspx" : "YX_GeRenQG.aspx")).Html);

        // This page's edit links use single-quoted hrefs.
        string edit = Regex.Match(list.Html, @"href='(AddCustomerSouce\.aspx\?CS_BianHao=[^']+)'").Groups[1].Value;
        form = await b.Get(Dir + edit);
        Assert.Contains("修改房屋求购信息", form.Html);
        Assert.Contains("近地铁", form.Html);
        var (other, _, _) = await SignedIn(agent);
        Assert.DoesNotContain("近地铁", (await other.Get(Dir + edit)).Html);
        var saved = await b.PostBack(form, new() { ["txtPriceMax"] = "85" }, "btnSure");
        Assert.Contains("房屋求购信息修改成功", saved.Html);
        Assert.Equal("85|公寓|1|1", Db.Scalar(site, $"select cast(CS_PriceMax as varchar(9)) + '|' + CS_HouseType + '|' + cast(CS_HouseTypeMust as varchar(1)) + '|' + cast(CS_ModifyNum as varchar(4)) from YX_QiuGou where U_Name = '{name}'"));

        list = await b.Get(Dir + "YX_ManagerRequestSale.aspx");
        Assert.Contains("<td>85</td>", list.Html);
        // Deletes grid row 0 through the GridView delete postback.
        list = await b.PostBack(list, eventTarget: "GridView1", eventArgument: "Delete$0");
        Assert.DoesNotContain("求购" + name, list.Html);
        Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_QiuGou where U_Name = '{name}'"));
    }

    [Fact]
    public async Task AWantedToBuyPostIsRefusedPastTheQuota()
    {
        var (b, name, area) = await SignedIn(false);
        // A counter of 5 refuses even a minimal post, and no row is saved.
        Db.Exec(site, $"update YX_GeRenYH set U_QiuGouItems = 5 where U_Name = '{name}'");
        var form = await b.Get(Dir + "YX_AddCustomerSouce.aspx");
        var refused = await b.PostBack(form, new() { ["txtSmoallArea"] = "求购" + name, ["ddlArea"] = area }, "btnSure");
        Assert.Contains("当前信息发布的条数己达管理员设置的上限", refused.Html);
        Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_QiuGou where U_Name = '{name}'"));
    }
}
