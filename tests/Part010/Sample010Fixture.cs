using System;
using System.IO;
using System.Linq;
using Talmerex.VisualGuard.Security;

namespace Program.Tests.Part010
{
    /// <summary>
    /// A copy of the repository and configuration the WPF sample (010) ships (users demo.user,
    /// jsmith and rbrown; roles Administrator and Sales of its application) in a temporary folder,
    /// made the program's runtime for the time of a test.
    /// </summary>
    public sealed class Sample010Fixture : IDisposable
    {
        /// <summary>010's Repository folder, found from the test's folder in the checkout.</summary>
        public static string Shipped => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "010_CSharpWPFSample", "Repository"));

        public Sample010Fixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "vg010-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(Shipped, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(Folder, file.Substring(Shipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            Runtime = Reopen();
            VGSecurityManager.DefaultRuntime = Runtime;
        }

        public string Folder { get; }

        public VGSecurityRuntime Runtime { get; }

        /// <summary>A new runtime on the same files, reading them again.</summary>
        public VGSecurityRuntime Reopen() => new VGSecurityRuntime(Path.Combine(Folder, "VisualGuardConfiguration.config"));

        /// <summary>Logs the user on, keeping only the role given when the user has several.</summary>
        public void LogOn(string user, string password, string role)
        {
            VGPermissionsLoadingEventHandler choose = (s, e) => e.Roles = e.Roles.Where(r => r.Name == role).ToArray();
            Runtime.PermissionsLoading += choose;
            try
            {
                if (Runtime.Authenticate(user, password).IsFailed)
                {
                    throw new InvalidOperationException(user + " could not log on");
                }
            }
            finally
            {
                Runtime.PermissionsLoading -= choose;
            }
        }

        public void Dispose()
        {
            VGSecurityManager.DefaultRuntime = null;
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
