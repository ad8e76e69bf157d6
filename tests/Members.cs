using System.Text.RegularExpressions;
using Xunit;

// Registration (YX_RegGeRen.aspx) and sign-in (logion.aspx) as a new member does them.
public static class Members
{
    // The value of a grade in the registration form's list.
    public static string Grade(Page form, string name) => Regex.Match(form.Html, @"value=""(\d+)""[^>]*/?>\s*<label[^>]*>" + name + "<").Groups[1].Value;

    public static async Task<Page> Register(Browser b, string name, string pwd, string grade = null)
    {
        var form = await b.Get("YX_RegGeRen.aspx");
        return await b.PostBack(form, new()
        {
            ["TextBox1"] = name, ["TextBox2"] = pwd, ["TextBox3"] = pwd, ["TextBox4"] = "张三",
            ["TextBox5"] = "13800000000", ["TextBox6"] = name + "@example.com",
            ["RadioButtonList2"] = grade ?? Grade(form, "个人免费会员"), ["ImageButton1.x"] = "5", ["ImageButton1.y"] = "5"
        });
    }

    public static async Task<Page> SignIn(Browser b, string name, string pwd, string type = "个人用户")
    {
        var form = await b.Get("logion.aspx");
        return await b.PostBack(form, new() { ["TextBox1"] = name, ["TextBox2"] = pwd, ["RadioButtonList1"] = type }, "Button1");
    }

    // A new individual member of the free grade, registered and signed in (password secret1).
    public static async Task<(Browser b, string name)> NewMember(Site site, string prefix)
    {
        var b = site.Browser();
        string name = TestData.Name(prefix, 10);
        Assert.Contains("注册成功", (await Register(b, name, "secret1")).Html);
        await SignIn(b, name, "secret1");
        return (b, name);
    }
}
