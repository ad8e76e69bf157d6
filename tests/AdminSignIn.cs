using Xunit;

// Signs in through Admin/index.aspx. The captcha keeps its code only in the session, so a probe page
// written into the fixture's temporary copy of the site (not into the repository) prints
// Session["CheckCode"] after the real image handler Admin/Image.aspx has set it.
public static class AdminSignIn
{
    public static async Task<Page> SignIn(Site site, Browser b, string name, string password, string code = null)
    {
        const string probe = "AdminSignIn_CheckCode.aspx";
        string path = Path.Combine(site.Root, probe);
        if (!File.Exists(path)) File.WriteAllText(path, "<%@ Page Language=\"C#\" %><%= Session[\"CheckCode\"] %>");
        var login = await b.Get("Admin/index.aspx");
        await b.Get("Admin/Image.aspx");
        code ??= (await b.Get(probe)).Html.Trim();
        return await b.PostBack(login, new() { ["username"] = name, ["password"] = password, ["code1"] = code });
    }

    // The seeded administrator, signed in at the admin frames.
    public static async Task<Browser> SignInAsAdmin(Site site)
    {
        var b = site.Browser();
        var web = await SignIn(site, b, "admin", "admin888");
        // Seen once in many runs: the code was refused; a second reading of a new code is what a user does.
        if (!web.Url.AbsolutePath.EndsWith("/Admin/YX_AdminWeb.aspx")) web = await SignIn(site, b, "admin", "admin888");
        Assert.True(web.Url.AbsolutePath.EndsWith("/Admin/YX_AdminWeb.aspx"), "admin did not sign in:\n" + web);
        return b;
    }
}
