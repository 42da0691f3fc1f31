/*
 * Drives the repository's log window and a user's Audit tab through reflection, after entries are
 * written into the sample repository's log through the sample application's runtime. Each test
 * builds its own ConsoleRepositoryScene and connects, writes entries with Write or with real
 * authentications, opens the window with OpenLog, picks a criterion and clicks Search with Search,
 * then reads what the grid shows with Rows. Field, OpenLog and SampleRuntime are internal so the
 * export and monitoring tests reuse them. Private fields and handlers are reached by name, so
 * renaming one of them breaks these tests at run time, not at compile time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The log window of a repository (Display Log...) and a user's Audit tab over the entries
    /// that the Windows Forms sample's runtime writes into the repository's log: the list, and
    /// its search by user name, event id, dates and user; Escape closes the window, also from its
    /// pager's boxes.
    /// </summary>
    [Collection("Console windows")]
    public class LogSearchTests
    {
        /// <summary>
        /// The sample application's id: SampleRuntime opens the runtime for it, and tests compare
        /// entries' ApplicationId against it.
        /// </summary>
        internal static readonly Guid SampleApplication = new Guid("6f57bdba-3154-4968-84c4-e8fdb747c9b5");
        /// <summary>
        /// Ids of the two sample users, written into entries by Write and expected back in a
        /// message's [userid] substitution and in the Audit tab's filter.
        /// </summary>
        private static readonly Guid JSmith = new Guid("f4f4085f-d126-468c-b054-dd8e599dae0d");
        private static readonly Guid RBrown = new Guid("40876723-740e-4ed3-9f65-39617c1948fe");

        [Fact]
        public void LogWindowListsTheSamplesLogOnsAndItsLogEvent()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime sample = SampleRuntime(scene);
                Assert.True(sample.Authenticate("rbrown", "wrong", VGAuthenticationMode.VisualGuard).IsFailed);
                Assert.False(sample.Authenticate("jsmith", "pwd", VGAuthenticationMode.VisualGuard).IsFailed);
                // The [username] and [userid] placeholders are expected to be replaced with the
                // authenticated user's name and id, as the last assertion checks.
                sample.WriteLog(new VGLogEntry(1, "My title", "[username] (id=[userid]) has generated the event", TraceEventType.Error));

                List<VGEventLog> rows = Rows(OpenLog(scene));

                // log.jsonl holds one JSON entry per line, so the grid must list as many rows as
                // the file has lines.
                List<JObject> stored = File.ReadAllLines(Path.Combine(scene.Folder, "NorthwindRepository", "log.jsonl")).Select(JObject.Parse).ToList();
                Assert.Equal(stored.Count, rows.Count);
                // The two authentications above must appear as one failed and one succeeded
                // log-on, each under the sample application's id.
                Assert.Contains(rows, r => r.EventId == (int)VGPredefinedMessageId.LogonAttemptFailed && r.Username == "rbrown" && r.ApplicationId == SampleApplication);
                Assert.Contains(rows, r => r.EventId == (int)VGPredefinedMessageId.LogonAttemptSucceed && r.Username == "jsmith" && r.ApplicationId == SampleApplication);
                Assert.Contains(rows, r => r.Title == "My title" && r.Message == "jsmith (id=" + JSmith + ") has generated the event");
            }
        }

        [Fact]
        public void UserNameCriterionListsThatUsersEntriesAndAnUnknownNameNone()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Write(scene, 2, "rbrown", RBrown, DateTime.Now);
                Write(scene, 1, "jsmith", JSmith, DateTime.Now);
                ucAuditing log = OpenLog(scene);

                // Index 3 of Search by is the user name; the name typed in capitals still finds
                // the lower-case entry, so the match ignores case.
                Search(log, 3, box => box.Text = "RBROWN");
                List<VGEventLog> rows = Rows(log);
                Assert.Single(rows);
                Assert.Equal("rbrown", rows[0].Username);

                // A name with no entries gives an empty list rather than every entry.
                Search(log, 3, box => box.Text = "nobody");
                Assert.Empty(Rows(log));
            }
        }

        [Fact]
        public void EventIdCriterionListsOnlyThatEvent()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Write(scene, (int)VGPredefinedMessageId.LogonAttemptFailed, "rbrown", RBrown, DateTime.Now);
                Write(scene, (int)VGPredefinedMessageId.LogonAttemptSucceed, "jsmith", JSmith, DateTime.Now);
                Write(scene, (int)VGPredefinedMessageId.LogonAttemptFailed, "jsmith", JSmith, DateTime.Now);
                ucAuditing log = OpenLog(scene);

                // Index 2 shows a combo box of event id strings that begin with the id and a
                // space; matching the id followed by the space keeps, for example, an id 10 from
                // also matching 100.
                Search(log, 2, box =>
                {
                    ComboBox ids = (ComboBox)box;
                    ids.SelectedItem = ids.Items.Cast<string>().Single(i => i.StartsWith((int)VGPredefinedMessageId.LogonAttemptFailed + " "));
                });

                List<VGEventLog> rows = Rows(log);
                // Both users' failed log-ons are listed, compared after sorting so the grid's
                // order does not matter; the succeeded log-on is left out.
                Assert.Equal(new[] { "jsmith", "rbrown" }, rows.Select(r => r.Username).OrderBy(n => n).ToArray());
                Assert.All(rows, r => Assert.Equal((int)VGPredefinedMessageId.LogonAttemptFailed, r.EventId));
            }
        }

        [Fact]
        public void EventCategoryCriterionSeparatesLogOnsFromApplicationEvents()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // The real failed authentication is a log-on event, while ids 107 and 1 written
                // next are expected only under Application.
                SampleRuntime(scene).Authenticate("rbrown", "wrong", VGAuthenticationMode.VisualGuard);
                Write(scene, 107, "jsmith", JSmith, DateTime.Now);
                Write(scene, 1, "jsmith", JSmith, DateTime.Now);
                ucAuditing log = OpenLog(scene);

                // Account logon must list the failed log-on, and every row it lists must be a
                // succeeded or failed log-on attempt.
                Search(log, 1, box => ((ComboBox)box).SelectedItem = "Account logon");
                List<VGEventLog> logons = Rows(log);
                Assert.Contains(logons, r => r.EventId == (int)VGPredefinedMessageId.LogonAttemptFailed && r.Username == "rbrown");
                Assert.All(logons, r => Assert.Contains(r.EventId, new[] { (int)VGPredefinedMessageId.LogonAttemptSucceed, (int)VGPredefinedMessageId.LogonAttemptFailed }));

                Search(log, 1, box => ((ComboBox)box).SelectedItem = "Application");
                // Application lists exactly ids 1 and 107, sorted, so the failed log-on is no
                // longer there.
                Assert.Equal(new[] { 1, 107 }, Rows(log).Select(r => r.EventId).OrderBy(i => i).ToArray());
            }
        }

        [Fact]
        public void DatesBoundTheListAndAStartAfterTheEndIsRefused()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // A fixed time so the two entries are exactly three days apart.
                DateTime day = new DateTime(2026, 3, 2, 10, 0, 0);
                Write(scene, 1, "jsmith", JSmith, day);
                Write(scene, 1, "rbrown", RBrown, day.AddDays(3));
                ucAuditing log = OpenLog(scene);
                DateTimePicker start = Field<DateTimePicker>(log, "startDateTimePicker");
                DateTimePicker end = Field<DateTimePicker>(log, "endDateTimePicker");

                // Worked example: entries at day and day+3; a start at day+1 and an end at day+3
                // leave only the later entry. Index 0 is chosen with no field to fill, and the
                // checked pickers bound the search.
                start.Checked = true;
                start.Value = day.AddDays(1);
                end.Checked = true;
                end.Value = day.AddDays(3);
                Search(log, 0, null);
                Assert.Equal(new[] { day.AddDays(3) }, Rows(log).Select(r => r.TimeStampLT).ToArray());

                // With the end moved before the start, SearchEventLogs is invoked directly;
                // reflection copies the by-reference third argument back into the array, where the
                // message it set is read.
                end.Value = day;
                object[] arguments = { false, 0, null };
                List<VGEventLog> found = (List<VGEventLog>)typeof(ucAuditing).GetMethod("SearchEventLogs", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(log, arguments);
                Assert.Empty(found);
                // The expected message is read from the console's internal resource class SR, so
                // the test does not depend on its wording.
                Assert.Equal(typeof(ucAuditing).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.SR").GetProperty("StartDateCannotBeGreaterThanEndDate", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), arguments[2]);
            }
        }

        [Fact]
        public void AuditTabOfAUserListsOnlyThatUsersEntries()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Write(scene, 2, "rbrown", RBrown, DateTime.Now);
                Write(scene, 1, "rbrown", RBrown, DateTime.Now);
                Write(scene, 1, "jsmith", JSmith, DateTime.Now);
                // The Audit tab is built without a window: InitializeControls is private and takes
                // an internal enum, so both are reached by reflection, given the user's id as a
                // string and the UserEditorAuditingForm member.
                ucAuditing audit = new ucAuditing();
                Type auditingType = typeof(ucAuditing).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.ucAuditingType");
                typeof(ucAuditing).GetMethod("InitializeControls", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(RepositoryNode), typeof(string), auditingType }, null)
                    .Invoke(audit, new object[] { scene.Repository, RBrown.ToString(), Enum.Parse(auditingType, "UserEditorAuditingForm") });

                List<VGEventLog> rows = Rows(audit);
                // Two of the three entries belong to the given user; the other user's entry is
                // filtered out.
                Assert.Equal(2, rows.Count);
                Assert.All(rows, r => Assert.Equal(RBrown, r.UserId));
            }
        }

        [Fact]
        public void AuditTabOfTheAdministratorListsAChangeHeMadeInTheConsole()
        {
            // Application and role nodes are kept per repository and item for the console's
            // session; earlier scenes' nodes of the same sample repository are let go.
            foreach (Type type in new[] { typeof(ApplicationNode), typeof(RoleNode) })
            {
                ((System.Collections.IDictionary)type.GetField(type == typeof(RoleNode) ? "roleNodes" : "applicationNodes", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            }
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // Nodes are found by display name; Single throws if the sample has no such node or
                // has it twice.
                Node application = scene.Repository.Nodes.Cast<Node>().Single(n => n.DisplayName == "Northwind sample");
                Node roles = application.Nodes.Cast<Node>().Single(n => n.DisplayName == "Roles");
                // RefreshRoleFolder fills the roles folder with its role nodes before the Sales
                // role is looked up.
                roles.GetType().GetMethod("RefreshRoleFolder", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(roles, null);
                // The description change is expected in the log as "Role updated: Sales" under the
                // sample application, attributed to the connected user whose Audit tab is opened
                // below.
                roles.Nodes.Cast<Node>().Single(n => n.DisplayName == "Sales").Description = "Sales staff";

                ucAuditing audit = new ucAuditing();
                Type auditingType = typeof(ucAuditing).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.ucAuditingType");
                typeof(ucAuditing).GetMethod("InitializeControls", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(RepositoryNode), typeof(string), auditingType }, null)
                    .Invoke(audit, new object[] { scene.Repository, JSmith.ToString(), Enum.Parse(auditingType, "UserEditorAuditingForm") });

                Assert.Contains(Rows(audit), r => r.Message == "Role updated: Sales" && r.ApplicationId == SampleApplication);
            }
        }

        [Fact]
        public void EscapeInTheLogWindowsPagerClosesTheWindow()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // The form is shown and messages are pumped so its controls get handles and focus
                // can move into the pager's box.
                using (LoggingForm form = new LoggingForm(scene.Repository))
                {
                    form.Show();
                    Application.DoEvents();
                    ucAuditing log = Field<ucAuditing>(form, "auditing");
                    // The pager's count box is a ToolStripTextBox; its inner TextBox is the
                    // control that receives the key.
                    TextBox entries = Field<ToolStripTextBox>(log, "numberOfRecordsToolStripTextBox").TextBox;
                    entries.Focus();
                    // A keyboard window message carrying Keys.Escape, addressed to the box's
                    // handle.
                    Message escape = Message.Create(entries.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);

                    // PreProcessMessage must report the key as handled before the box sees it, and
                    // the form's result must then be Cancel.
                    Assert.True(entries.PreProcessMessage(ref escape));
                    Assert.Equal(DialogResult.Cancel, form.DialogResult);
                }
            }
        }

        /// <summary>The runtime of the Windows Forms sample on the scene's repository.</summary>
        internal static VGSecurityRuntime SampleRuntime(ConsoleRepositoryScene scene)
        {
            // Opens the sample repository folder as file storage with a runtime for the sample
            // application; each call builds a new runtime over the same files.
            return new VGSecurityRuntime(VGFileRepositoryStorage.Open(Path.Combine(scene.Folder, "NorthwindRepository")), SampleApplication);
        }

        /// <summary>
        /// Writes one entry with the given event id, user name, user id and time; the title and the
        /// message are the same text, and TimeStamp lets the date search work on known times.
        /// </summary>
        private static void Write(ConsoleRepositoryScene scene, int eventId, string user, Guid userId, DateTime time)
        {
            VGLogEntry entry = new VGLogEntry(eventId, "Logon of " + user, "Logon of " + user) { TimeStamp = time };
            entry.SetUserName(user);
            entry.SetUserId(userId);
            SampleRuntime(scene).WriteLog(entry);
        }

        /// <summary>The log window of the repository as Display Log... opens it.</summary>
        internal static ucAuditing OpenLog(ConsoleRepositoryScene scene)
        {
            // OnLoad is invoked directly instead of showing the form, so the window fills its
            // auditing control without a message loop.
            LoggingForm form = new LoggingForm(scene.Repository);
            typeof(LoggingForm).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
            return (ucAuditing)typeof(LoggingForm).GetField("auditing", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Chooses a criterion in "Search by", fills its field and clicks Search.</summary>
        private static void Search(ucAuditing log, int criterion, Action<Control> fill)
        {
            // Setting SelectedIndex switches the criterion, whose editor is then expected as the
            // first control of pnlControls; fill receives that control.
            Field<ComboBox>(log, "cboSearchFilter").SelectedIndex = criterion;
            if (fill != null)
            {
                fill(Field<FlowLayoutPanel>(log, "pnlControls").Controls[0]);
            }
            // filterButton_Click is the Search button's handler, called here with a null sender.
            typeof(ucAuditing).GetMethod("filterButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(log, new object[] { null, EventArgs.Empty });
        }

        private static List<VGEventLog> Rows(ucAuditing log)
        {
            GridView view = Field<GridView>(log, "grdviewEventLogs");
            // Rows are read by row handle from 0 to RowCount-1, so the list follows what the grid
            // view shows in display order, not its data source.
            return Enumerable.Range(0, view.RowCount).Select(h => (VGEventLog)view.GetRow(h)).ToList();
        }

        internal static T Field<T>(object control, string name)
        {
            // Reads a non-public instance field declared on the object's own runtime type;
            // GetField returns null for a wrong name or a private field of a base class, and
            // GetValue on that null throws.
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }
    }
}
