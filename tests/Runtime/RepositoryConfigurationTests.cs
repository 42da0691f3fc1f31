/*
 * Checks how the runtime finds its repository from a configuration file, and what the file
 * repository keeps on disk. Most tests build a throwaway repository through RuntimeFixture, whose
 * Dispose removes its folder. The others make their own uniquely named file or folder under the
 * temp path and delete it in a finally block. The cases cover a settings file beside a program,
 * settings read back after entries are replaced, errors for a missing configuration or repository,
 * refusal to create a repository twice, a new administrator logging on, licence state without a
 * verified key, protected secrets, and typed values in the application storage.
 */
using System;
using System.IO;
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.License;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.RepositoryData.Information;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Xunit;

namespace Program.Tests.Runtime
{
    public class RepositoryConfigurationTests
    {
        [Fact]
        public void ConfigurationBesideTheProgramLeadsToTheRepository()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The configuration sits in a "program" subfolder of the fixture folder. The
                // repository entry's ".." path only reaches the repository if it is resolved from
                // the configuration file's own folder, which is what this test relies on.
                string configuration = Path.Combine(f.Folder, "program", VGSecurityManager.DefaultConfigurationFilename);
                VGSecuritySettings settings = new VGSecuritySettings { DefaultRepositoryProviderName = "Northwind" };
                // This entry comes first and points to a folder that does not exist. The runtime
                // still opens the repository, so it must pick the entry named by
                // DefaultRepositoryProviderName rather than the first one.
                settings.Repositories.Add(new VGFileRepositoryData("Other", "elsewhere"));
                // ApplicationId binds the runtime to the fixture's application; the assertion on
                // runtime.ApplicationId checks that binding.
                settings.Repositories.Add(new VGFileRepositoryData("Northwind", "..") { ApplicationId = f.Application.RepositoryId });
                VGSecuritySettingsHelper.SetSecuritySettings(configuration, settings);

                VGSecurityRuntime runtime = new VGSecurityRuntime(configuration);

                Assert.Equal(f.Application.RepositoryId, runtime.ApplicationId);
                Assert.Equal("Northwind sample", runtime.Application.GetCurrentApplication().Name);
                // The clerk belongs to no role, yet logs on with the password the fixture gave it.
                Assert.False(runtime.Authenticate("clerk", "clerkpwd").IsFailed);
            }
        }

        [Fact]
        public void SettingsAreReadBackWithTheirRepositoryTypes()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each run writes its own file.
            string file = Path.Combine(Path.GetTempPath(), "vgconf-" + Guid.NewGuid().ToString("N") + ".config");
            try
            {
                VGSecuritySettings settings = new VGSecuritySettings { DefaultRepositoryProviderName = "B" };
                settings.Repositories.Add(new VGFileRepositoryData("A", @"C:\a"));
                // Assigning through the indexer with a new name adds an entry.
                settings.Repositories["B"] = new VGFileRepositoryData("B", "b");
                // Assigning to an existing name replaces the entry added first, so after reading
                // back the count is 2 and the path of A is "a2", not the first path.
                settings.Repositories["A"] = new VGFileRepositoryData("A", "a2");
                VGSecuritySettingsHelper.SetSecuritySettings(file, settings);

                VGSecuritySettings read = VGSecuritySettingsHelper.GetSecuritySettings(file);

                Assert.Equal(2, read.Repositories.Count);
                // The lookup uses lower-case "a" for the entry saved as "A". The cast succeeds, so
                // the entry comes back as file repository data and not as a base type.
                Assert.Equal("a2", ((VGFileRepositoryData)read.Repositories["a"]).Path);
                Assert.Equal("B", read.DefaultRepository.Name);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MissingConfigurationOrRepositoryIsReported()
        {
            // This folder is never created.
            string folder = Path.Combine(Path.GetTempPath(), "vgmissing-" + Guid.NewGuid().ToString("N"));

            // The lambda covers both the constructor and Authenticate, so the exception may come
            // from either step.
            Assert.Throws<VGConfigurationException>(() => new VGSecurityRuntime(Path.Combine(folder, "none.config")).Authenticate("a", "b"));
            Assert.Throws<VGInvalidRepositoryException>(() => VGFileRepositoryStorage.Open(folder));
        }

        [Fact]
        public void CreatingOverAnExistingRepositoryIsRefusedAndItReopens()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Creating over the fixture's folder must throw. Reopening afterwards shows that
                // the refused call left the existing header name and roles in place.
                Assert.Throws<InvalidOperationException>(() => VGFileRepositoryStorage.Create(f.Folder, "Again", "admin", "x"));

                VGFileRepositoryStorage reopened = VGFileRepositoryStorage.Open(f.Folder);
                Assert.Equal("Test", reopened.Header.Name);
                // Find returns the first matching role, so this only checks that at least one role
                // named Administrator with the membership-manager flag survives.
                Assert.True(reopened.Roles.Find(r => r.Name == "Administrator" && r.IsMembershipManagerRole) != null);
            }
        }

        [Fact]
        public void NewRepositoryLetsItsAdministratorLogOnToTheConsole()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vgnew-" + Guid.NewGuid().ToString("N"));
            try
            {
                VGRepositoryData data = VGRepositoryManager.CreateRepositoryDataForFile(VGAuthenticationMode.VisualGuard, folder);
                data.Name = "Fresh";
                // The folder does not exist yet, so the check reports that the storage is missing
                // rather than failing.
                Assert.Equal(VGConnectionStorageStatus.StorageDoesNotExist, VGRepositoryManager.CheckConnectionOnStorage(data));

                // Create reports its result as a RepositoryState instead of throwing.
                Assert.Equal(RepositoryState.Valid, new VGRepositoryManager(data).Create(new VGNamePasswordCredential("admin", "secret")));
                VGRepositoryManager again = new VGRepositoryManager(data);
                // A second manager on the same data gets Failed, and the cause is kept in its
                // Exception property.
                Assert.Equal(RepositoryState.Failed, again.Create(new VGNamePasswordCredential("admin", "secret")));
                Assert.IsType<VGInvalidOperationException>(again.Exception);

                // The console's runtime has no application of its own: it works as the administration application.
                VGSecurityRuntime console = new VGSecurityRuntime(data);
                // The authentication mode is passed explicitly on both calls.
                Assert.True(console.Authenticate("admin", "wrong", VGAuthenticationMode.VisualGuard).IsFailed);
                Assert.False(console.Authenticate("admin", "secret", VGAuthenticationMode.VisualGuard).IsFailed);
                Assert.True(console.Administration.CanReadAllUsers());
                Assert.Equal("Fresh", console.Repository.GetCurrentRepository().RepositoryName);
            }
            finally
            {
                // Create may not have run if an earlier assertion failed, so the folder is only
                // deleted when it exists.
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void RepositoryWithoutAVerifiedKeyHasNoLicensedFeature()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // A fresh fixture repository has no licence at all.
                Assert.Equal(VGLicenseType.NoLicence, f.Runtime.Licence.LicenseType(DateTime.Now));

                VGRepository repository = f.Runtime.Repository.GetCurrentRepository();
                // The licence carries the repository's Id, ComputerId and a serial number, but no
                // verified key. UpdateRepository saves it.
                repository.SetLicence(new VGLicense(repository.Id, repository.ComputerId) { SerialNumber = "ABCDE-12345" });
                f.Runtime.Repository.UpdateRepository(repository);

                // Reopen reads the files again, so these checks see the saved licence rather than
                // the object in memory.
                VGLicense license = f.Reopen().Licence;
                Assert.Equal("ABCDE-12345", license.SerialNumber);
                // The serial number survives the round trip, yet the type is BadLicense and the
                // user feature stays off.
                Assert.Equal(VGLicenseType.BadLicense, license.LicenseType(DateTime.Now));
                Assert.False(license.AllowVGUser);
            }
        }

        [Fact]
        public void DirectoryPasswordsAreKeptProtected()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The domain is created with one server name and an empty second array.
                f.Runtime.Domains.CreateDomain("CORP", "reader", "S3cret!", new[] { "dc1" }, new string[0]);

                // The raw text of domains.json must not contain the password. Reading it back
                // through a reopened runtime returns the plain value, so the stored form can be
                // turned back into the original.
                Assert.DoesNotContain("S3cret!", File.ReadAllText(Path.Combine(f.Folder, "domains.json")));
                Assert.Equal("S3cret!", f.Reopen().Domains.GetAllDomains().Single().Password);
            }
        }

        [Fact]
        public void EntraClientSecretsAreKeptProtectedAndShownByTheirHint()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                var domain = f.Runtime.Domains.CreateDomain("Cloud", "client-1", "tenant-1", "First~Secret1234");
                // A second client secret is added to the domain created above and saved with
                // UpdateDomain.
                domain.DomainTypeInformation.ClientCredentials.Add(new Talmerex.VisualGuard.Security.Domain.VGEntraClientCredentialsInformation("Second~Secret5678"));
                f.Runtime.Domains.UpdateDomain(domain);

                Assert.DoesNotContain("Second~Secret5678", File.ReadAllText(Path.Combine(f.Folder, "domains.json")));
                // Single() requires exactly one client credential in the reopened domain.
                var stored = f.Reopen().Domains.GetAllDomains().Single().DomainTypeInformation.ClientCredentials.Single();
                // The hint is "..." followed by the last four characters of the secret;
                // "Second~Secret5678" gives "...5678".
                Assert.Equal("...5678", stored.Hint);
                Assert.Equal("Second~Secret5678", stored.ClientSecret);
            }
        }

        [Fact]
        public void ApplicationStorageKeepsTheTypeOfValues()
        {
            // FileName is static, shared state. It is saved here and restored in the finally block
            // so that later code keeps using its previous file.
            string previous = VGApplicationStorage.FileName;
            VGApplicationStorage.FileName = Path.Combine(Path.GetTempPath(), "vgstore-" + Guid.NewGuid().ToString("N") + ".json");
            try
            {
                // The value 1036 must come back as an int, not as some other numeric or string
                // type.
                VGApplicationStorage.SetValue("UILANGUAGE", 1036);
                VGApplicationStorage.SetValue("mode", VGAuthenticationMode.Windows);

                Assert.IsType<int>(VGApplicationStorage.GetValue("UILANGUAGE"));
                // An enum value comes back typed. The second argument is the default returned when
                // the key is missing.
                Assert.Equal(VGAuthenticationMode.Windows, VGApplicationStorage.GetValue("mode", VGAuthenticationMode.None));
                VGApplicationStorage.DeleteValue("UILANGUAGE");
                // After DeleteValue the key reads back as null.
                Assert.Null(VGApplicationStorage.GetValue("UILANGUAGE"));

                // The third argument true stores the value protected. The raw file must not hold
                // the plain text, while GetValue<string> returns it decoded.
                VGApplicationStorage.SetValue("contact", "jane@example.com", true);
                Assert.DoesNotContain("jane@example.com", File.ReadAllText(VGApplicationStorage.FileName));
                Assert.Equal("jane@example.com", VGApplicationStorage.GetValue<string>("contact", null));
            }
            finally
            {
                File.Delete(VGApplicationStorage.FileName);
                VGApplicationStorage.FileName = previous;
            }
        }
    }
}
