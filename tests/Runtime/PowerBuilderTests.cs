/*
 * Covers PowerBuilder data kept with an application. A target scan reads the LibList of the .pbt
 * file and the exported sources in the listed library folder. A reopened runtime reads the saved
 * structure back with both listed components, while the unlisted file beside the target is left
 * out. PowerServer CRUD rights attached to a permission as an extension are saved with it. A
 * second entry for the same component replaces the first, and an extension can be removed by its
 * id.
 */
using System.IO;
using System.Linq;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission.Extension.PowerServer;
using Talmerex.VisualGuard.Security.PowerBuilder.PBReader;
using Xunit;

namespace Program.Tests.Runtime
{
    public class PowerBuilderTests
    {
        [Fact]
        public void TargetScanReadsTheLibrariesOfTheLibListAndIsKeptWithTheApplication()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                string target = Path.Combine(f.Folder, "pb");
                // The library here is a folder named orders.pbl that holds exported .srd and .srw
                // sources. The $PBExportComments$ line of the .srd file becomes the component's
                // description.
                Directory.CreateDirectory(Path.Combine(target, "orders.pbl"));
                File.WriteAllText(Path.Combine(target, "orders.pbt"), "Save Format v3.0(19990112)\nappname \"orders\";\nLibList \"orders.pbl\";\n");
                File.WriteAllText(Path.Combine(target, "orders.pbl", "d_orders.srd"), "$PBExportHeader$d_orders.srd\n$PBExportComments$Orders of a customer\nrelease 19;\n");
                File.WriteAllText(Path.Combine(target, "orders.pbl", "w_main.srw"), "$PBExportHeader$w_main.srw\nforward\n");
                File.WriteAllText(Path.Combine(target, "unlisted.srd"), "$PBExportHeader$unlisted.srd\n");

                VGPBTargetStructure structure = f.Runtime.PowerBuilder.CreatePBTargetStructure(f.Application, Path.Combine(target, "orders.pbt"));
                f.Runtime.PowerBuilder.SavePBTargetStruture(structure);

                VGPBTargetStructure saved = f.Reopen().PowerBuilder.GetPBTargetStructure(f.Application);
                Assert.Equal(new[] { "d_orders" }, saved.GetAllComponents(VGPBTypeReader.DataWindow).Select(c => c.Name).ToArray());
                Assert.Equal("Orders of a customer", saved.GetAllComponents(VGPBTypeReader.DataWindow)[0].Description);
                // There are two components, the DataWindow d_orders and the window w_main.
                // unlisted.srd lies outside the listed library and is not counted.
                Assert.Equal(2, saved.GetAllComponents().Count);
            }
        }

        [Fact]
        public void PowerServerRightsOfAPermissionAreSavedWithIt()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGPermissionExtPowerServerInformation rights = new VGPermissionExtPowerServerInformation { Name = "PowerServer" };
                rights.SetComponentCRUD(new VGPowerServerComponentCRUD("d_orders") { CanRead = true });
                // The same component name is given again: the later entry, with CanUpdate,
                // replaces the earlier one, so a single CRUD row is read back.
                rights.SetComponentCRUD(new VGPowerServerComponentCRUD("d_orders") { CanRead = true, CanUpdate = true });
                f.Restricted.SetExtension(rights);
                f.Runtime.Permissions.UpdatePermission(f.Restricted);

                VGPermission saved = f.Reopen().Storage.FindPermission(f.Restricted.Id);
                VGPowerServerComponentCRUD crud = ((VGPermissionExtPowerServerInformation)saved.Extensions.Single()).CRUDMatrix.Single();
                Assert.True(crud.CanUpdate);
                saved.RemoveExtension(rights.Id);
                Assert.Empty(saved.Extensions);
            }
        }
    }
}
