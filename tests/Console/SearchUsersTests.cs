using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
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
                Node users = scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == "UserFolderNode");

                using (VGEditor editor = users.GetEditor())
                {
                    GridView view = (GridView)All(editor).OfType<GridControl>().Single(g => g.Name == "grdAllUsers").MainView;
                    List<string> shown = Enumerable.Range(0, view.RowCount).Select(h => (string)view.GetRowCellValue(h, "UserName")).ToList();

                    string file = Path.Combine(scene.Folder, "NorthwindRepository", "users.json");
                    List<string> stored = JArray.Parse(File.ReadAllText(file)).Select(u => (string)u["UserName"]).ToList();
                    Assert.Contains("jsmith", shown);
                    Assert.Equal(stored.OrderBy(n => n), shown.OrderBy(n => n));
                }
            }
        }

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
