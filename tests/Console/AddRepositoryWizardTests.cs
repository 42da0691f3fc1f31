/*
 * Creates a file repository through the console's Add Repository wizard, pressing Next and Back on
 * it directly and asserting the page reached after each step through WizardSteps. Each test
 * instance points the application storage file at a new temporary file and uses a new folder for
 * the repository; Dispose removes both and puts the storage file back. Once the wizard reports the
 * repository ready, a security runtime is opened on the folder to check its name and that the
 * administrator entered in the wizard can log on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The console's Add Repository wizard, driven page by page with Next and Back, creates a file
    /// repository.
    /// </summary>
    [Collection("Console windows")]
    public class AddRepositoryWizardTests : IDisposable
    {
        /// <summary>
        /// The storage file in use before the test, put back in Dispose.
        /// </summary>
        private readonly string previousStorage = VGApplicationStorage.FileName;
        /// <summary>
        /// A new folder name per test instance, so runs never share a repository.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "vgwizard-" + Guid.NewGuid().ToString("N"));

        public AddRepositoryWizardTests()
        {
            // Each instance gets its own storage file, so whatever the wizard saves does not reach
            // the file used before.
            VGApplicationStorage.FileName = Path.Combine(Path.GetTempPath(), "vgwizard-" + Guid.NewGuid().ToString("N") + ".json");
        }

        public void Dispose()
        {
            File.Delete(VGApplicationStorage.FileName);
            VGApplicationStorage.FileName = previousStorage;
            // The folder exists only if the test got as far as creating it.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FileRepositoryIsCreatedPageByPageAndBackRetracesTheWay()
        {
            Directory.CreateDirectory(folder);
            // The creation runs on a background worker whose end comes back through this
            // thread's message queue, pumped below.
            SynchronizationContext previous = SynchronizationContext.Current;
            // Installed so the worker's completion is posted back to this thread; the previous
            // context is restored in finally.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                CreateThroughTheWizard();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }

            VGSecurityRuntime runtime = new VGSecurityRuntime(new VGFileRepositoryData("Created", folder));
            Assert.Equal("Created", runtime.Repository.GetCurrentRepository().RepositoryName);
            // Authentication must succeed with the name and password typed on the administrator
            // page.
            Assert.False(runtime.Authenticate("admin", "Secret123", VGAuthenticationMode.VisualGuard).IsFailed);
        }

        private void CreateThroughTheWizard()
        {
            using (AddRepositoryWizard form = new AddRepositoryWizard(null, new RootNode(null), false))
            {
                Wizard wizard = WizardSteps.Field<Wizard>(form, "wizard");
                form.Show();
                Assert.Equal("firstWizardPage", wizard.Page.Name);
                // The first page has no page to go back to.
                Assert.False(wizard.BackEnabled);
                WizardSteps.Next(wizard, "createOrSelectWizardPage");
                WizardSteps.Next(wizard, "selectTypeWizardPage");
                WizardSteps.Next(wizard, "createFileRepositoryWizardPage");
                WizardSteps.Field<TextBox>(form, "creationPathTextBox").Text = folder;
                WizardSteps.Next(wizard, "supportedAuthenticationModeWizardPage");
                // Next stays disabled while no authentication mode is checked, and checking one
                // enables it.
                Assert.False(wizard.NextEnabled);
                WizardSteps.Field<CheckBox>(form, "vgAuthenticationModeCheckBox").Checked = true;
                Assert.True(wizard.NextEnabled);
                WizardSteps.Next(wizard, "defineAdminWizardPage");

                // Back must retrace the pages in reverse order, and Next from there must take the
                // same way again.
                wizard.Back();
                Assert.Equal("supportedAuthenticationModeWizardPage", wizard.Page.Name);
                wizard.Back();
                Assert.Equal("createFileRepositoryWizardPage", wizard.Page.Name);
                WizardSteps.Next(wizard, "supportedAuthenticationModeWizardPage");
                WizardSteps.Next(wizard, "defineAdminWizardPage");

                WizardSteps.Field<TextBox>(form, "usernameTextBox").Text = "admin";
                WizardSteps.Field<TextBox>(form, "newPasswordTextBox").Text = "Secret123";
                WizardSteps.Field<TextBox>(form, "confirmationTextBox").Text = "Secret123";
                WizardSteps.Field<TextBox>(form, "repositoryNameTextBox").Text = "Created";
                WizardSteps.Next(wizard, "RepoCreationStatus");
                Stopwatch clock = Stopwatch.StartNew();
                // Polled for up to 60 seconds while pumping messages, so the worker's end can move
                // the wizard on; a timeout shows up in the assertion below as the wrong page.
                while (wizard.Page.Name == "RepoCreationStatus" && clock.Elapsed < TimeSpan.FromSeconds(60))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal("RepositorReadyWizard", wizard.Page.Name);
                // Once the repository is created, the wizard offers no way back.
                Assert.False(wizard.BackEnabled);

                // Next on the ready page closes the wizard with OK.
                wizard.Next();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }

    /// <summary>Steps of the console's wizard form, whose pages and boxes are its private fields.</summary>
    internal static class WizardSteps
    {
        /// <summary>
        /// Reads a private instance field by name through reflection; a wrong name gives a null
        /// field and throws, and a field of another type fails the cast.
        /// </summary>
        public static T Field<T>(AddRepositoryWizard form, string name)
        {
            return (T)typeof(AddRepositoryWizard).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Next(Wizard wizard, string expectedPage)
        {
            // Presses Next and asserts the page it lands on, so a step that stays put or skips a
            // page fails at once.
            wizard.Next();
            Assert.Equal(expectedPage, wizard.Page.Name);
        }
    }
}
