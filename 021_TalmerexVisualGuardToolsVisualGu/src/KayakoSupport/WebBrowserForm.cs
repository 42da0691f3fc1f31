using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{
    /// <summary>
    /// Fetches a page of the support site (a GET, or a form POST) and keeps the text it answers
    /// with. It is a form so that it can carry a browser's session; it is never shown.
    /// </summary>
    public class WebBrowserForm : Form
    {
        private string text = string.Empty;

        /// <summary>Reads the page at uri; false when it cannot be read within the given seconds.</summary>
        public bool BrowseAndWait(Uri uri, int seconds)
        {
            return Fetch(client => client.DownloadData(uri), seconds);
        }

        /// <summary>Posts data with the given headers ("Name: value" lines) to uri and reads the answer.</summary>
        public bool PostAndWait(Uri uri, byte[] data, string headers, int seconds)
        {
            return Fetch(client =>
            {
                foreach (string header in headers.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int colon = header.IndexOf(':');
                    if (colon > 0)
                    {
                        client.Headers[header.Substring(0, colon).Trim()] = header.Substring(colon + 1).Trim();
                    }
                }
                return client.UploadData(uri, "POST", data);
            }, seconds);
        }

        /// <summary>The text of the last page read.</summary>
        public string GetText()
        {
            return text;
        }

        /// <summary>The text of the last page read, as a browser would show it.</summary>
        public string GetInnerText()
        {
            return text;
        }

        private bool Fetch(Func<WebClient, byte[]> request, int seconds)
        {
            using (TimedWebClient client = new TimedWebClient(seconds * 1000))
            {
                try
                {
                    text = Encoding.UTF8.GetString(request(client));
                    return true;
                }
                catch (WebException)
                {
                    text = string.Empty;
                    return false;
                }
            }
        }

        private sealed class TimedWebClient : WebClient
        {
            private readonly int timeout;

            internal TimedWebClient(int timeout)
            {
                this.timeout = timeout;
            }

            protected override WebRequest GetWebRequest(Uri address)
            {
                WebRequest request = base.GetWebRequest(address);
                request.Timeout = timeout;
                return request;
            }
        }
    }
}
