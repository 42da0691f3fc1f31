/*
 * Adds modules through the console's Add module dialog while a timer plays the user. The timer
 * puts the file path in the dialog and presses OK, and it collects the text of any window whose
 * type lies outside the console's own namespaces before dismissing it. The test first offers a
 * text file with a library's extension, expecting one readable refusal and an unchanged modules
 * file, then offers a real assembly copied from the test folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Settings > Modules > Add module: an assembly becomes a module of the repository; a file
    /// that is not an assembly is refused with its message and nothing is added.
    /// </summary>
    [Collection("Console windows")]
    public class AddModuleTests
    {
        /// <summary>Adds the file as the user does (the module dialog filled in, OK) and returns the messages shown.</summary>
        private static List<string> AddModule(ConsoleRepositoryScene scene, string file)
        {
            List<string> messages = new List<string>();
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (open.GetType().Name == "frmAddUdateModule")
                        {
                            TextBox path = ConsoleDialogAnswers.Field<TextBox>(open, "txtAssemblyPath");
                            // Filled only while the path is empty, so a dialog still open after a
                            // refusal is not filled and submitted again on every tick.
                            if (path.Text.Length == 0)
                            {
                                path.Text = file;
                                ConsoleDialogAnswers.Field<Button>(open, "btnOk").PerformClick();
                            }
                        }
                        else if (!open.GetType().Namespace.StartsWith("Talmerex", StringComparison.Ordinal))
                        {
                            messages.Add(string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                            // Pressed OK if it has one, otherwise closed, so that the blocking
                            // call can go on.
                            Button ok = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                            if (ok != null)
                            {
                                ok.PerformClick();
                            }
                            else
                            {
                                open.Close();
                            }
                        }
                    }
                };
                user.Start();
                // Does not return until the dialog is done; the ticks run through this thread's
                // message loop meanwhile.
                ConsoleDialogAnswers.Call(scene.Repository, "AddNewModule");
                user.Stop();
            }
            return messages;
        }

        [Fact]
        public void AssemblyIsAddedAndAFileThatIsNotOneIsRefused()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                string modules = Path.Combine(scene.Folder, "NorthwindRepository", "modules.json");
                // Kept to compare text for text after the refusal.
                string before = File.ReadAllText(modules);

                string text = Path.Combine(scene.Folder, "notes.dll");
                File.WriteAllText(text, "not an assembly");
                List<string> refused = AddModule(scene, text);
                Assert.Single(refused);
                // The refusal must be a message for the user, not the text of an exception.
                Assert.DoesNotContain("Exception", refused[0]);
                Assert.Equal(before, File.ReadAllText(modules));

                string assembly = Path.Combine(scene.Folder, "Sample.Common.DataManager.dll");
                // Copied into the scene's folder, from which the module is added.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.Common.DataManager.dll"), assembly);
                AddModule(scene, assembly);
                Assert.Contains("Sample.Common.DataManager", File.ReadAllText(modules));
            }
        }
    }
}
