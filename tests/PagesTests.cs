/*
 * Requests every .aspx page found under the repository on the shared site, one theory case each in
 * ordinal order, and fails on ASP.NET's compilation or parser error page.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class PagesTests
{
    readonly Site site;
    public PagesTests(Site site) => this.site = site;

    public static IEnumerable<object[]> AllPages()
    {
        string repo = Site.Repo();
        return Directory.GetFiles(repo, "*.aspx", new EnumerationOptions { RecurseSubdirectories = true, AttributesToSkip = FileAttributes.ReparsePoint })
            .Select(f => Path.GetRelativePath(repo, f).Replace('\\', '/'))
            .Where(f => !Regex.IsMatch(f, @"^(\d{3}_|tests/|stubs/|bin/|obj/)"))
            .OrderBy(f => f, StringComparer.Ordinal).Select(f => new object[] { f });
    }

    // Every built page compiles: ASP.NET answers with its own error page on a compilation or parser error.
    [Theory, MemberData(nameof(AllPages))]
    public async Task EveryPageCompiles(string page)
    {
        var p = await site.Browser().Get(page);
        Assert.DoesNotMatch(@"Compilation Error|Parser Error|error CS\d{4}", p.Html);
    }
}
