/*
 * Hosts one sample site for a test. The constructor copies the built site and the shared
 * repository into a fresh temp folder, starts the web server under mono on a free loopback port,
 * and waits for its first line of output. Get and Post share one cookie container and never follow
 * redirects, so a session lasts across calls and tests see each 302 themselves. Dispose stops the
 * server and then deletes the temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace Program.Tests.Part002
{
    /// <summary>
    /// A sample site as its starter serves it (a copy of its folder in out/, beside a copy of the
    /// samples' shared repository, under the development web server stand-in on a free port of
    /// 127.0.0.1), driven as a browser does.
    /// </summary>
    public sealed class WebSite : IDisposable
    {
        private readonly string folder;
        private readonly Process server;
        private readonly string site;
        private readonly CookieContainer cookies = new CookieContainer();

        /// <summary>Serves a copy of out/<paramref name="name"/> at /<paramref name="name"/>.</summary>
        public WebSite(string name)
        {
            // out/ is taken to be two folders above the test binaries' folder, and the site, the
            // repository and the server executable are all read from there.
            string outFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out"));
            // A new GUID-named folder for each instance keeps sites from sharing copied files.
            folder = Path.Combine(Path.GetTempPath(), "vgsite-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(outFolder, name), Path.Combine(folder, name));
            Copy(Path.Combine(outFolder, "NorthwindRepository"), Path.Combine(folder, "NorthwindRepository"));
            int port = FreePort();
            site = "http://127.0.0.1:" + port;
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(outFolder, "WebDev.WebServer40.EXE") + "\" /port:" + port + " /vpath:/" + name + " /path:\"" + Path.Combine(folder, name) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Blocks until the server writes a line, so no request is sent before the server has
            // printed something.
            server.StandardOutput.ReadLine();
            // Standard error is read asynchronously into an empty handler, which drains it so a
            // full error pipe cannot stall the server.
            server.ErrorDataReceived += (sender, e) => { };
            server.BeginErrorReadLine();
        }

        public HttpWebResponse Get(string path)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(site + path);
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            return Answer(request);
        }

        /// <summary>Posts the fields with the hidden fields of the form page given.</summary>
        public HttpWebResponse Post(string path, string form, string fields)
        {
            StringBuilder body = new StringBuilder(fields);
            // Only hidden inputs named __ plus capitals, with attributes in exactly this order,
            // are copied, which covers fields such as __VIEWSTATE and __EVENTVALIDATION.
            foreach (Match hidden in Regex.Matches(form, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                // Values are HTML-decoded from the markup and then URL-escaped, so a value holding
                // &amp; is sent as %26.
                body.Append("&" + hidden.Groups[1].Value + "=" + Uri.EscapeDataString(WebUtility.HtmlDecode(hidden.Groups[2].Value)));
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(site + path);
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // Only $ is escaped here, so callers pass every other character of their fields
            // already URL-encoded; loginControl$UserName is sent as loginControl%24UserName.
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString().Replace("$", "%24"));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            return Answer(request);
        }

        private static HttpWebResponse Answer(HttpWebRequest request)
        {
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                return (HttpWebResponse)ex.Response;
            }
        }

        public static string Read(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static void Copy(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
            foreach (string directory in Directory.GetDirectories(source))
            {
                Copy(directory, Path.Combine(target, Path.GetFileName(directory)));
            }
        }

        public void Dispose()
        {
            // Kill is skipped if the server has already exited, and then up to five seconds are
            // allowed for it to end before its folder is deleted.
            if (!server.HasExited)
            {
                server.Kill();
            }
            server.WaitForExit(5000);
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
