/*
 * Drives the console's role editors and role dialogs against a ConsoleRepositoryScene, using
 * reflection to reach their non-public properties, fields and handlers. Each test opens its own
 * scene and connects as jsmith. It then finds the "Northwind sample" application's Roles folder
 * through RoleFolder, or the security runtime through Runtime, and builds the node, editor or
 * dialog under test from there. Editors are added to a shown Form so their controls get handles
 * and react to tab selection and Application.DoEvents. All walks the control tree so controls can
 * be found by type or name, and ConsoleDialogAnswers calls private handlers and answers the
 * message boxes they raise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The roles of an application in the console: selecting the Roles folder loads its roles as
    /// nodes and lists them in its editor; a role editor's users grid keeps the users selected
    /// while a dialog (the revoke confirmation, the grant dialog) disables the window over it; the
    /// grant dialog closes with Cancel; revoking the users of its last page shows the page before
    /// it; the duplicate dialog asks for a free name in words; the Roles and Permission Sets
    /// folders, which are neither removed nor renamed, open nothing.
    /// </summary>
    [Collection("Console windows")]
    public class RoleEditorsTests
    {
        [Fact]
        public void RolesFolderLoadsTheApplicationsRolesAndListsThemInItsEditor()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Node roles = RoleFolder(scene);
                // ToList takes a snapshot of the children, so removing nodes does not change the
                // collection being enumerated.
                foreach (Node role in roles.Nodes.Cast<Node>().ToList())
                {
                    // Emptying the folder first means the nodes asserted below can only have come
                    // from Refresh.
                    roles.Nodes.Remove(role, false);
                }

                roles.Refresh();

                // The names are sorted before comparing, so the assertion holds whatever order the
                // folder loads the two roles in.
                Assert.Equal(new[] { "Administrator", "Sales" }, roles.Nodes.Cast<Node>().Select(n => n.Name).OrderBy(n => n));
                // Single requires exactly one GridControl anywhere in the editor; its MainView is
                // cast to GridView to read rows and columns.
                GridView view = (GridView)All(roles.GetEditor()).OfType<GridControl>().Single().MainView;
                // One grid row for each of the two role nodes.
                Assert.Equal(2, view.RowCount);
                Assert.Contains(view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>(), c => c.FieldName == "Name" && c.Visible);
            }
        }

        [Fact]
        public void RoleEditorKeepsTheSelectedUsersWhileADialogDisablesTheWindow()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (Form window = new Form())
            {
                scene.Connect("jsmith", "pwd");
                Node roles = RoleFolder(scene);
                roles.Refresh();
                // Refresh built the children as RoleNode instances; Single fails if Sales is
                // missing or appears twice.
                RoleNode sales = roles.Nodes.OfType<RoleNode>().Single(r => r.Name == "Sales");
                VGEditor editor = sales.GetEditor();
                window.Controls.Add(editor);
                // Showing the window creates the controls' handles, so the tab change and DoEvents
                // below run the users tab's loading.
                window.Show();
                TabControl tabs = All(editor).OfType<TabControl>().First();
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Name == "tbUsers");
                Application.DoEvents();

                Control users = All(editor).Single(c => c.GetType().Name == "ucSearchUsers");
                // The private selection list is read by reflection and the first grid row is added
                // to it directly, which makes one user selected.
                IList selected = (IList)users.GetType().GetField("lst_SELECTED_USERS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(users);
                GridView grid = (GridView)All(users).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                selected.Add(grid.GetRow(0));

                // Turning the window off and on reproduces what a modal dialog does to the window
                // under it; the selection must survive both changes.
                window.Enabled = false;
                window.Enabled = true;

                Assert.Equal(1, selected.Count);
            }
        }

        [Fact]
        public void RoleEditorShowsThePreviousPageOnceTheLastUsersOfALaterPageAreRevoked()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (Form window = new Form())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGMembershipCreateStatus status = VGMembershipCreateStatus.ProviderError;
                // 18 created users plus the three that already hold Sales make 21 members: pages
                // of 10, 10 and 1 rows.
                for (int i = 1; i <= 18; i++)
                {
                    // The two-digit format keeps member01 to member18 in numeric order when sorted
                    // by name, so the page split is predictable. status is set beforehand because
                    // it is passed by ref.
                    runtime.Membership.CreateUser("member" + i.ToString("00"), "Secret42", null, null, null, true, null, ref status);
                }
                // 21 users hold Sales, ten a page: demo.user, jsmith, member01-08 | member09-18 | rbrown.
                runtime.Roles.AddUsersToRole(runtime.Membership.GetAllUsers().Cast<VGMembershipUser>().ToList(),
                    runtime.Roles.GetAllRolesAsCollection().Cast<VGRole>().Single(r => r.Name == "Sales"));
                Node roles = RoleFolder(scene);
                roles.Refresh();
                VGEditor editor = roles.Nodes.OfType<RoleNode>().Single(r => r.Name == "Sales").GetEditor();
                window.Controls.Add(editor);
                window.Show();
                TabControl tabs = All(editor).OfType<TabControl>().First();
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Name == "tbUsers");
                Application.DoEvents();

                Control users = All(editor).Single(c => c.GetType().Name == "ucSearchUsers");
                // Loads the users grid before paging, so btnLast_Click has pages to move through.
                ConsoleDialogAnswers.Call(users, "RefreshUsersList");
                Control paging = ConsoleDialogAnswers.Field<Control>(users, "ucPagingAllUsers");
                ConsoleDialogAnswers.Call(paging, "btnLast_Click", paging, EventArgs.Empty);
                GridView grid = (GridView)All(users).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                // The third page holds only the 21st member.
                Assert.Equal(new[] { "rbrown" }, Rows(grid));
                ConsoleDialogAnswers.Field<IList>(users, "lst_SELECTED_USERS").Add(grid.GetRow(0));

                // The revoke handler runs inside AnsweringMessageBoxes so its confirmation box is
                // answered instead of blocking the test.
                ConsoleDialogAnswers.AnsweringMessageBoxes(window,
                    () => ConsoleDialogAnswers.Call(users, "btnRevokeRoles_Click", users, EventArgs.Empty));
                // 20 members remain, which is exactly two pages; the grid now shows page 2,
                // member09 to member18, because Range(9, 10) yields 9 through 18.
                Assert.Equal(Enumerable.Range(9, 10).Select(i => "member" + i.ToString("00")), Rows(grid));
            }
        }

        [Fact]
        public void GrantRoleToUsersDialogClosesWithCancelWithoutGranting()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGRole sales = runtime.Roles.GetAllRolesAsCollection().Cast<VGRole>().Single(r => r.Name == "Sales");
                // The member count is taken before the dialog so the last assertion can show that
                // nothing was granted.
                int members = sales.Members.Count;
                // GrantRoleToUsers is not public, so it is looked up by full name and built
                // through non-public binding with the role's application, the role and the
                // repository node.
                using (Form dialog = (Form)Activator.CreateInstance(typeof(RoleNode).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.GrantRoleToUsers"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { runtime.Application.GetApplication(sales.ApplicationId), sales, scene.Repository }, null))
                {
                    dialog.Show();
                    ((Button)dialog.CancelButton).PerformClick();
                    Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                }
                // Cancel must leave the role's members unchanged.
                Assert.Equal(members, sales.Members.Count);
            }
        }

        [Fact]
        public void DuplicateRoleDialogAsksForANameAndRefusesAnExistingOneByItsName()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // The application id check narrows the match to the sample application's
                // Administrator role, because the repository has more than one role with that
                // name.
                VGRole administrator = Runtime(scene).Roles.GetAllRolesAsCollection().Cast<VGRole>().Single(r => r.Name == "Administrator" && r.ApplicationId == LogSearchTests.SampleApplication);
                using (Form dialog = (Form)Activator.CreateInstance(typeof(RoleNode).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.DuplicateRoleForm"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { administrator, Runtime(scene) }, null))
                {
                    dialog.Show();
                    TextBox name = ConsoleDialogAnswers.Field<TextBox>(dialog, "nameTextBox");
                    // Both OK clicks run inside one AnsweringMessageBoxes call, so the two
                    // refusals are collected in the order they were shown.
                    List<string> messages = ConsoleDialogAnswers.AnsweringMessageBoxes(dialog, () =>
                    {
                        // A name of only a space counts as no name and brings the first message.
                        name.Text = " ";
                        ConsoleDialogAnswers.Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                        // Sales already exists in the same application, so the second message
                        // names it.
                        name.Text = "Sales";
                        ConsoleDialogAnswers.Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                    });
                    Assert.Equal(2, messages.Count);
                    Assert.Contains("Please enter a role name!", messages[0]);
                    Assert.Contains("A role named \"Sales\" already exists.", messages[1]);
                }
            }
        }

        [Fact]
        public void RolesAndPermissionSetsFoldersOpenNothingOnTheirDefaultActionRemoveOrRename()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                ApplicationNode app = scene.Repository.Nodes.OfType<ApplicationNode>().Single(a => a.Name == "Northwind sample");
                Node roles = RoleFolder(scene);
                Node sets = (Node)typeof(ApplicationNode).GetProperty("PermissionSetFolder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(app);
                List<string> opened = new List<string>();
                // A WinForms Timer ticks through the UI thread's message loop, so it also fires
                // while a command runs a modal window's loop; the window is recorded and closed
                // and the command can return.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    // A window the commands open is noted and closed (forms other tests left hidden are not theirs).
                    timer.Tick += (sender, e) =>
                    {
                        // Only visible forms are counted, so hidden forms from other tests do not
                        // show up in the list.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                        {
                            opened.Add(open.GetType().Name);
                            open.Close();
                        }
                    };
                    timer.Start();
                    // Each folder receives its default action, Remove and Rename.
                    foreach (Node folder in new[] { roles, sets })
                    {
                        folder.DoDefaultAction();
                        folder.MenuAction(Node.RemoveNodeAction);
                        folder.MenuAction(Node.RenameAction);
                    }
                    timer.Stop();
                }

                // No window may have opened, and the Remove action must not have disposed either
                // folder.
                Assert.Empty(opened);
                Assert.False(roles.IsDisposed);
                Assert.False(sets.IsDisposed);
            }
        }

        /// <summary>
        /// Reads the UserName cell of each row handle from 0 to RowCount - 1, in display order, and
        /// copies the values into a list so the assertion compares a fixed snapshot.
        /// </summary>
        private static IEnumerable<string> Rows(GridView grid)
        {
            return Enumerable.Range(0, grid.RowCount).Select(h => (string)grid.GetRowCellValue(h, "UserName")).ToList();
        }

        private static VGSecurityRuntime Runtime(ConsoleRepositoryScene scene)
        {
            // The repository node's Runtime property is not public, so it is read by reflection.
            return (VGSecurityRuntime)scene.Repository.GetType().GetProperty("Runtime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.Repository);
        }

        private static Node RoleFolder(ConsoleRepositoryScene scene)
        {
            // Single fails unless exactly one application node is named "Northwind sample"; the
            // Roles folder is a non-public property of that node.
            ApplicationNode app = scene.Repository.Nodes.OfType<ApplicationNode>().Single(a => a.Name == "Northwind sample");
            return (Node)typeof(ApplicationNode).GetProperty("RoleFolder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(app);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Walks depth-first and yields each control before its children; it is lazy, so the
            // tree is read as the caller enumerates.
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
