/*
 * Runs the CRM web module and role provider against sample 001's repository in a temporary ASP.NET
 * site. Main writes the site folder with the web.config below and copies the repository and the
 * needed assemblies into its bin folder. It then creates a SiteHost in a new application domain
 * rooted there and sends it requests. A session token from a direct sign-in goes first as a
 * vgtoken query value, then as the cookie taken from that answer. After that, the role provider
 * runs in this process on a second runtime over the same bin copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Hosting;

namespace Talmerex.VisualGuard.Security.CRM.Example
{
    /// <summary>
    /// Builds a site whose web.config registers the CRM module, with sample 001's file repository in its
    /// bin folder; serves a request without identity, one with jsmith's session token and one with the
    /// token's cookie; then calls the CRM role provider on the same repository.
    /// Usage: Talmerex.VisualGuard.Security.CRM.Example.exe [folder of sample 001's repository]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The httpHandlers entry sends every .aspx path to StatusPage, so Default.aspx needs no
        /// file in the site. The crm element is what CrmServer reads back later.
        /// </summary>
        private const string WebConfig = @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <section name=""VGWebConfiguration"" type=""Talmerex.VisualGuard.Security.WebForm.VGWebConfiguration, Talmerex.VisualGuard.Security.WebForm"" />
  </configSections>
  <VGWebConfiguration autoLoginPage=""true"" excludePages=""~/Public/*"">
    <crm serverName=""crmserver/Northwind"" domainName=""NORTHWIND"" domainUserName=""crmservice"" domainPassword=""secret"" />
  </VGWebConfiguration>
  <system.web>
    <authentication mode=""Windows"" />
    <httpModules>
      <add name=""VGCRMModule"" type=""Talmerex.VisualGuard.Security.CRM.VGCRMModule, Talmerex.VisualGuard.Security.CRM"" />
    </httpModules>
    <httpHandlers>
      <add verb=""*"" path=""*.aspx"" type=""Talmerex.VisualGuard.Security.CRM.Example.StatusPage, Talmerex.VisualGuard.Security.CRM.Example"" />
    </httpHandlers>
  </system.web>
</configuration>
";

        public static int Main(string[] args)
        {
            string exeFolder = AppDomain.CurrentDomain.BaseDirectory;
            string repository = args.Length > 0 ? args[0] : FindSampleRepository(exeFolder);
            // Either source must hold VisualGuardConfiguration.config, so a wrong folder ends the
            // run with exit code 2 before any site is built.
            if (repository == null || !File.Exists(Path.Combine(repository, "VisualGuardConfiguration.config")))
            {
                Console.Error.WriteLine("sample 001's repository folder not found; give it as the argument");
                return 2;
            }

            // A GUID in "N" form (32 hex digits, no hyphens) gives each run its own folder under
            // the temp path.
            string site = Path.Combine(Path.GetTempPath(), "vg-crm-site-" + Guid.NewGuid().ToString("N"));
            string bin = Path.Combine(site, "bin");
            Directory.CreateDirectory(bin);
            try
            {
                File.WriteAllText(Path.Combine(site, "web.config"), WebConfig);
                Directory.CreateDirectory(Path.Combine(site, "Public"));
                File.WriteAllText(Path.Combine(site, "Public", "Info.aspx"), string.Empty);
                CopyFolder(repository, bin);
                // One case-insensitive set spans both calls, so an assembly that both the program
                // and the module need is copied once.
                HashSet<string> copied = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                // CreateApplicationHost and ASP.NET load SiteHost, StatusPage and the module from
                // the site's bin folder. These assemblies and their dependencies must therefore be
                // copied before the host is created.
                CopyAssemblies(Assembly.GetExecutingAssembly(), exeFolder, bin, copied);
                CopyAssemblies(typeof(VGCRMModule).Assembly, exeFolder, bin, copied);

                // jsmith signs in on the same repository elsewhere (the CRM's sign-in page) and gets a session token.
                VGSecurityRuntime signIn = new VGSecurityRuntime(Path.Combine(bin, VGSecurityManager.DefaultConfigurationFilename));
                Console.WriteLine("jsmith signs in: " + signIn.Authenticate("jsmith", "pwd").Status);
                string token = signIn.Principal.Token.Data;

                // The result is a proxy into the new application domain, rooted at the site folder
                // with "/" as its virtual path, and each call on it runs there.
                SiteHost host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);

                Console.WriteLine("== a request without identity");
                Console.WriteLine(host.Process("Default.aspx", null, null));

                Console.WriteLine("== a request with jsmith's session token");
                string answer = host.Process("Default.aspx", "vgtoken=" + token, null);
                Console.WriteLine(answer);
                // "Set-Cookie: VGToken=abc; path=/" gives "VGToken=abc", which is sent unchanged
                // as the next request's Cookie header. Without such a header, the third request is
                // skipped.
                Match cookie = Regex.Match(answer, @"Set-Cookie: (VGToken=[^;\s]+)");

                Console.WriteLine("== the next request, with the token's cookie");
                Console.WriteLine(cookie.Success ? host.Process("Default.aspx", null, cookie.Groups[1].Value) : "(no cookie)");

                Console.WriteLine("== an excluded page without identity");
                Console.WriteLine(host.Process("Public/Info.aspx", null, null));

                Console.WriteLine("== the CRM server of the site's settings");
                Console.WriteLine(host.CrmServer());

                Console.WriteLine("== the CRM role provider");
                // The role provider runs in this domain, not the site's, so this domain's default
                // runtime is set over the bin copy before Initialize.
                VGSecurityManager.DefaultRuntime = new VGSecurityRuntime(Path.Combine(bin, VGSecurityManager.DefaultConfigurationFilename));
                VGCRMRoleProvider roles = new VGCRMRoleProvider();
                roles.Initialize("VGCRMRoleProvider", null);
                Console.WriteLine("all roles: " + string.Join(", ", roles.GetAllRoles()));
                Console.WriteLine("roles of i:0#.w|jsmith: " + string.Join(", ", roles.GetRolesForUser("i:0#.w|jsmith")));
                Console.WriteLine("roles of rbrown: " + string.Join(", ", roles.GetRolesForUser("rbrown")));
                Console.WriteLine("rbrown is Administrator: " + roles.IsUserInRole("rbrown", "Administrator"));
                Console.WriteLine("users in Sales: " + string.Join(", ", roles.GetUsersInRole("Sales")));
                roles.CreateRole("Sales Manager");
                roles.AddUsersToRoles(new[] { "rbrown" }, new[] { "Sales Manager" });
                Console.WriteLine("after creating Sales Manager for rbrown: " + string.Join(", ", roles.GetRolesForUser("rbrown")));
                // Users are removed first because DeleteRole's second argument,
                // throwOnPopulatedRole, tells a RoleProvider to throw for a role that still has
                // members.
                roles.RemoveUsersFromRoles(new[] { "rbrown" }, new[] { "Sales Manager" });
                Console.WriteLine("Sales Manager deleted: " + roles.DeleteRole("Sales Manager", true) + "; exists: " + roles.RoleExists("Sales Manager"));
                return 0;
            }
            finally
            {
                // Only these two exceptions are swallowed. A file still in use leaves the folder
                // behind without hiding Main's result.
                try { Directory.Delete(site, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        /// <summary>
        /// Walks from the given folder up through each parent to the root and returns the first
        /// sample Repository folder found there, or null if there is none.
        /// </summary>
        private static string FindSampleRepository(string folder)
        {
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
            // Only assemblies beside the program are copied: the file name is looked for in the
            // program's folder, so framework assemblies fail the File.Exists check.
            string file = Path.Combine(from, Path.GetFileName(assembly.Location));
            // The name is recorded before that check, so each name is tried once and a reference
            // cycle stops on its second visit.
            if (!done.Add(Path.GetFileName(file)) || !File.Exists(file))
            {
                return;
            }
            File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
            {
                string dll = Path.Combine(from, reference.Name + ".dll");
                if (File.Exists(dll) && !done.Contains(reference.Name + ".dll"))
                {
                    CopyAssemblies(Assembly.LoadFrom(dll), from, bin, done);
                }
            }
        }
    }
}
