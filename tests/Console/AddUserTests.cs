/*
 * Builds two accounts straight into the copied repository through a security runtime over its file
 * storage, then connects the console node and reads back what the console shows: the user folder's
 * menu and the users grid of its editor. The grid's rows are matched by user name, so their order
 * does not matter.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Adding users to a connected repository that supports VisualGuard accounts: the repository's
    /// Add User... is enabled, and the users list shows each account's mode by its name.
    /// </summary>
    [Collection("Console windows")]
    public class AddUserTests
    {
        [Fact]
        public void AddUserIsEnabledAndTheUsersListNamesEachAccountsMode()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                VGSecurityRuntime runtime = new VGSecurityRuntime(VGFileRepositoryStorage.Open(Path.Combine(scene.Folder, "NorthwindRepository")), System.Guid.Empty);
                // Starts at ProviderError, so the assertion below passes only if CreateUser writes
                // Success back.
                VGMembershipCreateStatus status = VGMembershipCreateStatus.ProviderError;
                runtime.Membership.CreateUser("amartin", "Secret42", "amartin@example.com", null, null, true, null, ref status);
                Assert.Equal(VGMembershipCreateStatus.Success, status);
                VGMembershipUser windows = runtime.Membership.CreateUser("winuser", "x", null, null, null, true, null, ref status);
                // The mode is changed on the returned user and is saved only by UpdateUser; the
                // second CreateUser's status is not checked.
                windows.AuthenticationMode = VGAuthenticationMode.Windows;
                runtime.Membership.UpdateUser(windows);

                scene.Connect("jsmith", "pwd");
                // The folder is picked by its type's name, and Single fails if the repository has
                // none or more than one of them.
                Node users = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "UserFolderNode");
                List<NodeMenuItem> items = scene.Repository.GetFolderMenuItems((Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders.FolderNode)users, false, false);
                Assert.True(items.Single(i => i.Command == "AddUserAction").Enabled);

                using (VGEditor editor = users.GetEditor())
                {
                    GridView view = (GridView)All(editor).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                    // Maps each grid row's user name to the text of its mode; ToDictionary throws
                    // if two rows share a name.
                    Dictionary<string, string> modes = Enumerable.Range(0, view.RowCount).ToDictionary(h => (string)view.GetRowCellValue(h, "UserName"), h => view.GetRowCellValue(h, "AuthenticationMode").ToString());
                    Assert.Equal("VisualGuard", modes["amartin"]);
                    Assert.Equal("VisualGuard", modes["jsmith"]);
                    Assert.Equal("Windows", modes["winuser"]);
                }
            }
        }

        /// <summary>
        /// Yields every descendant of parent depth-first, each control before its own children, so
        /// controls nested in panels or tabs are found too.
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
