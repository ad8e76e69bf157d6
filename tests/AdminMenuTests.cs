using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// The admin frames' left menu (Admin/YX_AdminLeft.aspx): its fixed section, a channel's section and
// the member grades' section link only to built pages.
[Collection("site")]
public class AdminMenuTests
{
    readonly Site site;
    public AdminMenuTests(Site site) => this.site = site;

    [Fact]
    public async Task EveryMenuLinkReachesABuiltPage()
    {
        var b = await AdminSignIn.SignInAsAdmin(site);
        // A channel, added from the menu's own entry, so that the menu shows a channel's section.
        var add = await b.Get("Admin/channel/YX_AddChannel.aspx");
        Assert.Contains("操作成功", (await b.PostBack(add, new() { ["Channelname"] = "菜单频道", ["cmstype"] = "0", ["url"] = "http://example.com/" }, "Button1")).Html);
        var left = await b.Get("Admin/YX_AdminLeft.aspx");
        var hrefs = Regex.Matches(left.Html, @"href\s*=\s*[""']([^""'?]+\.aspx(\?[^""']*)?)[""']").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value))
            .Distinct().OrderBy(h => h.StartsWith("YX_Logout")).ToList();
        Assert.Contains(hrefs, h => h.StartsWith("channel/YX_AddArticleClass.aspx"));
        foreach (var h in hrefs)
        {
            var p = await b.Get("Admin/" + h);
            Assert.False(p.Status == HttpStatusCode.NotFound || Regex.IsMatch(p.Html, @"Compilation Error|Parser Error|error CS\d{4}"), h + "\n" + p);
        }
    }
}
