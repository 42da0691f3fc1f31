/*
 * Loads the sample while its secured assembly path is empty and finds the only action of one
 * permission. It runs Edit Action and then Check Action from that action's menu, and expects each
 * to show the same message through the scene instead of opening the designer.
 */
using System.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The Northwind sample before its secured assembly is chosen: Edit Action… and Check Action…
    /// tell the user that the path is empty.
    /// </summary>
    [Collection("Console windows")]
    public class ActionWithoutAssemblyTests
    {
        [Fact]
        public void EditAndCheckActionSayTheSecuredAssemblyPathIsEmpty()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    PermissionNode permission = PermissionNodeTests.Find<PermissionNode>(PermissionNodeTests.Northwind(scene), "Disable the categories");
                    ActionNode action = permission.Nodes.Cast<Node>().OfType<ActionNode>().Single();
                    // Messages from loading are dropped so that only those of the two menu actions
                    // are compared.
                    scene.Messages.Clear();

                    action.MenuAction("EditActionAction");
                    action.MenuAction("CheckActionAction");

                    // Count and order matter: one message per menu action, the Edit message first.
                    Assert.Equal(new[] { "Property \"Secured Assembly Path\" cannot be empty.", "Property \"Secured Assembly Path\" cannot be empty." }, scene.Messages);
                }
                finally
                {
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }
    }
}
