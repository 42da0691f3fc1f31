/*
 * Runs inside the site's application domain and feeds hand-built GET requests to HttpRuntime.
 * Process wraps the page, query and an optional Cookie header in a SimpleWorkerRequest subclass.
 * That subclass gives a fixed host name, maps the page to its file under the site, and records the
 * status code and the cookie and redirect headers as ASP.NET sends them. Process then joins these
 * with the trimmed body. CrmServer reads the CRM settings of the site's web.config from within the
 * same domain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using Talmerex.VisualGuard.Security.CRM.Sdk;
using Talmerex.VisualGuard.Security.WebForm;

namespace Talmerex.VisualGuard.Security.CRM.Example
{
    /// <summary>Runs requests through the site's ASP.NET application, in the site's application domain.</summary>
    public class SiteHost : MarshalByRefObject
    {
        /// <summary>Serves one GET request; returns its status, cookies set and body.</summary>
        public string Process(string page, string query, string cookieHeader)
        {
            StringWriter body = new StringWriter();
            Request request = new Request(page, query, body, cookieHeader);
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
        /// The CRM server of the site's web.config, read as the CRM module reads it (its
        /// VGWebConfiguration section), and the organization service connected to with it.
        /// </summary>
        public string CrmServer()
        {
            VGCRMConfig crm = ((VGWebConfiguration)WebConfigurationManager.GetSection("VGWebConfiguration")).VGCRMConfig;
            ServerConnection.Configuration server = new ServerConnection(crm).GetServerConfiguration();
            return "organization service: " + server.OrganizationUri + " as " + server.Credentials.Windows.ClientCredential.Domain + "\\" + server.Credentials.Windows.ClientCredential.UserName;
        }

        /// <summary>
        /// A null lease keeps the proxy held by the calling program alive for the whole run,
        /// instead of letting it expire after the default remoting lease time.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        private class Request : SimpleWorkerRequest
        {
            private readonly string cookieHeader;
            private readonly string page;

            public Request(string page, string query, TextWriter output, string cookieHeader) : base(page, query, output)
            {
                this.cookieHeader = cookieHeader;
                this.page = page;
            }

            public int Status { get; private set; }
            public List<string> ResponseHeaders { get; } = new List<string>();

            public override string GetKnownRequestHeader(int index)
            {
                // A null cookieHeader leaves the Cookie header to the base class.
                if (index == HeaderCookie && cookieHeader != null)
                {
                    return cookieHeader;
                }
                if (index == HeaderHost)
                {
                    return GetServerName();
                }
                return base.GetKnownRequestHeader(index);
            }

            public override string GetServerName() => "crm.example";

            // A page in a folder of the site is the file itself, not a page with a path after it.
            public override string GetUriPath() => "/" + page;
            /// <summary>
            /// For the page "Public/Info.aspx", the file path is "/Public/Info.aspx" with empty
            /// path info. The translated file is Public\Info.aspx under the application folder.
            /// </summary>
            public override string GetFilePath() => "/" + page;
            public override string GetPathInfo() => string.Empty;
            public override string GetFilePathTranslated() => Path.Combine(HttpRuntime.AppDomainAppPath, page.Replace('/', Path.DirectorySeparatorChar));

            public override void SendStatus(int statusCode, string statusDescription)
            {
                Status = statusCode;
                base.SendStatus(statusCode, statusDescription);
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                // Only Set-Cookie and Location are recorded, but every header still goes on to the
                // base class.
                if (index == HeaderSetCookie || index == HeaderLocation)
                {
                    ResponseHeaders.Add(GetKnownResponseHeaderName(index) + ": " + value);
                }
                base.SendKnownResponseHeader(index, value);
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                // A Set-Cookie sent as an unknown header is matched whatever the case of its name.
                if (string.Equals(name, "Set-Cookie", StringComparison.OrdinalIgnoreCase))
                {
                    ResponseHeaders.Add(name + ": " + value);
                }
                base.SendUnknownResponseHeader(name, value);
            }
        }
    }
}
