// Stand-in for WebDev.WebServer40.EXE: one request as ASP.NET reads it, with its body read ahead,
// and the answer ASP.NET writes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Web;

namespace WebDev.WebServer40
{
    internal class WorkerRequest : HttpWorkerRequest
    {
        private readonly string verb;
        private readonly string path;
        private readonly string query;
        private readonly string[][] headers;
        private readonly byte[] body;
        private readonly string remoteAddress;
        private readonly int localPort;

        public WorkerRequest(string verb, string rawUrl, string[][] headers, byte[] body, string remoteAddress, int localPort)
        {
            this.verb = verb;
            this.headers = headers;
            this.body = body;
            this.remoteAddress = remoteAddress;
            this.localPort = localPort;
            int mark = rawUrl.IndexOf('?');
            path = DefaultDocument(mark < 0 ? rawUrl : rawUrl.Substring(0, mark));
            query = mark < 0 ? string.Empty : rawUrl.Substring(mark + 1);
            Status = 200;
        }

        public int Status { get; private set; }
        public List<string[]> ResponseHeaders { get; } = new List<string[]>();
        public MemoryStream Output { get; } = new MemoryStream();
        public ManualResetEvent Completed { get; } = new ManualResetEvent(false);

        private string Header(string name)
        {
            foreach (string[] header in headers)
            {
                if (string.Equals(header[0], name, StringComparison.OrdinalIgnoreCase))
                {
                    return header[1];
                }
            }
            return null;
        }

        private static readonly string[] defaultDocuments = { "default.aspx", "default.htm", "default.html" };

        /// <summary>
        /// As the development server does, a request for a folder is served by the folder's
        /// default document.
        /// </summary>
        private static string DefaultDocument(string virtualPath)
        {
            string folder = Translate(virtualPath);
            if (!Directory.Exists(folder))
            {
                return virtualPath;
            }
            foreach (string name in defaultDocuments)
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    if (string.Equals(Path.GetFileName(file), name, StringComparison.OrdinalIgnoreCase))
                    {
                        return virtualPath.TrimEnd('/') + "/" + Path.GetFileName(file);
                    }
                }
            }
            return virtualPath;
        }

        private static string Translate(string virtualPath)
        {
            string application = HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
            string relative = virtualPath;
            if (application.Length > 0 && relative.StartsWith(application, StringComparison.OrdinalIgnoreCase))
            {
                relative = relative.Substring(application.Length);
            }
            return Path.Combine(HttpRuntime.AppDomainAppPath, relative.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetUriPath() => HttpUtility.UrlDecode(path);
        public override string GetQueryString() => query;
        public override string GetRawUrl() => query.Length > 0 ? path + "?" + query : path;
        public override string GetHttpVerbName() => verb;
        /// <summary>
        /// The version is fixed here, whereas the development server reports the protocol named on
        /// the request line.
        /// </summary>
        public override string GetHttpVersion() => "HTTP/1.1";
        public override string GetRemoteAddress() => remoteAddress;
        public override int GetRemotePort() => 0;
        /// <summary>
        /// Always loopback here, whereas the development server reports the local address of the
        /// accepted connection.
        /// </summary>
        public override string GetLocalAddress() => "127.0.0.1";
        public override int GetLocalPort() => localPort;
        public override string GetServerName() => "localhost";
        public override string GetFilePath() => GetUriPath();
        public override string GetAppPath() => HttpRuntime.AppDomainAppVirtualPath;
        public override string GetAppPathTranslated() => HttpRuntime.AppDomainAppPath;
        public override string GetFilePathTranslated() => Translate(GetUriPath());
        public override string MapPath(string virtualPath) => Translate(virtualPath);
        public override string GetKnownRequestHeader(int index) => Header(GetKnownRequestHeaderName(index));
        public override string GetUnknownRequestHeader(string name) => Header(name);

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> unknown = new List<string[]>();
            foreach (string[] header in headers)
            {
                if (GetKnownRequestHeaderIndex(header[0]) < 0)
                {
                    unknown.Add(header);
                }
            }
            return unknown.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() => body;
        public override bool IsEntireEntityBodyIsPreloaded() => true;
        public override bool IsSecure() => false;

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Status = statusCode;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            ResponseHeaders.Add(new[] { GetKnownResponseHeaderName(index), value });
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            ResponseHeaders.Add(new[] { name, value });
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            Output.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
            {
                file.Seek(offset, SeekOrigin.Begin);
                byte[] buffer = new byte[length < 0 ? file.Length - offset : length];
                int read = file.Read(buffer, 0, buffer.Length);
                Output.Write(buffer, 0, read);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException("responses from file handles");
        }

        /// <summary>
        /// Nothing is sent here: the answer stays in Output until EndOfRequest. The development
        /// server writes the pending headers and body to the client connection on each flush.
        /// </summary>
        public override void FlushResponse(bool finalFlush)
        {
        }

        public override void EndOfRequest()
        {
            Completed.Set();
        }

        public override void CloseConnection()
        {
        }
    }
}
