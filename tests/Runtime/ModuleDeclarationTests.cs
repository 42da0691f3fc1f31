using System.IO;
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
                    VGModuleException missing = Assert.Throws<VGModuleException>(() => f.Runtime.Modules.AddNewModule(notAnAssembly + ".absent.dll", false));
                    Assert.Equal(VGModuleErrorStatus.NoFileExist, missing.Status);

                    VGModuleException invalid = Assert.Throws<VGModuleException>(() => f.Runtime.Modules.AddNewModule(notAnAssembly, false));
                    Assert.Equal(VGModuleErrorStatus.NoVGModuleExistInsideZipOrDll, invalid.Status);
                    Assert.Empty(f.Runtime.Modules.GetAllModules());
                }
                finally
                {
                    File.Delete(notAnAssembly);
                }
            }
        }
    }
}
