using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Generate documentation on a repository and on one of its applications: the dialog's OK
    /// writes the PDF file it names, the repository's with more pages than one application's.
    /// </summary>
    [Collection("Console windows")]
    public class DocumentationTests
    {
        [Fact]
        public void DocumentationOfTheRepositoryAndOfAnApplicationIsWrittenToPdf()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Node application = scene.Repository.Nodes.Cast<Node>().Single(n => n.DisplayName == "Northwind sample");

                int repositoryPages = Generate(scene.Repository, Path.Combine(scene.Folder, "Northwind.pdf"));
                int applicationPages = Generate(application, Path.Combine(scene.Folder, "Northwind sample.pdf"));

                Assert.True(applicationPages >= 1);
                Assert.True(repositoryPages > applicationPages);
            }
        }

        /// <summary>Runs the dialog's OK on the file and answers the page count of the PDF written.</summary>
        private static int Generate(Node target, string file)
        {
            System.Type type = typeof(RepositoryNode).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.GenerateReportForm");
            using (Form form = (Form)System.Activator.CreateInstance(type, target))
            {
                LogSearchTests.Field<TextBox>(form, "txtOutputLocation").Text = file;
                type.GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, System.EventArgs.Empty });
            }
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(file));
            Assert.StartsWith("%PDF", pdf);
            return int.Parse(Regex.Match(pdf, @"/Type\s*/Pages.*?/Count\s+(\d+)|/Count\s+(\d+).*?/Type\s*/Pages", RegexOptions.Singleline).Groups.Cast<Group>().Skip(1).First(g => g.Success).Value);
        }
    }
}
