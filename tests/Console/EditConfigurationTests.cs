/*
 * Seeds a temp configuration file through VGSecuritySettingsHelper and opens it in
 * EditConfigurationForm with the non-public SetPath. The form is then driven by reflection or
 * through its own controls before the test checks what was saved or shown. One test edits the
 * default repository's path, switches the combo box to the second repository, removes it and
 * presses OK, then reloads the file. The other reads the folder shown for a relative path out of
 * the form's property grid. Dispose deletes the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The configuration editor (File > Edit Configuration) writes a repository it edited and the
    /// removal of another to the configuration file it opened, and shows a relative repository
    /// folder where it is beside that file.
    /// </summary>
    [Collection("Console windows")]
    public class EditConfigurationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named file,
        /// and Dispose deletes only that one.
        /// </summary>
        private readonly string configuration = Path.Combine(Path.GetTempPath(), "vgeditconfig-" + Guid.NewGuid().ToString("N") + ".config");

        public void Dispose()
        {
            File.Delete(configuration);
        }

        /// <summary>
        /// Finds a non-public instance method by name and invokes it. A misspelt name makes
        /// GetMethod return null, and the call then throws NullReferenceException instead of
        /// failing an assertion.
        /// </summary>
        private static object Call(EditConfigurationForm form, string method, params object[] arguments)
        {
            return typeof(EditConfigurationForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, arguments);
        }

        [Fact]
        public void EditedAndRemovedRepositoriesAreSavedToTheConfigurationFile()
        {
            VGSecuritySettings settings = new VGSecuritySettings();
            settings.Repositories.Add(new VGFileRepositoryData("First", "/tmp/first"));
            settings.Repositories.Add(new VGFileRepositoryData("Second", "/tmp/second"));
            // With two repositories and the first as default, the combo box holds two items and
            // the form starts on "First".
            settings.DefaultRepositoryProviderName = "First";
            VGSecuritySettingsHelper.SetSecuritySettings(configuration, settings);

            using (EditConfigurationForm form = new EditConfigurationForm())
            {
                Assert.True((bool)Call(form, "SetPath", configuration));
                // The default repository is the one shown first.
                Assert.Equal("First", form.RepositoryData.Name);
                ((VGFileRepositoryData)form.RepositoryData).Path = "/tmp/moved";

                // Index 1 of the form's only combo box switches RepositoryData to "Second", which
                // removeButton_Click then removes. The path edit above was made before this
                // switch, so the save must keep edits to a repository that is no longer selected.
                form.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
                Assert.Equal("Second", form.RepositoryData.Name);
                Call(form, "removeButton_Click", form, EventArgs.Empty);
                Call(form, "okButton_Click", form, EventArgs.Empty);
            }

            VGSecuritySettings saved = VGSecuritySettingsHelper.GetSecuritySettings(configuration);
            // The expected array holds only "First", so the removal reached the file and nothing
            // was added.
            Assert.Equal(new[] { "First" }, saved.Repositories.Cast<VGRepositoryData>().Select(r => r.Name).ToArray());
            Assert.Equal("/tmp/moved", ((VGFileRepositoryData)saved.Repositories["First"]).Path);
        }

        /// <summary>
        /// Searches an item and its children depth first by label and answers the first match. It
        /// answers null when no item in the subtree has that label.
        /// </summary>
        private static GridItem Item(GridItem item, string label)
        {
            if (item.Label == label)
            {
                return item;
            }
            return item.GridItems.Cast<GridItem>().Select(child => Item(child, label)).FirstOrDefault(found => found != null);
        }

        [Fact]
        public void RelativeFolderIsShownBesideTheConfigurationFile()
        {
            VGSecuritySettings settings = new VGSecuritySettings();
            // "../repo" is relative. The expected value resolves it against the configuration
            // file's folder, not the process's working directory.
            settings.Repositories.Add(new VGFileRepositoryData("First", "../repo"));
            settings.DefaultRepositoryProviderName = "First";
            VGSecuritySettingsHelper.SetSecuritySettings(configuration, settings);

            using (EditConfigurationForm form = new EditConfigurationForm())
            {
                Assert.True((bool)Call(form, "SetPath", configuration));
                PropertyGrid grid = (PropertyGrid)typeof(EditConfigurationForm).GetField("propertyGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                GridItem root = grid.SelectedGridItem;
                // Climbs from the selected item to the root so the search covers the whole grid,
                // whichever item the grid selected first.
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                Assert.Equal(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(configuration), "..", "repo")), Item(root, "DisplayInformation").Value);
            }
        }
    }
}
