/*
 * Builds the tree item for the console's root node, loads its children and selects the repository
 * node before connecting, so the checks after Connect see how an item already in the tree reacts
 * to the connection.
 */
using System.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Browsing a repository: once connected, its item in the console's tree opens on its folders,
    /// the Action menu offers the repository's commands, and its nodes have editors.
    /// </summary>
    [Collection("Console windows")]
    public class BrowseRepositoryTreeTests
    {
        [Fact]
        public void ConnectedRepositoryOpensOnItsFoldersWithCommandsAndEditors()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (VGTreeView tree = new VGTreeView())
            {
                VGTreeNode rootItem = UINodeFactory.CreateTreeNode(tree, scene.Root);
                tree.Nodes.Add(rootItem);
                rootItem.LoadChildNodes();
                tree.SelectedNode = scene.Repository;

                scene.Connect("jsmith", "pwd");

                VGTreeNode repositoryItem = tree.FindTreeNode(scene.Repository);
                Assert.True(repositoryItem.IsExpanded);
                // Each child node of the connected repository has its own item under the
                // repository's tree item.
                Assert.Equal(scene.Repository.Nodes.Count, repositoryItem.Nodes.Count);
                Assert.Contains(scene.Repository.Nodes.Cast<Node>(), n => n is ApplicationNode && n.Name == "Northwind sample");

                NodeMenuItem disconnect = tree.GetMenuItemsFromNode().Single(i => i.Command == "DisconnectRepositoryAction");
                // The disconnect command must be placed at the menu library insertion point.
                Assert.Equal(InsertionPoint.MenuLibrary, disconnect.InsertionPoint);

                Assert.IsType<Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.RepositoryEditor>(scene.Repository.GetEditor());
                Assert.NotNull(scene.Repository.Nodes.Cast<Node>().First(n => n is ApplicationNode).GetEditor());
            }
        }
    }
}
