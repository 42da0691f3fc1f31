/*
 * Walks the Add Repository wizard to its page for an existing file repository, points it at the
 * folder of a RuntimeFixture repository, and finishes it. The wizard must close with OK. Its
 * non-public RepositoryData property must then hold file repository data named as the existing
 * repository and carrying the folder's full path. Application storage is redirected to a per-test
 * file while the test runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Program.Tests.Runtime;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The console's Add Repository wizard adds a file repository that already exists, under the
    /// name the repository has.
    /// </summary>
    [Collection("Console windows")]
    public class SelectExistingRepositoryTests : IDisposable
    {
        private readonly string previousStorage = VGApplicationStorage.FileName;

        public SelectExistingRepositoryTests()
        {
            // Each test instance gets its own storage file; Dispose deletes it and puts the
            // previous name back.
            VGApplicationStorage.FileName = Path.Combine(Path.GetTempPath(), "vgwizard-" + Guid.NewGuid().ToString("N") + ".json");
        }

        public void Dispose()
        {
            File.Delete(VGApplicationStorage.FileName);
            VGApplicationStorage.FileName = previousStorage;
        }

        [Fact]
        public void ExistingFileRepositoryIsSelectedUnderItsOwnName()
        {
            using (RuntimeFixture existing = new RuntimeFixture())
            using (AddRepositoryWizard form = new AddRepositoryWizard(null, new RootNode(null), false))
            {
                Wizard wizard = WizardSteps.Field<Wizard>(form, "wizard");
                form.Show();
                WizardSteps.Next(wizard, "createOrSelectWizardPage");
                // Choosing select on the create-or-select page sends the wizard down the path for
                // an existing repository.
                WizardSteps.Field<RadioButton>(form, "selectRepositoryRadioButton").Checked = true;
                WizardSteps.Next(wizard, "selectTypeWizardPage");
                WizardSteps.Next(wizard, "selectFileRepositoryWizardPage");
                // The file page must be the finish page, so the next Next completes the wizard.
                Assert.True(wizard.Page.IsFinishPage);
                WizardSteps.Field<TextBox>(form, "pathTextBox").Text = existing.Folder;

                wizard.Next();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // RepositoryData is not public, so it is read through reflection.
                VGFileRepositoryData selected = (VGFileRepositoryData)typeof(AddRepositoryWizard)
                    .GetProperty("RepositoryData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Equal("Test", selected.Name);
                // The stored path is expected in the full form of the folder that was typed in.
                Assert.Equal(Path.GetFullPath(existing.Folder), selected.Path);
            }
        }
    }
}
