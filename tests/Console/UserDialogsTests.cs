/*
 * Drives the user dialogs of the console's users editor on a connected scene and checks what they
 * save in the repository's JSON files. The dialog types are not public, so each one is looked up
 * by full name in the console assembly and created through Activator.CreateInstance with
 * non-public binding. Their fields and properties are read or written through Set, Get and
 * ConsoleDialogAnswers. Where the calling command would act after OK, the test repeats those calls
 * itself from the dialog's properties. Stored parses users.json or roles.json afresh on each call,
 * so each assertion sees what is on disk at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The users editor's dialogs on a connected copy of the Northwind repository: the user's
    /// properties (names and e-mail saved with the dialog's own Save button, which lies inside the
    /// window, beside labels a user reads), the password dialog (its unlock and must-change choices
    /// taken with the new password, and kept by the properties' Save after it), the duplicate-user
    /// dialog (its group and role choices load, and the new user takes the copied user's roles) and
    /// the new-user dialog's roles, each named with its application, filling their box.
    /// </summary>
    [Collection("Console windows")]
    public class UserDialogsTests
    {
        /// <summary>
        /// The console assembly, reached through a public type it holds; inside this class the name
        /// hides System.Console.
        /// </summary>
        private static readonly Assembly Console = typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.RoleNode).Assembly;

        [Fact]
        public void PropertiesDialogSavesNamesAndEmailWithTheSaveButtonInsideTheWindow()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGMembershipUser user = runtime.Membership.GetUser("rbrown");
                // The enum type is only reachable by reflection, so its UsersEditor member is
                // parsed by name and passed as the dialog's fourth constructor argument.
                object usersEditor = Enum.Parse(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucType"), "UsersEditor");
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.EditUserDialog"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { user, scene.Repository, runtime, usersEditor }, null))
                {
                    dialog.Show();
                    // DoEvents lets the dialog finish its layout before the buttons' bounds are
                    // measured.
                    Application.DoEvents();

                    Button save = All(dialog).OfType<Button>().Single(b => b.Name == "btnCustomSave");
                    Button cancel = All(dialog).OfType<Button>().Single(b => b.Name == "btnCustomCancel");
                    // Screen coordinates put the client area and each button's rectangle on the
                    // same scale; Contains requires the whole button inside the client area.
                    Rectangle client = dialog.RectangleToScreen(dialog.ClientRectangle);
                    Assert.True(client.Contains(save.RectangleToScreen(save.ClientRectangle)));
                    Assert.True(client.Contains(cancel.RectangleToScreen(cancel.ClientRectangle)));
                    // No visible control may show a caption starting with these control-name
                    // prefixes; the check runs over every nested control.
                    Assert.DoesNotContain(All(dialog), c => c.Visible && (c.Text.StartsWith("lbl ") || c.Text.StartsWith("grp ") || c.Text.StartsWith("Tb ")));

                    All(dialog).OfType<TextBox>().Single(t => t.Name == "txtCustomFirstName").Text = "Robin";
                    All(dialog).OfType<TextBox>().Single(t => t.Name == "txtCustomLastName").Text = "Browning";
                    All(dialog).OfType<TextBox>().Single(t => t.Name == "txtCustomEmail").Text = "robin.browning@example.org";
                    // PerformClick runs the Save button's click handler, which writes the user;
                    // the file is read after the dialog is disposed.
                    save.PerformClick();
                }

                JToken stored = Stored(scene, "users.json").Single(u => (string)u["UserName"] == "rbrown");
                Assert.Equal("Robin", (string)stored["FirstName"]);
                Assert.Equal("Browning", (string)stored["LastName"]);
                Assert.Equal("robin.browning@example.org", (string)stored["Email"]);
            }
        }

        [Fact]
        public void PropertiesSavedAgainAfterANewQuestionKeepTheAnswerGivenWithIt()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGMembershipUser user = runtime.Membership.GetUser("rbrown");
                object usersEditor = Enum.Parse(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucType"), "UsersEditor");
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.EditUserDialog"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { user, scene.Repository, runtime, usersEditor }, null))
                {
                    dialog.Show();
                    Button save = All(dialog).OfType<Button>().Single(b => b.Name == "btnCustomSave");
                    // The question and answer are set together so the first save stores an answer
                    // hash.
                    All(dialog).OfType<TextBox>().Single(t => t.Name == "txtCustomQuestion").Text = "First pet?";
                    All(dialog).OfType<TextBox>().Single(t => t.Name == "txtCustomAnswer").Text = "Rex";
                    save.PerformClick();
                    // The hash is read back right after the first save and must exist before it
                    // can be compared.
                    string answer = (string)Stored(scene, "users.json").Single(u => (string)u["UserName"] == "rbrown")["PasswordAnswerHash"];
                    Assert.NotNull(answer);

                    All(dialog).OfType<TextBox>().Single(t => t.Name == "txtCustomFirstName").Text = "Robin";
                    // The second save changes only the first name, so the stored answer hash must
                    // stay exactly as the first save left it.
                    save.PerformClick();
                    JToken stored = Stored(scene, "users.json").Single(u => (string)u["UserName"] == "rbrown");
                    Assert.Equal("Robin", (string)stored["FirstName"]);
                    Assert.Equal(answer, (string)stored["PasswordAnswerHash"]);
                }
            }
        }

        [Fact]
        public void PasswordDialogUnlocksTheAccountAndKeepsTheMustChangeChoice()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGMembershipUser user = runtime.Membership.GetUser("rbrown");
                // The account starts locked so the unlock choice has something to undo; LockUser
                // returns true when it locked the user.
                Assert.True(runtime.Membership.LockUser(user));
                // PasswordForm is built with the runtime and the user whose password it sets.
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.PasswordForm"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { runtime, user }, null))
                {
                    dialog.Show();
                    // The same password goes into both boxes so the confirmation check passes.
                    Set(dialog, "txtNewPassword", "Secret#2026");
                    Set(dialog, "txtConfirmationPwd", "Secret#2026");
                    ConsoleDialogAnswers.Field<CheckBox>(dialog, "chkunlock").Checked = true;
                    // The must-change choice starts unticked and is left that way; the saved user
                    // must keep it off.
                    Assert.False(ConsoleDialogAnswers.Field<CheckBox>(dialog, "chkmustChangePassword").Checked);

                    Button ok = ConsoleDialogAnswers.Field<Button>(dialog, "btnOk");
                    // An empty message list means OK raised neither a validation box nor an error
                    // box.
                    List<string> messages = ConsoleDialogAnswers.AnsweringMessageBoxes(dialog, () => ok.PerformClick());
                    Assert.Empty(messages);
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                JToken stored = Stored(scene, "users.json").Single(u => (string)u["UserName"] == "rbrown");
                Assert.False((bool)stored["IsLockedOut"]);
                Assert.False((bool)stored["MustChangePasswordAtNextLogon"]);
                // A second runtime opened on the repository folder, with an empty application id,
                // checks the new password against what is on disk instead of the console's
                // in-memory state.
                VGSecurityRuntime reader = new VGSecurityRuntime(Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage.Open(Path.Combine(scene.Folder, "NorthwindRepository")), Guid.Empty);
                Assert.False(reader.Authenticate("rbrown", "Secret#2026").IsCredentialInvalid);
            }
        }

        [Fact]
        public void SaveAfterANewPasswordThatUnlockedTheAccountKeepsItUnlocked()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGMembershipUser user = runtime.Membership.GetUser("rbrown");
                Assert.True(runtime.Membership.LockUser(user));
                object usersEditor = Enum.Parse(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucType"), "UsersEditor");
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.EditUserDialog"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { user, scene.Repository, runtime, usersEditor }, null))
                {
                    dialog.Show();
                    // The properties dialog shows the lock that LockUser set.
                    Assert.True(All(dialog).OfType<CheckBox>().Single(c => c.Name == "chkCustomLocked").Checked);

                    // The password dialog, once shown, is answered with a new password and Unlock ticked.
                    using (Timer timer = new Timer { Interval = 100 })
                    {
                        // btnCustomChangePwd opens the password form and its click does not return
                        // until the form closes; the timer ticks in that form's message loop,
                        // fills it in and presses OK.
                        timer.Tick += (sender, e) =>
                        {
                            Form password = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "PasswordForm" && f.Visible);
                            if (password != null)
                            {
                                // The timer stops first so a later tick cannot answer the form a
                                // second time.
                                timer.Stop();
                                Set(password, "txtNewPassword", "Secret#2026");
                                Set(password, "txtConfirmationPwd", "Secret#2026");
                                ConsoleDialogAnswers.Field<CheckBox>(password, "chkunlock").Checked = true;
                                ConsoleDialogAnswers.Field<Button>(password, "btnOk").PerformClick();
                            }
                        };
                        timer.Start();
                        All(dialog).OfType<Button>().Single(b => b.Name == "btnCustomChangePwd").PerformClick();
                    }
                    // The password form's OK has already written the unlock to disk before the
                    // properties dialog saves.
                    Assert.False((bool)Stored(scene, "users.json").Single(u => (string)u["UserName"] == "rbrown")["IsLockedOut"]);

                    // The properties dialog was opened while the lock box was ticked; its Save
                    // must not restore the lock.
                    All(dialog).OfType<Button>().Single(b => b.Name == "btnCustomSave").PerformClick();
                }

                Assert.False((bool)Stored(scene, "users.json").Single(u => (string)u["UserName"] == "rbrown")["IsLockedOut"]);
            }
        }

        [Fact]
        public void DuplicateDialogCopiesTheUsersRolesWhenItsChoiceIsLeftOn()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                VGMembershipUser rbrown = runtime.Membership.GetUser("rbrown");
                // The duplicate dialog is built with the repository node and true.
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VisualGuard.DuplicateUserCreationForm"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { scene.Repository, true }, null))
                {
                    dialog.Show();
                    // The dialog offers exactly two choices whose names start with chkIs, one for
                    // groups and one for roles, and both must be ticked, visible and captioned.
                    List<CheckBox> choices = All(dialog).OfType<CheckBox>().Where(c => c.Name.StartsWith("chkIs")).ToList();
                    Assert.Equal(2, choices.Count);
                    Assert.All(choices, c => Assert.True(c.Checked && c.Visible && c.Text.Length > 0));

                    Set(dialog, "usernameTextBox", "kwhite");
                    Set(dialog, "newPasswordTextBox", "Secret#2026");
                    Set(dialog, "confirmationPasswordTextBox", "Secret#2026");
                    Set(dialog, "emailTextBox", "kwhite@example.org");

                    // What the users editor's Duplicate command does once the dialog closes with OK.
                    VGDuplicateUserEventArgs choice = new VGDuplicateUserEventArgs
                    {
                        IsAssignIdenticalGroupsToUser = Get<bool>(dialog, "IsAssignUserToIdenticalGroups"),
                        IsGrantIdenticalRolesToUser = Get<bool>(dialog, "IsGrantIdenticalRolesToUser"),
                    };
                    // status is an out argument, so it is only declared here.
                    VGMembershipCreateStatus status;
                    // rbrown is the user being copied; the dialog's properties supply the new
                    // account's fields, and choice supplies the group and role options.
                    runtime.Membership.DuplicateVGUser(rbrown, Get<string>(dialog, "Username"), Get<string>(dialog, "Password"), Get<string>(dialog, "Email"),
                        Get<string>(dialog, "Firstname"), Get<string>(dialog, "Lastname"), Get<string>(dialog, "PasswordQuestion"), Get<string>(dialog, "PasswordAnswer"),
                        Get<bool>(dialog, "MustChangePasswordAtNextLogon"), choice, out status);
                    Assert.Equal(VGMembershipCreateStatus.Success, status);
                }

                JToken kwhite = Stored(scene, "users.json").Single(u => (string)u["UserName"] == "kwhite");
                Assert.Equal("kwhite@example.org", (string)kwhite["Email"]);
                string id = (string)kwhite["Id"];
                JToken sales = Stored(scene, "roles.json").Single(r => (string)r["Name"] == "Sales");
                // kwhite's Id among Sales' members shows that the role was copied from rbrown.
                Assert.Contains(id, sales["Members"].Select(m => (string)m));
            }
        }

        [Fact]
        public void NewUserDialogCreatesTheUserWithTheApplicationsDefaultRole()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                VGSecurityRuntime runtime = Runtime(scene);
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VisualGuard.UserCreationForm"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { scene.Repository }, null))
                {
                    // What Users > Add User... hands the dialog: each application's default role, pre-selected.
                    Dictionary<string, VGRole> defaults = new Dictionary<string, VGRole>();
                    // Collects each application's default role, skipping applications that have
                    // none and roles that cannot be granted to a user.
                    foreach (VGApplication application in runtime.Application.GetAllApplications())
                    {
                        VGRole role = runtime.Roles.GetDefaultRole(application);
                        if (role != null && role.CanBeGrantedToUser)
                        {
                            // The key joins the application id and the role id as strings, one
                            // entry per application.
                            defaults.Add(role.RoleId.AppId.ToString() + role.RoleId.RoleId.ToString(), role);
                        }
                    }
                    Type rolesType = Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VGUserRoles");
                    // VGUserRoles is not public; it is built from the dictionary and set on the
                    // dialog before Show, so the dialog opens with those roles selected.
                    object roles = Activator.CreateInstance(rolesType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { defaults }, null);
                    dialog.GetType().GetProperty("objVGUserRoles", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(dialog, roles);
                    dialog.Show();
                    Set(dialog, "usernameTextBox", "lgreen");
                    Set(dialog, "newPasswordTextBox", "Summer#55");
                    Set(dialog, "confirmationPasswordTextBox", "Summer#55");
                    Set(dialog, "emailTextBox", "lgreen@example.org");
                    Set(dialog, "txtFirstname", "Lee");

                    // What the command does once the dialog closes with OK.
                    VGMembershipCreateStatus status;
                    // Creates the user from the dialog's property values with Guid.Empty as the
                    // final argument; status must be Success before any role is saved.
                    VGMembershipUser user = runtime.Membership.CreateUser(Get<string>(dialog, "Username"), Get<string>(dialog, "Password"), Get<string>(dialog, "Email"),
                        Get<string>(dialog, "PasswordQuestion"), Get<string>(dialog, "PasswordAnswer"), true, "", Get<string>(dialog, "Firstname"), Get<string>(dialog, "Lastname"),
                        Get<bool>(dialog, "MustChangePasswordAtNextLogon"), Guid.Empty, out status);
                    Assert.Equal(VGMembershipCreateStatus.Success, status);
                    // The repository node's non-public SaveSelectedRolesForUser grants the roles
                    // held in the VGUserRoles object to the new user.
                    scene.Repository.GetType().GetMethod("SaveSelectedRolesForUser", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scene.Repository, new object[] { user, roles });
                }

                JToken lgreen = Stored(scene, "users.json").Single(u => (string)u["UserName"] == "lgreen");
                Assert.Equal("Lee", (string)lgreen["FirstName"]);
                JToken sales = Stored(scene, "roles.json").Single(r => (string)r["Name"] == "Sales");
                // lgreen's Id among Sales' members shows that the sample application's default
                // role was granted.
                Assert.Contains((string)lgreen["Id"], sales["Members"].Select(m => (string)m));
            }
        }

        [Fact]
        public void NewUserDialogListsEachRoleWithItsApplicationBelowTheBoxCaption()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                using (Form dialog = (Form)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VisualGuard.UserCreationForm"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { scene.Repository }, null))
                {
                    dialog.Show();
                    // DoEvents lets docking and layout finish before the bounds are compared.
                    Application.DoEvents();
                    CheckedListBox roles = All(dialog).OfType<CheckedListBox>().Single();
                    Control list = roles.Parent;
                    // The list's container must fill its parent's display rectangle, the area
                    // under the box's caption.
                    Assert.Equal(list.Parent.DisplayRectangle, list.Bounds);
                    // Each item reads "application.role"; the three roles come from two
                    // applications and are sorted before comparing.
                    Assert.Equal(new[] { "Northwind sample.Administrator", "Northwind sample.Sales", "Visual Guard Console.Administrator" },
                        roles.Items.Cast<object>().Select(i => i.ToString()).OrderBy(t => t));
                }
            }
        }

        /// <summary>
        /// Reads a private field by name and casts it to TextBox; a wrong field name makes GetField
        /// return null, and GetValue then throws a NullReferenceException.
        /// </summary>
        private static void Set(Form dialog, string field, string text)
        {
            ((TextBox)dialog.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = text;
        }

        private static VGSecurityRuntime Runtime(ConsoleRepositoryScene scene)
        {
            // The runtime is the repository node's Runtime property, which may be non-public.
            return Get<VGSecurityRuntime>(scene.Repository, "Runtime");
        }

        private static T Get<T>(object owner, string property)
        {
            // Reads a public or non-public instance property; a value type must match T exactly to
            // unbox.
            return (T)owner.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        private static JArray Stored(ConsoleRepositoryScene scene, string file)
        {
            // Reads the file from the repository folder in the scene, so each call sees the latest
            // save.
            return JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", file)));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth-first walk that yields each control before its children.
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
