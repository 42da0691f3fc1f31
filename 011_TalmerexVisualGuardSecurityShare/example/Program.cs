using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Hosting;

namespace Talmerex.VisualGuard.Security.SharePoint.Example
{
    /// <summary>
    /// Builds a site whose web.config registers the SharePoint module (after the host's claims sign-in),
    /// with sample 001's file repository in its bin folder, and serves requests of jsmith, of a session
    /// token, of rbrown and of an unknown user.
    /// Usage: Talmerex.VisualGuard.Security.SharePoint.Example.exe [folder of sample 001's repository]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Modules handle events in the order listed, so ClaimsUser sets the user before
        /// VGSharePointModule sees the request.
        /// </summary>
        private const string WebConfig = @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <section name=""VGWebConfiguration"" type=""Talmerex.VisualGuard.Security.WebForm.VGWebConfiguration, Talmerex.VisualGuard.Security.WebForm"" />
  </configSections>
  <VGWebConfiguration excludePages=""~/Public/*"" signOutKey=""signout"" traceFile=""vgtrace.log"" />
  <system.web>
    <authentication mode=""Forms""><forms loginUrl=""~/Login.aspx"" /></authentication>
    <httpModules>
      <add name=""ClaimsUser"" type=""Talmerex.VisualGuard.Security.SharePoint.Example.ClaimsUserModule, Talmerex.VisualGuard.Security.SharePoint.Example"" />
      <add name=""VGSharePointModule"" type=""Talmerex.VisualGuard.Security.SharePoint.VGSharePointModule, Talmerex.VisualGuard.Security.SharePoint"" />
    </httpModules>
    <httpHandlers>
      <add verb=""*"" path=""*.aspx"" type=""Talmerex.VisualGuard.Security.SharePoint.Example.StatusPage, Talmerex.VisualGuard.Security.SharePoint.Example"" />
    </httpHandlers>
  </system.web>
</configuration>
";

        public static int Main(string[] args)
        {
            string exeFolder = AppDomain.CurrentDomain.BaseDirectory;
            // An argument takes precedence over the search.
            string repository = args.Length > 0 ? args[0] : FindSampleRepository(exeFolder);
            // Exit code 2 means no repository folder.
            if (repository == null || !File.Exists(Path.Combine(repository, "VisualGuardConfiguration.config")))
            {
                Console.Error.WriteLine("sample 001's repository folder not found; give it as the argument");
                return 2;
            }

            // Each run gets a new folder, which is deleted in finally.
            string site = Path.Combine(Path.GetTempPath(), "vg-sharepoint-site-" + Guid.NewGuid().ToString("N"));
            string bin = Path.Combine(site, "bin");
            Directory.CreateDirectory(bin);
            try
            {
                File.WriteAllText(Path.Combine(site, "web.config"), WebConfig);
                CopyFolder(repository, bin);
                // Shared by both calls, so an assembly referenced by both is copied once.
                HashSet<string> copied = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                CopyAssemblies(Assembly.GetExecutingAssembly(), exeFolder, bin, copied);
                CopyAssemblies(typeof(VGSharePointModule).Assembly, exeFolder, bin, copied);

                // The host type is loaded in the site's new application domain from its bin
                // folder, which is why the program's assembly is copied there first.
                SiteHost host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);

                Console.WriteLine("== jsmith, signed in to SharePoint (claims)");
                // A claims login name is passed as the user header.
                string answer = host.Process("Default.aspx", null, "i:0#.f|vgsharepointmembershipprovider|jsmith", null);
                Console.WriteLine(answer);
                // Reads the "session token:" line that StatusPage writes. If it is absent, the
                // token-only request is skipped.
                Match token = Regex.Match(answer, @"session token: (VGT1\.\S+)");

                Console.WriteLine("== a request with jsmith's session token only");
                Console.WriteLine(token.Success ? host.Process("Default.aspx", "vgtoken=" + token.Groups[1].Value, null, null) : "(no token)");

                Console.WriteLine("== rbrown, signed in to SharePoint (claims)");
                Console.WriteLine(host.Process("Default.aspx", null, "i:0#.f|vgsharepointmembershipprovider|rbrown", null));

                Console.WriteLine("== nobody, unknown to the repository");
                Console.WriteLine(host.Process("Default.aspx", null, "i:0#.f|vgsharepointmembershipprovider|nobody", null));

                Console.WriteLine("== module trace");
                string trace = Path.Combine(site, "vgtrace.log");
                Console.WriteLine(File.Exists(trace) ? File.ReadAllText(trace).Trim() : "(none)");
                return 0;
            }
            finally
            {
                // Files still held by the site's application domain can block deletion; the folder
                // is then left in place.
                try { Directory.Delete(site, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        private static string FindSampleRepository(string folder)
        {
            // Walks up from the folder to the root and returns the nearest match.
            for (DirectoryInfo directory = new DirectoryInfo(folder); directory != null; directory = directory.Parent)
            {
                string candidate = Path.Combine(directory.FullName, "001_TalmerexVisualGuardNorthwindSamp", "Repository");
                if (Directory.Exists(candidate))
                {
                    return candidate;
                }
            }
            return null;
        }

        private static void CopyFolder(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            foreach (string directory in Directory.GetDirectories(source))
            {
                CopyFolder(directory, Path.Combine(target, Path.GetFileName(directory)));
            }
        }

        /// <summary>The program and the libraries it uses that stand beside it go into the site's bin folder.</summary>
        private static void CopyAssemblies(Assembly assembly, string from, string bin, HashSet<string> done)
        {
            string file = Path.Combine(from, Path.GetFileName(assembly.Location));
            // The name is recorded before the existence check, so a missing file is not looked for
            // again.
            if (!done.Add(Path.GetFileName(file)) || !File.Exists(file))
            {
                return;
            }
            File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
            {
                string dll = Path.Combine(from, reference.Name + ".dll");
                // Only references that stand beside the program are followed; others are left out.
                if (File.Exists(dll) && !done.Contains(reference.Name + ".dll"))
                {
                    CopyAssemblies(Assembly.LoadFrom(dll), from, bin, done);
                }
            }
        }
    }
}
