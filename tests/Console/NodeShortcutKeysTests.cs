/*
 * Checks that pressing Delete in the console's tree removes only the permission selected last. The
 * test builds a main window over a scene repository and moves the selection from one permission to
 * another. It then sends a Delete key-down message through the tree's message preprocessing while
 * every confirmation is answered OK. Finally it reads the repository's permissions file to see
 * that exactly one permission is gone.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// A shortcut key pressed in the console's tree acts once, on the node selected when it is
    /// pressed, not on one selected before.
    /// </summary>
    [Collection("Console windows")]
    public class NodeShortcutKeysTests
    {
        [Fact]
        public void DeleteRemovesTheSelectedPermissionOnlyOnce()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (MainForm form = new MainForm())
            {
                try
                {
                    // The nodes look up services through this static provider, so it must point at
                    // the scene before the root node is created and added to the tree.
                    Node.CommonServiceProvider = scene;
                    // The tree is a private field of a private user control, so both are fetched
                    // by name.
                    VGTreeView tree = ConsoleDialogAnswers.Field<VGTreeView>(ConsoleDialogAnswers.Field<Control>(form, "mainUserControl"), "treeView");
                    tree.Nodes.Add(UINodeFactory.CreateTreeNode(tree, scene.Root));
                    form.Show();
                    // Selecting "Read only" first and then "Run a script" leaves an earlier
                    // selection that a handler holding on to the old node would act on.
                    tree.SelectedNode = PermissionNodeTests.Find<PermissionNode>(PermissionNodeTests.Northwind(scene), "Read only");
                    tree.SelectedNode = PermissionNodeTests.Find<PermissionNode>(scene.Repository, "Run a script");

                    // 0x100 is the Windows key-down message, and the Delete key code goes in its
                    // wParam.
                    Message key = Message.Create(tree.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero);
                    // Answers any confirmation with OK while the key is handled; the scope ends
                    // before the files are read.
                    using (new ConsoleDialogAnswers(question => DialogResult.OK))
                    {
                        tree.PreProcessMessage(ref key);
                    }

                    string[] permissions = JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "permissions.json"))).Select(p => (string)p["Name"]).ToArray();
                    Assert.DoesNotContain("Run a script", permissions);
                    Assert.Contains("Read only", permissions);
                    // The count, together with "Read only" still being present, shows that only
                    // one permission was removed.
                    Assert.Equal(7, permissions.Length);
                }
                finally
                {
                    // Disposes every node under the repository, children first, even when an
                    // assertion fails, so the next test in the collection starts without them.
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }
    }
}
