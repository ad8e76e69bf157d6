/*
 * Drives the individual member's rental, wanted-to-rent, address book and schedule pages through a
 * Browser that posts ASP.NET forms back. Each result is checked twice, once in the returned HTML
 * and once directly in the database through Db. Every test first makes a fresh member with
 * SignedIn, and that member's unique name is built into estates and titles, so any query filtered
 * by it sees only that test's rows. Rental and Publish build the standard add-rental post. Field
 * and RowNames read values and per-row control names back out of rendered pages so later postbacks
 * can target them.
 */
using System.Text.RegularExpressions;
using Xunit;

// Members: rentals, wanted-to-rent posts, the address book and the schedule, each from
// the member centre's pages under Member/Member_User/, signed in as an individual member.
[Collection("site")]
public class MemberRentTests
{
    readonly Site site;
    public MemberRentTests(Site site) => this.site = site;

    /// <summary>
    /// Every page path in this class is joined to this prefix, relative to the site root.
    /// </summary>
    const string M = "Member/Member_User/";
    // A 40x30 JPEG for the photo upload.
    static readonly byte[] Jpeg = Convert.FromBase64String("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDAAgGBgcGBQgHBwcJCQgKDBQNDAsLDBkSEw8UHRofHh0aHBwgJC4nICIsIxwcKDcpLDAxNDQ0Hyc5PTgyPC4zNDL/2wBDAQkJCQwLDBgNDRgyIRwhMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjL/wAARCAAeACgDASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwCrRRRXvnghRRRQAUUUUAFFFFABRRRQAUUUUAf/2Q==");

    // A new individual member (free grade), registered and signed in.
    Task<(Browser b, string name)> SignedIn() => Members.NewMember(site, "r");

    // The member centre's menu links the page.
    async Task Menu(Browser b, string page) =>
        Assert.Contains($"href=\"../Member_User/{page}\"", (await b.Get("Member/Member_AgentPepole/ManageLeft.aspx")).Html);

    /// <summary>
    /// Converts the scalar result with Convert.ToInt64, so a count comes back as long whether the
    /// database returns int or long; that is why the assertions compare with 1L and 0L.
    /// </summary>
    long N(string sql) => Convert.ToInt64(Db.Scalar(site, sql));

    // A district of the current city (Config/City.xml); the administrator adds these.
    string District()
    {
        // The random part makes the district name unique, so the form can be checked to offer
        // exactly this value.
        string t = TestData.Name();
        return Db.District(site, "区" + t);
    }

    /// <summary>
    /// Keys are the control IDs as posted, and "CheckBoxList1$0" ticks the first item of the
    /// facilities list. The estate is also the start of the address, so a test can find its row by
    /// HR_XiaoQuDZ.
    /// </summary>
    static Dictionary<string, string> Rental(string area, string estate) => new()
    {
        ["ddlArea"] = area, ["txtSmoallArea"] = estate, ["txtAddress"] = estate + "1栋", ["txtHouseHold"] = "2",
        ["txtHouseOffice"] = "1", ["txtHouseWash"] = "1", ["txtHouseSize"] = "85.5", ["txtHouseFloor"] = "3",
        ["txtHouseFloorTotol"] = "6", ["CheckBoxList1$0"] = "水", ["txtHirePrice"] = "2500", ["ddlHirePrivceUnit"] = "元/季",
        ["rbtnlHaveKey"] = "有钥匙", ["rbtnlHireShort"] = "三个月"
    };

    /// <summary>
    /// Fetches a fresh add form each time so the postback carries that page's current state, then
    /// clicks Button2, the publish button.
    /// </summary>
    static async Task<Page> Publish(Browser b, Dictionary<string, string> fields) =>
        await b.PostBack(await b.Get(M + "YX_AddRental.aspx"), fields, "Button2");

    // The value the form would post for the control with this ID.
    static string Field(Page p, string id) => Browser.FormFields(p.Html).First(f => f.Key.EndsWith("$" + id)).Value;

    // The names of the controls of one kind in each grid row, in row order.
    static List<string> RowNames(Page p, string id) =>
        Regex.Matches(p.Html, @"name=""([^""]*\$" + id + @")""").Select(m => m.Groups[1].Value).ToList();

    [Fact]
    public async Task PublishARentalWithAPhoto()
    {
        var (b, name) = await SignedIn();
        string area = District(), estate = "锦城花园" + name;
        await Menu(b, "YX_AddRental.aspx");
        var form = await b.Get(M + "YX_AddRental.aspx");
        Assert.Contains("发布房屋出租信息", form.Html);
        Assert.Contains($"value=\"{area}\"", form.Html);

        // Button3 opens the upload panel and Button1 then posts the file under the FUImage
        // control; the two steps must run in this order.
        var upload = await b.PostBack(form, button: "Button3");
        var uploaded = await b.PostBack(upload, button: "Button1", files: new() { ["FUImage"] = ("flat.jpg", Jpeg) });
        Assert.Contains("图片上传成功", uploaded.Html);
        // The preview is served from ../../Upload under a name starting with CS and digits and
        // ending in the original file name plus "_finally.jpg".
        Assert.Matches(@"src='../../Upload/CS\d+[^']*flat\.jpg_finally\.jpg'", uploaded.Html);

        var done = await b.PostBack(uploaded, Rental(area, estate), "Button2");
        Assert.Contains("房屋出租信息发布成功", done.Html);
        // The estate carries the member's unique name, so this lookup finds exactly the rental
        // just published.
        string bianHao = Db.Scalar(site, $"select HR_BianHao from YX_ChuZu where HR_XiaoQuDZ = '{estate}'").ToString();
        Assert.Equal("个人出租", Db.Scalar(site, $"select HR_Type from YX_ChuZu where HR_BianHao = '{bianHao}'"));
        // Exactly one picture is stored for the listing, typed as a rental and marked as default,
        // and the member's rental counter has moved from 0 to 1.
        Assert.Equal(1L, N($"select count(*) from YX_TuPian where TP_BianHao = '{bianHao}' and TP_Type = '房屋出租' and TP_IsDefault = 1"));
        Assert.Equal(1L, N($"select U_ChuZhuItems from YX_GeRenYH where U_Name = '{name}'"));

        var list = await b.Get(M + "YX_ManagerRental.aspx");
        Assert.Contains($"YX_UpdateRental.aspx?HR_BianHao={bianHao}", list.Html);
        Assert.Contains(estate, list.Html);

        // Once an administrator approves it, visitors see it on the rentals channel.
        Assert.DoesNotContain(bianHao, (await site.Browser().Get("YX_ZuFang.aspx")).Html);
        Db.Exec(site, $"update YX_ChuZu set HR_IsCheck = 1 where HR_BianHao = '{bianHao}'");
        Assert.Contains($"DetailChuZu.aspx?HR_BianHao={bianHao}", (await site.Browser().Get("YX_ZuFang.aspx")).Html);
    }

    [Fact]
    public async Task PublishingPastTheQuotaOrTheTrialLimitIsRefused()
    {
        var (b, name) = await SignedIn();
        string area = District();
        // A counter of 5 makes the next publish be refused before anything is saved, which the
        // following count confirms.
        Db.Exec(site, $"update YX_GeRenYH set U_ChuZhuItems = 5 where U_Name = '{name}'");
        var refused = await Publish(b, Rental(area, "超额" + name));
        Assert.Contains("当前信息发布的条数己达管理员设置的上限", refused.Html);
        Assert.Equal(0L, N($"select count(*) from YX_ChuZu where U_Name = '{name}'"));

        // The counter is reset first so that only the site-wide limit of 50 rows can refuse the
        // next post.
        Db.Exec(site, $"update YX_GeRenYH set U_ChuZhuItems = 0 where U_Name = '{name}'");
        // Pads YX_ChuZu to 50 rows with owner 'trial'; for example, 47 existing rows add trial47
        // to trial49, and 50 or more add none.
        long count = N("select count(*) from YX_ChuZu");
        for (long i = count; i < 50; i++)
            Db.Exec(site, $"insert into YX_ChuZu (HR_BianHao, U_Name) values ('trial{i}', 'trial')");
        // The finally removes the padding even when the assertion fails, since other tests share
        // the same site and table.
        try { Assert.Contains("测试版本限制所有用户出租信息最多可以添加的数据总量为50条", (await Publish(b, Rental(area, "试用" + name))).Html); }
        finally { Db.Exec(site, "delete from YX_ChuZu where U_Name = 'trial'"); }
        Assert.Equal(0L, N($"select count(*) from YX_ChuZu where U_Name = '{name}'"));
    }

    [Fact]
    public async Task EditRedateAndDeleteRentals()
    {
        var (b, name) = await SignedIn();
        string area = District();
        Assert.Contains("发布成功", (await Publish(b, Rental(area, "甲苑" + name))).Html);
        Assert.Contains("发布成功", (await Publish(b, Rental(area, "乙苑" + name))).Html);
        await Menu(b, "YX_ManagerRental.aspx");

        var list = await b.Get(M + "YX_ManagerRental.aspx");
        // Takes the first edit link; the next assertion expects it to be the later-published
        // rental.
        string edit = Regex.Match(list.Html, @"href=""(YX_UpdateRental\.aspx\?HR_BianHao=[^""]+)""").Groups[1].Value;
        var form = await b.Get(M + edit);
        Assert.Contains("修改房屋出租信息", form.Html);
        Assert.Contains("乙苑" + name, form.Html);
        // The edit form must come back pre-filled with the saved values, including the dropdown
        // and the radio choice.
        Assert.Equal("6", Field(form, "txtHouseFloorTotol"));
        Assert.Equal("元/季", Field(form, "ddlHirePrivceUnit"));
        Assert.Equal("有钥匙", Field(form, "rbtnlHaveKey"));
        // A second fresh member opening the same edit URL must not see this rental.
        var (other, _) = await SignedIn();
        Assert.DoesNotContain("乙苑" + name, (await other.Get(M + edit)).Html);
        // Only the price is overridden; the row check below shows the floor total is kept as 6 and
        // the modify count becomes 1.
        Assert.Contains("修改成功", (await b.PostBack(form, new() { ["txtHirePrice"] = "2800" }, "Button2")).Html);
        Assert.Equal(1L, N($"select count(*) from YX_ChuZu where U_Name = '{name}' and HR_HouseHirePrice = 2800 and HR_ModifyNum = 1 and HR_HousefloorTotol = 6"));

        list = await b.Get(M + "YX_ManagerRental.aspx");
        Assert.Contains("2800", list.Html);
        // Each row has its own DropDownList1 name, so the two rows get 60 and 90 days and
        // LinkButton1 applies them as the event target.
        var days = RowNames(list, "DropDownList1");
        list = await b.PostBack(list, new() { [days[0]] = "60", [days[1]] = "90" }, eventTarget: "LinkButton1");
        Assert.Contains(">60<", list.Html);
        Assert.Contains(">90<", list.Html);

        // Ticks both rows' checkboxes and deletes with Button1, which must leave the member with
        // no rentals.
        var ticks = RowNames(list, "CheckBox1");
        var deleted = await b.PostBack(list, new() { [ticks[0]] = "on", [ticks[1]] = "on" }, "Button1");
        Assert.Contains("删除成功", deleted.Html);
        Assert.Equal(0L, N($"select count(*) from YX_ChuZu where U_Name = '{name}'"));
        Assert.DoesNotContain("甲苑", deleted.Html);
    }

    [Fact]
    public async Task PublishEditAndDeleteAWantedToRentPost()
    {
        var (b, name) = await SignedIn();
        string area = District();
        await Menu(b, "YX_RegCustomerSouce.aspx");
        await Menu(b, "YX_ManagerBrothel.aspx");
        var form = await b.Get(M + "YX_RegCustomerSouce.aspx");
        Assert.Contains("发布房屋求租信息", form.Html);
        // The same btnAdd control publishes here and saves the edit at the next form.
        var done = await b.PostBack(form, new()
        {
            ["tbTitle"] = "求租两居", ["txtSmoallArea"] = "求租苑" + name, ["ddlArea"] = area, ["txtHouseSizeMin"] = "50",
            ["txtHouseSizeMax"] = "90", ["txtHouseFloorMin"] = "1", ["txtHouseFloorMax"] = "10", ["txtHireMin"] = "1800",
            ["cblInfrastructure$0"] = "水", ["txtContent"] = "近地铁"
        }, "btnAdd");
        Assert.Contains("房屋求租信息发布成功", done.Html);

        var list = await b.Get(M + "YX_ManagerBrothel.aspx");
        Assert.Contains("求租苑" + name, list.Html);
        string edit = Regex.Match(list.Html, @"href=""(YX_UpdateBrothel\.aspx\?TE_BianHao=[^""]+)""").Groups[1].Value;
        var page = await b.Get(M + edit);
        Assert.Contains("修改房屋求租信息", page.Html);
        Assert.Equal("1800", Field(page, "txtHireMin"));
        var (other, _) = await SignedIn();
        Assert.DoesNotContain("求租苑" + name, (await other.Get(M + edit)).Html);
        Assert.Contains("房屋求租信息修改成功", (await b.PostBack(page, new() { ["txtHireMin"] = "2200" }, "btnAdd")).Html);
        // The saved row keeps the personal wanted-to-rent type and records one modification.
        Assert.Equal(1L, N($"select count(*) from YX_QiuZu where U_Name = '{name}' and TE_HireMin = 2200 and TE_ModifyNum = 1 and TE_Type = '个人求租'"));

        list = await b.Get(M + "YX_ManagerBrothel.aspx");
        Assert.Contains(">2200<", list.Html);
        // "Delete$0" is the GridView postback argument that deletes row index 0, here the only
        // row.
        list = await b.PostBack(list, eventTarget: "GridView1", eventArgument: "Delete$0");
        Assert.DoesNotContain("求租苑" + name, list.Html);
        Assert.Equal(0L, N($"select count(*) from YX_QiuZu where U_Name = '{name}'"));
    }

    [Fact]
    public async Task KeepAnAddressBook()
    {
        var (b, name) = await SignedIn();
        await Menu(b, "AddContacts.aspx");
        await Menu(b, "YX_ManagerContract.aspx");
        var form = await b.Get(M + "AddContacts.aspx");
        Assert.Contains("添加联系人信息", form.Html);
        // The post leaves out txtName, so the required-field validator must stop the save.
        var empty = await b.PostBack(form, new() { ["txtMphone"] = "13900000000" }, "btnSure");
        Assert.DoesNotContain("添加联系人信息成功", empty.Html);
        // The negative lookahead requires that the validator span carries no display:none, meaning
        // the message is actually shown.
        Assert.Matches("<span[^>]*id=\"[^\"]*RequiredFieldValidator1\"(?![^>]*display:none)[^>]*>请输入姓名", empty.Html);
        Assert.Equal(0L, N($"select count(*) from YX_TongXunLu where U_Name = '{name}'"));

        var added = await b.PostBack(form, new() { ["txtName"] = "王五", ["txtMphone"] = "13900000000", ["txtWPhone"] = "028-1234567", ["txtCompanyName"] = "某公司" }, "btnSure");
        Assert.Contains("添加联系人信息成功", added.Html);
        var list = await b.Get(M + "YX_ManagerContract.aspx");
        Assert.Contains("王五", list.Html);
        Assert.Contains("13900000000", list.Html);
        Assert.Contains("028-1234567", list.Html);

        // Address book entries are addressed by a numeric LA_ID, unlike the listings' BianHao
        // codes.
        string edit = Regex.Match(list.Html, @"href=""(YX_UpdateContract\.aspx\?LA_ID=\d+)""").Groups[1].Value;
        var page = await b.Get(M + edit);
        Assert.Equal("王五", Field(page, "txtName"));
        var (other, _) = await SignedIn();
        Assert.DoesNotContain("王五", (await other.Get(M + edit)).Html);
        Assert.Contains("修改联系人信息成功", (await b.PostBack(page, new() { ["txtMphone"] = "13911111111" }, "btnSure")).Html);
        list = await b.Get(M + "YX_ManagerContract.aspx");
        Assert.Contains("13911111111", list.Html);

        var ticks = RowNames(list, "CheckBox1");
        // Exactly one row shows that the failed submit added nothing.
        Assert.Single(ticks);
        var deleted = await b.PostBack(list, new() { [ticks[0]] = "on" }, "Button1");
        Assert.Contains("删除成功", deleted.Html);
        Assert.DoesNotContain("王五", deleted.Html);
        Assert.Equal(0L, N($"select count(*) from YX_TongXunLu where U_Name = '{name}'"));
    }

    [Fact]
    public async Task AddEntriesToTheSchedule()
    {
        var (b, name) = await SignedIn();
        var form = await b.Get(M + "YX_AddDaily.aspx");
        // A new member starts with the empty-schedule message.
        Assert.Contains("还没有日程安排", form.Html);
        var added = await b.PostBack(form, new() { ["txtTitle"] = "看房" + name, ["txtAddress"] = "锦城花园", ["ddlJindu"] = "进行中" }, "btnSure");
        Assert.Contains("个人日程安排添加成功", added.Html);
        Assert.Contains("看房" + name, added.Html);
        Assert.Contains("进行中", added.Html);
        Assert.Contains("看房" + name, (await b.Get(M + "YX_AddDaily.aspx")).Html);
        // A second fresh member's schedule page must not show the first member's entry.
        Assert.DoesNotContain("看房" + name, (await (await SignedIn()).b.Get(M + "YX_AddDaily.aspx")).Html);
    }
}
