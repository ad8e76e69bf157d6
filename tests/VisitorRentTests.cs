/*
 * Each test puts approved rentals and wanted-to-rent posts straight into the tables through the Db
 * helper, then reads the pages as a visitor would. Posting is done by a Browser, or by the raw
 * Post below for the template's plain HTML forms. Results are checked in the returned HTML and by
 * counting rows. All tests share one running site, so the tables keep rows from other tests, and
 * every estate, user and listing number is made unique with TestData.Name so that assertions only
 * ever match this test's rows.
 */
using Xunit;

// Visitor: rental and wanted-to-rent lists, details, search, bookings and ratings, on
// approved listings that the tests put straight into the tables (as members publish and admins approve).
[Collection("site")]
public class VisitorRentTests
{
    /// <summary>
    /// One Site is shared by the whole "site" collection, so it is never reset between tests.
    /// </summary>
    readonly Site site;
    public VisitorRentTests(Site site) => this.site = site;

    /// <summary>
    /// Counts and hit totals come back as a database scalar; converting them to long lets
    /// Assert.Equal compare them with the literal 1.
    /// </summary>
    long N(string sql) => Convert.ToInt64(Db.Scalar(site, sql));

    // A district and an individual member who publishes.
    (string area, string uid, string uname) Owner()
    {
        // The eight hex digits in t make the login name u{t}, the real name 李四{t} and the e-mail
        // address unique. The new U_ID is then looked up by that unique login name.
        string t = TestData.Name("", 8);
        string area = Db.District(site, "区" + t);
        Db.Exec(site, $"insert into YX_GeRenYH (U_Name, U_Pwd, U_TureName, U_MobilePhone, U_Email, U_Type) values ('u{t}', 'x', '李四{t}', '13900000000', 'u{t}@example.com', '个人免费会员')");
        return (area,
                Db.Scalar(site, $"select U_ID from YX_GeRenYH where U_Name = 'u{t}'").ToString(), "u" + t);
    }

    // An approved rental with a default picture; returns its number.
    string Rental((string area, string uid, string uname) o, string estate, int rooms = 2, double size = 85.5,
        double price = 2500, int commend = 0, string term = "一年")
    {
        // The listing number bh, such as CZ plus eight hex digits, also names the default picture
        // bh.jpg, which the detail page shows under UpLoad/. Floor 3 of 6 is what the detail test
        // expects as 3/6. The estate is written inside single quotes, so callers pass names
        // without one.
        string bh = TestData.Name("CZ", 8);
        Db.Exec(site, "insert into YX_ChuZu (U_ID, U_Name, HR_BianHao, Area_ID, HR_XiaoQuDZ, HR_Household, HR_HouseOffice, HR_Housewash, " +
            "HR_HouseSize, HR_Housefloor, HR_HousefloorTotol, HR_RepairDegree, HR_HouseHirePrice, HR_HouseHirePriceUnit, HR_HouseShortHireTime, " +
            "HR_PublishPeriod, HR_Type, HR_Use, HR_IsCheck, HR_IsCommend) values " +
            $"({o.uid}, '{o.uname}', '{bh}', {o.area}, '{estate}', {rooms}, 1, 1, {size}, 3, 6, '精装修', {price}, '元/月', '{term}', 30, '个人出租', '住宅', 1, {commend})");
        // Tests that need the placeholder picture delete this row again.
        Db.Exec(site, $"insert into YX_TuPian (TP_BianHao, TP_Name, TP_IsDefault) values ('{bh}', '{bh}.jpg', 1)");
        return bh;
    }

    string Wanted((string area, string uid, string uname) o, string estate, string type = "个人求租", string term = "3个月")
    {
        // The type decides which list shows the post: 个人求租 goes to the individual list and 中介求租 to
        // the agency list. The term 3个月 is what the short-term list picks up. TE_HireContent 近地铁
        // is checked on the detail page.
        string bh = TestData.Name("QZ", 8);
        Db.Exec(site, "insert into YX_QiuZu (U_ID, U_Name, TE_BianHao, Area_ID, TE_SmallArea, TE_HouseType, TE_HouseHoldA, TE_HouseOfficeA, " +
            "TE_HouseHoldB, TE_HouseOfficeB, TE_SizeMin, TE_SizeMax, TE_HireMin, TE_HireMax, TE_HireMinNum, TE_IsHeZu, TE_Type, TE_Validity, TE_Check, TE_HireContent) values " +
            $"({o.uid}, '{o.uname}', '{bh}', {o.area}, '{estate}', '住宅', 2, 1, 3, 2, 60, 90, 1500, 2500, '{term}', '不合租', '{type}', 30, 1, '近地铁')");
        return bh;
    }

    // The template page's plain HTML forms post straight to the page.
    async Task<string> Post(string path, Dictionary<string, string> fields)
    {
        // A bare client with no cookies, because these forms need no session; callers trim the
        // reply body before comparing it.
        using var http = new HttpClient { BaseAddress = new Uri(site.Url) };
        return await (await http.PostAsync(path, new FormUrlEncodedContent(fields))).Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task VisitorBrowsesRentalListsPagesAndOpensARental()
    {
        var o = Owner();
        string e = TestData.Name("小区", 8);
        // Six recommended rentals named -1 to -6 are made in order, so -1 is the oldest.
        var nums = Enumerable.Range(1, 6).Select(i => Rental(o, e + "-" + i, commend: 1)).ToList();
        var b = site.Browser();
        var home = await b.Get("Index.aspx");
        Assert.Contains("YX_TuiJianCZ.aspx", home.Html);
        Assert.Contains("JingPinXQCZ.aspx", home.Html);

        // Recommended: five a page, the oldest of the six on the next page.
        var rec = await b.Get("YX_TuiJianCZ.aspx");
        Assert.Contains(e + "-6", rec.Html);
        // The trailing < makes sure the estate name ends there, right before a tag.
        Assert.DoesNotContain(e + "-1<", rec.Html);
        // LinkButton3 is posted as __EVENTTARGET, resolved to the control's full unique ID from
        // the page's __doPostBack calls.
        var next = await b.PostBack(rec, eventTarget: "LinkButton3");
        Assert.Contains(e + "-1<", next.Html);

        Assert.Contains(e + "-3", (await b.Get("YX_SuoYouCZ.aspx")).Html);
        var estates = await b.Get("JingPinXQCZ.aspx");
        Assert.Contains("JingPinXiaoQuCZ.aspx?HR_XiaoQuDZ=", estates.Html);
        Assert.Contains(e + "-2", estates.Html);
        Assert.Contains(e + "-4", (await b.Get("YX_JingPinXQCZ.aspx")).Html);
        Assert.Contains("精品小区", (await b.Get("JingPinXiaoQuCZ.aspx")).Html);

        var d = await b.Get("DetailChuZu.aspx?HR_BianHao=" + nums[0]);
        Assert.Contains("<td>" + nums[0] + "</td>", d.Html);
        Assert.Contains("2500元/月", d.Html);
        Assert.Contains("3/6", d.Html);
        Assert.Contains("2室1厅1卫", d.Html);
        Assert.Contains("UpLoad/" + nums[0] + ".jpg", d.Html);
        Assert.Contains("李四", d.Html);
        // The rental is new, so the single detail view above must leave its hit count at exactly
        // 1.
        Assert.Equal(1, N($"select HR_Hit from YX_ChuZu where HR_BianHao = '{nums[0]}'"));

        // 短期出租 shows a short-term rental's address as text.
        string shortTerm = Rental(o, e + "-短", term: "三个月");
        // The angle brackets must come back HTML-encoded on the short-term page.
        Db.Exec(site, $"update YX_ChuZu set HR_DetailAddress = '春熙路<8号>' where HR_BianHao = '{shortTerm}'");
        Assert.Contains("春熙路&lt;8号&gt;", (await b.Get("YX_DuanQiCZ.aspx")).Html);
    }

    [Fact]
    public async Task VisitorBooksAndRatesARental()
    {
        string bh = Rental(Owner(), TestData.Name("预约小区", 8));
        var d = await site.Browser().Get("DetailChuZu.aspx?HR_BianHao=" + bh);
        Assert.Contains("预约看房", d.Html);
        Assert.Contains($"name=\"ID\" value=\"{bh}\"", d.Html);

        // The booking's content is stored encoded, as the count query's YY_Content shows.
        string reply = await Post("DetailChuZu.aspx", new() { ["ID"] = bh, ["UserName"] = "王五", ["Tel"] = "13700000000", ["Email"] = "w@example.com", ["QQ"] = "123", ["Content"] = "周末<看房>" });
        Assert.Equal("恭喜！预约成功！", reply.Trim());
        Assert.Equal(1, N($"select count(*) from yx_yuyue where House_BianHao = '{bh}' and YY_Type = '房屋出租' and YY_Name = '王五' and YY_Content = '周末&lt;看房&gt;'"));

        // The rating is posted to the same address as the booking, but with the rating fields
        // instead of the booking fields.
        reply = await Post("DetailChuZu.aspx", new() { ["ID"] = bh, ["jiaotong"] = "好", ["wuye"] = "一般", ["diduan"] = "好", ["huanjing"] = "差", ["peitao"] = "好", ["shoujia"] = "合理", ["content"] = "交通方便" });
        Assert.Equal("点评成功！", reply.Trim());
        Assert.Equal(1, N($"select count(*) from YX_PingLun where PL_BianHao = '{bh}' and PL_Type = '房屋出租' and PL_HuanJing = '差' and PL_Content = '交通方便'"));
    }

    [Fact]
    public async Task VisitorBrowsesWantedToRentAndContactsThePoster()
    {
        var o = Owner();
        string e = TestData.Name("求租小区", 8);
        string bh = Wanted(o, e);
        // The agency post has the 1年 term, so it must stay off the short-term wanted list.
        string agency = Wanted(o, e + "中介", "中介求租", "1年");
        var b = site.Browser();
        var list = await b.Get("YX_GeRenQZ.aspx");
        Assert.Contains("DetailQiuZu.aspx?TE_BianHao=" + bh, list.Html);
        // Only the part of the list before the 全部求租 section is checked, because the agency post
        // may appear below it.
        Assert.DoesNotContain(agency, list.Html.Split("全部求租")[0]);
        // 全部求租 and 中介求租 open the agency's post.
        Assert.Contains(e + "中介", (await b.Open(list, "DetailQiuZu.aspx\\?TE_BianHao=" + agency)).Html);
        Assert.Contains(e + "中介", (await b.Open(await b.Get("YX_ZhongJieQZ.aspx"), "DetailQiuZu.aspx\\?TE_BianHao=" + agency)).Html);
        var shortTerm = await b.Get("YX_DuanQiQZ.aspx");
        Assert.Contains(bh, shortTerm.Html);
        Assert.DoesNotContain(agency, shortTerm.Html);

        var d = await b.Get("DetailQiuZu.aspx?TE_BianHao=" + bh);
        Assert.Contains(e, d.Html);
        Assert.Contains("近地铁", d.Html);
        Assert.Contains("李四", d.Html);
        // The field keys are control IDs; PostBack maps each one to its full name on the page and
        // clicks Button1.
        var sent = await b.PostBack(d, new() { ["txtName"] = "赵六", ["txtPhone"] = "13600000000", ["txtContent"] = "我有房出租" }, "Button1");
        Assert.Contains("恭喜！预约成功！", sent.Html);
        Assert.Equal(1, N($"select count(*) from yx_yuyue where House_BianHao = '{bh}' and YY_Type = '房屋求租' and YY_Name = '赵六'"));

        // 短期出租's 最新求租 shows a post's area as text.
        Wanted(o, e + "<8号>");
        Assert.Contains(e + "&lt;8号&gt;", (await b.Get("YX_DuanQiCZ.aspx")).Html);
    }

    [Fact]
    public async Task ARentalWithoutAPhotoShowsThePlaceholderPicture()
    {
        string bh = Rental(Owner(), TestData.Name("无图小区", 8));
        // With no picture row left, the detail page has to link the placeholder, and Open fails
        // unless that address loads with 200.
        Db.Exec(site, $"delete from YX_TuPian where TP_BianHao = '{bh}'");
        var b = site.Browser();
        await b.Open(await b.Get("DetailChuZu.aspx?HR_BianHao=" + bh), "UpLoad/default\\.gif");
    }

    [Fact]
    public async Task VisitorSearchesRentalsByAreaRentAndType()
    {
        var o = Owner();
        string e = TestData.Name("查询小区", 8);
        // The big rental has 4 rooms, 160 m² and rent 2600; the small one has 1 room, 45 m² and
        // rent 800. Each filter below keeps exactly one of them.
        Rental(o, e + "大", rooms: 4, size: 160, price: 2600);
        Rental(o, e + "小", rooms: 1, size: 45, price: 800);
        var b = site.Browser();
        // The link is written with &amp; because it sits in HTML.
        Assert.Contains("YX_SearchCZF.aspx?MJMin=150&amp;MJMax=0", (await b.Get("YX_ZuFang.aspx")).Html);

        // A maximum of 0 means no upper bound here: 160 ≥ 150 keeps the big one, and 45 is too
        // small.
        var big = await b.Get("YX_SearchCZF.aspx?MJMin=150&MJMax=0");
        Assert.Contains(e + "大", big.Html);
        Assert.DoesNotContain(e + "小", big.Html);
        var small = await b.Get("YX_SearchCZF.aspx?MJMin=0&MJMax=50");
        Assert.Contains(e + "小", small.Html);
        Assert.DoesNotContain(e + "大", small.Html);
        var dear = await b.Get("YX_SearchCZF.aspx?JGMin=2000&JGMax=0");
        Assert.Contains(e + "大", dear.Html);
        Assert.DoesNotContain(e + "小", dear.Html);
        var rooms = await b.Get("YX_SearchCZF.aspx?HX=4");
        Assert.Contains(e + "大", rooms.Html);
        Assert.DoesNotContain(e + "小", rooms.Html);

        // No listing made by these tests rents for 1 or less, so this search comes back empty.
        Assert.Contains("该类别下暂时没有房源信息", (await b.Get("YX_SearchCZF.aspx?JGMin=0&JGMax=1")).Html);
    }

    // 房源搜索's 找住房 form (housesearch.aspx, which=yx3) lists the posters of rentals in a district
    // and of rentals with that many rooms.
    [Fact]
    public async Task VisitorFindsRentalsThroughTheHouseSearchForm()
    {
        var three = Owner();
        var two = Owner();
        // Each owner has a fresh district of their own, so the district search can only find
        // three's rental.
        Rental(three, TestData.Name("小区"), rooms: 3);
        Rental(two, TestData.Name("小区"), rooms: 2);
        var b = site.Browser();
        var page = await b.Get("housesearch.aspx");
        // The district list writes its option values in single quotes.
        Assert.Contains($"value='{three.area}'", page.Html);
        // The page has several get forms; the hidden which=yx3 picks the 找住房 form.
        var district = (await b.Submit(page, new() { ["zhufangquyu"] = three.area }, "yx3")).Html;
        Assert.Contains(three.uname, district);
        Assert.DoesNotContain(two.uname, district);
        var rooms = (await b.Submit(page, new() { ["zhufangzihuxin"] = "3" }, "yx3")).Html;
        Assert.Contains(three.uname, rooms);
        Assert.DoesNotContain(two.uname, rooms);
    }
}
