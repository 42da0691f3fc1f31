/*
 * Runs a built example as a separate dotnet process from a private copy of its bin folder,
 * listening on a loopback port found free at start. The constructor finds the solution root,
 * copies the build output, picks the port, starts the process and waits until it answers HTTP.
 * BaseAddress is set before the optional settings callback runs, so extra arguments can point back
 * at the host. Dispose kills the process tree and deletes the copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace Program.AspNetCore.Tests
{
    /// <summary>An example host run from a private copy of its build folder, on a free loopback port.</summary>
    internal sealed class ExampleHost : IDisposable
    {
        private readonly Process process;
        private readonly string folder;

        public ExampleHost(string exampleFolder, string assemblyName, Func<string, string[]> settings = null)
        {
            string root = AppContext.BaseDirectory;
            // Walks up from the test's base directory until a folder holds Program.sln; the
            // example folders are located from there.
            while (!File.Exists(Path.Combine(root, "Program.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            folder = Path.Combine(Path.GetTempPath(), "vgexample-" + Guid.NewGuid().ToString("N"));
            // Each host runs from its own copy, so two hosts never share files with each other or
            // with the build folder.
            Copy(Path.Combine(root, exampleFolder, "example", "bin"), folder);

            // Port 0 makes the system pick a free port. The listener is stopped right away so the
            // example can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseAddress = "http://127.0.0.1:" + port;

            // Output and error are redirected and then read asynchronously with empty handlers,
            // which drains the pipes so a full buffer cannot block the child process.
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(assemblyName + ".dll");
            start.ArgumentList.Add("--urls=" + BaseAddress);
            foreach (string setting in settings == null ? new string[0] : settings(BaseAddress))
            {
                start.ArgumentList.Add(setting);
            }
            process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            using (HttpClient client = new HttpClient())
            {
                // Any HTTP response ends the loop, since GetAsync does not throw on error status
                // codes. Failures are retried every 100 ms for up to 300 retries, about 30
                // seconds. The exception filter lets the exception escape once that limit is
                // reached or the process has exited.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        client.GetAsync(BaseAddress + "/").Wait();
                        break;
                    }
                    catch (Exception) when (i < 300 && !process.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                }
            }
        }

        public string BaseAddress { get; }

        /// <summary>
        /// Copies the files, then recurses into each subfolder with the same name under the target.
        /// </summary>
        private static void Copy(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
            foreach (string directory in Directory.GetDirectories(source))
            {
                Copy(directory, Path.Combine(target, Path.GetFileName(directory)));
            }
        }

        /// <summary>
        /// Kill(true) ends the whole process tree. An InvalidOperationException, such as for a
        /// process that already exited, is ignored.
        /// </summary>
        public void Dispose()
        {
            try
            {
                process.Kill(true);
                process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
            try
            {
                // An IOException while deleting the copy is ignored, so the folder may stay
                // behind.
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
