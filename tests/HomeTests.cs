/*
 * Seeds a set of published rows under a fresh six-digit hex tag, then checks as a visitor that the
 * home page, the development pages, the channel pages and the home page's search form show them.
 * Every test calls Seed itself and finds its rows by the tag in their names and numbers, because
 * all classes in the site collection share one site and database; no test here deletes what it
 * adds.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// The visitor's home page and the pages rendered from the templates.
[Collection("site")]
public class HomeTests
{
    readonly Site site;
    public HomeTests(Site site) => this.site = site;

    // What members, developers and administrators publish through pages outside these jobs: a
    // district of the current city (Config/City.xml), an approved sale and short-term rental in it,
    // a recommended development (with its developer's account, password pw1234) and a comment, a
    // news item and two friend links.
    sealed class Data { public string T; public int Area, Building, News; }

    /// <summary>
    /// Inserts in the order the keys need: the district first, since the sale and rental take its
    /// Area_ID, then the development, whose BU_ID the comment takes. New IDs are read back by the
    /// tagged names, which only the tag keeps unique.
    /// </summary>
    Data Seed()
    {
        var d = new Data { T = TestData.Name() };
        string t = d.T;
        // Db.District returns the ID as text; kept as an int, it goes into the inserts and into
        // the option value the search test expects.
        d.Area = Convert.ToInt32(Db.District(site, "区" + t));
        Sale(d, "A", 50);
        Db.Exec(site, "insert into YX_ChuZu (HR_BianHao, HR_Type, U_Name, Area_ID, HR_XiaoQuDZ, HR_DetailAddress, HR_Household, HR_HouseOffice, HR_HouseSize, HR_HouseHirePrice, HR_HouseHirePriceUnit, HR_Housefloor, HR_HousefloorTotol, HR_RepairDegree, HR_HouseShortHireTime, HR_PublishPeriod, HR_IsCheck) " +
            $"values ('CZ{t}', '个人出租', 'u{t}', {d.Area}, '租房小区{t}', '租房地址{t}', 2, 1, 60, 1500, '元/月', 3, 6, '精装', '三个月', 30, 1)");
        // The password column holds TestData.Hash's MD5 upper-case hex, so the developer can sign
        // in with pw1234; BU_Region names the district by its text rather than by Area_ID.
        Db.Exec(site, "insert into YX_Building (BU_Name, BU_Username, BU_Pwd, BU_Region, BU_Developer, BU_Propertytype, BU_Avgprice, BU_Salescondition, BU_Projectaddress, BU_Projectsynopsis, BU_isRecommendation, BU_Picture) " +
            $"values ('楼盘{t}', 'lp{t}', '{TestData.Hash("pw1234")}', '区{t}', '开发商{t}', '住宅', 6000, '在售', '楼盘地址{t}', '楼盘简介{t}', '1', 'Upload/lp{t}.jpg')");
        d.Building = Convert.ToInt32(Db.Scalar(site, $"select BU_ID from YX_Building where BU_Name = '楼盘{t}'"));
        Db.Exec(site, $"insert into YX_Building_Commentar (BU_ID, BU_Name, Com_Content) values ({d.Building}, '楼盘{t}', '点评{t}')");
        Db.Exec(site, $"insert into YX_Building_CityZx (CityZxType, CityZxTitle, CityZxCount) values (1, '资讯{t}', '资讯内容{t}')");
        d.News = Convert.ToInt32(Db.Scalar(site, $"select CityZxID from YX_Building_CityZx where CityZxTitle = '资讯{t}'"));
        Db.Exec(site, $"insert into friendlinks (friend_title, friend_url, friend_order) values ('友链{t}', 'http://f{t}.example/', 1)");
        Db.Exec(site, $"insert into YX_Link (YX_WebName, YX_Url, YX_Type, YX_Ver) values ('链接{t}', 'http://l{t}.example/', 0, 1)");
        return d;
    }

    /// <summary>
    /// An approved sale in the seeded district; n tells several sales of one seed apart (A from
    /// Seed, B in the search test) in its number and estate name, and size goes to House_Size1,
    /// which the search filters by range.
    /// </summary>
    void Sale(Data d, string n, int size) => Db.Exec(site,
        "insert into YX_ChuShou (House_BianHao, House_Type, U_Name, Area_ID, House_Addrinfo, House_Addressinfo, House_Size1, House_InputPrice, House_RoomNum, House_ReleaseDay, House_IsCheck) " +
        $"values ('CS{n}{d.T}', '个人出售', 'u{d.T}', {d.Area}, '售房小区{n}{d.T}', '售房地址{n}{d.T}', {size}, 80, 2, 30, 1)");

    static void Ok(Page p) => Assert.True(p.Status == HttpStatusCode.OK, p.ToString());

    [Fact]
    public async Task HomePageShowsNewestListingsDevelopmentsNewsAndLinks()
    {
        var d = Seed();
        string t = d.T;
        var home = await site.Browser().Get("");
        Ok(home);
        Assert.Contains($"DetailChuShou.aspx?House_BianHao=CSA{t}", home.Html);
        Assert.Contains($"售房小区A{t}", home.Html);
        Assert.Contains($"DetailChuZu.aspx?HR_BianHao=CZ{t}", home.Html);
        Assert.Contains($"租房小区{t}", home.Html);
        Assert.Contains($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={d.Building}", home.Html);
        Assert.Contains($"楼盘{t}", home.Html);
        Assert.Contains($"Member/SellFlats/JinTaiHtml.aspx?CityZxID={d.News}", home.Html);
        Assert.Contains($"资讯{t}", home.Html);
        Assert.Contains($"友链{t}", home.Html);
        Assert.Contains($"链接{t}", home.Html);
        Assert.Contains("region.aspx", home.Html);
        Assert.DoesNotContain("{#", home.Html);
        Assert.DoesNotContain("#cylaRex_", home.Html);
    }

    [Fact]
    public async Task VisitorBrowsesNewDevelopmentsAndOpensOne()
    {
        var d = Seed();
        string t = d.T;
        var dev = site.Browser();
        await Members.SignIn(dev, "lp" + t, "pw1234", "楼盘");
        // The developer signs in with the 楼盘 sign-in type and uploads a picture; only after this
        // does YX_Building_Household hold the Hou_Pic row read below.
        var done = await dev.PostBack(await dev.Get("Member/Member_SellFlats/UploadPic.aspx"), button: "btnSubmit", files: new() { ["FileUpload1"] = ("lp.jpg", DeveloperTests.Picture()) });
        Assert.Contains("效果图上传成功", done.Html);
        // The stored Hou_Pic value is the base of the picture address the detail page must show,
        // followed by _finally.jpg.
        string pic = Db.Scalar(site, $"select Hou_Pic from YX_Building_Household where BU_ID = {d.Building}").ToString();
        var b = site.Browser();
        Assert.Contains("/Member/SellFlats/NewLouPan.aspx", (await b.Get("")).Html);
        var list = await b.Get("Member/SellFlats/NewLouPan.aspx");
        Ok(list);
        Assert.Contains($"<a href='ShowLpInfo.aspx?BU_ID={d.Building}'  style='text-decoration:none'>·楼盘{t}</a>", list.Html);
        Assert.Contains("<a href='jishijiting.aspx?LeiXingID=1'", list.Html);
        Assert.Contains($"ShowLpInfo.aspx?BU_ID={d.Building}'", (await b.Get("Member/SellFlats/jishijiting.aspx?LeiXingID=1")).Html);
        var lp = await b.Get($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={d.Building}");
        Ok(lp);
        Assert.Contains($"<title>楼盘{t}</title>", lp.Html);
        Assert.Contains($"开发商{t}", lp.Html);
        Assert.Contains($"楼盘简介{t}", lp.Html);
        Assert.Contains($"Upload/{pic}_finally.jpg", lp.Html);
        Assert.Contains($"点评{t}", lp.Html);
    }

    [Fact]
    public async Task VisitorOpensTheChannelPages()
    {
        var d = Seed();
        string t = d.T;
        var b = site.Browser();
        var home = (await b.Get("")).Html;
        foreach (var page in new[] { "YX_ZuFang.aspx", "YX_DuanQiCZ.aspx", "YX_DiChanZX.aspx", "KeFuZhongXin.aspx", "HeZuoDaiLi.aspx", "ChengPinYingCai.aspx" })
            Assert.Contains($"href=\"/{page}\"", home);

        var rent = await b.Get("YX_ZuFang.aspx");
        Ok(rent);
        Assert.Contains($"DetailChuZu.aspx?HR_BianHao=CZ{t}", rent.Html);
        var shortRent = await b.Get("YX_DuanQiCZ.aspx");
        Ok(shortRent);
        Assert.Contains($"<a href=\"DetailChuZu.aspx?HR_BianHao=CZ{t}\" Target=\"_blank\">租房地址{t}</a>", shortRent.Html);
        // Open takes the first href, src or window.open address matching images/qiugou.gif, the
        // dot escaped since the pattern is a regular expression, and fails unless it answers 200.
        await b.Open(shortRent, "images/qiugou\\.gif");

        var news = await b.Get("YX_DiChanZX.aspx");
        Ok(news);
        // The news list opens items through window.open, so the address is read from the script
        // text just before the seeded title; being relative, Get resolves it against the site
        // root.
        var link = Regex.Match(news.Html, @"window.open\('([^']*)'\) style='text-decoration:none'>·资讯" + t);
        Assert.Equal($"Member/SellFlats/JinTaiHtml.aspx?CityZxID={d.News}", link.Groups[1].Value);
        var item = await b.Get(link.Groups[1].Value);
        Ok(item);
        Assert.Contains($"资讯内容{t}", item.Html);

        Assert.Contains("会员注册、发布房源", (await b.Get("KeFuZhongXin.aspx")).Html);
        Assert.Contains("诚邀各地房产中介", (await b.Get("HeZuoDaiLi.aspx")).Html);
        Assert.Contains("本站长期招聘", (await b.Get("ChengPinYingCai.aspx")).Html);
    }

    [Fact]
    public async Task VisitorSearchesHousesFromTheHomePage()
    {
        var d = Seed();
        string t = d.T;
        Sale(d, "B", 100);
        var b = site.Browser();
        var home = await b.Get("");
        // The district is an option of the search form, its Area_ID being the value posted as quyu
        // below.
        Assert.Contains($"<option value='{d.Area}'>区{t}</option>", home.Html);

        // With no choices Submit sends the form's own defaults, and both sales, A of size 50 and B
        // of 100, must be listed; the closing quote keeps each number from matching as a prefix.
        var all = await b.Submit(home, new());
        Ok(all);
        Assert.Contains($"DetailChuShou.aspx?House_BianHao=CSA{t}'", all.Html);
        Assert.Contains($"DetailChuShou.aspx?House_BianHao=CSB{t}'", all.Html);

        // District plus the 40-60 range keeps A (size 50) and drops B (100).
        var small = await b.Submit(home, new() { ["quyu"] = d.Area.ToString(), ["mianji"] = "40-60" });
        Ok(small);
        Assert.Contains($"售房小区A{t}", small.Html);
        Assert.DoesNotContain($"售房小区B{t}", small.Html);

        // The wanted-to-buy row is added after the home page was read; Submit reuses that page's
        // form, so no new page load is needed.
        Db.Exec(site, $"insert into YX_QiuGou (CS_BianHao, U_Name, Area_ID, CS_XiaoQuDZ, CS_SizeMin, CS_SizeMax, CS_PriceMin, CS_PriceMax, CS_PublishDay, CS_IsCheck) values ('QG{t}', 'u{t}', {d.Area}, '求购小区{t}', 50, 70, 60, 90, 30, 1)");
        // Choosing 求购 searches wanted-to-buy rows, so sale A, although its size 50 is in range,
        // must not be listed while the row sized 50 to 70 is.
        var wanted = await b.Submit(home, new() { ["chushouxinxi"] = "求购", ["mianji"] = "40-60" });
        Ok(wanted);
        Assert.Contains($"DetailQiuGou.aspx?CS_BianHao=QG{t}'", wanted.Html);
        Assert.DoesNotContain($"售房小区A{t}", wanted.Html);
        var other = await b.Submit(home, new() { ["chushouxinxi"] = "求购", ["mianji"] = "40-60", ["TextBox1"] = "别的小区" });
        Assert.DoesNotContain($"QG{t}", other.Html);
    }

}
