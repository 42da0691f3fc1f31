/*
 * Drives the deployment tool's option window by reflection: it loads the form from its assembly,
 * fills its private text boxes, and lets a 100 ms WinForms timer play the user who answers
 * whatever modal window is on top. Both tests start from a new Sample001Fixture and an empty
 * target repository whose administrator is admin with password pwd, the credentials the login
 * answer types in. A WinForms timer ticks only while a message loop runs, so the tool's own
 * message boxes and login dialog are what give the scripted answers their turn. Each test judges
 * success afterwards by reopening the target repository and looking for the Northwind application.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Program.Tests.Part001;
using Talmerex.VisualGuard.Security.Deployment;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.WinForm;
using Xunit;

namespace Program.Tests.Part003
{
    /// <summary>
    /// The deployment tool's window importing a deployment file into a file repository: its
    /// questions are answered Yes and its login dialog is filled in as a user would; No to the
    /// log-on question, or Cancel at the log-on, imports nothing and keeps the dialog open.
    /// </summary>
    [Collection("VGSecurityManager")]
    public class DeploymentToolTests
    {
        /// <summary>
        /// The Northwind application id, the same one SampleApplicationTests finds in the 001
        /// repository; the exported deployment and both final lookups use it.
        /// </summary>
        private static readonly Guid NorthwindId = new Guid("6f57bdba-3154-4968-84c4-e8fdb747c9b5");

        [Fact]
        public void DeploymentFileIsImportedIntoTheRepositoryLoggedOnTo()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                string target = Path.Combine(f.Folder, "Target");
                VGFileRepositoryStorage.Create(target, "Target", "admin", "pwd");
                string deployment = Path.Combine(f.Folder, "deployment.config");
                Exception error;
                // Exports Northwind from the fixture's runtime into the deployment file; the error
                // text is the assertion message, so a failed export shows why.
                Assert.True(f.Runtime.Deployment.CreateDeployFileForApplication(deployment, f.Runtime.Application.GetApplication(NorthwindId),
                    VGApplicationOverwriteOptions.Overwrite, VGApplicationDeploymentMode.Replace, new VGDeploymentOptions(), out error), error?.ToString());

                // The form type is resolved by name, and the true argument lets Activator use a
                // non-public parameterless constructor.
                Type formType = Assembly.Load("VGDeploymentTool").GetType("Talmerex.VisualGuard.Security.Deployment.VGOptionForm", true);
                using (Form form = (Form)Activator.CreateInstance(formType, true))
                using (Timer user = new Timer { Interval = 100 })
                {
                    ((TextBox)Sample001Fixture.Get(form, "pathTextBox")).Text = deployment;
                    ((TextBox)Sample001Fixture.Get(form, "connectionTextBox")).Text = target;
                    // Ticks arrive through the message loop of each modal window the click opens,
                    // so every question is answered while okButton_Click is still running.
                    user.Tick += (sender, e) => Answer(form);
                    user.Start();
                    // The handler is called directly without showing the form, so it runs on this
                    // thread and returns only after the modal windows it opened have been closed.
                    Sample001Fixture.Call(form, "okButton_Click", form, EventArgs.Empty);
                    user.Stop();

                    // Shows that the scripted admin/pwd login succeeded, separately from whether
                    // the import wrote anything.
                    Assert.True((bool)Sample001Fixture.Get(form, "IsConnectedToRepository"));
                }

                // A new storage on the target folder reads the files again, so the application
                // must have been written to disk.
                Assert.NotNull(VGFileRepositoryStorage.Open(target).FindApplication(NorthwindId));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void NoToTheLogOnQuestionOrCancelAtTheLogOnKeepsTheDialogOpen(bool cancelLogOn)
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                string target = Path.Combine(f.Folder, "Target");
                VGFileRepositoryStorage.Create(target, "Target", "admin", "pwd");
                string deployment = Path.Combine(f.Folder, "deployment.config");
                File.WriteAllText(deployment, "{}");

                Type formType = Assembly.Load("VGDeploymentTool").GetType("Talmerex.VisualGuard.Security.Deployment.VGOptionForm", true);
                DialogResult result;
                using (Form form = (Form)Activator.CreateInstance(formType, true))
                using (Timer user = new Timer { Interval = 100 })
                {
                    ((TextBox)Sample001Fixture.Get(form, "pathTextBox")).Text = deployment;
                    ((TextBox)Sample001Fixture.Get(form, "connectionTextBox")).Text = target;
                    // OK, Yes to the import question, No to the log-on question (or Yes, then Cancel at the
                    // log-on); then Cancel on the dialog if it is still open.
                    int answers = 0;
                    // Posting the click with BeginInvoke once the form is shown runs it inside
                    // ShowDialog's own loop, so the dialog is already modal when the questions
                    // open and the timer can later cancel it.
                    form.Shown += (sender, e) => form.BeginInvoke((MethodInvoker)(() => ((Button)Sample001Fixture.Get(form, "okButton")).PerformClick()));
                    // Trace: with cancelLogOn false it answers Yes to the import (answers 1) and
                    // No to the log-on (2), then clicks the dialog's Cancel; with true it answers
                    // Yes (1), Yes (2), then Cancel at the login (3).
                    user.Tick += (sender, e) =>
                    {
                        // Forms other tests left hidden are not the tool's.
                        Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form && open.Visible);
                        // In the cancelLogOn case the log-on question was answered Yes, so the
                        // login window arrives here and its Cancel is the third answer.
                        if (question is VGLoginForm)
                        {
                            answers++;
                            ((Button)Sample001Fixture.Get(question, "cancelButton")).PerformClick();
                        }
                        else if (question != null)
                        {
                            // A message box is answered once its buttons are there.
                            Button answer = question.Controls.OfType<Button>().FirstOrDefault(b => b.Text == (answers == 0 || cancelLogOn ? "Yes" : "No"));
                            if (answer != null)
                            {
                                // Counted only when a button was clicked, so ticks that find the
                                // box before its buttons exist do not advance the script.
                                answers++;
                                answer.PerformClick();
                            }
                        }
                        else if (answers == (cancelLogOn ? 3 : 2))
                        {
                            ((Button)Sample001Fixture.Get(form, "cancelButton")).PerformClick();
                        }
                    };
                    user.Start();
                    // Returns once the timer clicks the dialog's Cancel; the result is what the
                    // first assertion checks.
                    result = form.ShowDialog();
                    user.Stop();
                }

                Assert.Equal(DialogResult.Cancel, result);
                // Reopening the target shows nothing was imported.
                Assert.Null(VGFileRepositoryStorage.Open(target).FindApplication(NorthwindId));
            }
        }

        /// <summary>Logs on as the repository's administrator and answers Yes (else OK) to each message.</summary>
        private static void Answer(Form tool)
        {
            // ToArray snapshots the open forms, since clicking or closing one changes
            // Application.OpenForms during the loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (open == tool || !open.Visible)
                {
                    continue;
                }
                // Types the administrator credentials the target repository was created with.
                if (open is VGLoginForm)
                {
                    ((TextBox)Sample001Fixture.Get(open, "userNameTextBox")).Text = "admin";
                    ((TextBox)Sample001Fixture.Get(open, "passwordTextBox")).Text = "pwd";
                    ((Button)Sample001Fixture.Get(open, "okButton")).PerformClick();
                    return;
                }
                Button[] buttons = open.Controls.OfType<Button>().ToArray();
                // Yes is preferred, so a Yes/No question is accepted; a box with only OK is
                // dismissed.
                Button answer = buttons.FirstOrDefault(b => b.Text == "Yes") ?? buttons.FirstOrDefault(b => b.Text == "OK");
                if (answer != null)
                {
                    answer.PerformClick();
                }
                else
                {
                    // A window with neither button is closed so it cannot stall the tool.
                    open.Close();
                }
                // One window is handled per tick; the next tick finds whatever this click opened.
                return;
            }
        }
    }
}
