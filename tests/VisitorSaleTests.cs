/*
 * Drives the visitor's sale and wanted-to-buy pages against rows that members publish through
 * their own pages or that the tests insert, with the administrator's approval written straight to
 * the database. Every class in the site collection shares one site and database, so tests tag
 * their rows with a fresh name and delete the sale and wanted-to-buy rows they add in a finally
 * block. Rows the site numbers are found again by the member's user name.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// The visitor's sale and wanted-to-buy pages: the lists (YX_TuiJianCS, YX_SuoYouCS,
// YX_GeRenCS, YX_ZhongJieCS, YX_SuoYouQG, YX_GeRenQG, YX_ZhongJieQG), the details (DetailChuShou,
// DetailQiuGou) with their bookings and ratings, and the search YX_SearchESF.
[Collection("site")]
public class VisitorSaleTests
{
    readonly Site site;
    public VisitorSaleTests(Site site) => this.site = site;

    static void Ok(Page p) => Assert.True(p.Status == HttpStatusCode.OK, p.ToString());

    // A member registers, signs in and publishes (as in MemberSaleTests); an administrator's
    // approval (no page of these jobs) is set in the database.
    async Task<(Browser b, string name, string area)> NewMember()
    {
        // Members.Register fills in the contact name 张三 and phone 13800000000 that the detail
        // pages must show later; the district is named after the member so it is unique.
        var (b, name) = await Members.NewMember(site, "v");
        return (b, name, Area(name));
    }

    // A district of the current city (the admin's pages add them).
    string Area(string t)
    {
        return Db.District(site, "区" + t);
    }

    // An approved sale as members publish it, for the lists and the search.
    void Sale(string bianHao, string area, string estate, string type = "个人出售", int rooms = 2, int size = 60, int price = 50, int commend = 0) =>
        Db.Exec(site, "insert into YX_ChuShou (House_BianHao, House_Type, U_ID, U_Name, Area_ID, House_Addrinfo, House_Size1, House_InputPrice, House_RoomNum, House_OfficeNum, House_ReleaseDay, House_IsCheck, House_IsCommend) " +
            $"values ('{bianHao}', '{type}', 0, 'seed', {area}, '{estate}', {size}, {price}, {rooms}, 1, 30, 1, {commend})");

    /// <summary>
    /// Deletes by substring of the tag, so one call covers every number built from t, such as
    /// ZJ{t}, TJ0{t} or SA{t}; rows the site numbers itself need their own delete.
    /// </summary>
    void Clean(string t)
    {
        Db.Exec(site, $"delete from YX_ChuShou where House_BianHao like '%{t}%'");
        Db.Exec(site, $"delete from YX_QiuGou where CS_BianHao like '%{t}%'");
        Db.Exec(site, $"delete from YX_TuPian where TP_BianHao like '%{t}%'");
    }

    [Fact]
    public async Task VisitorBrowsesTheSaleListsWithPagingAndOpensASale()
    {
        var (m, name, area) = await NewMember();
        var form = await m.Get("Member/Member_User/YX_AddHouse.aspx");
        // Publishing takes three postbacks, each built from the page the last one returned:
        // Button3 opens the picture panel, Button1 uploads water.bmp from the copied web root as
        // FUImage, and Button2 posts the details.
        var panel = await m.PostBack(form, null, "Button3");
        form = await m.PostBack(panel, null, "Button1", files: new() { ["FUImage"] = ("front.jpg", File.ReadAllBytes(Path.Combine(site.Root, "Upload", "water.bmp"))) });
        // Checkbox list items are named by index, as cblInfrastructure$0; 88.5 and 120.5 are
        // checked on the detail page as entered.
        var published = await m.PostBack(form, new()
        {
            ["ddlArea"] = area, ["txtSmallAddress"] = "翠湖" + name, ["txtAddress"] = "滨江路1号", ["txtAreaSize"] = "88.5",
            ["txtGiveAreaSize"] = "95", ["txtHousePrice"] = "120.5", ["txtRoomNum"] = "3", ["txtOfficeNum"] = "2",
            ["txtHouseFloorA"] = "5", ["txtFloorTotol"] = "18", ["ddlBuildingYear"] = "2001", ["txtFee"] = "1.5",
            ["cblInfrastructure$0"] = "水", ["chblFixingRoom$1"] = "衣柜"
        }, "Button2");
        Assert.Contains("房屋出售信息发布成功", published.Html);
        // The site assigns the number, so it is read back by the member's unique name.
        string bianHao = Db.Scalar(site, $"select House_BianHao from YX_ChuShou where U_Name = '{name}'").ToString();
        string t = TestData.Name();
        try
        {
            var b = site.Browser();
            var home = await b.Get("");
            foreach (var list in new[] { "YX_TuiJianCS", "YX_SuoYouCS", "YX_GeRenCS", "YX_ZhongJieCS" })
                Assert.Contains($"/{list}.aspx", home.Html);
            // Not approved yet: no list shows it.
            Assert.DoesNotContain("翠湖" + name, (await b.Get("YX_SuoYouCS.aspx")).Html);
            // Approval and recommendation are set directly; recommendation puts the sale on
            // YX_TuiJianCS below.
            Db.Exec(site, $"update YX_ChuShou set House_IsCheck = 1, House_IsCommend = 1 where House_BianHao = '{bianHao}'");
            // An agency sale beside the member's, so the personal list must show only the member's
            // and the agency list only this one.
            Sale("ZJ" + t, area, "中介小区" + t, "中介出售");

            var all = await b.Get("YX_SuoYouCS.aspx");
            Ok(all);
            Assert.Contains("翠湖" + name, all.Html);
            Assert.Contains("中介小区" + t, all.Html);
            var own = await b.Get("YX_GeRenCS.aspx");
            Assert.Contains("翠湖" + name, own.Html);
            Assert.DoesNotContain("中介小区" + t, own.Html);
            var agency = await b.Get("YX_ZhongJieCS.aspx");
            Ok(agency);
            Assert.Contains("中介小区" + t, agency.Html);
            Assert.DoesNotContain("翠湖" + name, agency.Html);

            // The estate's sales, as the templates' estate lists link them.
            var estate = await b.Get("JingPinXiaoQuCS.aspx?House_Addrinfo=" + Uri.EscapeDataString("翠湖" + name));
            Ok(estate);
            Assert.Contains("精品小区出售--翠湖" + name, estate.Html);
            // One sale only, since the estate name carries the member's unique name.
            Assert.Contains("共有1条房源", estate.Html);

            // Recommended sales, five a page, newest first: the member's sale goes to page 2.
            for (int i = 0; i < 5; i++) Sale($"TJ{i}{t}", area, $"推荐小区{i}{t}", commend: 1);
            // The five recommended rows inserted after the member's fill page 1, so page 1 must
            // show TJ4 and not the member's sale.
            var tj = await b.Get("YX_TuiJianCS.aspx");
            Ok(tj);
            Assert.Contains("推荐小区4" + t, tj.Html);
            Assert.DoesNotContain("翠湖" + name, tj.Html);
            // LinkButton3 is posted as the event target, as its __doPostBack link would;
            // PostBackTarget finds its full unique ID in the page's script.
            tj = await b.PostBack(tj, eventTarget: "LinkButton3");
            Assert.Contains("翠湖" + name, tj.Html);
            Assert.DoesNotContain("推荐小区4" + t, tj.Html);

            // The list links carry no mz; the detail opens with the sale, its picture and its poster.
            string link = Regex.Match(tj.Html, @"href=""(DetailChuShou\.aspx\?House_BianHao=" + bianHao + @")""").Groups[1].Value;
            // If the list linked the sale in another form, the match is empty and Get requests the
            // site root instead.
            var detail = await b.Get(link);
            Ok(detail);
            Assert.Contains("翠湖" + name, detail.Html);
            Assert.Contains(">88.5<", detail.Html);
            Assert.Contains(">120.5", detail.Html);
            Assert.Contains(">区" + name + "<", detail.Html);
            Assert.Contains(">张三<", detail.Html);
            // The uploaded picture is stored under a name the site chooses, found in YX_TuPian by
            // the sale's number; the file must also be served from Upload.
            string photo = Db.Scalar(site, $"select TP_Name from YX_TuPian where TP_BianHao = '{bianHao}'").ToString();
            Assert.Contains("Upload/" + photo, detail.Html);
            Ok(await b.Get("Upload/" + photo));
            // Beside it, the newest sales.
            Assert.Contains("推荐小区4" + t, detail.Html);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar(site, $"select House_Hit from YX_ChuShou where House_BianHao = '{bianHao}'")));
        }
        finally { Clean(t); Db.Exec(site, $"delete from YX_ChuShou where U_Name = '{name}'"); }
    }

    [Fact]
    public async Task AllSalesPageThroughTwentyAtATime()
    {
        string t = TestData.Name(), area = Area(t);
        try
        {
            // Twenty-one rows numbered 00 to 20 in insert order; at twenty a page, newest first,
            // 20 down to 01 fill page 1 and 00 alone is left for page 2.
            for (int i = 0; i < 21; i++) Sale($"P{i:00}{t}", area, $"分页小区{i:00}{t}");
            var b = site.Browser();
            var page1 = await b.Get("YX_SuoYouCS.aspx");
            Assert.Contains("分页小区20" + t, page1.Html);
            Assert.Contains("分页小区01" + t, page1.Html);
            Assert.DoesNotContain("分页小区00" + t, page1.Html);
            // The grid pages by posting its own name as the event target with the argument
            // Page$Next, as an ASP.NET GridView pager link does.
            var page2 = await b.PostBack(page1, eventTarget: "GridView1", eventArgument: "Page$Next");
            Assert.Contains("分页小区00" + t, page2.Html);
            Assert.DoesNotContain("分页小区20" + t, page2.Html);
        }
        finally { Clean(t); }
    }

    [Fact]
    public async Task VisitorBooksAViewingAndRatesASale()
    {
        string t = TestData.Name(), area = Area(t);
        Sale("YY" + t, area, "预约小区" + t);
        try
        {
            var b = site.Browser();
            // The detail is opened with an mz query holding the estate name; the reopen below
            // without it must still show the rating.
            var detail = await b.Get($"DetailChuShou.aspx?House_BianHao=YY{t}&mz=预约小区{t}");
            Ok(detail);
            // FormFields keeps the page's other inputs, the rating form's defaults among them, in
            // the same post as the booking's fields.
            var booked = await b.PostBack(detail, new()
            {
                ["txtName"] = "王五", ["txtPhone"] = "13700000000", ["txtEmail"] = "w@example.com", ["txtQQ"] = "12345", ["txtContent"] = "周六看房"
            }, "Button3");
            Assert.Contains("恭喜！预约成功！", booked.Html);
            // The row is keyed by the sale's number and typed 房屋出售; joining the columns with |
            // checks them all in one scalar.
            Assert.Equal("房屋出售|王五|13700000000|周六看房", Db.Scalar(site, $"select YY_Type + '|' + YY_Name + '|' + YY_Phone + '|' + YY_Content from yx_yuyue where House_BianHao = 'YY{t}'"));

            // The rating posts from the page the booking returned; the & in the text must come
            // back HTML-encoded as &amp;.
            var rated = await b.PostBack(booked, new() { ["DropDownList1"] = "一般", ["DropDownList6"] = "偏高", ["TextBox1"] = "交通方便&安静" }, "Button1");
            Assert.Contains("点评成功！", rated.Html);
            Assert.Contains("交通方便&amp;安静", rated.Html);
            Assert.Equal("一般|偏高|房屋出售", Db.Scalar(site, $"select PL_JiaoTong + '|' + PL_ShouJia + '|' + PL_Type from YX_PingLun where PL_BianHao = 'YY{t}'"));
            // The rating stays on the page for the next visitor.
            var again = await site.Browser().Get($"DetailChuShou.aspx?House_BianHao=YY{t}");
            // A fresh browser, with none of the booking's cookies, sees the rating too.
            Assert.Contains("交通方便&amp;安静", again.Html);
            Assert.Contains("<td>偏高</td>", again.Html);
        }
        finally
        {
            Clean(t);
            // Bookings and ratings are keyed by the sale's number, which Clean's tables do not
            // cover.
            Db.Exec(site, $"delete from yx_yuyue where House_BianHao = 'YY{t}'");
            Db.Exec(site, $"delete from YX_PingLun where PL_BianHao = 'YY{t}'");
        }
    }

    [Fact]
    public async Task VisitorBrowsesTheWantedToBuyListsAndOpensOne()
    {
        var (m, name, area) = await NewMember();
        // The member publishes sizes 60 to 90 and prices 50 to 80 with btnSure; the lists and
        // detail later check this text.
        Assert.Contains("房屋求购信息发布成功", (await m.PostBack(await m.Get("Member/Member_User/YX_AddCustomerSouce.aspx"), new()
        {
            ["txtSmoallArea"] = "求购" + name, ["ddlArea"] = area, ["txtSizeMin"] = "60", ["txtSizeMax"] = "90",
            ["txtPriceMin"] = "50", ["txtPriceMax"] = "80", ["ddlHouseType"] = "公寓", ["txtOther"] = "近地铁"
        }, "btnSure")).Html);
        string bianHao = Db.Scalar(site, $"select CS_BianHao from YX_QiuGou where U_Name = '{name}'").ToString();
        try
        {
            var b = site.Browser();
            var home = await b.Get("");
            foreach (var list in new[] { "YX_SuoYouQG", "YX_GeRenQG", "YX_ZhongJieQG" })
                Assert.Contains($"/{list}.aspx", home.Html);
            Assert.DoesNotContain("求购" + name, (await b.Get("YX_SuoYouQG.aspx")).Html);
            Db.Exec(site, $"update YX_QiuGou set CS_IsCheck = 1, CS_PublishDay = 30 where CS_BianHao = '{bianHao}'");

            var all = await b.Get("YX_SuoYouQG.aspx");
            Ok(all);
            Assert.Contains("求购" + name, all.Html);
            Assert.Contains("60-90", all.Html);
            Assert.Contains("近地铁", all.Html);
            Assert.Contains("求购" + name, (await b.Get("YX_GeRenQG.aspx")).Html);
            var agency = await b.Get("YX_ZhongJieQG.aspx");
            Ok(agency);
            // The member registered as an individual, so the agency list must leave the row out.
            Assert.DoesNotContain("求购" + name, agency.Html);

            string link = Regex.Match(all.Html, @"href=""(DetailQiuGou\.aspx\?CS_BianHao=" + bianHao + @")""").Groups[1].Value;
            var detail = await b.Get(link);
            Ok(detail);
            Assert.Contains("房屋求购详细--求购" + name, detail.Html);
            Assert.Contains(">公寓<", detail.Html);
            Assert.Contains(">区" + name + "<", detail.Html);
            Assert.Contains(">张三<", detail.Html);
            Assert.Contains(">13800000000<", detail.Html);
            Assert.Contains("近地铁", detail.Html);
            // The poster's approved posts; no sales yet.
            Assert.Contains($"DetailQiuGou.aspx?CS_BianHao={bianHao}", detail.Html);
            // The poster has no approved sales, so that section shows its empty message.
            Assert.Contains("暂无数据", detail.Html);

            // This booking form posts with Button1 and fewer fields; its row is typed 二手房求购 and
            // keyed by the wanted-to-buy number in House_BianHao.
            var booked = await b.PostBack(detail, new() { ["txtName"] = "赵六", ["txtPhone"] = "13600000000", ["txtContent"] = "有房出售" }, "Button1");
            Assert.Contains("恭喜！预约成功！", booked.Html);
            Assert.Equal("二手房求购|赵六", Db.Scalar(site, $"select YY_Type + '|' + YY_Name from yx_yuyue where House_BianHao = '{bianHao}'"));
        }
        finally
        {
            Db.Exec(site, $"delete from yx_yuyue where House_BianHao = '{bianHao}'");
            Db.Exec(site, $"delete from YX_QiuGou where U_Name = '{name}'");
        }
    }

    [Fact]
    public async Task VisitorSearchesSecondHandFlatsByRoomsSizeAndPrice()
    {
        string t = TestData.Name(), area = Area(t);
        // Two sales apart on every filter: rooms 2 against 3, size 60 against 130, price 50
        // against 150.
        Sale("SA" + t, area, "小户型" + t, rooms: 2, size: 60, price: 50);
        Sale("SB" + t, area, "大户型" + t, rooms: 3, size: 130, price: 150);
        // SA gets two pictures, one marked default; the search must list SA once and show the
        // default picture, not one row per picture.
        Db.Exec(site, $"insert into YX_TuPian (TP_BianHao, TP_Name, TP_IsDefault) values ('SA{t}', 'sa{t}.jpg', 1)");
        Db.Exec(site, $"insert into YX_TuPian (TP_BianHao, TP_Name, TP_IsDefault) values ('SA{t}', 'sa2{t}.jpg', 0)");
        Db.Exec(site, $"insert into YX_TuPian (TP_BianHao, TP_Name, TP_IsDefault) values ('SB{t}', 'sb{t}.jpg', 1)");
        try
        {
            var b = site.Browser();
            var home = await b.Get("");
            Assert.Contains("YX_SearchESF.aspx?HX=2", home.Html);
            // The &amp; is there because the link is HTML-encoded; with MJMax=0 the home page asks
            // for sizes from 120 up.
            Assert.Contains("YX_SearchESF.aspx?MJMin=120&amp;MJMax=0", home.Html);

            async Task<string> Search(string query) { var p = await b.Get("YX_SearchESF.aspx?" + query); Ok(p); return p.Html; }
            string rooms = await Search("HX=2");
            Assert.Contains("小户型" + t, rooms);
            Assert.DoesNotContain("大户型" + t, rooms);
            Assert.Single(Regex.Matches(rooms, "小户型" + t));
            Assert.Contains("Upload/sa" + t + ".jpg", rooms);
            // MJMax=0 still lists the 130 sale, so 0 means no upper limit; JGMax=0 below reads the
            // same way.
            string big = await Search("MJMin=120&MJMax=0");
            Assert.Contains("大户型" + t, big);
            Assert.DoesNotContain("小户型" + t, big);
            string mid = await Search("MJMin=40&MJMax=80");
            Assert.Contains("小户型" + t, mid);
            Assert.DoesNotContain("大户型" + t, mid);
            string cheap = await Search("JGMin=0&JGMax=80");
            Assert.Contains("小户型" + t, cheap);
            Assert.DoesNotContain("大户型" + t, cheap);
            string dear = await Search("JGMin=120&JGMax=0");
            Assert.Contains("大户型" + t, dear);
            Assert.DoesNotContain("小户型" + t, dear);
            Assert.Contains("共有", dear);
        }
        finally { Clean(t); }
    }

    [Fact]
    public async Task ASearchThatMatchesNothingSaysSo()
    {
        // JGMax=1 lies below every price this file's tests give, the lowest being 50, so the
        // empty-category message shows and no detail link.
        var p = await site.Browser().Get("YX_SearchESF.aspx?JGMin=0&JGMax=1");
        Ok(p);
        Assert.Contains("该类别下暂时没有房源信息", p.Html);
        Assert.DoesNotContain("DetailChuShou.aspx", p.Html);
    }
}
