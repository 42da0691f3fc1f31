/*
 * Runs the Remove command on a granted permission, a role and the application while
 * ConsoleDialogAnswers answers the confirmation, and compares the repository's stored JSON files
 * before and after. Stored joins the JSON files in name order, so any stored change shows as a
 * different string; the log is read separately. Remove counts the questions asked, so a command
 * that asks twice or not at all fails the test. The node tree is disposed in finally whether or
 * not an assertion fails.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The command Remove asks the node's question once, before anything is removed: No keeps
    /// the node and the repository as they were, Yes removes. An application asks for a code.
    /// </summary>
    [Collection("Console windows")]
    public class NodeRemovalQuestionsTests
    {
        private static string Stored(ConsoleRepositoryScene scene)
        {
            // Files are sorted by name so two reads of unchanged files give equal strings.
            return string.Concat(Directory.GetFiles(Path.Combine(scene.Folder, "NorthwindRepository"), "*.json").OrderBy(f => f).Select(File.ReadAllText));
        }

        /// <summary>Runs the command Remove, answering its questions; returns how many were asked.</summary>
        private static int Remove(Node node, DialogResult answer)
        {
            List<Form> questions = new List<Form>();
            // The handler records each form it is given and returns the chosen answer instead of
            // showing it, so the count tells how many questions the command asked.
            using (new ConsoleDialogAnswers(form => { questions.Add(form); return answer; }))
            {
                node.MenuAction(Node.RemoveNodeAction);
            }
            return questions.Count;
        }

        [Fact]
        public void RevokingAPermissionFromARoleAsksFirst()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    RoleNode sales = PermissionNodeTests.Find<RoleNode>(PermissionNodeTests.Northwind(scene), "Sales");
                    GrantedPermissionNode granted = sales.Nodes.Cast<Node>().OfType<GrantedPermissionNode>().First();
                    string before = Stored(scene);

                    // Cancel asks once and leaves the files and the node as they were; OK then
                    // asks once more, disposes the node and changes the files.
                    Assert.Equal(1, Remove(granted, DialogResult.Cancel));
                    Assert.Equal(before, Stored(scene));
                    Assert.False(granted.IsDisposed);

                    Assert.Equal(1, Remove(granted, DialogResult.OK));
                    Assert.True(granted.IsDisposed);
                    Assert.NotEqual(before, Stored(scene));
                }
                finally
                {
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void RoleIsDeletedOnlyOnceTheUserSaysYes()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    ApplicationNode application = PermissionNodeTests.Northwind(scene);
                    // A role held by no user (Add Role is behind the licence): the form asks.
                    VGSecurityRuntime runtime = (VGSecurityRuntime)typeof(ApplicationNode).GetProperty("Runtime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(application);
                    // The role is created through the runtime, not the console's menu;
                    // RefreshRoles makes the application node list it.
                    runtime.Roles.CreateRole("Auditor", (VGApplication)typeof(ApplicationNode).GetProperty("objVGApplication", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(application));
                    application.MenuAction("RefreshRoles");
                    RoleNode role = PermissionNodeTests.Find<RoleNode>(application, "Auditor");
                    string id = role.Id.ToString();

                    Assert.Equal(1, Remove(role, DialogResult.Cancel));
                    Assert.Contains(id, Stored(scene));
                    Assert.False(role.IsDisposed);

                    Assert.Equal(1, Remove(role, DialogResult.OK));
                    // After Yes, the role's id is gone from the stored files and the node is
                    // disposed.
                    Assert.DoesNotContain(id, Stored(scene));
                    Assert.True(role.IsDisposed);
                    string log = File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "log.jsonl"));
                    // [^\n]* keeps each match inside one log line, and Single requires exactly one
                    // Role deleted line naming the role.
                    Assert.Single(Regex.Matches(log, "Role deleted[^\\n]*Auditor").Cast<Match>());
                }
                finally
                {
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void ApplicationIsKeptWhenTheCodeTypedIsWrong()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    ApplicationNode application = PermissionNodeTests.Northwind(scene);
                    string before = Stored(scene);
                    string caption = null;
                    bool stayed = false;
                    // This handler really shows the form, so its Shown handler can type a wrong
                    // code, press OK and then Enter through ProcessDialogKey, and only then
                    // cancel.
                    using (new ConsoleDialogAnswers(form =>
                    {
                        caption = form.Text;
                        form.Shown += (sender, e) =>
                        {
                            // A wrong code and OK (or Enter): the form stays; then Cancel.
                            ConsoleDialogAnswers.Field<TextBox>(form, "codeTextBox").Text = "0";
                            ConsoleDialogAnswers.Field<Button>(form, "okButton").PerformClick();
                            form.GetType().GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Keys.Enter });
                            // DialogResult still None after both attempts means the form stayed
                            // open on the wrong code.
                            stayed = form.DialogResult == DialogResult.None;
                            ConsoleDialogAnswers.Field<Button>(form, "cancelButton").PerformClick();
                        };
                        return form.ShowDialog();
                    }))
                    {
                        application.MenuAction(Node.RemoveNodeAction);
                    }

                    Assert.True(stayed);
                    Assert.NotEqual("", caption);
                    // The caption differs from the generic DeleteNodeConfirmationForm's, so the
                    // application asks through a different form.
                    Assert.NotEqual(new DeleteNodeConfirmationForm().Text, caption);
                    // Cancelling after the wrong code leaves the stored files unchanged and the
                    // application node undisposed.
                    Assert.Equal(before, Stored(scene));
                    Assert.False(application.IsDisposed);
                }
                finally
                {
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }
    }
}
