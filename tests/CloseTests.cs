/*
 * Sets sys_isclose in YX_SysInfo to 0 and expects Close.aspx to show the notice, which it checks
 * is absent beforehand, then sets the flag back to 1.
 */
using Xunit;

[Collection("site")]
public class CloseTests
{
    readonly Site site;
    public CloseTests(Site site) => this.site = site;

    [Fact]
    public async Task ClosedSiteShowsTheClosingNotice()
    {
        var b = site.Browser();
        Assert.DoesNotContain("网站维护中", (await b.Get("Close.aspx")).Html);
        Db.Exec(site, "update YX_SysInfo set sys_isclose = 0");
        try { Assert.Contains("网站维护中，请稍后访问。", (await b.Get("Close.aspx")).Html); }
        finally { Db.Exec(site, "update YX_SysInfo set sys_isclose = 1"); }
    }
}
