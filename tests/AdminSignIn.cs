using Xunit;

// Signs in as the seeded administrator through Admin/index.aspx. The captcha keeps its code only in
// the session, so a probe page written into the fixture's temporary copy of the site (not into the
// repository) prints Session["CheckCode"] after the real image handler Admin/Image.aspx has set it.
public static class AdminSignIn
{
    public static async Task<Browser> SignInAsAdmin(Site site)
    {
        const string probe = "AdminSignIn_CheckCode.aspx";
        string path = Path.Combine(site.Root, probe);
        if (!File.Exists(path)) File.WriteAllText(path, "<%@ Page Language=\"C#\" %><%= Session[\"CheckCode\"] %>");
        var b = site.Browser();
        var login = await b.Get("Admin/index.aspx");
        await b.Get("Admin/Image.aspx");
        string code = (await b.Get(probe)).Html.Trim();
        var web = await b.PostBack(login, new() { ["username"] = "admin", ["password"] = "admin888", ["code1"] = code });
        Assert.EndsWith("/Admin/YX_AdminWeb.aspx", web.Url.AbsolutePath);
        return b;
    }
}
