/*
 * Starts a local web server for the sample application when its port is free, then opens the
 * application in the browser. A loopback bind test decides whether to launch the server executable
 * stored beside this assembly. Either way, one request warms up the application URL, and then the
 * URL goes to the shell. If that step throws, the program restarts itself with the runas verb.
 */
using System;
using System.Net;
using System.IO;
using System.Reflection;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;

namespace Sample.CsharpMVCRazorApplicationSample.Starter
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = 62216;
            string applicationName = "CSharpMVCRazorApplicationSample";

            Socket portTester = null;
            // Stays true unless the bind succeeds. Any bind failure is therefore read as the port
            // being in use, and the server launch is skipped.
            bool unavailable = true;
            try
            {
                portTester = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Exclusive use makes the bind fail when another socket already holds the port.
                portTester.ExclusiveAddressUse = true;
                portTester.Bind(new IPEndPoint(IPAddress.Loopback, port));
                unavailable = false;
            }
            catch
            {
            }
            finally
            {
                if (portTester != null && portTester.IsBound)
                {
                    // Frees the port at once so the server process can bind it.
                    portTester.Close();
                    portTester = null;
                }
            }

            if (!unavailable)
            {
                // Forward slashes in the assembly location become backslashes before its folder is
                // taken.
                var cassiniExecutablePath = Path.Combine(Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location.Replace('/', '\\')), "WebDev.WebServer40.EXE");
                var applicationPath = Path.Combine(Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location.Replace('/', '\\')), applicationName);

                var webProcess = new Process();
                webProcess.StartInfo.FileName = cassiniExecutablePath;
                // For example, port 62216 gives /port:62216
                // /vpath:"/CSharpMVCRazorApplicationSample"
                // /path:"<folder>\CSharpMVCRazorApplicationSample".
                webProcess.StartInfo.Arguments = string.Format("/port:{0} /vpath:\"/{1}\" /path:\"" + applicationPath + "\"", port, applicationName);
                webProcess.StartInfo.RedirectStandardOutput = true;
                webProcess.StartInfo.RedirectStandardError = true;
                // Redirecting output requires UseShellExecute to be false.
                webProcess.StartInfo.UseShellExecute = false;
                webProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                webProcess.StartInfo.CreateNoWindow = true;
                webProcess.StartInfo.ErrorDialog = false;
                webProcess.Start();

                // A fixed pause gives the server time to start listening before the request.
                System.Threading.Thread.Sleep(2000);
            }

            string url = string.Format("http://localhost:{0}/{1}/", port, applicationName);

            WebRequest request = WebRequest.Create(url);
            // The warm-up request waits up to 20 seconds, and any failure is ignored so the
            // browser still opens.
            request.Timeout = 20000;
            try
            {
                request.GetResponse();
            }
            catch(Exception)
            {
            }
                        
            try
            {                           
                Process.Start(url);
            }
            catch
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(typeof(Program).Assembly.Location);
                // The runas verb asks Windows to relaunch this program elevated.
                startInfo.Verb = "runas";
                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                Process.Start(startInfo);
            }
        }
    }
}
