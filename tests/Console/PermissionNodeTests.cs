/*
 * Tests the Northwind sample's permissions in the console's tree and holds the helpers that the
 * other console tests call. Northwind connects as the administrator and loads the application's
 * nodes. Find searches the node tree depth-first, DisposeTree tears the tree down in each test's
 * finally block, and Read parses one of the repository's JSON files. Each test changes the tree
 * through node methods, or through private members reached by reflection, and then checks the
 * files under the repository folder, so the assertions see what was saved and not only what the
 * nodes hold.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The permissions of the Northwind sample in the console's tree, for its administrator: a
    /// permission is renamed, described, duplicated (the application has no secured assembly to
    /// load) and removed (also from the roles it was granted to), and an action shows what the
    /// repository holds.
    /// </summary>
    [Collection("Console windows")]
    public class PermissionNodeTests
    {
        /// <summary>
        /// Connects as the administrator and takes the single application node named "Northwind
        /// sample"; Single throws on none or several. It then invokes the node's private refresh so
        /// its folders, permissions and roles exist as child nodes before any search.
        /// </summary>
        internal static ApplicationNode Northwind(ConsoleRepositoryScene scene)
        {
            Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
            ApplicationNode application = scene.Repository.Nodes.Cast<Node>().OfType<ApplicationNode>().Single(a => a.Name == "Northwind sample");
            typeof(ApplicationNode).GetMethod("RefreshApplication", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(application, null);
            return application;
        }

        /// <summary>
        /// Depth-first, pre-order search: each child is tested before its subtree, so the first
        /// match in tree order wins. A child with the right name but the wrong type is still
        /// searched below, and the method returns null when nothing matches, including for a node
        /// with no children.
        /// </summary>
        internal static T Find<T>(Node node, string name) where T : Node
        {
            foreach (Node child in node.Nodes.Cast<Node>())
            {
                if (child is T && child.Name == name)
                {
                    return (T)child;
                }
                T found = Find<T>(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Each file is parsed as a JSON array, and JArray.Parse throws if the file holds any other
        /// JSON value.
        /// </summary>
        private static JArray Read(ConsoleRepositoryScene scene, string file)
        {
            return JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", file)));
        }

        /// <summary>
        /// The children are copied into a list before the loop, so the loop does not run over the
        /// live collection while nodes are disposed. Each subtree is disposed before its parent.
        /// </summary>
        internal static void DisposeTree(Node node)
        {
            foreach (Node child in node.Nodes.Cast<Node>().ToList())
            {
                DisposeTree(child);
            }
            node.Dispose();
        }

        [Fact]
        public void AdministratorRenamesDescribesAndRemovesAPermission()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    PermissionNode permission = Find<PermissionNode>(Northwind(scene), "Read only");
                    // The administrator may edit, rename and delete the permission, which the
                    // steps below rely on.
                    Assert.False(permission.IsReadOnly);
                    Assert.True(permission.IsRenamable);
                    Assert.True(permission.IsDeletable);

                    // Rename returns true when the new name is accepted.
                    Assert.True(permission.Rename("Read only orders"));
                    permission.Description = "The sales orders cannot be changed";
                    // The record is found by id, so it is matched whatever its stored name.
                    JObject stored = Read(scene, "permissions.json").Cast<JObject>().Single(p => (string)p["Id"] == permission.Id.ToString());
                    Assert.Equal("Read only orders", (string)stored["Name"]);
                    Assert.Equal("The sales orders cannot be changed", (string)stored["Description"]);
                    // The permission is granted to a role beforehand, which makes the check on
                    // roles after removal meaningful.
                    Assert.Contains(permission.Id.ToString(), Read(scene, "roles.json").ToString());

                    // Answers the removal prompt with OK.
                    using (new ConsoleDialogAnswers(form => DialogResult.OK))
                    {
                        permission.MenuAction(Node.RemoveNodeAction);
                    }
                    Assert.DoesNotContain(permission.Id.ToString(), Read(scene, "permissions.json").ToString());
                    // Removing a permission also drops its id from every role in the file.
                    Assert.DoesNotContain(permission.Id.ToString(), Read(scene, "roles.json").ToString());
                }
                finally
                {
                    DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void ActionEditorShowsTheStoredProperties()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    PermissionNode permission = Find<PermissionNode>(Northwind(scene), "Hide the user management");
                    // Single requires that the permission carries exactly one action.
                    ActionNode action = permission.Nodes.Cast<Node>().OfType<ActionNode>().Single();
                    Control editor = action.GetEditor();
                    // The description box is a private field of the editor's own type, so it is
                    // read by reflection on that runtime type.
                    TextBox description = (TextBox)editor.GetType().GetField("descriptionTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                    Assert.Contains("usersMenuItem.Visible = false", description.Text);
                }
                finally
                {
                    DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void ActionNodeCarriesTheStoredActionId()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    PermissionNode permission = Find<PermissionNode>(Northwind(scene), "Hide the user management");
                    ActionNode action = permission.Nodes.Cast<Node>().OfType<ActionNode>().Single();
                    // An empty Guid would show that the node has no id; the next line finds that
                    // id in the stored file.
                    Assert.NotEqual(System.Guid.Empty, action.Id);
                    Assert.Contains(action.Id.ToString(), Read(scene, "permissions.json").ToString());
                }
                finally
                {
                    DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void RolesChangeGrantedPermissionsMovesAPermissionOutOfItsFolderAndSavesTheRole()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    ApplicationNode application = Northwind(scene);
                    // The roles folder is a private property of the application node.
                    Node roles = (Node)typeof(ApplicationNode).GetProperty("RoleFolder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(application);
                    RoleNode sales = roles.Nodes.Cast<Node>().OfType<RoleNode>().Single(r => r.Name == "Sales");
                    // The role object the dialog needs is a private field of the role node.
                    VGRole role = (VGRole)typeof(RoleNode).GetField("objVGRole", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sales);
                    using (ChangePermissionSelectionForm dialog = new ChangePermissionSelectionForm(scene.Repository, role))
                    {
                        TreeView unselected = (TreeView)typeof(ChangePermissionSelectionForm).GetField("tvUnselected", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        TreeView selected = (TreeView)typeof(ChangePermissionSelectionForm).GetField("tvSelected", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);

                        // Grant: the permission sits in its folder ("Samples") of the left tree.
                        unselected.SelectedNode = FindItem(unselected.Nodes, "Allow to call restricted method");
                        // The handlers are passed null for both sender and arguments, and still
                        // move the item selected in the tree.
                        typeof(ChangePermissionSelectionForm).GetMethod("selectImageButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null });
                        Assert.Null(FindItem(unselected.Nodes, "Allow to call restricted method"));
                        Assert.NotNull(FindItem(selected.Nodes, "Allow to call restricted method"));

                        // Revoke: back from the right tree to the left one.
                        selected.SelectedNode = FindItem(selected.Nodes, "Hide the user management");
                        typeof(ChangePermissionSelectionForm).GetMethod("unselectImageButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null });
                        Assert.Null(FindItem(selected.Nodes, "Hide the user management"));
                        Assert.NotNull(FindItem(unselected.Nodes, "Hide the user management"));

                        // OK: the role node takes the dialog's changes (RoleNode.ChangePermissionForRole).
                        typeof(RoleNode).GetMethod("SetPermissionsForRole", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sales, new object[] { typeof(ChangePermissionSelectionForm).GetProperty("lstPermissionsToGrantRevoke", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog) });
                    }

                    // Ids are looked up by name in the permissions file so that the role record
                    // can be searched for them.
                    JArray permissions = Read(scene, "permissions.json");
                    string granted = (string)permissions.Cast<JObject>().Single(p => (string)p["Name"] == "Allow to call restricted method")["Id"];
                    string revoked = (string)permissions.Cast<JObject>().Single(p => (string)p["Name"] == "Hide the user management")["Id"];
                    // The Sales role record is selected by the role node's id and turned into text
                    // for a plain search.
                    string stored = Read(scene, "roles.json").Cast<JObject>().Single(r => (string)r["Id"] == sales.Id.ToString()).ToString();
                    // The granted permission's id is in the role record, and the revoked
                    // permission's id is not.
                    Assert.Contains(granted, stored);
                    Assert.DoesNotContain(revoked, stored);
                }
                finally
                {
                    DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void DuplicateActionCopiesThePermissionOfAnApplicationWithoutALoader()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    ApplicationNode application = Northwind(scene);
                    // A null loader shows that the application has no secured assembly to load, so
                    // the copy must be made from the stored permission alone.
                    Assert.Null(application.GetAssemblyLoader(false, true));
                    PermissionNode permission = Find<PermissionNode>(application, "Read only");

                    // The copy is expected under the name "Read only 2", with an id of its own.
                    permission.MenuAction("DuplicateAction");

                    JObject copy = Read(scene, "permissions.json").Cast<JObject>().Single(p => (string)p["Name"] == "Read only 2");
                    Assert.NotEqual(permission.Id.ToString(), (string)copy["Id"]);
                    // The copy also appears in the tree as a node of its own.
                    Assert.NotNull(Find<PermissionNode>(application, "Read only 2"));
                }
                finally
                {
                    DisposeTree(scene.Repository);
                }
            }
        }

        /// <summary>
        /// The same depth-first search as Find, over plain tree items matched by their Text; it
        /// returns null when no item matches.
        /// </summary>
        private static TreeNode FindItem(TreeNodeCollection items, string text)
        {
            foreach (TreeNode item in items)
            {
                if (item.Text == text)
                {
                    return item;
                }
                TreeNode found = FindItem(item.Nodes, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
