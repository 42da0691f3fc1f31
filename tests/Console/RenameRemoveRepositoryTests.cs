/*
 * Connects to the scene's repository as jsmith, renames it, then removes it from the console's
 * list. After each step the console's configuration is read back, to see the repository first
 * listed under the new name and then not listed at all.
 */
using System.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The console's list of repositories: renaming an entry and removing it from the list rewrite
    /// the console's configuration, and the tree follows.
    /// </summary>
    [Collection("Console windows")]
    public class RenameRemoveRepositoryTests
    {
        [Fact]
        public void RenamedThenRemovedEntryIsWrittenToTheConfiguration()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // Rename must be offered as an enabled item of the repository node's menu before
                // Rename is called.
                Assert.True(scene.Repository.GetMenuItems(true, true).Single(i => i.Command == Node.RenameAction).Enabled);

                Assert.True(scene.Repository.Rename("Northwind 2"));
                Assert.Equal(new[] { "Northwind 2" }, VGSecuritySettingsHelper.GetSecuritySettings(scene.Configuration).Repositories.Cast<VGRepositoryData>().Select(r => r.Name).ToArray());

                // Removal must empty the tree's root as well as the repository list in the
                // configuration.
                scene.Repository.DeleteFromRepositoryList();
                Assert.Empty(scene.Root.Nodes);
                Assert.Empty(VGSecuritySettingsHelper.GetSecuritySettings(scene.Configuration).Repositories.Cast<VGRepositoryData>());
            }
        }
    }
}
