using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Reflection;

namespace Sample.CsharpWebApplicationSample.Starter
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = 62215;
            string loadwebpage = "CSharpWebApplicationSample"; //you have to put the name of the code folder and only the name no / or \ in the url ex: localhost/CSharpWebApplicationSample

            //check port to see if it is already used
            Socket tempSocket = null;
            bool startserver = true;

            try
            {
                //try and bind to port, this will throw exception if address in use already
                tempSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Exclusive use makes Bind throw when another socket already holds the port, so a
                // running server shows up as an exception.
                tempSocket.ExclusiveAddressUse = true;
                tempSocket.Bind(new IPEndPoint(IPAddress.Loopback, port));
                // Reached only when Bind succeeds, meaning nothing listens on the port yet, so
                // false here is what makes the server start below.
                startserver = false;
            }
            catch
            {
            }
            finally
            {
                if (tempSocket != null)
                {
                    if (tempSocket.IsBound)
                    {
                        // Closing releases the port so the web server started below can bind to
                        // it.
                        tempSocket.Close();
                        tempSocket = null;
                    }
                }
            }

            //the port is free, so the web server is not running yet
            if (!startserver)
            {

                //attempt to start the web server. first need path to executable, then the port number to be used and the vpath
                string executablelocation = Path.Combine(Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location.Replace('/', '\\')), "WebDev.WebServer40.EXE");
                // The site folder sits beside the executable and has the same name as the virtual
                // path.
                string vpath = Path.Combine(Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location.Replace('/', '\\')), loadwebpage);

                //set up the command line to start the web server executable
                ProcessStartInfo startinfo = new ProcessStartInfo();
                startinfo.FileName = executablelocation;
                // With the values above this gives /port:62215
                // /vpath:"/CSharpWebApplicationSample" /path:"<exe
                // folder>\CSharpWebApplicationSample". The vpath must match the path segment of
                // the url built below.
                startinfo.Arguments = string.Format("/port:{0} /vpath:\"/{1}\" /path:\"" + vpath + "\"", port, loadwebpage);
                startinfo.RedirectStandardOutput = true;
                startinfo.RedirectStandardError = true;
                // Redirecting output requires UseShellExecute to be false.
                startinfo.UseShellExecute = false;
                startinfo.WindowStyle = ProcessWindowStyle.Hidden;
                startinfo.CreateNoWindow = true;
                startinfo.ErrorDialog = false;

                //start the exe with command line
                Process cmdline = new Process() { StartInfo = startinfo };
                cmdline.Start();

                //put some sleep here because web.dev is not synchronized with the calling commands causing the website not to be ready
                Thread.Sleep(2000);
            }

            //launch the default browser and go to correct page
            string url = string.Format("http://localhost:{0}/{1}/", port, loadwebpage);

            //open via web connection to initialize the website
            WebRequest webreq = WebRequest.Create(url);
            // Allows up to 20 seconds for the first request, which may compile the site.
            webreq.Timeout = 20000;
            try
            {
                // Only warms up the site; an error or timeout is ignored and the browser is opened
                // anyway.
                webreq.GetResponse();
            }
            catch
            {
            }

            //do normal open
            try
            {
                // A url passed to Process.Start opens in the default browser.
                Process.Start(url);
            }
            catch
            {
                //restart with administrator rights
                Process.Start(new ProcessStartInfo(typeof(Program).Assembly.Location) { Verb = "runas", WindowStyle = ProcessWindowStyle.Normal });
            }
        }
    }
}
