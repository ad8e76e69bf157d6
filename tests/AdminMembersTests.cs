/*
 * Exercises the admin pages for individual members, agency companies, developers and the
 * offline-payment text end to end against the running site. Each test signs in through
 * AdminSignIn.SignInAsAdmin, inserts its own rows with SQL, drives the pages by GET and postback
 * as a user would, and then checks both the returned HTML and the table rows. What a test inserted
 * is deleted in a finally block. Because the database is shared with the other classes of the
 * "site" collection, lists are paged to the seeded row's page, and any grade's isCheck flag that a
 * test sets is reset in an inner finally.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Admin area: individual members (Admin/userlist.aspx, userDetailInfo.aspx, Personal_member_controls/),
// agency companies (Admin/zJuserlist.aspx, zjuserDetailInfo1.aspx, zjValidate, zjFreeHandle,
// Intermediary_corporate_management/, OffLineAdmin.aspx) and developers (Admin/LpuserList.aspx).
[Collection("site")]
public class AdminMembersTests
{
    readonly Site site;
    /// <summary>
    /// xUnit passes in the Site shared by the "site" collection, so tests of every class in that
    /// collection share one database and do not run in parallel with each other.
    /// </summary>
    public AdminMembersTests(Site site) => this.site = site;


    /// <summary>
    /// The name goes straight into the SQL text, and the new U_ID is read back by that name, so the
    /// name has to be free of quotes and not already present in YX_GeRenYH. The grade defaults to
    /// the free individual grade, which puts the member in the FIndiv list.
    /// </summary>
    int AddMember(string name, string grade = "个人免费会员")
    {
        Db.Exec(site, $"insert into YX_GeRenYH (U_Name, U_Pwd, U_TureName, U_Type, U_CheckedTime) values ('{name}', 'p', N'李四', N'{grade}', getdate())");
        return Convert.ToInt32(Db.Scalar(site, $"select U_ID from YX_GeRenYH where U_Name = '{name}'"));
    }

    /// <summary>
    /// Seeds an agency whose shop name is the user name followed by 房产. That value is what the
    /// detail-page test later expects in TextBox12. The default grade is the paid agency grade, so
    /// the company shows in zJuserlist's Indiv list and not in its Free list.
    /// </summary>
    int AddAgency(string name, string grade = "中介收费会员")
    {
        Db.Exec(site, $"insert into YX_AgencyCompanyRegInfo (AC_UserName, AC_Password, AC_ShopName, AC_Type) values ('{name}', 'p', N'{name}房产', N'{grade}')");
        return Convert.ToInt32(Db.Scalar(site, $"select AC_ACID from YX_AgencyCompanyRegInfo where AC_UserName = '{name}'"));
    }

    // Opens Admin/userlist.aspx (Flag=FIndiv or Indiv) and, as a user would, pages its grid (20 rows,
    // in U_ID order) through the pager to the page that holds member `id`: the database is shared.
    async Task<Page> UserList(Browser b, string flag, int id)
    {
        // The list is always opened first, because the pager postback needs this page's form
        // state.
        var page = await b.Get("Admin/userlist.aspx?Flag=" + flag);
        string grade = flag == "Indiv" ? "个人收费会员" : "个人免费会员";
        // The inner join counts only members whose grade has a PerGradeManage row, in the same way
        // the grid is assumed to list them, and U_ID < id gives the member's 0-based position in
        // U_ID order.
        int before = Convert.ToInt32(Db.Scalar(site, $"select count(*) from YX_GeRenYH inner join PerGradeManage on U_Type = gradename where U_Type = N'{grade}' and U_ID < {id}"));
        // With 20 rows per page, position `before` lies on page before / 20 + 1. For example, 45
        // earlier members gives 45 / 20 + 1 = 3, so "Page$3" is posted to the grid for this flag.
        // Below 20, the first page is kept and no postback is made.
        return before < 20 ? page : await b.PostBack(page, eventTarget: flag == "Indiv" ? "GridView1" : "GridView2", eventArgument: "Page$" + (before / 20 + 1));
    }

    // Calls an [AjaxMethod] of the page through the URL its AjaxPro script names.
    async Task<string> Ajax(Browser b, Page page, string method)
    {
        // Takes the first url:"..." in the page, which is the AjaxPro script's endpoint. If there
        // is none, the value is an empty string and the request goes to the site root.
        string url = Regex.Match(page.Html, @"url:""([^""]+)""").Groups[1].Value;
        // Sharing the browser's CookieContainer sends the admin session cookie along, so the
        // method runs as the signed-in admin.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies }) { BaseAddress = new Uri(site.Url) };
        // The body is an empty JSON object, so the method is called without arguments. The header
        // then names which method of the page to run.
        var call = new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent("{}", Encoding.UTF8, "application/json") };
        call.Headers.Add("X-AjaxPro-Method", method);
        return await (await http.SendAsync(call)).Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task ListViewAndEditAnIndividualMember()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        Assert.Contains("userlist.aspx?Flag=FIndiv", (await b.Get("Admin/YX_AdminLeft.aspx")).Html);
        string name = TestData.Name("a", 10);
        int id = AddMember(name);
        try
        {
            var free = await UserList(b, "FIndiv", id);
            Assert.Contains($"userDetailInfo.aspx?id={id}\">{name}</a>", free.Html);
            // Year + 1 is added as numbers before the hyphen is joined on, so this looks for next
            // year's number followed by "-" somewhere in the list.
            Assert.Contains(DateTime.Now.Year + 1 + "-", free.Html);
            // Only the first page of the paid list is fetched. The check relies on a free member
            // never being listed there.
            Assert.DoesNotContain(name, (await b.Get("Admin/userlist.aspx?Flag=Indiv")).Html);

            var detail = await b.Get($"Admin/userDetailInfo.aspx?id={id}");
            Assert.Contains($"value=\"{name}\"", detail.Html);
            // getString's reply must hold the paid grade followed by a comma even though this
            // member is still on the free grade.
            Assert.Contains("个人收费会员,", await Ajax(b, detail, "getString"));

            // Changes the grade to paid, ticks CheckBox2 and changes TextBox4, then presses
            // Button1. Afterwards the member must show in the paid list with the paid mark.
            var saved = await b.PostBack(detail, new() { ["TextBox3"] = "个人收费会员", ["CheckBox2"] = "on", ["TextBox4"] = "王五" }, "Button1");
            Assert.Contains("修改成功", saved.Html);
            var paid = await UserList(b, "Indiv", id);
            Assert.Contains(name, paid.Html);
            Assert.Contains("√</font>己付费", paid.Html);
        }
        finally { Db.Exec(site, $"delete from YX_GeRenYH where U_ID = {id}"); }
    }

    [Fact]
    public async Task CheckAndDeleteIndividualMembers()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string name = TestData.Name("a", 10), other = TestData.Name("a", 10);
        int id = AddMember(name), otherId = AddMember(other);
        try
        {
            var list = await b.Get("Admin/Personal_member_controls/Personal_member_controls.aspx");
            // The test follows the "unchecked" link of this member's row, exactly as it appears in
            // the href. An empty match would request the site root instead.
            var check = Regex.Match(list.Html, $@"href='([^']*User_ID={id}&user_status=False)'>未审核<").Groups[1].Value;
            list = await b.Get(check);
            Assert.Contains($"User_ID={id}&user_status=True'>己审核<", list.Html);
            // Db.Scalar gives a boxed value, so the test compares it as an object. This holds only
            // if the column comes back as a bool.
            Assert.Equal(true, Db.Scalar(site, $"select U_IsCheck from YX_GeRenYH where U_ID = {id}"));
            // The verification page must show the member's name, real name and grade as adjacent
            // cells, followed by a checked box. The span wrapper around the box is optional.
            Assert.Matches($@"<td>{name}</td><td>李四</td><td>个人免费会员</td><td>(<span[^>]*>)?<input[^>]*checked", (await b.Get("Admin/Personal_member_controls/Determination_verification.aspx")).Html);

            // userlist offers the check where the member's grade asks for one (YX_CheckUser.aspx).
            Db.Exec(site, "update PerGradeManage set isCheck = 1 where gradename = N'个人免费会员'");
            // The isCheck flag was raised just above. userlist offers the uncheck link only while
            // it stays raised, and the finally resets it whatever happens.
            try
            {
                var free = await UserList(b, "FIndiv", id);
                var uncheck = Regex.Match(free.Html, $@"href='(YX_CheckUser.aspx\?user_id={id}&user_status=1)'").Groups[1].Value;
                // The href is relative to the Admin folder, hence the prefix. Following it must
                // clear U_IsCheck again.
                Assert.Contains("未审核", (await b.Get("Admin/" + uncheck)).Html);
                Assert.Equal(false, Db.Scalar(site, $"select U_IsCheck from YX_GeRenYH where U_ID = {id}"));
            }
            finally { Db.Exec(site, "update PerGradeManage set isCheck = 0 where gradename = N'个人免费会员'"); }

            // Deleting one member must leave the other member, who was added at the same time,
            // still listed.
            list = await b.Get($"Admin/Personal_member_controls/Personal_member_delete.aspx?YX_MId={id}");
            Assert.DoesNotContain(name, list.Html);
            Assert.Contains(other, list.Html);

            var page = await UserList(b, "FIndiv", otherId);
            // The grid's Delete command takes the row's index on the current page. That index is
            // the position of otherId among the page's detail links, in page order. For example,
            // links for ids 7, 9 and 12 with otherId 12 give row 2 and "Delete$2". If the id is
            // missing, the index is -1.
            int row = Regex.Matches(page.Html, @"userDetailInfo.aspx\?id=(\d+)").Select(m => m.Groups[1].Value).ToList().IndexOf(otherId.ToString());
            page = await b.PostBack(page, eventTarget: "GridView2", eventArgument: "Delete$" + row);
            Assert.DoesNotContain(other, page.Html);
            // Both members must now be gone from YX_GeRenYH, after one delete by link and one by
            // grid command.
            Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_GeRenYH where U_ID in ({id}, {otherId})"));
        }
        finally { Db.Exec(site, $"delete from YX_GeRenYH where U_ID in ({id}, {otherId})"); }
    }

    [Fact]
    public async Task ApproveWithdrawAndDeleteAgencyCompanies()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string name = TestData.Name("a", 10);
        int id = AddAgency(name);
        try
        {
            var pending = await b.Get("Admin/Intermediary_corporate_management/AdminZhongJieSH.aspx");
            Assert.Contains("中介公司注册信息审核", pending.Html);
            // The checkbox is found by its name attribute, which must sit in the cell just before
            // the cell holding the company's user name. Ticking it and pressing Button1 approves
            // the company.
            string box = Regex.Match(pending.Html, $@"name=""([^""]*CheckBox1)""[^>]*/>\s*</td><td>{name}</td>").Groups[1].Value;
            pending = await b.PostBack(pending, new() { [box] = "on" }, "Button1");
            Assert.DoesNotContain(name, pending.Html);
            Assert.Contains(name, (await b.Get("Admin/zhong_jie_gong_si_ischeck.aspx")).Html);

            var passed = await b.Get("Admin/Intermediary_corporate_management/PassAdminZhongJieSH.aspx");
            box = Regex.Match(passed.Html, $@"name=""([^""]*CheckBox1)""[^>]*/>\s*</td><td>{name}</td>").Groups[1].Value;
            // On the approved list, Button2 withdraws approval, which sets AC_CheckFlag back to
            // false and returns the company to the pending list.
            passed = await b.PostBack(passed, new() { [box] = "on" }, "Button2");
            Assert.DoesNotContain(name, passed.Html);
            Assert.Equal(false, Db.Scalar(site, $"select AC_CheckFlag from YX_AgencyCompanyRegInfo where AC_ACID = {id}"));

            pending = await b.Get("Admin/Intermediary_corporate_management/AdminZhongJieSH.aspx");
            box = Regex.Match(pending.Html, $@"name=""([^""]*CheckBox1)""[^>]*/>\s*</td><td>{name}</td>").Groups[1].Value;
            // On the pending page, Button3 deletes the ticked company outright.
            pending = await b.PostBack(pending, new() { [box] = "on" }, "Button3");
            Assert.DoesNotContain(name, pending.Html);
            Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_AgencyCompanyRegInfo where AC_ACID = {id}"));
        }
        finally { Db.Exec(site, $"delete from YX_AgencyCompanyRegInfo where AC_ACID = {id}"); }
    }

    [Fact]
    public async Task ListAgencyCompaniesMarkFeesCheckAndEditOne()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        Assert.Contains("zJuserlist.aspx?Flag=Indiv", (await b.Get("Admin/YX_AdminLeft.aspx")).Html);
        string name = TestData.Name("a", 10);
        int id = AddAgency(name);
        try
        {
            var list = await b.Get("Admin/zJuserlist.aspx?Flag=Indiv");
            Assert.Contains(name, list.Html);
            Assert.Contains($"zjFreeHandle.aspx?id={id}&pay=true'><font color='red'>×</font>未付费", list.Html);
            Assert.DoesNotContain(name, (await b.Get("Admin/zJuserlist.aspx?Flag=Free")).Html);

            // Following the fee link with pay=true marks the company as paid. The test expects the
            // link in the list to keep pay=true even after the company has paid.
            list = await b.Get($"Admin/zjFreeHandle.aspx?id={id}&pay=true");
            Assert.Contains($"zjFreeHandle.aspx?id={id}&pay=true'><font color='red'>√</font>己付费", list.Html);
            Assert.Equal(true, Db.Scalar(site, $"select AC_IsFees from YX_AgencyCompanyRegInfo where AC_ACID = {id}"));

            // The validate link is only offered for grades whose isCheck is raised, so the flag is
            // set for the paid agency grade and reset in the finally.
            Db.Exec(site, "update PerGradeManage set isCheck = 1 where gradename = N'中介收费会员'");
            try
            {
                Assert.Contains($"zjValidate.aspx?id={id}' onclick='return confirm(\"确定要审核吗?\")'><font color='red'>×</font>未审核", (await b.Get("Admin/zJuserlist.aspx?Flag=Indiv")).Html);
                list = await b.Get($"Admin/zjValidate.aspx?id={id}");
                Assert.Contains($"zjValidate.aspx?id={id}' onclick='return confirm(\"确定要审核吗?\")'><font color='red'>√</font>己审核", list.Html);
            }
            finally { Db.Exec(site, "update PerGradeManage set isCheck = 0 where gradename = N'中介收费会员'"); }

            var detail = await b.Get($"Admin/zjuserDetailInfo1.aspx?id={id}");
            Assert.Contains($"value=\"{name}房产\"", detail.Html);
            Assert.Contains("中介收费会员,", await Ajax(b, detail, "getString"));
            // Saving changes TextBox12 (the shop name) and TextBox5. The test reads the new
            // TextBox5 value back from AC_ChuShouItems as the number 3.
            var saved = await b.PostBack(detail, new() { ["TextBox12"] = "新名称房产", ["TextBox5"] = "3" }, "Button1");
            Assert.Contains("修改成功", saved.Html);
            detail = await b.Get($"Admin/zjuserDetailInfo1.aspx?id={id}");
            Assert.Contains("value=\"新名称房产\"", detail.Html);
            Assert.Equal(3, Db.Scalar(site, $"select AC_ChuShouItems from YX_AgencyCompanyRegInfo where AC_ACID = {id}"));
        }
        finally { Db.Exec(site, $"delete from YX_AgencyCompanyRegInfo where AC_ACID = {id}"); }
    }

    [Fact]
    public async Task EditTheOfflinePaymentText()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        Assert.Contains("OffLineAdmin.aspx", (await b.Get("Admin/YX_AdminLeft.aspx")).Html);
        var page = await b.Get("Admin/OffLineAdmin.aspx");
        // The row with Pay_ID 1 must already exist. Its text is kept so that it can be written
        // back in the finally.
        string old = (string)Db.Scalar(site, "select NeiRong from Pay_GuanLi where Pay_ID = 1");
        Assert.Contains(old, page.Html);
        try
        {
            // A fresh browser without the admin session posts the form of the admin's page. The
            // stored text must stay as it was.
            await site.Browser().PostBack(page, new() { ["TxtContent"] = "访客的文字" }, "Button1");
            Assert.Equal(old, Db.Scalar(site, "select NeiRong from Pay_GuanLi where Pay_ID = 1"));
            // The same form, posted with the admin session, must save the new text and report
            // success.
            Assert.Contains("修改成功", (await b.PostBack(page, new() { ["TxtContent"] = "请汇款至工商银行，账号 123456。" }, "Button1")).Html);
            Assert.Contains("请汇款至工商银行，账号 123456。", (await b.Get("Admin/OffLineAdmin.aspx")).Html);
        }
        finally { Db.Exec(site, $"update Pay_GuanLi set NeiRong = N'{old}' where Pay_ID = 1"); }
    }

    [Fact]
    public async Task ListApproveAndDeleteDevelopers()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        string name = TestData.Name("a", 10);
        // Seeds a developer account directly in YX_Building on the free grade, so it must appear
        // in LpuserList's Free list and not in its Indiv list.
        Db.Exec(site, $"insert into YX_Building (BU_Name, BU_Username, BU_Pwd, BU_Type, BU_Regdate) values (N'{name}花园', '{name}', 'p', N'楼盘免费会员', '2024-03-05')");
        int id = Convert.ToInt32(Db.Scalar(site, $"select BU_ID from YX_Building where BU_Username = '{name}'"));
        try
        {
            var list = await b.Get("Admin/LpuserList.aspx?Flag=Free");
            Assert.Contains(name + "花园", list.Html);
            // The free list must show this fixed text, which follows from the seeded BU_Regdate.
            Assert.Contains("2025-3-10", list.Html);
            string check = $"Admin_House/LouPanIsShenHe.aspx?id={id}&shehe=0";
            Assert.Contains(check + "' onclick='return confirm(\"确定要审核吗?\")'><font color='red'>×</font>未审核", list.Html);
            Assert.DoesNotContain(name, (await b.Get("Admin/LpuserList.aspx?Flag=Indiv")).Html);

            await b.Get("Admin/" + check);
            list = await b.Get("Admin/LpuserList.aspx?Flag=Free");
            // After the check link is followed, the row must offer shehe=1 and show the checked
            // mark. The asserted markup has no space before onclick, unlike the unchecked link
            // above.
            Assert.Contains($"LouPanIsShenHe.aspx?id={id}&shehe=1'onclick='return confirm(\"确定要审核吗?\")' ><font color='red'>√</font>己审核", list.Html);

            // The grid row is found the same way as in CheckAndDeleteIndividualMembers, here by
            // position among the page's LouPanIsShenHe links.
            int row = Regex.Matches(list.Html, @"LouPanIsShenHe.aspx\?id=(\d+)").Select(m => m.Groups[1].Value).ToList().IndexOf(id.ToString());
            list = await b.PostBack(list, eventTarget: "GridView2", eventArgument: "Delete$" + row);
            Assert.DoesNotContain(name, list.Html);
            Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_Building where BU_ID = {id}"));
        }
        finally { Db.Exec(site, $"delete from YX_Building where BU_ID = {id}"); }
    }
}
