/*
 * Exercises the users folder's editor on a connected repository scene: listing every stored user,
 * handling a right-click on the grid without the unhandled-exception window, and searching by a
 * decimal profile attribute. Each test finds the folder among the repository's child nodes by the
 * type name UserFolderNode, gets its editor and finds controls by name with the All tree walk.
 * Private fields and handlers are reached by reflection or ConsoleDialogAnswers. The listing test
 * compares the grid with users.json in the scene's folder, so the grid and the file must hold the
 * same user names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.UserProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The users folder of a connected repository: its editor searches all users at once and
    /// lists the repository's users as rows of its grid; a decimal profile attribute's criterion
    /// takes the value to search for.
    /// </summary>
    [Collection("Console windows")]
    public class SearchUsersTests
    {
        [Fact]
        public void UsersEditorListsTheRepositorysUsersAsGridRows()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // Single fails unless exactly one child node has that type name.
                Node users = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "UserFolderNode");

                // The editor is disposed at the end; it is never shown, so the grid is read as
                // loaded when it was created.
                using (VGEditor editor = users.GetEditor())
                {
                    GridView view = (GridView)All(editor).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                    List<string> shown = Enumerable.Range(0, view.RowCount).Select(h => (string)view.GetRowCellValue(h, "UserName")).ToList();

                    string file = Path.Combine(scene.Folder, "NorthwindRepository", "users.json");
                    // users.json is a JSON array whose entries each carry a UserName.
                    List<string> stored = JArray.Parse(File.ReadAllText(file)).Select(u => (string)u["UserName"]).ToList();
                    Assert.Contains("jsmith", shown);
                    // Both lists are sorted, so row order does not matter, but every name must
                    // appear the same number of times in each.
                    Assert.Equal(stored.OrderBy(n => n), shown.OrderBy(n => n));
                }
            }
        }

        [Fact]
        public void RightClickOnTheUsersGridIsTakenWithoutAnError()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (Timer timer = new Timer { Interval = 100 })
            {
                scene.Connect("jsmith", "pwd");
                Node users = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "UserFolderNode");
                List<string> errors = new List<string>();
                timer.Tick += (sender, e) =>
                {
                    foreach (UnhandledExceptionForm form in Application.OpenForms.OfType<UnhandledExceptionForm>().ToArray())
                    {
                        errors.Add(form.MessageText);
                        form.Close();
                    }
                };
                timer.Start();

                using (VGEditor editor = users.GetEditor())
                {
                    DataGridView grid = All(All(editor).OfType<GridControl>().Single(g => g.Name == "grdAllUsers")).OfType<DataGridView>().First();
                    // Reading Handle creates the grid's window handle, so the mouse handling below
                    // runs on a live control.
                    var handle = grid.Handle;
                    // Calls the protected OnMouseDown directly: a single right-button click at (5,
                    // 30) with no wheel movement.
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 30, 0) });
                }
                Assert.Empty(errors);
            }
        }

        [Fact]
        public void DecimalAttributeCriterionShowsTheBoxForItsValueAndFindsTheUserWithIt()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (Form window = new Form())
            {
                scene.Connect("jsmith", "pwd");
                // The repository node's non-public Runtime property gives the runtime that creates
                // the attribute and updates the user.
                VGSecurityRuntime runtime = (VGSecurityRuntime)scene.Repository.GetType().GetProperty("Runtime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.Repository);
                VGProfileAttribute discount = runtime.Profile.CreateProfileAttribute("Discount", VGProfileDataType.Decimal, "Discount", null);
                VGMembershipUser rbrown = runtime.Membership.GetUser("rbrown");
                // rbrown gets 2.5 for the new Decimal attribute, and UpdateUser persists it so the
                // search can find it.
                rbrown.SetValue(discount, 2.5);
                runtime.Membership.UpdateUser(rbrown);
                Node users = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "UserFolderNode");
                Control editor = users.GetEditor();
                window.Controls.Add(editor);
                window.Show();
                Control search = All(editor).Single(c => c.GetType().Name == "ucSearchUsers");

                // The users editor's criterion for the attribute, as its criteria box sets it up.
                object criterion = typeof(SearchFactory).GetMethod("CreateSearchCriteria", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[]
                {
                    SearchFactory.SearchCriterias.ProfileAttribute, ConsoleDialogAnswers.Field<FlowLayoutPanel>(search, "flwPanelControls"), runtime, discount,
                    ConsoleDialogAnswers.Field<object>(scene.Repository, "objLastUserSearchedValues")
                });
                // Putting the criterion into the editor's objSearchCriteria field makes
                // btnSearch_Click search with it. The static factory called above receives the
                // criterion kind, the panel for the criterion's controls, the runtime, the
                // attribute and the repository's last-searched values.
                search.GetType().GetField("objSearchCriteria", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(search, criterion);
                // Draw places the criterion's controls in the panel, which makes txtFrom
                // available.
                ConsoleDialogAnswers.Call(criterion, "Draw");
                TextBox value = All(search).OfType<TextBox>().Single(t => t.Name == "txtFrom");
                Assert.True(value.Visible);

                // The value is written in the current UI culture, for example "2,5" under fr-FR,
                // so the text matches the culture the thread runs in.
                value.Text = 2.5.ToString(CultureInfo.CurrentUICulture);
                ConsoleDialogAnswers.Call(search, "btnSearch_Click", search, EventArgs.Empty);
                GridView view = (GridView)All(search).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                // Only rbrown holds 2.5, so exactly one row is expected.
                Assert.Equal(new[] { "rbrown" }, Enumerable.Range(0, view.RowCount).Select(h => (string)view.GetRowCellValue(h, "UserName")));
            }
        }

        /// <summary>
        /// Depth-first walk that yields each control before its children.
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
