using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Fresh values for the rows and files a test makes: a name with `length` hex digits after the
// prefix, a 1x1 GIF, and a password as the site stores it (MD5, upper-case hex).
public static class TestData
{
    public static string Name(string prefix = "", int length = 6) => prefix + Guid.NewGuid().ToString("N")[..length];
    public static byte[] Gif() => Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");
    public static string Hash(string pwd) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(pwd)));
}

// Starts the site as start.sh does, on a copy of the web root with a fresh database:
// the SQL Server stand-in, fastcgi-mono-server4 and nginx, each on a free loopback port.
public sealed class Site : IDisposable
{
    public string Root { get; }
    public string Url { get; }
    public int SqlPort { get; }
    readonly List<Process> processes = new();

    public Site()
    {
        string repo = Repo();
        Root = Path.Combine(Path.GetTempPath(), "cylarex-site-" + Guid.NewGuid().ToString("N"));
        Copy(repo, Root, true);
        int sqlPort = SqlPort = FreePort(), fcgiPort = FreePort(), webPort = FreePort();
        string config = Path.Combine(Root, "Web.config");
        File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1,14330", "127.0.0.1," + sqlPort));
        string run = Path.Combine(Root, "App_Data", "run");
        Directory.CreateDirectory(run);

        var sql = Start("dotnet", $"\"{repo}/stubs/SqlServer/bin/SqlServer.dll\" --port {sqlPort} --db \"{run}/test.db\" --init \"{repo}/App_Data/cylaRex.sql\"");
        WaitForPort(sqlPort, sql);
        Start("fastcgi-mono-server4", $"/applications=/:{Root}/ /socket=tcp:127.0.0.1:{fcgiPort}");
        File.WriteAllText(Path.Combine(run, "nginx.conf"), File.ReadAllText(Path.Combine(repo, "host", "nginx.conf"))
            .Replace("@ROOT@", Root).Replace("@RUN@", run).Replace("@PORT@", webPort.ToString()).Replace("@FCGI@", fcgiPort.ToString()));
        var nginx = Start("nginx", $"-c {run}/nginx.conf -p {run}");
        WaitForPort(webPort, nginx);
        WaitForPort(fcgiPort, null);
        Url = $"http://127.0.0.1:{webPort}/";
    }

    // The repository's root, above the tests' build output.
    public static string Repo()
    {
        string repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "cylaRex.slnx"))) repo = Path.GetDirectoryName(repo);
        return repo;
    }

    static void Copy(string from, string to, bool top)
    {
        Directory.CreateDirectory(to);
        foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (var d in Directory.GetDirectories(from))
        {
            string name = Path.GetFileName(d);
            if (name == ".git" || name == "obj" || (top && (name == "tests" || name == "stubs" || Regex.IsMatch(name, @"^\d{3}_")))) continue;
            string link = new DirectoryInfo(d).LinkTarget;
            if (link != null) Directory.CreateSymbolicLink(Path.Combine(to, name), link);
            else Copy(d, Path.Combine(to, name), false);
        }
    }

    Process Start(string file, string args)
    {
        var psi = new ProcessStartInfo(file, args) { RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Root };
        psi.Environment["MONO_IOMAP"] = "all";
        var p = Process.Start(psi);
        p.OutputDataReceived += (_, e) => { }; p.ErrorDataReceived += (_, e) => { };
        p.BeginOutputReadLine(); p.BeginErrorReadLine();
        processes.Add(p);
        return p;
    }

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
        return port;
    }

    static void WaitForPort(int port, Process p)
    {
        for (int i = 0; i < 600; i++)
        {
            if (p != null && p.HasExited) throw new Exception($"{p.StartInfo.FileName} ended with {p.ExitCode}");
            try { using var c = new TcpClient(); c.Connect(IPAddress.Loopback, port); return; } catch { Thread.Sleep(100); }
        }
        throw new Exception("nothing listens on port " + port);
    }

    public Browser Browser() => new Browser(Url);

    public void Dispose()
    {
        foreach (var p in processes) try { p.Kill(true); } catch { }
        try { Directory.Delete(Root, true); } catch { }
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// A page as the browser got it.
public sealed class Page
{
    public HttpStatusCode Status;
    public string Html;
    public Uri Url;
    public override string ToString() => $"{(int)Status} {Url}\n{Html}";
}

// Drives pages as a browser does: GET, then post the form back with its fields and cookies.
public sealed class Browser
{
    readonly HttpClient http;
    public readonly CookieContainer Cookies = new();

    public Browser(string baseUrl)
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true }) { BaseAddress = new Uri(baseUrl), Timeout = TimeSpan.FromMinutes(5) };
    }

    public async Task<Page> Get(string path) => await Read(await http.GetAsync(path));

    // Opens the first link, picture or window.open address on the page whose address matches `pattern`, as the browser
    // resolves it against the page's address, and checks that it is there.
    public async Task<Page> Open(Page page, string pattern)
    {
        var m = Regex.Match(page.Html, @"(?:\b(?:href|src)\s*=\s*[""']?|window\.open\(')([^""'\s>]*" + pattern + @"[^""'\s>]*)", RegexOptions.IgnoreCase);
        Assert.True(m.Success, "no address matching " + pattern + " on " + page.Url);
        var opened = await Read(await http.GetAsync(new Uri(page.Url, WebUtility.HtmlDecode(m.Groups[1].Value))));
        Assert.True(opened.Status == HttpStatusCode.OK, opened.ToString());
        return opened;
    }

    // Sends the page's plain get form (a template's search box or comment form) as the browser does:
    // its own fields, some of them chosen; `which` picks the form whose hidden "which" has that value.
    public async Task<Page> Submit(Page page, Dictionary<string, string> chosen, string which = null)
    {
        var form = Regex.Matches(page.Html, @"<form action=""([^""]+)"" method=""get"">(.*?)</form>", RegexOptions.Singleline)
            .First(f => which == null || f.Value.Contains(@"name=""which"" value=""" + which + @""""));
        var fields = FormFields(form.Groups[2].Value);
        foreach (var kv in chosen) fields[kv.Key] = kv.Value;
        return await Get(new Uri(page.Url, form.Groups[1].Value) + "?" + string.Join("&", fields.Select(kv => kv.Key + "=" + Uri.EscapeDataString(kv.Value))));
    }

    static async Task<Page> Read(HttpResponseMessage r)
    {
        var bytes = await r.Content.ReadAsByteArrayAsync();
        return new Page { Status = r.StatusCode, Html = Encoding.UTF8.GetString(bytes), Url = r.RequestMessage.RequestUri };
    }

    // The form's own values: hidden and text inputs, checked boxes, selected options, textareas.
    public static Dictionary<string, string> FormFields(string html)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
        {
            string tag = m.Value, name = Attr(tag, "name"), type = (Attr(tag, "type") ?? "text").ToLowerInvariant();
            if (name == null || type is "submit" or "button" or "image" or "file" or "reset") continue;
            if ((type is "checkbox" or "radio") && !Regex.IsMatch(tag, @"\bchecked\b", RegexOptions.IgnoreCase)) continue;
            fields[name] = WebUtility.HtmlDecode(Attr(tag, "value") ?? (type == "checkbox" ? "on" : ""));
        }
        foreach (Match m in Regex.Matches(html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            string name = Attr(m.Groups[1].Value, "name");
            if (name == null) continue;
            var options = Regex.Matches(m.Groups[2].Value, @"<option\b([^>]*)>(.*?)</option>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match chosen = options.FirstOrDefault(o => Regex.IsMatch(o.Groups[1].Value, @"\bselected\b", RegexOptions.IgnoreCase)) ?? options.FirstOrDefault();
            if (chosen != null) fields[name] = WebUtility.HtmlDecode(Attr(chosen.Groups[1].Value, "value") ?? chosen.Groups[2].Value);
        }
        foreach (Match m in Regex.Matches(html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            string name = Attr(m.Groups[1].Value, "name");
            if (name != null) fields[name] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        }
        return fields;
    }

    static string Attr(string tag, string name)
    {
        var m = Regex.Match(tag, @"\b" + name + @"\s*=\s*(""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase);
        return m.Success ? WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
    }

    // Posts the page's form back. `fields` are keyed by the end of the control's name (its ID),
    // `button` is the ID of the button clicked; `eventTarget` posts as a link button or AutoPostBack does.
    public async Task<Page> PostBack(Page page, Dictionary<string, string> fields = null, string button = null,
        string eventTarget = null, string eventArgument = "", Dictionary<string, (string file, byte[] data)> files = null)
    {
        var form = Regex.Match(page.Html, @"<form\b[^>]*>", RegexOptions.IgnoreCase).Value;
        string action = Attr(form, "action");
        var target = string.IsNullOrEmpty(action) ? page.Url : new Uri(page.Url, action);
        var values = FormFields(page.Html);
        foreach (var kv in fields ?? new()) values[FullName(page.Html, kv.Key)] = kv.Value;
        if (button != null) values[FullName(page.Html, button)] = Attr(Regex.Match(page.Html, @"<input\b[^>]*name=""" + Regex.Escape(FullName(page.Html, button)) + @"""[^>]*>").Value, "value") ?? "";
        if (eventTarget != null) { values["__EVENTTARGET"] = PostBackTarget(page.Html, eventTarget); values["__EVENTARGUMENT"] = eventArgument; }
        HttpContent content;
        if (files == null) content = new FormUrlEncodedContent(values);
        else
        {
            var multi = new MultipartFormDataContent();
            foreach (var kv in values) multi.Add(new StringContent(kv.Value), kv.Key);
            foreach (var kv in files) { var c = new ByteArrayContent(kv.Value.data); c.Headers.ContentType = new("image/jpeg"); multi.Add(c, FullName(page.Html, kv.Key), kv.Value.file); }
            content = multi;
        }
        return await Read(await http.PostAsync(target, content));
    }

    // The control that a __doPostBack call on the page names and whose unique ID ends with `id`.
    static string PostBackTarget(string html, string id)
    {
        foreach (Match m in Regex.Matches(html, @"__doPostBack\(\s*(?:'|&#39;|\\')([^'&\\]+)"))
            if (m.Groups[1].Value == id || m.Groups[1].Value.EndsWith("$" + id)) return m.Groups[1].Value;
        return FullName(html, id);
    }

    // The control's name attribute on the page whose ID or name ends with `id`.
    static string FullName(string html, string id)
    {
        foreach (Match m in Regex.Matches(html, @"\bname=""([^""]+)""", RegexOptions.IgnoreCase))
        {
            string n = WebUtility.HtmlDecode(m.Groups[1].Value);
            if (n == id || n.EndsWith("$" + id) || n.EndsWith(":" + id)) return n;
        }
        foreach (Match m in Regex.Matches(html, @"\bid=""([^""]+)""", RegexOptions.IgnoreCase))
        {
            string n = m.Groups[1].Value;
            if (n == id || n.EndsWith("_" + id)) return n.Replace('_', '$');
        }
        return id;
    }
}
