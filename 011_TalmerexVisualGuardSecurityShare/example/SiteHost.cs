using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace Talmerex.VisualGuard.Security.SharePoint.Example
{
    /// <summary>Runs requests through the site's ASP.NET application, in the site's application domain.</summary>
    public class SiteHost : MarshalByRefObject
    {
        /// <summary>Serves one GET request; returns its status, cookies set and body.</summary>
        public string Process(string page, string query, string userHeader, string cookieHeader)
        {
            // Loads in the calling site's application domain through its proxy; the returned text
            // is what crosses back.
            StringWriter body = new StringWriter();
            Request request = new Request(page, query, body, userHeader, cookieHeader);
            HttpRuntime.ProcessRequest(request);
            StringBuilder text = new StringBuilder();
            text.AppendLine("status " + request.Status);
            foreach (string header in request.ResponseHeaders)
            {
                text.AppendLine(header);
            }
            text.Append(body.ToString().Trim());
            return text.ToString();
        }

        /// <summary>
        /// A null lease keeps the proxy alive for as long as the domain lives.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        private class Request : SimpleWorkerRequest
        {
            private readonly string userHeader;
            private readonly string cookieHeader;

            public Request(string page, string query, TextWriter output, string userHeader, string cookieHeader) : base(page, query, output)
            {
                this.userHeader = userHeader;
                this.cookieHeader = cookieHeader;
            }

            public int Status { get; private set; }
            public List<string> ResponseHeaders { get; } = new List<string>();

            public override string GetKnownRequestHeader(int index)
            {
                // The cookie header is replaced only when one is given.
                if (index == HeaderCookie && cookieHeader != null)
                {
                    return cookieHeader;
                }
                return base.GetKnownRequestHeader(index);
            }

            public override string GetUnknownRequestHeader(string name)
            {
                // Supplies the claims user header that ClaimsUserModule reads.
                return string.Equals(name, ClaimsUserModule.UserHeader, StringComparison.OrdinalIgnoreCase) ? userHeader : base.GetUnknownRequestHeader(name);
            }

            public override string[][] GetUnknownRequestHeaders()
            {
                // It is also listed here so that code enumerating unknown headers sees it.
                return userHeader == null ? new string[0][] : new[] { new[] { ClaimsUserModule.UserHeader, userHeader } };
            }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                Status = statusCode;
                base.SendStatus(statusCode, statusDescription);
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                // Only Set-Cookie and Location are recorded in the output.
                if (index == HeaderSetCookie || index == HeaderLocation)
                {
                    ResponseHeaders.Add(GetKnownResponseHeaderName(index) + ": " + value);
                }
                base.SendKnownResponseHeader(index, value);
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                // Set-Cookie can also arrive as an unknown header.
                if (string.Equals(name, "Set-Cookie", StringComparison.OrdinalIgnoreCase))
                {
                    ResponseHeaders.Add(name + ": " + value);
                }
                base.SendUnknownResponseHeader(name, value);
            }
        }
    }
}
