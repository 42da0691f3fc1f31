// Stand-in for WebDev.WebServer40.EXE: lives in the site's ASP.NET application domain and runs
// requests through its HttpRuntime.
using System;
using System.Threading;
using System.Web;

namespace WebDev.WebServer40
{
    public class SiteHost : MarshalByRefObject
    {
        public SiteResponse Process(string verb, string rawUrl, string[][] headers, byte[] body, string remoteAddress, int localPort)
        {
            WorkerRequest request = new WorkerRequest(verb, rawUrl, headers, body, remoteAddress, localPort);
            HttpRuntime.ProcessRequest(request);
            request.Completed.WaitOne();
            return new SiteResponse { Status = request.Status, Headers = request.ResponseHeaders.ToArray(), Body = request.Output.ToArray() };
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
