/*
 * Runs the product installer's Install and Commit against files laid out as the setup lays them
 * out, then prints what changed. LayOutSetup and Main both walk Samples: the first registers each
 * sample and writes its configuration files, the second prints each sample's secured assembly path
 * and the repository path each file names. One saved-state dictionary carries Install through
 * Commit, or through Rollback on failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
    /// product's assemblies, the Angular package and a debug file, the sample repository and the
    /// samples' configuration files), runs InstallerHelper's Install and Commit with the setup's
    /// parameters, and shows what they changed. Usage: Example.exe [product folder].
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Used both as DefaultRepositoryProviderName and as the name of the repository entry in
        /// each configuration file, so the default points at that entry.
        /// </summary>
        private const string SampleRepositoryName = "Visual Guard Sample Repository";

        /// <summary>
        /// The applications of the sample repository that the installer points at their installed
        /// programs, with the folders whose configuration files name them (under the installed
        /// samples, the samples' source code and its release build, as the installer reads them).
        /// </summary>
        private static readonly SampleApplication[] Samples =
        {
            new SampleApplication("2a36d4ec-f1e9-4deb-86e4-918b590c64ea", "Northwind sample (Web site)", true, true, false, "CSharpWebSample", "Bin"),
            new SampleApplication("6cbad817-8f3d-4bf6-8e1d-3d8533942bf8", "Northwind sample (Windows Forms)", true, true, true, "VBWinFormSample"),
            new SampleApplication("ea477030-5a0c-46da-81c1-89235941eb9b", "Northwind sample (web service)", true, true, true, "CSharpWebService"),
            new SampleApplication("1f11a91d-02b7-43a8-b1a9-c279ae9dd305", "Northwind sample (WPF)", true, true, true, "CSharpWPFSample"),
            new SampleApplication("7e6b1582-9229-451a-a615-22ec70933353", "Sales application demo (PowerBuilder)", true, false, false, "PowerBuilderSample"),
            new SampleApplication("982a23d1-dcdb-4d52-bf98-07360ef0775e", "Northwind sample (ASP.NET MVC)", true, true, false, "CSharpMVCRazorApplicationSample", "Bin"),
            new SampleApplication("4b7670c0-51c9-4dc9-afa4-b407acbb32d0", "Northwind sample (Web application)", true, true, false, "CSharpWebApplicationSample", "Bin"),
        };

        private static int Main(string[] args)
        {
            // Without an argument the folder is VisualGuardSetup under the temp folder.
            // GetFullPath makes it absolute, so the prefix cut at the end matches the paths that
            // Directory.GetFiles returns.
            string targetDir = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "VisualGuardSetup"));
            LayOutSetup(targetDir);

            InstallerHelper installer = new InstallerHelper();
            // The setup's parameters, set as given: Mono's InstallContext lower-cases the values
            // it parses from a command line (a folder's name among them).
            installer.Context = new InstallContext(null, new[] { "LogtoConsole=true" });
            installer.Context.Parameters["targetdir"] = targetDir;
            installer.Context.Parameters["allusers"] = "0";
            // The same dictionary goes to Install, Commit and Rollback, so Rollback sees what
            // Install recorded.
            IDictionary savedState = new Hashtable();
            try
            {
                // A failure in either Install or Commit reaches one handler, which rolls back and
                // exits with 1; success exits with 0.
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
            VGFileRepositoryStorage repository = VGFileRepositoryStorage.Open(VGFileSystem.VGCommonRepository);
            foreach (SampleApplication sample in Samples)
            {
                Console.WriteLine(sample.Name + ", secured assembly: " + repository.FindApplication(sample.Id).SecuredAssemblyPath);
                foreach (string config in sample.ConfigurationFiles())
                {
                    // LayOutSetup writes a VGFileRepositoryData as each file's repository, which
                    // is the type this cast expects.
                    Console.WriteLine("  " + config + ": repository " + ((VGFileRepositoryData)VGSecuritySettingsHelper.GetSecuritySettings(config).DefaultRepository).Path);
                }
            }
            foreach (string file in Directory.GetFiles(targetDir, "*", SearchOption.AllDirectories))
            {
                // Substring drops targetDir and the separator after it, so a file in Bin prints as
                // Bin followed by its name.
                Console.WriteLine("product file: " + file.Substring(targetDir.Length + 1));
            }
            return 0;
        }

        /// <summary>
        /// Copies what the setup copies before its custom actions: the product's assemblies into
        /// the console's folder and into Bin (the Angular package and a debug file with them), the
        /// sample repository (001's, holding the samples' applications) and each sample's
        /// configuration file.
        /// </summary>
        private static void LayOutSetup(string targetDir)
        {
            // The folder this program runs from; the assemblies and the NorthwindRepository folder
            // are read from here.
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string angular = Path.Combine(targetDir, "Bin", "VG Angular");
            Directory.CreateDirectory(angular);
            Directory.CreateDirectory(Path.Combine(targetDir, "VisualGuardConsole", "Database"));
            // Each Talmerex assembly goes into both the console folder and Bin, overwriting copies
            // from an earlier run.
            foreach (string assembly in Directory.GetFiles(here, "Talmerex.*.dll"))
            {
                File.Copy(assembly, Path.Combine(targetDir, "VisualGuardConsole", Path.GetFileName(assembly)), true);
                File.Copy(assembly, Path.Combine(targetDir, "Bin", Path.GetFileName(assembly)), true);
            }
            string zip = Path.Combine(angular, "VG Angular.zip");
            // ZipFile.Open in Create mode fails when the file already exists, so any package from
            // an earlier run is removed first; File.Delete doesn't fail when there is none.
            File.Delete(zip);
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                // The archive holds one entry, an index page inside a VG Angular folder; disposing
                // the writer and then the archive completes the file.
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("VG Angular/index.html").Open()))
                {
                    writer.Write("<html><body><app-root></app-root></body></html>");
                }
            }
            File.WriteAllText(Path.Combine(targetDir, "Bin", "Talmerex.VisualGuard.Security.pdb"), "debug information");
            Directory.CreateDirectory(VGFileSystem.VGCommonMiscPath);

            // An existing repository is left untouched, so repeated runs keep what earlier
            // installs changed; only a missing one is built from NorthwindRepository.
            if (!VGFileRepositoryStorage.Exists(VGFileSystem.VGCommonRepository))
            {
                Directory.CreateDirectory(VGFileSystem.VGCommonRepository);
                foreach (string file in Directory.GetFiles(Path.Combine(here, "NorthwindRepository")))
                {
                    File.Copy(file, Path.Combine(VGFileSystem.VGCommonRepository, Path.GetFileName(file)));
                }
                VGFileRepositoryStorage storage = VGFileRepositoryStorage.Open(VGFileSystem.VGCommonRepository);
                foreach (SampleApplication sample in Samples)
                {
                    // Adds, by fixed id, each sample application that the copied files lack.
                    if (storage.FindApplication(sample.Id) == null)
                    {
                        storage.Applications.Add(new VGApplication(sample.Name) { RepositoryId = sample.Id });
                    }
                }
                // Writes the added applications back to the repository folder.
                storage.Save();
            }

            // Configuration files are rewritten on every run, whether or not the repository
            // already existed.
            foreach (SampleApplication sample in Samples)
            {
                foreach (string config in sample.ConfigurationFiles())
                {
                    // The sample folders may not exist yet, so each file's directory is created
                    // before its settings are written.
                    Directory.CreateDirectory(Path.GetDirectoryName(config));
                    VGSecuritySettings settings = new VGSecuritySettings { DefaultRepositoryProviderName = SampleRepositoryName };
                    settings.Repositories.Add(new VGFileRepositoryData(SampleRepositoryName, VGAuthenticationMode.VisualGuard, false, sample.Id, "Repository"));
                    VGSecuritySettingsHelper.SetSecuritySettings(config, settings);
                }
            }
        }

        private sealed class SampleApplication
        {
            /// <summary>
            /// Which of the three places get a configuration file: the installed samples, the
            /// samples' source, and its release build.
            /// </summary>
            private readonly bool installed, source, release;
            /// <summary>
            /// Parts of the sample's folder path, in order, such as CSharpWebSample then Bin.
            /// </summary>
            private readonly string[] folder;

            public SampleApplication(string id, string name, bool installed, bool source, bool release, params string[] folder)
            {
                Id = new Guid(id);
                Name = name;
                this.installed = installed;
                this.source = source;
                this.release = release;
                this.folder = folder;
            }

            public Guid Id { get; }

            public string Name { get; }

            /// <summary>
            /// Yields one path for each flag that is set, all ending in the same relative part. The
            /// Web site sample (installed and source, not release) gets CSharpWebSample, Bin and
            /// the default file name under both ProgramDataSamplePath and VGCommonSamplePath. The
            /// Windows Forms sample also gets one under the release build.
            /// </summary>
            public IEnumerable<string> ConfigurationFiles()
            {
                string configName = VGSecuritySettingsHelper.GetDefaultConfigurationFileName();
                // Path.Combine over the whole array joins every part, so one-part and two-part
                // folders are handled alike.
                string relative = Path.Combine(Path.Combine(folder), configName);
                if (installed)
                {
                    yield return Path.Combine(VGFileSystem.ProgramDataSamplePath, relative);
                }
                if (source)
                {
                    yield return Path.Combine(VGFileSystem.VGCommonSamplePath, relative);
                }
                if (release)
                {
                    yield return Path.Combine(VGFileSystem.VGCommonSamplePath, VGFileSystem.SampleAssemblyRelease, relative);
                }
            }
        }
    }
}
