/*
 * Drives the console's main form through renaming a permission in its tree. The tree is filled
 * from the scene's root, the permission is selected, and BeginEdit presses F2 and returns the edit
 * box that opens. The first edit is ended unchanged. It must leave the node's text, argument list
 * included, and permissions.json as they were. The second edit changes the name. It must store the
 * new name under the permission's Id, keep the argument value, and show the new name before the
 * same argument list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Renaming a permission in the console's tree edits its name, not the argument list the tree
    /// shows after it.
    /// </summary>
    [Collection("Console windows")]
    public class RenamePermissionWithAttributesTests
    {
        [Fact]
        public void F2EditsTheNameAndKeepsTheAttributes()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (MainForm form = new MainForm())
            {
                try
                {
                    // The scene supplies the nodes' services while the tree is built from its
                    // root.
                    Node.CommonServiceProvider = scene;
                    Control console = ConsoleDialogAnswers.Field<Control>(form, "mainUserControl");
                    VGTreeView tree = ConsoleDialogAnswers.Field<VGTreeView>(console, "treeView");
                    tree.Nodes.Add(UINodeFactory.CreateTreeNode(tree, scene.Root));
                    form.Show();
                    // Selecting another node first makes the later assignment of the permission a
                    // real change of selection.
                    tree.SelectedNode = PermissionNodeTests.Find<PermissionNode>(PermissionNodeTests.Northwind(scene), "Read only");
                    PermissionNode permission = PermissionNodeTests.Find<PermissionNode>(scene.Repository, "Permission with argument");
                    // From here on the nodes get their services from the console control instead
                    // of the scene.
                    Node.CommonServiceProvider = new WinformServiceProvider(console);
                    tree.SelectedNode = permission;
                    // The base TreeView property gives the WinForms TreeNode that EndEdit is
                    // called on, taken while the permission is selected.
                    TreeNode treeNode = ((TreeView)tree).SelectedNode;
                    string file = Path.Combine(scene.Folder, "NorthwindRepository", "permissions.json");
                    // Kept so the check after the unchanged edit can show that nothing was
                    // written.
                    string unchanged = File.ReadAllText(file);

                    TextBox edit = BeginEdit(tree);
                    Assert.Equal("Permission with argument", edit.Text);
                    // false ends the edit without cancelling it, so the label is committed even
                    // though it was not changed.
                    treeNode.EndEdit(false);
                    Assert.Equal("Permission with argument(string My Argument=my value)", treeNode.Text);
                    Assert.Equal(unchanged, File.ReadAllText(file));

                    edit = BeginEdit(tree);
                    edit.Text = "Permission with argument v2";
                    treeNode.EndEdit(false);

                    // Looked up by Id because the name has just changed; Single fails if the Id is
                    // missing or repeated.
                    JObject stored = JArray.Parse(File.ReadAllText(file)).Cast<JObject>().Single(p => (string)p["Id"] == permission.Id.ToString());
                    Assert.Equal("Permission with argument v2", (string)stored["Name"]);
                    Assert.Contains("my value", stored.ToString());
                    Assert.Equal("Permission with argument v2(string My Argument=my value)", treeNode.Text);
                }
                finally
                {
                    // Runs even when an assertion fails, so the repository's nodes are released
                    // before the scene is disposed.
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }

        private static TextBox BeginEdit(VGTreeView tree)
        {
            // 0x100 is the Win32 key-down message; PreProcessMessage lets the tree handle F2 as
            // though it had been typed.
            Message key = Message.Create(tree.Handle, 0x100, (IntPtr)Keys.F2, IntPtr.Zero);
            tree.PreProcessMessage(ref key);
            // Pumps the message queue so the label editor is created and shown before it is looked
            // for.
            Application.DoEvents();
            // Single throws unless exactly one visible TextBox is among the tree's child controls.
            return tree.Controls.OfType<TextBox>().Single(t => t.Visible);
        }
    }
}
