using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Diagnostics;

namespace Sample.CsharpWebSample.Starter {
	class Program {

		static void Main(string[] args) {

			// Check if the HTTP port is already open by another process
			Socket socket = null;
			bool portIsFree = false;
			try {
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				socket.ExclusiveAddressUse = true;
				// Binding the loopback endpoint is only a probe for the port the server will use;
				// a failed bind leaves portIsFree false and the server is not started.
				socket.Bind(new IPEndPoint(IPAddress.Loopback, 62214));
				portIsFree = true;
			} catch {
				// Port is already in use
			} finally {
				// Make sure the port is cleared
				if ((socket != null) && socket.IsBound) {
					// The probe socket is released before launching the server, otherwise the
					// server's own bind to 62214 would fail.
					socket.Close();
					socket = null;
				}
			}

			// Start Web Server only if the port is not already occupied
			if (portIsFree) {
				// Start ASP.NET Development Web Server
				string source = Path.Combine(Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location.Replace("/", "\\")), "WebDev.WebServer40.EXE");
				string path = Path.Combine(Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location.Replace("/", "\\")), "CSharpWebSample");

				ProcessStartInfo startInfo = new ProcessStartInfo();

				startInfo.FileName = source;
				// The port and vpath here must match the probe port and the request URLs below.
				startInfo.Arguments = "/port:62214 /vpath:\"/CSharpWebSample\" /path:\"" + path + "\"";
				startInfo.RedirectStandardOutput = true;
				startInfo.RedirectStandardError = true;
				startInfo.UseShellExecute = false;
				startInfo.WindowStyle = ProcessWindowStyle.Hidden;
				startInfo.CreateNoWindow = true;
				startInfo.ErrorDialog = false;

				Process testProc = new Process();

				testProc.StartInfo = startInfo;

				testProc.Start();

				// A fixed pause gives the server time to start listening; the warm-up request
				// below still tolerates failure.
				Thread.Sleep(2000);
			}

			// Warm up the web server with a request that will hopefully not time out
			WebRequest request = WebRequest.Create("http://localhost:62214/CSharpWebSample/");
			request.Timeout = 20000;
			try {
				request.GetResponse();
			} catch {
			}

			// Open ASP.NET page in the browser
			try {
				Process.Start("http://localhost:62214/CSharpWebSample/");
			} catch {
				// Relaunches this program with the runas verb, so the browser open is retried from
				// an elevated instance.
				Process.Start(new ProcessStartInfo(typeof(Program).Assembly.Location) { Verb = "runas", WindowStyle = ProcessWindowStyle.Normal });
			}
		}
	}
}
