/*
 * Covers how module declarations are refused and how they are stored. A path to no file and a file
 * of plain text are each rejected with a VGModuleException whose Status gives the reason, and
 * neither leaves a module behind. A module's settings object, saved through the fixture's storage,
 * is read back by a freshly opened file repository as its own Settings type with its value intact.
 */
using System.IO;
using System.Linq;
using Talmerex.VisualGuard.Security.Module;
using Xunit;

namespace Program.Tests.Runtime
{
    [Collection("VGSecurityManager")]
    public class ModuleDeclarationTests
    {
        [Fact]
        public void ModuleFromAMissingFileOrAFileThatIsNoAssemblyIsRefusedWithItsReason()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                string notAnAssembly = Path.GetTempFileName();
                File.WriteAllText(notAnAssembly, "not an assembly");
                try
                {
                    // Adding a suffix to the temp file's path gives a name that does not exist, so
                    // this case gets the missing-file status rather than the invalid-file one.
                    VGModuleException missing = Assert.Throws<VGModuleException>(() => f.Runtime.Modules.AddNewModule(notAnAssembly + ".absent.dll", false));
                    Assert.Equal(VGModuleErrorStatus.NoFileExist, missing.Status);

                    VGModuleException invalid = Assert.Throws<VGModuleException>(() => f.Runtime.Modules.AddNewModule(notAnAssembly, false));
                    // The status the console's add shows as "no module inside the file".
                    Assert.Equal(VGModuleErrorStatus.ModuleNotFound, invalid.Status);
                    Assert.Empty(f.Runtime.Modules.GetAllModules());
                }
                finally
                {
                    // The temp file is deleted in finally, so it is removed even when an assertion
                    // fails.
                    File.Delete(notAnAssembly);
                }
            }
        }

        [Fact]
        public void ModuleSettingsComeBackAsTheModulesOwnType()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Storage.Modules.Add(new VGModule { Name = "Okta", VGModuleConfigurationObject = new Settings { Tenant = "acme" } });
                f.Storage.Save();

                // A new repository opened on the same folder reads the saved file instead of the
                // fixture's in-memory storage, so the assertion checks the full round trip.
                VGModule read = Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage.Open(f.Folder).Modules.Single();
                Assert.Equal("acme", Assert.IsType<Settings>(read.VGModuleConfigurationObject).Tenant);
            }
        }

        public class Settings : VGIModuleConfigurationObject
        {
            public string Tenant { get; set; }

            public VGIModuleConfigurationObject Clone() => new Settings { Tenant = Tenant };
        }
    }
}
