/*
 * Builds a fake install folder with a zipped Angular site and a .pdb under Bin, then runs the
 * installer helper's Commit with that folder as targetdir. It checks that the site was unpacked
 * into its folder, the zip deleted and the debug file removed. The folder is a unique temp path,
 * deleted whatever the outcome.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.IO.Compression;
using Talmerex.VisualGuard.Security.Sample.ProjectInstaller;
using Xunit;

namespace Program.Tests.Part022
{
    /// <summary>The samples' installer committing an installation into a product folder of its own.</summary>
    public class SampleInstallerTests
    {
        [Fact]
        public void CommitUnpacksTheAngularSiteAndRemovesDebugFiles()
        {
            string target = Path.Combine(Path.GetTempPath(), "vg022-" + Guid.NewGuid().ToString("N"));
            try
            {
                string angular = Path.Combine(target, "Bin", "VG Angular");
                Directory.CreateDirectory(angular);
                using (ZipArchive zip = ZipFile.Open(Path.Combine(angular, "VG Angular.zip"), ZipArchiveMode.Create))
                {
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry("VG Angular/index.html").Open()))
                    {
                        writer.Write("<app-root></app-root>");
                    }
                }
                File.WriteAllText(Path.Combine(target, "Bin", "Talmerex.VisualGuard.Security.pdb"), "pdb");

                using (InstallerHelper installer = new InstallerHelper())
                {
                    // Commit reads the folder from the context's targetdir parameter, so the
                    // context must be set before it runs; the saved state passed in is empty.
                    installer.Context = new InstallContext();
                    installer.Context.Parameters["targetdir"] = target;
                    installer.Commit(new Hashtable());
                }

                Assert.Equal("<app-root></app-root>", File.ReadAllText(Path.Combine(angular, "index.html")));
                Assert.False(File.Exists(Path.Combine(angular, "VG Angular.zip")));
                Assert.False(File.Exists(Path.Combine(target, "Bin", "Talmerex.VisualGuard.Security.pdb")));
            }
            finally
            {
                // Runs even when an assertion fails, so no temp folder is left behind.
                Directory.Delete(target, true);
            }
        }
    }
}
