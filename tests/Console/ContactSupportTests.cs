/*
 * Runs the console's Contact Support wizard against a local help desk process (SupportDesk.exe
 * under Mono) on a free loopback port, with KayakoHelper's static addresses pointed at it by
 * reflection. The first test drives the wizard by setting its private text boxes and calling its
 * page handlers directly, then reads the request the help desk stored in its folder. The second
 * points at a port nothing listens on and expects one message box and a wizard already disposed by
 * its own constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Talmerex.PACS.Runtime;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Help > Contact Support Center with the local help desk (SupportDesk.exe) at the address of
    /// the console's setting: a new user signs up and sends a request with an attachment, which
    /// the help desk records; without the help desk the wizard closes itself at once.
    /// </summary>
    [Collection("Console windows")]
    public class ContactSupportTests
    {
        private static readonly Type Helper = typeof(KayakoHelper);

        private static void PointAt(string url)
        {
            Helper.GetField("SupportServiceUrl", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, url);
            Helper.GetField("API_URL", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, url + "support/api/index.php");
            Helper.GetField("_pacsRuntime", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>The help desk's user of the address, as the wizard looks it up (null when unknown).</summary>
        private static string RegisteredName(string email)
        {
            // Calls the non-public lookup and reads FullName from the user object it returns.
            object user = Helper.GetMethod("GetRegisteredUser", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { email });
            return user == null ? null : (string)user.GetType().GetProperty("FullName").GetValue(user);
        }

        private static ContactSupportWizard NewWizard()
        {
            // The constructor is non-public, so Activator is told to allow it.
            return (ContactSupportWizard)Activator.CreateInstance(typeof(ContactSupportWizard), true);
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port; the listener is stopped at once so
            // the help desk can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void RequestWithAnAttachmentIsRecordedByTheHelpDesk()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vgsupport-" + Guid.NewGuid().ToString("N"));
            string desk = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "SupportDesk.exe"));
            int port = FreePort();
            string url = "http://127.0.0.1:" + port + "/";
            // The help desk gets as arguments the port and the folder it records into.
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + desk + "\" " + port + " \"" + folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                PointAt(url);
                // Waits up to 50 rounds of 200 ms, about 10 seconds, until the help desk answers
                // on url.
                for (int i = 0; i < 50 && !new PACSRuntime { ServiceUrl = url }.HasInternetConnection(); i++)
                {
                    Thread.Sleep(200);
                }
                string log = Path.Combine(folder, "run.log");
                // Bytes whose Base64 form holds '+' and '/'.
                byte[] content = { 0xFB, 0xEF, 0xBE, 0xFF, 0xFF, 0xFF };
                File.WriteAllBytes(log, content);

                ContactSupportWizard wizard = NewWizard();
                Assert.False(wizard.IsDisposed);
                ConsoleDialogAnswers.Field<TextBox>(wizard, "txtEmailAddress").Text = "ann.tester@example.org";
                // The address is unknown to the help desk, so the wizard asks to sign up.
                Assert.Null(RegisteredName("ann.tester@example.org"));
                // Set directly so that leaving the login page signs the address up instead of
                // logging on.
                typeof(ContactSupportWizard).GetProperty("IsNewUser", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wizard, true);
                ConsoleDialogAnswers.Field<TextBox>(wizard, "txtFullName").Text = "Ann Tester";
                ConsoleDialogAnswers.Field<TextBox>(wizard, "txtPassword").Text = "Secret#2026";
                ConsoleDialogAnswers.Field<TextBox>(wizard, "txtConfirmPwd").Text = "Secret#2026";
                PageEventArgs leaving = new PageEventArgs(ConsoleDialogAnswers.Field<WizardPage>(wizard, "Login_wizardPage"));
                // Runs the handler the wizard raises on leaving the login page; Cancel left false
                // means the page accepted the sign-up, after which the help desk knows the name.
                ConsoleDialogAnswers.Call(wizard, "Login_wizardPage_CloseFromNext", wizard, leaving);
                Assert.False(leaving.Cancel);
                Assert.Equal("Ann Tester", RegisteredName("ann.tester@example.org"));

                ConsoleDialogAnswers.Field<TextBox>(wizard, "txtSubject").Text = "Import stops at roles & groups";
                ConsoleDialogAnswers.Field<TextBox>(wizard, "txtDescription").Text = "The deployment file's import stops at the roles.";
                // Attachments are keyed by full path, and the item carries the shown name run.log.
                ConsoleDialogAnswers.Field<Dictionary<string, AttachmentFileItem>>(wizard, "lstAttachedFiles").Add(log, new AttachmentFileItem(log, "run.log", false));
                // Remove files with no row chosen removes nothing and lists the attached files again.
                ConsoleDialogAnswers.Call(wizard, "RemoveFile");
                DevExpress.XtraGrid.Views.Grid.GridView files = ConsoleDialogAnswers.Field<DevExpress.XtraGrid.Views.Grid.GridView>(wizard, "grdViewFiles");
                Assert.Equal(1, files.RowCount);
                Assert.Equal(new[] { "File name", "Path" }, files.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(c => c.Visible).Select(c => c.GetCaption()));
                Assert.Equal("run.log", files.GetRowCellDisplayText(0, "FileName"));
                // After the finish page's handler runs, the wizard disposes itself; the loop below
                // waits for that for up to 60 seconds while pumping messages.
                ConsoleDialogAnswers.Call(wizard, "Finish_wizardPage_AfterShowFromNext", wizard, EventArgs.Empty);

                string ticket = Path.Combine(folder, "ticket-1");
                Stopwatch wait = Stopwatch.StartNew();
                while (!wizard.IsDisposed && wait.Elapsed < TimeSpan.FromSeconds(60))
                {
                    // DoEvents lets the wizard's work on the UI thread run while this thread
                    // waits.
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                string recorded = File.ReadAllText(Path.Combine(ticket, "ticket.xml"));
                // The ampersand in the subject is stored XML-escaped as &amp;.
                Assert.Contains("<subject>Import stops at roles &amp; groups</subject>", recorded);
                Assert.Contains("The deployment file's import stops at the roles.", recorded);
                // The stored attachment must equal the written bytes byte for byte.
                Assert.Equal(content, File.ReadAllBytes(Path.Combine(ticket, "attachments", "run.log")));
                Assert.Contains("Repository Name: ", File.ReadAllText(Path.Combine(ticket, "notes.xml")));
            }
            finally
            {
                // The help desk is killed and awaited before its folder is deleted.
                server.Kill();
                server.WaitForExit();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WithoutTheHelpDeskTheWizardClosesItself()
        {
            PointAt("http://127.0.0.1:" + FreePort() + "/");
            // Nothing listens on the new free port; the timer answers the single message box the
            // wizard's constructor shows, while the constructor is still running.
            List<string> messages = ConsoleDialogAnswers.AnsweringMessageBoxes(null, () =>
            {
                ContactSupportWizard wizard = NewWizard();
                Assert.True(wizard.IsDisposed);
            });
            Assert.Single(messages);
        }
    }
}
