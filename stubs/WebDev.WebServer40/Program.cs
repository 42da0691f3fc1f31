// Stand-in for WebDev.WebServer40.EXE (Visual Studio's development web server): takes its
// arguments /port:N /vpath:"/name" /path:"folder" and serves that ASP.NET site on 127.0.0.1
// through Mono's System.Web, until it is stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Hosting;

namespace WebDev.WebServer40
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 80;
            string virtualPath = "/";
            string physicalPath = null;
            foreach (string arg in args)
            {
                string value;
                if (TryOption(arg, "port", out value))
                {
                    port = int.Parse(value);
                }
                else if (TryOption(arg, "vpath", out value))
                {
                    virtualPath = "/" + value.Replace('\\', '/').Trim('/');
                }
                else if (TryOption(arg, "path", out value))
                {
                    physicalPath = value;
                }
            }
            if (physicalPath == null)
            {
                Console.Error.WriteLine("usage: WebDev.WebServer40 /port:N /path:\"site folder\" [/vpath:\"/name\"]");
                return 1;
            }
            if (Path.DirectorySeparatorChar == '/')
            {
                physicalPath = physicalPath.Replace('\\', '/');
            }
            physicalPath = Path.GetFullPath(physicalPath);

            Server server = new Server(port, virtualPath, physicalPath);
            server.Start();
            Console.WriteLine("Serving " + physicalPath + " at http://127.0.0.1:" + port + virtualPath);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static bool TryOption(string arg, string name, out string value)
        {
            value = null;
            string prefix = "/" + name + ":";
            if (!arg.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            value = arg.Substring(prefix.Length).Trim('"');
            return true;
        }
    }
}
