using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.IO.Compression;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Installer;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Sample.ProjectInstaller.Example
{
    /// <summary>
    /// Lays out what the setup copies before its custom actions (the product folder with the
    /// Angular package and a debug file, the sample repository and the Windows Forms sample's
    /// configuration), runs InstallerHelper's Install and Commit with the setup's parameters, and
    /// shows what they changed. Usage: Example.exe [product folder].
    /// </summary>
    internal static class Program
    {
        private const string SampleRepositoryName = "Visual Guard Sample Repository";
        private static readonly Guid WinFormSampleId = new Guid("6cbad817-8f3d-4bf6-8e1d-3d8533942bf8");

        private static int Main(string[] args)
        {
            string targetDir = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "VisualGuardSetup"));
            string winFormConfig = Path.Combine(VGFileSystem.ProgramDataSamplePath, "VBWinFormSample", VGSecuritySettingsHelper.GetDefaultConfigurationFileName());
            LayOutSetup(targetDir, winFormConfig);

            InstallerHelper installer = new InstallerHelper();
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
            }
            catch (Exception ex)
            {
                Console.WriteLine("Install failed: " + ex.Message);
                installer.Rollback(savedState);
                return 1;
            }

            Console.WriteLine();
            Console.WriteLine("== after Install and Commit");
            Console.WriteLine("VGInfoConfig.ini: " + File.ReadAllText(VGFileSystem.VGInfoConfig).Trim());
            Console.WriteLine("Windows Forms sample configuration, repository path: " + ((VGFileRepositoryData)VGSecuritySettingsHelper.GetSecuritySettings(winFormConfig).DefaultRepository).Path);
            VGApplication application = VGFileRepositoryStorage.Open(VGFileSystem.VGCommonRepository).FindApplication(WinFormSampleId);
            Console.WriteLine("Windows Forms sample in the repository, secured assembly: " + application.SecuredAssemblyPath);
            foreach (string file in Directory.GetFiles(Path.Combine(targetDir, "Bin"), "*", SearchOption.AllDirectories))
            {
                Console.WriteLine("product file: " + file.Substring(targetDir.Length + 1));
            }
            return 0;
        }

        private static void LayOutSetup(string targetDir, string winFormConfig)
        {
            string angular = Path.Combine(targetDir, "Bin", "VG Angular");
            Directory.CreateDirectory(angular);
            Directory.CreateDirectory(Path.Combine(targetDir, "VisualGuardConsole", "Database"));
            string zip = Path.Combine(angular, "VG Angular.zip");
            File.Delete(zip);
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("VG Angular/index.html").Open()))
                {
                    writer.Write("<html><body><app-root></app-root></body></html>");
                }
            }
            File.WriteAllText(Path.Combine(targetDir, "Bin", "Talmerex.VisualGuard.Security.pdb"), "debug information");
            Directory.CreateDirectory(VGFileSystem.VGCommonMiscPath);

            if (!VGFileRepositoryStorage.Exists(VGFileSystem.VGCommonRepository))
            {
                VGFileRepositoryStorage storage = VGFileRepositoryStorage.Create(VGFileSystem.VGCommonRepository, SampleRepositoryName, "admin", "pwd");
                storage.Applications.Add(new VGApplication("Northwind sample (Windows Forms)") { RepositoryId = WinFormSampleId, SecuredAssemblyPath = @"C:\Build\NorthwindSample.WinForm.exe" });
                storage.Save();
            }

            // The sample's configuration, installed with the sample and with its source code.
            string configName = VGSecuritySettingsHelper.GetDefaultConfigurationFileName();
            foreach (string config in new[] { winFormConfig, Path.Combine(VGFileSystem.VGCommonSamplePath, "VBWinFormSample", configName), Path.Combine(VGFileSystem.VGCommonSamplePath, VGFileSystem.SampleAssemblyRelease, "VBWinFormSample", configName) })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(config));
                VGSecuritySettings settings = new VGSecuritySettings { DefaultRepositoryProviderName = SampleRepositoryName };
                settings.Repositories.Add(new VGFileRepositoryData(SampleRepositoryName, VGAuthenticationMode.VisualGuard, false, WinFormSampleId, "Repository"));
                VGSecuritySettingsHelper.SetSecuritySettings(config, settings);
            }
        }
    }
}
