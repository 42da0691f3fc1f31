/*
 * Drives the Add Application wizard's assembly page without a user and then has the repository
 * record what the wizard gathered. LeaveAssemblyPage fills the page's path box, calls the page's
 * close handler with fresh event args, and answers any message box the handler raises from a
 * timer. The fact calls it twice on one wizard: first with a text file named like a library, which
 * must raise exactly one question and, answered No, keep the page; then with a real assembly that
 * has its runtime beside it, which must pass without a question.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Action > Add Application… behind the licence check (without a licence the command stops
    /// at it): the wizard takes an assembly built against the runtime, with the runtime beside it, and the
    /// repository gets it; a file that is not an assembly is questioned and, refused, kept off.
    /// </summary>
    [Collection("Console windows")]
    public class AddApplicationWizardTests
    {
        /// <summary>Leaves the assembly page as Next does, answering its question with the given button.</summary>
        private static bool LeaveAssemblyPage(AddApplicationWizard wizard, string path, List<string> questions, string answer)
        {
            // The path goes into the wizard's private text box by reflection; the event args built
            // next carry the Cancel flag that the close handler sets to hold the page.
            ConsoleDialogAnswers.Field<TextBox>(wizard, "assemblyPathTextBox").Text = path;
            PageEventArgs leaving = new PageEventArgs(ConsoleDialogAnswers.Field<WizardPage>(wizard, "wizardPage"));
            // A modal message box blocks this call but pumps the UI thread's messages, so this
            // Windows Forms timer still ticks every 100 ms and can answer it.
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += (sender, e) =>
                {
                    // Any open form outside the product's own namespaces is taken as a question;
                    // ToArray snapshots the list, since clicking a button closes the form while
                    // the loop runs.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !f.GetType().Namespace.StartsWith("Talmerex", StringComparison.Ordinal)).ToArray())
                    {
                        questions.Add(open.Text + ": " + string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                        // Clicks the button whose text equals the answer, or else the first
                        // button; a form with no buttons makes First throw.
                        Button[] buttons = open.Controls.OfType<Button>().ToArray();
                        (buttons.FirstOrDefault(b => b.Text == answer) ?? buttons.First()).PerformClick();
                    }
                };
                // The timer runs only around the handler call, so only dialogs that the handler
                // raises are answered.
                user.Start();
                ConsoleDialogAnswers.Call(wizard, "wizardPage_CloseFromNext", wizard, leaving);
                user.Stop();
            }
            return !leaving.Cancel;
        }

        [Fact]
        public void BuiltAssemblyBecomesAnApplicationAndAFileThatIsNotOneIsKeptOff()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                string notAssembly = Path.Combine(scene.Folder, "Orders.dll");
                File.WriteAllText(notAssembly, "not an assembly");
                string folder = Directory.CreateDirectory(Path.Combine(scene.Folder, "app")).FullName;
                string assembly = Path.Combine(folder, "Talmerex.VisualGuard.NorthwindSample.exe");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talmerex.VisualGuard.NorthwindSample.exe"), assembly);
                // The runtime it was built against sits beside it.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talmerex.VisualGuard.Security.dll"), Path.Combine(folder, "Talmerex.VisualGuard.Security.dll"));

                using (AddApplicationWizard wizard = new AddApplicationWizard(scene.Repository))
                {
                    List<string> questions = new List<string>();
                    // The text file must draw one question, and answering No must leave Cancel
                    // set, so the page is not left.
                    Assert.False(LeaveAssemblyPage(wizard, notAssembly, questions, "No"));
                    Assert.Single(questions);

                    // Clearing the list makes the next count cover only the real assembly.
                    questions.Clear();
                    // Its runtime integration is verified without a question.
                    Assert.True(LeaveAssemblyPage(wizard, assembly, questions, "No"));
                    Assert.Empty(questions);
                    string name = wizard.ApplicationName;
                    Assert.False(string.IsNullOrEmpty(name));

                    // The repository's non-public CreateApplication is called by reflection with
                    // every value the wizard gathered.
                    wizard.DialogResult = DialogResult.OK;
                    ConsoleDialogAnswers.Call(scene.Repository, "CreateApplication", wizard.AssemblyPath, wizard.ApplicationName, wizard.Language,
                        wizard.ApplicationType, wizard.FrameworkType, wizard.ApplicationId, wizard.AllowAnonymousSession, wizard.EnableDefaultRole);
                }
                // The stored path is JSON-escaped, so each backslash appears doubled, and the
                // refused file's name must appear nowhere in the file.
                string applications = File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "applications.json"));
                Assert.Contains("\"SecuredAssemblyPath\": \"" + assembly.Replace("\\", "\\\\") + "\"", applications);
                Assert.DoesNotContain("Orders.dll", applications);
            }
        }
    }
}
