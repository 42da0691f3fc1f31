using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Talmerex.VisualGuard.Security.Installer;

namespace Talmerex.VisualGuard.Security.Uninstaller.Example
{
    /// <summary>
    /// Lays out what an installed product holds in its folder (the database scripts, the migration
    /// library, the Angular site), runs the uninstaller's Install to get its saved state, then its
    /// Uninstall with the setup's parameters, and shows what is left. The product folder is the
    /// one the samples' installer noted in VGInfoConfig.ini, else the one given. Usage:
    /// Example.exe [product folder].
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string targetDir = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "VisualGuardSetup"));
            LayOutProduct(targetDir);
            Show("before Uninstall", targetDir);

            Installer installer = new Installer();
            // The setup's parameters, set as given: Mono's InstallContext lower-cases the values
            // it parses from a command line (a folder's name among them).
            installer.Context = new InstallContext(null, new[] { "LogtoConsole=true" });
            installer.Context.Parameters["targetdir"] = targetDir;
            installer.Context.Parameters["allusers"] = "0";
            IDictionary savedState = new Hashtable();
            try
            {
                installer.Install(savedState);
                installer.Commit(savedState);
                installer.Uninstall(savedState);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Uninstall failed: " + ex.Message);
                return 1;
            }

            Show("after Uninstall", targetDir);
            return 0;
        }

        private static void LayOutProduct(string targetDir)
        {
            string database = Path.Combine(targetDir, "VisualGuardConsole", "Database");
            foreach (string kind in new[] { "SQLServer", "Oracle" })
            {
                Directory.CreateDirectory(Path.Combine(database, kind));
                foreach (string script in new[] { "Install.sql", "Uninstall.sql", "Migration_1_0.sql" })
                {
                    File.WriteAllText(Path.Combine(database, kind, script), "-- " + kind + " " + script);
                }
            }
            File.WriteAllText(Path.Combine(targetDir, "VisualGuardConsole", "Talmerex.VisualGuard.Security.Migration.dll"), "migration");
            string angular = Path.Combine(targetDir, "Bin", "VG Angular");
            Directory.CreateDirectory(angular);
            File.WriteAllText(Path.Combine(angular, "main.js"), "bootstrap();");
        }

        private static void Show(string title, string targetDir)
        {
            Console.WriteLine();
            Console.WriteLine("== " + title);
            foreach (string file in Directory.GetFiles(targetDir, "*", SearchOption.AllDirectories))
            {
                Console.WriteLine("product file: " + file.Substring(targetDir.Length + 1));
            }
            Console.WriteLine("VGInfoConfig.ini " + (File.Exists(VGFileSystem.VGInfoConfig) ? "present" : "absent"));
            Console.WriteLine("sample repository " + (Directory.Exists(VGFileSystem.VGCommonRepository) ? "present" : "absent"));
            Console.WriteLine();
        }
    }
}
