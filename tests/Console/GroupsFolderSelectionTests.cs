/*
 * Opens the editor of a connected repository's Groups folder before any group is selected. It
 * searches all nested controls by name and checks that the count label reads zero and that the
 * buttons acting on a selection are disabled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The Groups folder before a group is selected: the selection's count and buttons follow the
    /// empty selection bound to its grid.
    /// </summary>
    [Collection("Console windows")]
    public class GroupsFolderSelectionTests
    {
        [Fact]
        public void WithNoGroupSelectedTheCountReadsZeroAndTheSelectionButtonsAreOff()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Node groups = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "GroupFolderNode");

                using (VGEditor editor = groups.GetEditor())
                {
                    List<Control> controls = All(editor).ToList();
                    // Single also requires each name to occur once among all nested controls, so a
                    // duplicate name fails the test.
                    Assert.Equal("0 groups selected", controls.Single(c => c.Name == "lblGroupsSelected").Text);
                    Assert.All(new[] { "btnAssignUsers", "btnEditRoles", "btnClearSelection" },
                        name => Assert.False(controls.Single(c => c.Name == name).Enabled));
                }
            }
        }

        /// <summary>
        /// Yields each control before its children, depth first, so controls nested in panels are
        /// found by Name. The iterator is lazy, and ToList above walks it once.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }
    }
}
