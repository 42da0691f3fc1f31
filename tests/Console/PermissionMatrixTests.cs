/*
 * Exercises the permission matrix for two users end to end. The settings form and its member-type
 * enum are looked up by full name in the console assembly and built with Activator, and the form's
 * private fields, OK handler and properties are reached by reflection. After OK, the test takes
 * the file path and settings the form built and has the pivot matrix manager write the workbook
 * for jsmith and rbrown. It then opens the workbook as a zip package and searches the first
 * worksheet's XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Security.Tools.Documentation.PivotMatrix;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The permission matrix of two users (Users > Actions > Permission matrix): its settings
    /// dialog is confirmed with a folder and one sheet for all applications, and the matrix the
    /// console then writes lists the roles and permissions of the Northwind sample.
    /// </summary>
    [Collection("Console windows")]
    public class PermissionMatrixTests
    {
        [Fact]
        public void MatrixOfTwoUsersListsTheirRolesAndPermissions()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                // The runtime is read through reflection, with public and non-public flags, from
                // the repository node the scene connected.
                VGSecurityRuntime runtime = (VGSecurityRuntime)typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.RepositoryNode).GetProperty("Runtime", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(scene.Repository);
                VGApplication northwind = runtime.Application.GetAllApplications().Single(a => a.Name == "Northwind sample");
                // Both types are looked up by full name in the assembly that holds
                // ApplicationNode.
                Type settingsForm = typeof(ApplicationNode).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix.frmPermissionMatrixSettings");
                Type memberType = typeof(ApplicationNode).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix.VGPermissionMatrixMemberType");
                string folder = Path.Combine(scene.Folder, "matrix");
                Directory.CreateDirectory(folder);

                // The constructor takes the runtime, the Users member type parsed from its name,
                // and the application the matrix starts from.
                using (Form dialog = (Form)Activator.CreateInstance(settingsForm, runtime, Enum.Parse(memberType, "Users"), northwind))
                {
                    // Local helper that reads one of the dialog's private control fields by name.
                    Control Field(string name) => (Control)settingsForm.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    Field("txtFilePath").Text = folder;
                    ((DevExpress.XtraEditors.CheckEdit)Field("chkShowGlobalSheet")).Checked = true;
                    // The OK handler builds the file path and settings from the fields, and the OK
                    // result shows it accepted the input.
                    settingsForm.GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);

                    string file = (string)settingsForm.GetProperty("FilePath", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    VGPivotMatrixSettings settings = (VGPivotMatrixSettings)settingsForm.GetProperty("Settings", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    // The settings must include the Northwind sample among their applications.
                    Assert.Contains(settings.Applications, a => a.Name == "Northwind sample");
                    List<VGIPermissionAuditSupported> users = new List<VGIPermissionAuditSupported> { runtime.Membership.GetUser("jsmith"), runtime.Membership.GetUser("rbrown") };
                    // The matrix is written for the two users in the list.
                    new VGPivotMatrixManager(runtime, settings).GeneratePivotMatrix(file, users);

                    // The generated file sits in the folder typed into the dialog.
                    Assert.Equal(folder, Path.GetDirectoryName(file));
                    // An xlsx workbook is a zip package, so its sheets can be read as XML entries
                    // without a spreadsheet library.
                    using (ZipArchive workbook = ZipFile.OpenRead(file))
                    {
                        string sheet = new StreamReader(workbook.GetEntry("xl/worksheets/sheet1.xml").Open()).ReadToEnd();
                        Assert.Contains("Sales", sheet);
                        // The permission appears with its folder path, here "\Sales orders", in
                        // front of its name.
                        Assert.Contains(@"\Sales orders\Read only", sheet);
                        Assert.Contains("rbrown", sheet);
                    }
                }
            }
        }
    }
}
