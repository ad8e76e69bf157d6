/*
 * Covers individual membership through public pages: the registration choice and form, sign-in,
 * the member centre, edits to details and password, and the paid upgrade. The static helpers only
 * forward to Members. Tests that change shared settings or pad shared tables undo that in finally,
 * so other tests in the "site" collection still see the starting state.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Members: registration (region.aspx, YX_RegGeRen.aspx), sign-in (logion.aspx) and the member
// centre (Member/Member_AgentPepole/).
[Collection("site")]
public class MemberTests
{
    readonly Site site;
    public MemberTests(Site site) => this.site = site;


    static string Grade(Page form, string name) => Members.Grade(form, name);
    static Task<Page> Register(Browser b, string name, string pwd, string grade = null) => Members.Register(b, name, pwd, grade);
    static Task<Page> SignIn(Browser b, string name, string pwd) => Members.SignIn(b, name, pwd);

    [Fact]
    public async Task RegisterSignInSeeTheCentreAndSignOut()
    {
        var b = site.Browser();
        var home = await b.Get("Index.aspx");
        Assert.Contains("/region.aspx", home.Html);
        Assert.Contains("/logion.aspx", home.Html);
        var region = await b.Get("region.aspx");
        Assert.Contains("YX_RegGeRen.aspx", region.Html);
        Assert.Contains("个人免费会员", (await b.Get("YX_RegGeRen.aspx")).Html);

        string name = TestData.Name("m", 10);
        Assert.Contains("注册成功", (await Register(b, name, "secret1")).Html);

        var centre = await SignIn(b, name, "secret1");
        // A successful sign-in lands on the member centre's Default page.
        Assert.EndsWith("Member/Member_AgentPepole/Default.aspx", centre.Url.AbsolutePath);
        Assert.Contains("ManageLeft.aspx", centre.Html);
        Assert.DoesNotContain("请登录", centre.Html);

        Assert.Contains(name + "</font>登陆成功", (await b.Get("Index.aspx")).Html);
        var left = await b.Get("Member/Member_AgentPepole/ManageLeft.aspx");
        Assert.Contains(name, left.Html);
        Assert.Contains("个人用户", left.Html);

        var index = await b.Get("Member/Member_AgentPepole/index.aspx");
        Assert.Contains("【个人免费会员】", index.Html);
        // Only the year is compared, taken from the endTime element, since the service period ends
        // 365 days after registration.
        Assert.Contains(DateTime.Now.AddDays(365).Year.ToString(), Regex.Match(index.Html, @"id=""endTime"">([^<]*)<").Groups[1].Value);
        Assert.Contains("【0】", index.Html);
        Assert.Contains("升级为收费会员", index.Html);

        // index's AjaxPro method ToPage gives the end of the service period as d-M-yyyy.
        string url = Regex.Match(index.Html, @"url:""([^""]+)""").Groups[1].Value;
        // Shares the browser's cookie container so the AjaxPro call runs as the signed-in member.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies }) { BaseAddress = new Uri(site.Url) };
        var call = new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent("{}", Encoding.UTF8, "application/json") };
        // The JSON body is posted to the URL parsed from the page, and the X-AjaxPro-Method header
        // picks the method.
        call.Headers.Add("X-AjaxPro-Method", "ToPage");
        string reply = await (await http.SendAsync(call)).Content.ReadAsStringAsync();
        Assert.Contains("\"value\":\"" + DateTime.Now.AddDays(365).ToString("d-M-yyyy"), reply);

        home = await b.Get("Member/Member_AgentPepole/YX_SignOut.aspx");
        Assert.EndsWith("/Index.aspx", home.Url.AbsolutePath);
        Assert.DoesNotContain("登陆成功", home.Html);
        // After sign-out the centre asks for sign-in again, and the password page no longer shows
        // the name.
        Assert.Contains("对不起，请登录", (await b.Get("Member/Member_AgentPepole/Default.aspx")).Html);
        Assert.DoesNotContain(name, (await b.Get("Member/Member_AgentPepole/GeRenUpPwd.aspx")).Html);
    }

    [Fact]
    public async Task RegionFollowsTheRegistrationSettings()
    {
        // A plain client without cookies posts Option=Personal to get the personal registration
        // notice.
        using var http = new HttpClient { BaseAddress = new Uri(site.Url) };
        var reply = await http.PostAsync("region.aspx", new FormUrlEncodedContent(new Dictionary<string, string> { ["Option"] = "Personal" }));
        Assert.Contains("个人用户注册须知", await reply.Content.ReadAsStringAsync());

        var b = site.Browser();
        Assert.DoesNotMatch(@"value=""Personal""\s+disabled", (await b.Get("region.aspx")).Html);
        // Turning sys_ispersonreg off renders the Personal choice disabled; the finally turns it
        // back on.
        Db.Exec(site, "update YX_SysInfo set sys_ispersonreg = 0");
        try { Assert.Matches(@"value=""Personal""\s+disabled=disabled", (await b.Get("region.aspx")).Html); }
        finally { Db.Exec(site, "update YX_SysInfo set sys_ispersonreg = 1"); }
    }

    [Fact]
    public async Task RegistrationRefusesATakenNameAndEmptyFields()
    {
        var b = site.Browser();
        string name = TestData.Name("m", 10);
        Assert.Contains("注册成功", (await Register(b, name, "secret1")).Html);

        // A fresh browser reuses the name, so CustomValidator1 refuses it and the table keeps one
        // row.
        var again = await Register(site.Browser(), name, "other22");
        Assert.DoesNotContain("注册成功", again.Html);
        Assert.Matches("<span[^>]*id=\"CustomValidator1\"[^>]*>该用户名已被注册", again.Html);
        Assert.Equal(1, Db.Scalar(site, $"select count(*) from YX_GeRenYH where U_Name = '{name}'"));

        var empty = await Register(site.Browser(), "", "");
        Assert.DoesNotContain("注册成功", empty.Html);
        Assert.Matches("<span[^>]*id=\"RequiredFieldValidator1\"(?![^>]*display:none)[^>]*>请输入用户名", empty.Html);
    }

    [Fact]
    public async Task RegistrationKeepsTheGradeSwitchAndTheTrialLimit()
    {
        var b = site.Browser();
        var form = await b.Get("YX_RegGeRen.aspx");
        string name = TestData.Name("m", 10);
        // TextBox1 is the name, and TextBox2 and TextBox3 are the password and its confirmation.
        // The image button's click is posted as its x and y coordinates, so no button argument is
        // passed.
        var fields = new Dictionary<string, string>
        {
            ["TextBox1"] = name, ["TextBox2"] = "secret1", ["TextBox3"] = "secret1",
            ["RadioButtonList2"] = Grade(form, "个人免费会员"), ["ImageButton1.x"] = "5", ["ImageButton1.y"] = "5"
        };
        // Closing registration for the chosen grade makes the page report that registration is
        // suspended; isReg is restored afterwards.
        Db.Exec(site, $"update PerGradeManage set isReg = 0 where id = {fields["RadioButtonList2"]}");
        try { Assert.Contains("暂停注册", (await b.PostBack(form, fields)).Html); }
        finally { Db.Exec(site, $"update PerGradeManage set isReg = 1 where id = {fields["RadioButtonList2"]}"); }

        // Pads YX_GeRenYH to 50 rows so the next registration hits the trial limit; cleanup
        // removes only the padding rows, so the count returns to its start.
        int count = (int)Db.Scalar(site, "select count(*) from YX_GeRenYH");
        for (int i = count; i < 50; i++)
            Db.Exec(site, $"insert into YX_GeRenYH (U_Name, U_Pwd, U_Type) values ('trial{i}', 'x', N'个人免费会员')");
        try { Assert.Contains("测试版本限制个人用户的注册数量最多为50名", (await Register(site.Browser(), TestData.Name("m", 10), "secret1")).Html); }
        finally { Db.Exec(site, "delete from YX_GeRenYH where U_Name like 'trial%' and U_Pwd = 'x'"); }
        Assert.Equal(count, Db.Scalar(site, "select count(*) from YX_GeRenYH"));
    }

    [Fact]
    public async Task SignInRefusesAWrongPassword()
    {
        var b = site.Browser();
        string name = TestData.Name("m", 10);
        await Register(b, name, "secret1");
        var page = await SignIn(b, name, "wrong99");
        Assert.Contains("用户名或密码错误", page.Html);
        Assert.Contains("对不起，请登录", (await b.Get("Member/Member_AgentPepole/Default.aspx")).Html);
    }

    [Fact]
    public async Task EditTheDetailsAndChangeThePassword()
    {
        var b = site.Browser();
        string name = TestData.Name("m", 10);
        await Register(b, name, "secret1");
        await SignIn(b, name, "secret1");

        var info = await b.Get("Member/Member_AgentPepole/XiuGaiInfo.aspx");
        // The details form shows the phone stored at registration.
        Assert.Contains("13800000000", info.Html);
        var saved = await b.PostBack(info, new() { ["TextBox2"] = "13911112222", ["TextBox3"] = "new@example.com", ["TextBox4"] = "李四" }, "Button1");
        Assert.Contains("修改成功", saved.Html);
        info = await b.Get("Member/Member_AgentPepole/XiuGaiInfo.aspx");
        Assert.Contains("13911112222", info.Html);
        Assert.Contains("李四", info.Html);

        var pwd = await b.Get("Member/Member_AgentPepole/GeRenUpPwd.aspx");
        // A wrong old password is refused before anything changes.
        var refused = await b.PostBack(pwd, new() { ["TextBox4"] = "nottheone", ["TextBox2"] = "secret2", ["TextBox3"] = "secret2" }, "Button1");
        Assert.Contains("原密码错误", refused.Html);
        pwd = await b.Get("Member/Member_AgentPepole/GeRenUpPwd.aspx");
        Assert.Contains("修改成功", (await b.PostBack(pwd, new() { ["TextBox4"] = "secret1", ["TextBox2"] = "secret2", ["TextBox3"] = "secret2" }, "Button1")).Html);

        // Fresh browsers confirm the old password no longer works and the new one signs in.
        Assert.Contains("用户名或密码错误", (await SignIn(site.Browser(), name, "secret1")).Html);
        Assert.EndsWith("/Default.aspx", (await SignIn(site.Browser(), name, "secret2")).Url.AbsolutePath);
    }

    [Fact]
    public async Task UpgradeToThePaidGrade()
    {
        var b = site.Browser();
        string name = TestData.Name("m", 10);
        await Register(b, name, "secret1");
        await SignIn(b, name, "secret1");

        var index = await b.Get("Member/Member_AgentPepole/index.aspx");
        string offer = Regex.Match(index.Html, @"href=""(handleMember\.aspx[^""]*)""[^>]*>升级为收费会员").Groups[1].Value;
        var terms = await b.Get("Member/Member_AgentPepole/" + offer);
        Assert.Contains("收费会员每年100元", terms.Html);
        // The href is HTML-decoded so entity-encoded characters in the query string become a
        // usable URL.
        string accept = System.Net.WebUtility.HtmlDecode(Regex.Match(terms.Html, @"href=""(handleMember\.aspx\?type[^""]*)""").Groups[1].Value);
        // Opening the accept link from a browser that is not signed in leaves the member's grade
        // unchanged, as the next check shows.
        await site.Browser().Get("Member/Member_AgentPepole/" + accept);
        Assert.Contains("升级为收费会员", (await b.Get("Member/Member_AgentPepole/index.aspx")).Html);
        await b.Get("Member/Member_AgentPepole/" + accept);

        index = await b.Get("Member/Member_AgentPepole/index.aspx");
        Assert.Contains("【个人收费会员】", index.Html);
        Assert.DoesNotContain("升级为收费会员", index.Html);
    }
}
