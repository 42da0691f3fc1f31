// Stand-in for the help desk server behind the console's support wizard (its settings page and
// its REST API): listens on 127.0.0.1, answers as the help desk does, and records what it
// receives. Start: SupportDesk.exe [port] [folder]; the console finds it through the setting
// SupportServiceUrl of VisualGuardConsole.exe.config.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace SupportDesk
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 62230;
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SupportDesk");
            HelpDesk desk = new HelpDesk(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/");
            listener.Start();
            Console.WriteLine("Support desk on http://127.0.0.1:{0}/, recording in {1}", port, desk.Folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status = 200;
                string answer;
                try
                {
                    answer = Answer(desk, context.Request);
                }
                catch (HelpDeskException exception)
                {
                    status = exception.Status;
                    answer = exception.Message;
                }
                catch (Exception exception)
                {
                    status = 500;
                    answer = exception.Message;
                }
                Console.WriteLine("{0} {1} {2}", context.Request.HttpMethod, context.Request.Url.PathAndQuery, status);
                byte[] data = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = answer.StartsWith("<", StringComparison.Ordinal) ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        private static string Answer(HelpDesk desk, HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/');
            if (path.EndsWith("/ping", StringComparison.OrdinalIgnoreCase))
            {
                return "{}";
            }
            if (path.EndsWith("/VGSupportInfo.php", StringComparison.OrdinalIgnoreCase))
            {
                return desk.Settings();
            }
            if (!path.EndsWith("/api/index.php", StringComparison.OrdinalIgnoreCase))
            {
                throw new HelpDeskException(404, "not found: " + path);
            }
            NameValueCollection fields = HttpUtility.ParseQueryString(request.Url.Query);
            if (request.HttpMethod == "POST")
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    fields.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
                }
            }
            return desk.Call(fields);
        }
    }
}
