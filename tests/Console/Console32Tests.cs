/*
 * Starts VisualGuardConsole32.exe under Mono from the test assembly's folder with a throw-away
 * home folder, then polls for the settings file the console writes once it has opened its
 * repositories. The home folder is a new temporary path per instance and Dispose deletes it; the
 * process is killed in the finally block whether the check passed or not.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// VisualGuardConsole32 loads the console from its own folder and runs it: the console opens
    /// the repositories of its configuration (and notes the default one in the user's settings).
    /// </summary>
    public class Console32Tests : IDisposable
    {
        /// <summary>
        /// A new name per instance keeps one run's settings from being seen by another.
        /// </summary>
        private readonly string home = Path.Combine(Path.GetTempPath(), "vgconsole32-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(home))
            {
                Directory.Delete(home, true);
            }
        }

        [Fact]
        public void Console32OpensTheConsoleFromItsFolder()
        {
            string folder = Path.GetDirectoryName(typeof(Console32Tests).Assembly.Location);
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "VisualGuardConsole32.exe") + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = folder,
            };
            // HOME and XDG_CONFIG_HOME send the user's settings under home, which is why the
            // storage path below lies there.
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            string storage = Path.Combine(home, ".config", "Talmerex", "VisualGuard", "ApplicationStorage.json");

            using (Process console = Process.Start(start))
            {
                try
                {
                    bool opened = false;
                    // Polls every 500 ms for at most 120 rounds, about 60 seconds, and stops early
                    // once the key appears or the process has exited.
                    for (int i = 0; i < 120 && !opened && !console.HasExited; i++)
                    {
                        Thread.Sleep(500);
                        opened = File.Exists(storage) && File.ReadAllText(storage).Contains("\"DefaultRepositoryName\"");
                    }
                    Assert.True(opened, "the console did not open its configuration's repositories");
                    // Writing the settings is not enough: the console must still be running
                    // afterwards.
                    Assert.False(console.HasExited);
                }
                finally
                {
                    if (!console.HasExited)
                    {
                        console.Kill();
                    }
                }
            }
        }
    }
}
