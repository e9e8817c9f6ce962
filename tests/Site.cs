/*
 * Gives the tests a private running copy of the site and a way to drive it. Site rebuilds a temp
 * copy with a fresh database and serves it on a free port until Dispose. Browser keeps a cookie
 * jar and the last page, so Post works only after a Get.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SyriTia.Tests;

// Builds and starts the site as the README does (start.sh), on a free port, from a copy of src/
// with a fresh database made from schema.sql and the rows below; stops both servers afterwards.
public class Site : IDisposable
{
    public readonly string Root = Path.Combine(Path.GetTempPath(), "syritia-test-" + Guid.NewGuid().ToString("N"));
    public readonly Uri BaseUrl;
    private readonly Process server;

    public Site()
    {
        string repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "start.sh"))) repo = Path.GetDirectoryName(repo);
        // Root does not exist yet, so cp makes it the copy of src itself rather than a src folder
        // inside it.
        Run("cp", "-r", Path.Combine(repo, "src"), Root);
        // Removed so the next sqlite3 call builds a fresh file from schema and seed.
        File.Delete(Path.Combine(Root, "App_Data", "syritia.db"));
        Sql(File.ReadAllText(Path.Combine(repo, "src", "App_Data", "schema.sql")) + File.ReadAllText(Path.Combine(repo, "tests", "seed.sql")));
        Directory.CreateDirectory(Path.Combine(Root, "upload", "product"));
        // A picture for the product-delete test to see removed.
        File.WriteAllText(Path.Combine(Root, "upload", "product", "gone.jpg"), "jpg");
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Port 0 lets the OS pick a free port, which is released again for the server to take.
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        BaseUrl = new Uri("http://localhost:" + port);
        var start = new ProcessStartInfo("bash", Path.Combine(repo, "start.sh"));
        start.Environment["ROOT"] = Root;
        start.Environment["PORT"] = port.ToString();
        server = Process.Start(start);
        var deadline = DateTime.Now.AddMinutes(3);
        while (true)
        {
            try
            {
                // Connection errors while the server starts are retried once a second.
                if (new Browser(this).Get("/aboutus.htm").Contains("<title>SyriTia</title>")) break;
            }
            catch (HttpRequestException)
            {
            }
            if (DateTime.Now > deadline || server.HasExited) throw new Exception("the site did not start");
            Thread.Sleep(1000);
        }
    }

    /// <summary>
    /// sqlite3 joins columns with '|', so columns 123 and 1 come back as "123|1".
    /// </summary>
    public string Sql(string sql) => Run("sqlite3", Path.Combine(Root, "App_Data", "syritia.db"), sql).Trim();

    private static string Run(string file, params string[] args)
    {
        var p = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true });
        // Read before waiting, or a full output pipe would block the child and hang WaitForExit.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    public void Dispose()
    {
        // true also kills the servers started by bash.
        server.Kill(true);
        Directory.Delete(Root, true);
    }
}

// A browser's side of a page: GET, and POST back the page's form with its hidden fields and session cookie.
public class Browser(Site site)
{
    private readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = site.BaseUrl };
    public Uri Url;
    public string Html;

    public string Get(string url) => Send(new HttpRequestMessage(HttpMethod.Get, url));

    public string Post(params string[] fields)
    {
        var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // fields are name/value pairs that override hidden fields of the same name.
        for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
        string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form method=\"post\" action=\"([^\"]*)\"").Groups[1].Value);
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = new FormUrlEncodedContent(form) });
    }

    private string Send(HttpRequestMessage request)
    {
        var response = http.Send(request);
        // The URL after redirects, which tests use to see where a request landed.
        Url = response.RequestMessage.RequestUri;
        return Html = response.Content.ReadAsStringAsync().Result;
    }
}
