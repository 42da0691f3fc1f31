/*
 * Adds, edits and removes an Active Directory domain through the console's domain dialogs while a
 * timer answers the message boxes they raise, reading domains.json after each step. The runtime is
 * taken from the connected repository node, so the dialogs write through the same runtime the test
 * later queries with GetAllDomains. AnsweringEveryWindow lets a step that opens a modal box
 * finish: the action runs on the UI thread, and the timer ticks inside the box's own message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Domain;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Settings > Manage domains: an Active Directory domain whose server is a loopback address
    /// where nothing listens is added with the domain dialog, edited and removed (both
    /// confirmations answered), each step read back from the repository's domains.json.
    /// </summary>
    [Collection("Console windows")]
    public class ManageDomainsTests
    {
        /// <summary>Runs the action while a timer answers every window it opens with Yes or OK.</summary>
        private static void AnsweringEveryWindow(Form owner, Action action)
        {
            // A Windows Forms timer ticks on the UI thread, so its ticks still run while a modal
            // box opened by the action pumps messages; every 100 ms each other visible form gets
            // Yes, else OK, else is closed.
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != owner && f.Visible).ToArray())
                    {
                        // Buttons are looked for on the form itself and one level of child
                        // containers only.
                        Button[] buttons = open.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().ToArray();
                        Button button = buttons.FirstOrDefault(b => b.Text == "Yes") ?? buttons.FirstOrDefault(b => b.Text == "OK");
                        if (button != null) { button.PerformClick(); } else { open.Close(); }
                    }
                };
                user.Start();
                action();
                user.Stop();
            }
        }

        [Fact]
        public void DomainIsAddedEditedAndRemoved()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                VGSecurityRuntime runtime = (VGSecurityRuntime)typeof(RepositoryNode).GetProperty("Runtime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.Repository);
                string domains = Path.Combine(scene.Folder, "NorthwindRepository", "domains.json");

                using (frmAddEditDomain add = new frmAddEditDomain(null, runtime.Domains.GetAllDomains(), runtime))
                {
                    ConsoleDialogAnswers.Field<TextBox>(add, "txtDomainName").Text = "contoso";
                    ConsoleDialogAnswers.Field<TextBox>(add, "txtUserName").Text = "contoso\\admin";
                    ConsoleDialogAnswers.Field<TextBox>(add, "txtpassword").Text = "Secret1";
                    // The server is loopback on port 1, so no directory server is reached; the add
                    // is still expected to end with OK once the boxes it raises are answered.
                    ConsoleDialogAnswers.Field<DevExpress.XtraEditors.ListBoxControl>(add, "lstActiveDirServers").Items.Add("127.0.0.1:1");
                    AnsweringEveryWindow(add, () => ConsoleDialogAnswers.Call(add, "btnOK_Click", add, EventArgs.Empty));
                    Assert.Equal(DialogResult.OK, add.DialogResult);
                }
                string written = File.ReadAllText(domains);
                Assert.Contains("\"Name\": \"contoso\"", written);
                Assert.Contains("\"127.0.0.1:1\"", written);
                // A new domain is stored with ActionWhileUserCreation 1; the edit below picks
                // index 0 and expects 0 in the file.
                Assert.Contains("\"ActionWhileUserCreation\": 1", written);

                List<VGDomain> all = runtime.Domains.GetAllDomains();
                using (frmAddEditDomain edit = new frmAddEditDomain(all.Single(d => d.Name == "contoso"), all, runtime))
                {
                    ConsoleDialogAnswers.Field<ComboBox>(edit, "cboActionUserCreation").SelectedIndex = 0;
                    AnsweringEveryWindow(edit, () => ConsoleDialogAnswers.Call(edit, "btnOK_Click", edit, EventArgs.Empty));
                }
                Assert.Contains("\"ActionWhileUserCreation\": 0", File.ReadAllText(domains));

                // DomainsEditor is internal and built with the runtime; DeleteDomain gets the
                // stored domain, and a null owner means every visible form, both confirmations
                // included, is answered.
                using (Control editor = (Control)Activator.CreateInstance(typeof(frmAddEditDomain).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.DomainsEditor", true), runtime))
                {
                    AnsweringEveryWindow(null, () => ConsoleDialogAnswers.Call(editor, "DeleteDomain", runtime.Domains.GetAllDomains().Single(d => d.Name == "contoso")));
                }
                Assert.DoesNotContain("contoso", File.ReadAllText(domains));
            }
        }
    }
}
