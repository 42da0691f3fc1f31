/*
 * Builds a fake product folder with SQL Server and Oracle script folders and a VG Angular folder,
 * and records it in VGInfoConfig.ini as TargetDir. It then runs the uninstaller's Install and
 * Uninstall on one saved state. The test expects only Install.sql and Uninstall.sql to remain in
 * each database folder, the Angular files to be gone and the ini file to be deleted, and it
 * removes the temp folder at the end either way.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Talmerex.VisualGuard.Security.Installer;
using Xunit;

namespace Program.Tests.Part008
{
    /// <summary>The uninstaller cleaning the product folder that the installation noted in VGInfoConfig.ini.</summary>
    public class UninstallerTests
    {
        [Fact]
        public void UninstallRemovesScriptsAndSiteFromTheNotedProductFolder()
        {
            string target = Path.Combine(Path.GetTempPath(), "vg008-" + Guid.NewGuid().ToString("N"));
            try
            {
                string sqlServer = Path.Combine(target, "VisualGuardConsole", "Database", "SQLServer");
                string oracle = Path.Combine(target, "VisualGuardConsole", "Database", "Oracle");
                string angular = Path.Combine(target, "Bin", "VG Angular");
                foreach (string folder in new[] { sqlServer, oracle, angular })
                {
                    Directory.CreateDirectory(folder);
                }
                foreach (string folder in new[] { sqlServer, oracle })
                {
                    // Each database folder gets two scripts that must survive and one migration
                    // script that must be removed.
                    foreach (string script in new[] { "Install.sql", "Uninstall.sql", "Migration_1_0.sql" })
                    {
                        File.WriteAllText(Path.Combine(folder, script), script);
                    }
                }
                File.WriteAllText(Path.Combine(angular, "main.js"), "bootstrap();");
                Directory.CreateDirectory(VGFileSystem.VGCommonMiscPath);
                // The TargetDir line is how the uninstaller learns which product folder to clean.
                File.WriteAllLines(VGFileSystem.VGInfoConfig, new[] { "TargetDir=" + target });

                IDictionary savedState = new Hashtable();
                using (Talmerex.VisualGuard.Security.Uninstaller.Installer installer = new Talmerex.VisualGuard.Security.Uninstaller.Installer())
                {
                    installer.Context = new InstallContext();
                    // Install runs before Uninstall on the same saved-state dictionary, as a real
                    // install and removal would.
                    installer.Install(savedState);
                    installer.Uninstall(savedState);
                }

                Assert.Equal(new[] { "Install.sql", "Uninstall.sql" }, Names(sqlServer));
                Assert.Equal(new[] { "Install.sql", "Uninstall.sql" }, Names(oracle));
                Assert.Empty(Directory.GetFiles(angular));
                Assert.False(File.Exists(VGFileSystem.VGInfoConfig));
            }
            finally
            {
                Directory.Delete(target, true);
            }
        }

        private static string[] Names(string folder)
        {
            string[] names = Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName);
            // The ordinal sort makes the comparison independent of the order in which GetFiles
            // returns names.
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }
    }
}
