/*
 * Drives the console's group dialogs and editors against a copy of the Northwind repository, each
 * test opening its own ConsoleRepositoryScene and connecting as jsmith first. Groups are created
 * through the connected security runtime, and the console's forms are built by reflection, shown,
 * and then operated through their private fields and handlers. The outcome is read back from the
 * repository copy's JSON files rather than from memory. Modal dialogs are answered by Answering,
 * whose timer finds the dialog while the modal loop runs. The helpers All and Nodes walk control
 * and tree-node trees depth-first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// A group made behind the licence check (its creation is refused without a licence) gets its
    /// members from the group's assign-users dialog and its roles from its roles dialog: the users
    /// checked in the dialog's grid join the group, a member selected in the group editor's users
    /// grid and removed (its confirmation answered Yes) leaves it, and the role moved to the granted list and
    /// confirmed is stored with the group; removing the members of the group editor's last page shows the page
    /// before it. The Groups folder offers Assign users (closed with Cancel)
    /// and Edit roles (grant, then revoke) on the group selected in its list; the group's window closes with Escape.
    /// The group display choice, made where none was stored yet, is kept.
    /// </summary>
    [Collection("Console windows")]
    public class GroupMembersAndRolesTests
    {
        /// <summary>
        /// The console's assembly, reached through a type it is known to contain; the group forms
        /// below are looked up in it by full name.
        /// </summary>
        private static readonly Assembly Console = typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.RoleNode).Assembly;

        [Fact]
        public void AssignUsersDialogAddsTheCheckedUsersToTheGroup()
        {
            // Each test gets its own scene and therefore a fresh copy of the repository files, so
            // groups named Buyers never collide between tests.
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // The group is created through the runtime that the connected repository node
                // holds, so it exists before any dialog is opened on it.
                VGGroup group = Runtime(scene).Groups.CreateGroup("Buyers");
                // The binding flags include non-public members so that a non-public constructor
                // taking the group and the repository node is also found.
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.AssignUsersToGroup"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { group, scene.Repository }, null))
                {
                    // Showing the form raises its Load, and DoEvents then handles pending
                    // messages, so the child controls exist before they are searched.
                    dialog.Show();
                    Application.DoEvents();
                    // Single fails the test if the dialog holds no user search control, or more
                    // than one.
                    Control users = All(dialog).Single(c => c.GetType().Name == "ucSearchUsers");
                    GridView grid = (GridView)All(users).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                    // Row handles 0 to RowCount-1 are scanned; Single requires rbrown to appear
                    // exactly once.
                    int row = Enumerable.Range(0, grid.RowCount).Single(h => (string)grid.GetRowCellValue(h, "UserName") == "rbrown");
                    // The selection is placed straight into the control's private selected-users
                    // list, using the grid's own row object, in place of the check-box clicks.
                    IList selected = (IList)users.GetType().GetField("lst_SELECTED_USERS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(users);
                    selected.Add(grid.GetRow(row));

                    // After the click, the dialog's OK result shows it accepted the assignment and
                    // closed.
                    All(users).OfType<Button>().Single(b => b.Name == "btnAssignToGroup").PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                // The users' Ids are read from users.json, so the comparison uses the stored Id
                // rather than the in-memory one.
                string rbrown = (string)Stored(scene, "users.json").Single(u => (string)u["UserName"] == "rbrown")["Id"];
                JToken stored = Stored(scene, "groups.json").Single(g => (string)g["Name"] == "Buyers");
                // An exact one-element match: rbrown must be the only member stored for Buyers.
                Assert.Equal(new[] { rbrown }, stored["Members"].Select(m => (string)m));
            }
        }

        [Fact]
        public void RolesDialogGrantsTheMovedRoleToTheGroup()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGGroup group = runtime.Groups.CreateGroup("Buyers");
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.EditRolesList"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { runtime, group }, null))
                {
                    dialog.Show();
                    Application.DoEvents();
                    // Roles not yet granted to the group are listed in this tree; its nodes carry
                    // the VGRole in Tag.
                    TreeView unselected = (TreeView)dialog.GetType().GetField("tvUnselectedRoles", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    // Nodes searches every depth of the tree, so Sales is found even if it sits
                    // under another role.
                    TreeNode sales = Nodes(unselected.Nodes).Single(n => n.Tag is VGRole && ((VGRole)n.Tag).Name == "Sales");
                    sales.Checked = true;

                    All(dialog).OfType<Button>().Single(b => b.Name == "btnGrant").PerformClick();
                    // Granting must take the Sales node out of the unselected tree, which is
                    // checked before the dialog is confirmed.
                    Assert.DoesNotContain(sales, Nodes(unselected.Nodes));
                    // Only after this button is pressed are the group's RoleIds expected in
                    // groups.json.
                    All(dialog).OfType<Button>().Single(b => b.Name == "_validBt").PerformClick();
                }

                string salesId = (string)Stored(scene, "roles.json").Single(r => (string)r["Name"] == "Sales")["Id"];
                JToken stored = Stored(scene, "groups.json").Single(g => (string)g["Name"] == "Buyers");
                Assert.Equal(new[] { salesId }, stored["RoleIds"].Select(r => (string)r));
            }
        }

        [Fact]
        public void GroupEditorsRemoveButtonTakesTheSelectedMemberOutOfTheGroupOnceConfirmed()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGGroup group = runtime.Groups.CreateGroup("Buyers");
                // Two members are added, jsmith and rbrown; removing rbrown should leave jsmith
                // alone (checked at the end).
                runtime.Groups.AddUsersToGroup(runtime.Membership.GetAllUsers().Cast<VGMembershipUser>().Where(u => u.UserName == "jsmith" || u.UserName == "rbrown").ToList(), group);
                // The Groups folder is picked out among the repository node's children by its type
                // name.
                Node folder = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "GroupFolderNode");
                Node node = (Node)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.GroupNode"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { folder, group }, null);
                // The new group node is added under the folder before its editor is requested.
                folder.Nodes.Add(node);

                using (Form window = new Form())
                {
                    // The editor is hosted in a plain form that is then shown, so its controls are
                    // created as they would be in the console window.
                    Control editor = node.GetEditor();
                    editor.Dock = DockStyle.Fill;
                    window.Controls.Add(editor);
                    window.Show();
                    Application.DoEvents();
                    Control users = All(editor).Single(c => c.GetType().Name == "ucSearchUsers");
                    // The users list is refreshed through a private method, so the grid holds the
                    // group's members before rows are looked up.
                    ConsoleDialogAnswers.Call(users, "RefreshUsersList");
                    GridView grid = (GridView)All(users).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                    int row = Enumerable.Range(0, grid.RowCount).Single(h => (string)grid.GetRowCellValue(h, "UserName") == "rbrown");
                    ConsoleDialogAnswers.Field<IList>(users, "lst_SELECTED_USERS").Add(grid.GetRow(row));

                    List<string> asked = ConsoleDialogAnswers.AnsweringMessageBoxes(window,
                        () => ConsoleDialogAnswers.Call(users, "btnRemoveUsersFromGroup_Click", users, EventArgs.Empty));
                    // Exactly one message is expected during the removal: the confirmation whose
                    // Yes lets rbrown leave.
                    Assert.Single(asked);
                }

                string jsmith = (string)Stored(scene, "users.json").Single(u => (string)u["UserName"] == "jsmith")["Id"];
                JToken stored = Stored(scene, "groups.json").Single(g => (string)g["Name"] == "Buyers");
                Assert.Equal(new[] { jsmith }, stored["Members"].Select(m => (string)m));
            }
        }

        [Fact]
        public void GroupEditorShowsThePreviousPageOnceTheLastUsersOfALaterPageAreRemoved()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGMembershipCreateStatus status = VGMembershipCreateStatus.ProviderError;
                // i runs from 1 to 18 and is formatted with "00", giving member01 to member18; the
                // create status is passed by reference and not checked.
                for (int i = 1; i <= 18; i++)
                {
                    runtime.Membership.CreateUser("member" + i.ToString("00"), "Secret42", null, null, null, true, null, ref status);
                }
                // 21 members, ten a page: demo.user, jsmith, member01-08 | member09-18 | rbrown.
                VGGroup group = runtime.Groups.CreateGroup("Buyers");
                // Every user that membership returns joins the group, which the comment above
                // counts as 21.
                runtime.Groups.AddUsersToGroup(runtime.Membership.GetAllUsers().Cast<VGMembershipUser>().ToList(), group);
                Node folder = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "GroupFolderNode");
                Node node = (Node)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.GroupNode"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { folder, group }, null);
                folder.Nodes.Add(node);

                using (Form window = new Form())
                {
                    Control editor = node.GetEditor();
                    editor.Dock = DockStyle.Fill;
                    window.Controls.Add(editor);
                    window.Show();
                    Application.DoEvents();
                    Control users = All(editor).Single(c => c.GetType().Name == "ucSearchUsers");
                    ConsoleDialogAnswers.Call(users, "RefreshUsersList");
                    // The paging control is a private field; its Last handler is run directly to
                    // move the grid to the final page.
                    Control paging = ConsoleDialogAnswers.Field<Control>(users, "ucPagingAllUsers");
                    ConsoleDialogAnswers.Call(paging, "btnLast_Click", paging, EventArgs.Empty);
                    GridView grid = (GridView)All(users).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                    // With 21 members and ten per page, the third page holds only rbrown.
                    Assert.Equal(new[] { "rbrown" }, Rows(grid));
                    // Row 0 is the single row on that page, so rbrown alone is selected for
                    // removal.
                    ConsoleDialogAnswers.Field<IList>(users, "lst_SELECTED_USERS").Add(grid.GetRow(0));

                    ConsoleDialogAnswers.AnsweringMessageBoxes(window,
                        () => ConsoleDialogAnswers.Call(users, "btnRemoveUsersFromGroup_Click", users, EventArgs.Empty));
                    // Range(9, 10) yields 9 to 18, so the expected rows are member09 to member18:
                    // with 20 members left there is no third page, and the second page is shown.
                    Assert.Equal(Enumerable.Range(9, 10).Select(i => "member" + i.ToString("00")), Rows(grid));
                }
            }
        }

        [Fact]
        public void GroupsFolderOpensAssignUsersAndGrantsARoleOnTheSelectedGroup()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (Form window = new Form())
            {
                scene.Connect("jsmith", "pwd");
                Runtime(scene).Groups.CreateGroup("Buyers");
                Node folder = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "GroupFolderNode");
                Control editor = folder.GetEditor();
                editor.Dock = DockStyle.Fill;
                window.Controls.Add(editor);
                window.Show();
                Application.DoEvents();
                Control search = All(editor).Single(c => c.GetType().Name == "ucSearchGroups");
                GridView grid = (GridView)All(search).OfType<GridControl>().Single(g => g.Name == "grdGroups").MainView;
                // Focusing Buyers by its Name cell keeps the test independent of where the grid
                // sorts the group.
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(h => (string)grid.GetRowCellValue(h, "Name") == "Buyers");
                // The private selection handler is called with true and the focused handle; the
                // following assertions check that it leaves both buttons enabled.
                ConsoleDialogAnswers.Call(search, "ManageSelectedUsersGridForSingleRow", true, grid.FocusedRowHandle);
                Assert.True(ConsoleDialogAnswers.Field<Control>(search, "btnAssignUsers").Enabled);
                Assert.True(ConsoleDialogAnswers.Field<Control>(search, "btnEditRoles").Enabled);

                // Assign users opens on the selected group; its Cancel closes it without a change.
                Answering("AssignUsersToGroup", dialog => ((Button)dialog.CancelButton).PerformClick(),
                    () => ConsoleDialogAnswers.Call(search, "btnAssignUsers_Click", search, EventArgs.Empty));
                // Edit roles > Grant role: Sales chosen in the role dialog.
                Answering("SelectRoleForGroup", dialog =>
                {
                    // The role dialog's tree is read through its private field, and Sales is
                    // selected by the VGRole in a node's Tag.
                    TreeView roles = ConsoleDialogAnswers.Field<TreeView>(dialog, "tvAllRoles");
                    roles.SelectedNode = Nodes(roles.Nodes).Single(n => n.Tag is VGRole && ((VGRole)n.Tag).Name == "Sales");
                    ConsoleDialogAnswers.Field<Button>(dialog, "btnOk").PerformClick();
                }, () => ConsoleDialogAnswers.Call(search, "GrantRole"));

                string salesId = (string)Stored(scene, "roles.json").Single(r => (string)r["Name"] == "Sales")["Id"];
                JToken stored = Stored(scene, "groups.json").Single(g => (string)g["Name"] == "Buyers");
                // Empty members confirm that cancelling Assign users changed nothing, while the
                // grant did store Sales.
                Assert.Empty(stored["Members"]);
                Assert.Equal(new[] { salesId }, stored["RoleIds"].Select(r => (string)r));

                // Granting clears the selection; selected again, Edit roles > Revoke role offers the group's Sales (not greyed); revoking it empties the group's roles.
                ConsoleDialogAnswers.Call(search, "ManageSelectedUsersGridForSingleRow", true, grid.FocusedRowHandle);
                // Holds the fore colour of the Sales node as read inside the answer, since the
                // dialog closes before the assertion runs.
                Color offered = Color.Empty;
                Answering("SelectRoleForGroup", dialog =>
                {
                    TreeView roles = ConsoleDialogAnswers.Field<TreeView>(dialog, "tvAllRoles");
                    roles.SelectedNode = Nodes(roles.Nodes).Single(n => n.Tag is VGRole && ((VGRole)n.Tag).Name == "Sales");
                    // The colour is taken before OK; GrayText is what marks a role the dialog
                    // offers only as greyed.
                    offered = roles.SelectedNode.ForeColor;
                    Button ok = ConsoleDialogAnswers.Field<Button>(dialog, "btnOk");
                    // A greyed role leaves OK off: the dialog is closed so the test fails instead of waiting.
                    if (ok.Enabled)
                    {
                        ok.PerformClick();
                    }
                    else
                    {
                        dialog.Close();
                    }
                }, () => ConsoleDialogAnswers.Call(search, "RevokeRole"));
                // Sales must be offered in a normal colour for revoking, that is, as a role the
                // group holds.
                Assert.NotEqual(SystemColors.GrayText, offered);
                // Once revoked, the group's stored RoleIds must be empty.
                Assert.Empty(Stored(scene, "groups.json").Single(g => (string)g["Name"] == "Buyers")["RoleIds"]);
            }
        }

        [Fact]
        public void GroupWindowClosesWithEscape()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGGroup group = Runtime(scene).Groups.CreateGroup("Buyers");
                using (Form window = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.frmEditGroup"), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { scene.Repository, group }, null))
                {
                    DialogResult result = DialogResult.None;
                    // ShowDialog runs a modal loop in which the timer ticks; Escape sent to the
                    // dialog's ProcessDialogKey must end that loop with Cancel.
                    Answering("frmEditGroup", dialog => ConsoleDialogAnswers.Call(dialog, "ProcessDialogKey", Keys.Escape), () => result = window.ShowDialog());
                    Assert.Equal(DialogResult.Cancel, result);
                }
            }
        }

        [Fact]
        public void GroupDisplayChoiceIsKeptWhereNoneWasStored()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // Records whether the choice control closes the drop-down once a selection is
                // made.
                DropDown service = new DropDown();
                using (ucSelectGroupDisplayInformation choice = new ucSelectGroupDisplayInformation(new VGGroupFriendlyNameInformationUI(null, scene.Repository), service))
                {
                    ComboBox types = All(choice).OfType<ComboBox>().Single();
                    // Selects the one entry that is not ParentIdWithChildId; Single requires
                    // exactly one such other entry in the combo box.
                    types.SelectedItem = types.Items.Cast<string>().Single(t => t != Talmerex.VisualGuard.Security.Common.VGGroupFriendlyType.ParentIdWithChildId.ToString());
                    // The selection must be written into the friendly-name information that the UI
                    // object holds, even though none was stored before.
                    Assert.Equal(Talmerex.VisualGuard.Security.Common.VGGroupFriendlyType.ChildNameWithParentChildId, choice.GroupDisplayInformationUI._groupFriendlyInfo.GroupFriendlyType);
                    // The choice also has to close the editor service's drop-down.
                    Assert.True(service.Closed);
                }
            }
        }

        /// <summary>The property grid's drop-down, as far as the choice control uses it.</summary>
        private sealed class DropDown : IWindowsFormsEditorService
        {
            /// <summary>
            /// Set only by CloseDropDown; the other members do nothing, and ShowDialog answers
            /// None.
            /// </summary>
            public bool Closed;
            public void CloseDropDown() { Closed = true; }
            public void DropDownControl(Control control) { }
            public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
        }

        /// <summary>Runs the action while a timer hands the console's dialog of that type, once shown, to the answer.</summary>
        private static void Answering(string dialogType, Action<Form> answer, Action action)
        {
            // A Windows Forms timer ticks on the UI thread, and only while a message loop is
            // running, such as the one inside a modal ShowDialog.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The first visible open form whose type has this short name; a hidden or not
                    // yet shown form is skipped until a later tick.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == dialogType && f.Visible);
                    if (dialog != null)
                    {
                        // The timer is stopped before the answer runs, so the answer is given only
                        // once even if it pumps messages itself.
                        timer.Stop();
                        answer(dialog);
                    }
                };
                timer.Start();
                // The action runs synchronously; if it never shows the dialog, no answer is given
                // and the action simply returns.
                action();
                // Stops the timer in the case where no matching dialog ever appeared.
                timer.Stop();
            }
        }

        /// <summary>
        /// Yields tree nodes depth-first, each node before its children, across the whole tree.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode d in Nodes(n.Nodes))
                {
                    yield return d;
                }
            }
        }

        /// <summary>
        /// The names are materialised with ToList, so each call captures the grid as it stood at
        /// that moment, before or after a removal.
        /// </summary>
        private static IEnumerable<string> Rows(GridView grid)
        {
            return Enumerable.Range(0, grid.RowCount).Select(h => (string)grid.GetRowCellValue(h, "UserName")).ToList();
        }

        /// <summary>
        /// The repository node's Runtime property is read by reflection, whether public or not,
        /// giving the runtime its connection set up.
        /// </summary>
        private static VGSecurityRuntime Runtime(ConsoleRepositoryScene scene)
        {
            return (VGSecurityRuntime)scene.Repository.GetType().GetProperty("Runtime", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(scene.Repository);
        }

        /// <summary>
        /// Parses one of the repository copy's JSON files from disk, so the tests check what was
        /// saved rather than what is cached.
        /// </summary>
        private static JArray Stored(ConsoleRepositoryScene scene, string file)
        {
            return JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", file)));
        }

        /// <summary>
        /// Yields every descendant control depth-first, parent before children; the parent itself
        /// is not included.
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
