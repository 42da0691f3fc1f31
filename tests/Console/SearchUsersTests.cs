using System.Collections.Generic;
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
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The users folder of a connected repository: its editor searches all users at once and
    /// lists the repository's users as rows of its grid.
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
                // The folder node is matched by its runtime type name, so renaming that class
                // breaks the lookup. Single throws if the repository holds no such folder or more
                // than one.
                Node users = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "UserFolderNode");

                using (VGEditor editor = users.GetEditor())
                {
                    // The grid sits inside containers of the editor rather than directly in its
                    // Controls, so the whole control tree is searched.
                    GridView view = (GridView)All(editor).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                    List<string> shown = Enumerable.Range(0, view.RowCount).Select(h => (string)view.GetRowCellValue(h, "UserName")).ToList();

                    string file = Path.Combine(scene.Folder, "NorthwindRepository", "users.json");
                    List<string> stored = JArray.Parse(File.ReadAllText(file)).Select(u => (string)u["UserName"]).ToList();
                    Assert.Contains("jsmith", shown);
                    // Both lists are sorted before they are compared, so row order doesn't matter,
                    // but the count and any duplicates do.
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
                // The tick closes every error form and keeps its message. An error dialog opened
                // by the mouse-down then cannot block the test, but it is still reported.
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
                    // Reading Handle creates the window, so the grid is a real window when the
                    // mouse-down reaches it.
                    var handle = grid.Handle;
                    // OnMouseDown is protected, so it is invoked by reflection. This is one
                    // right-button press at client point (5, 30).
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 30, 0) });
                }
                // Errors are seen only if a message loop let the timer tick while an error form
                // was open.
                Assert.Empty(errors);
            }
        }

        /// <summary>
        /// Depth-first walk of the control tree. Each control comes before its children, and the
        /// parent itself is not yielded.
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
