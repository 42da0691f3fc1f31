/*
 * Drives the console's Password Policy command on a scene repository with a scripted dialog
 * answer. Each test connects as the administrator and runs the repository node's private
 * authorization setup so the command is enabled. It then invokes the edit command while a
 * ConsoleDialogAnswers scope intercepts the dialog: the callback reads fields, calls the OK
 * handler and returns OK. The first test checks that a length set in the dialog reaches the
 * repository file and the runtime's password check. The second checks that a grace-login count
 * left untouched is saved back as it was.
 */
using System.IO;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Action > Password Policy… on a repository: the dialog shows the repository's policy, and the
    /// minimum length set in it is saved and then refuses shorter passwords.
    /// </summary>
    [Collection("Console windows")]
    public class PasswordPolicyTests
    {
        [Fact]
        public void MinimumLengthSetInTheDialogIsSavedAndRefusesShorterPasswords()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                // As the Action menu is built: the administrator's rights enable its commands.
                ConsoleDialogAnswers.Call(scene.Repository, "InitializeAuthorizationVariables");
                // -1 stays only if the callback never ran, so the later assertion also proves the
                // dialog was shown.
                int shownLength = -1;
                using (new ConsoleDialogAnswers(form =>
                {
                    PasswordPolicyControl policy = ConsoleDialogAnswers.Field<PasswordPolicyControl>(form, "passwordPolicyControl");
                    NumericUpDown length = ConsoleDialogAnswers.Field<NumericUpDown>(policy, "minRequiredPasswordLengthNumericUpDown");
                    // The rules' group keeps its height inside the dialog, so the field is shown.
                    Assert.InRange(length.Bottom, 1, length.Parent.Height);
                    // Read before the change, so the assertion checks what a fresh repository
                    // shows.
                    shownLength = (int)length.Value;
                    length.Value = 8;
                    // The OK handler is called directly to save the policy, and the result is then
                    // set on the form as the button would.
                    ConsoleDialogAnswers.Call(form, "okButton_Click", form, System.EventArgs.Empty);
                    form.DialogResult = DialogResult.OK;
                    return DialogResult.OK;
                }))
                {
                    // The command is private on the repository node; showing its dialog is what
                    // triggers the callback above.
                    ConsoleDialogAnswers.Call(scene.Repository, "EditPasswordPolicy");
                }

                // Zero shown means the fresh repository sets no minimum length.
                Assert.Equal(0, shownLength);
                Assert.Contains("\"MinRequiredPasswordLength\": 8", File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "repository.json")));
                VGSecurityRuntime runtime = scene.Repository.CreateRuntime();
                // With a minimum of 8, "short1" (6 characters) fails and "longer-one" (10
                // characters) passes.
                Assert.False(runtime.PasswordPolicy.CheckNewPassword("short1"));
                Assert.True(runtime.PasswordPolicy.CheckNewPassword("longer-one"));
            }
        }

        [Fact]
        public void StoredLogOnsAfterExpiryAreSavedBackUnchanged()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                // The count is stored through a separate runtime before connecting, so the
                // console's dialog reads it from the repository.
                VGSecurityRuntime stored = scene.Repository.CreateRuntime();
                stored.PasswordPolicy.GraceLoginsAllowed = 2;
                stored.PasswordPolicy.Update();
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                ConsoleDialogAnswers.Call(scene.Repository, "InitializeAuthorizationVariables");
                int shownCount = -1;
                using (new ConsoleDialogAnswers(form =>
                {
                    PasswordPolicyControl policy = ConsoleDialogAnswers.Field<PasswordPolicyControl>(form, "passwordPolicyControl");
                    // The value is only read, and OK is pressed without any change to the field.
                    shownCount = (int)ConsoleDialogAnswers.Field<NumericUpDown>(policy, "graceLoginsAllowedNumericUpDown").Value;
                    ConsoleDialogAnswers.Call(form, "okButton_Click", form, System.EventArgs.Empty);
                    form.DialogResult = DialogResult.OK;
                    return DialogResult.OK;
                }))
                {
                    ConsoleDialogAnswers.Call(scene.Repository, "EditPasswordPolicy");
                }

                // Shown one lower, as the repository's policy information counts them.
                Assert.Equal(1, shownCount);
                // The dialog shows 1, but saving must not write that lowered value back, so the
                // stored count stays 2.
                Assert.Equal(2, scene.Repository.CreateRuntime().PasswordPolicy.GraceLoginsAllowed);
            }
        }
    }
}
