/*
 * Checks that a repository added to the console's tree outlives the console. A file repository is
 * created with an administrator, and its node is added to a root read from a fresh configuration
 * file. That file is then read into a second root, as a restarted console would read it. The test
 * checks the listing, the default repository, the stored path and the administrator's log-on. The
 * constructor points application storage at a per-test file; Dispose deletes the files and the
 * folder and restores the previous storage name.
 */
using System;
using System.IO;
using System.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.RepositoryData.Information;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// A repository the wizard created and the console's tree took in is written to the console's
    /// configuration; a console started again lists it, and its administrator logs on to it.
    /// </summary>
    [Collection("Console windows")]
    public class ReopenRepositoryTests : IDisposable
    {
        private readonly string previousStorage = VGApplicationStorage.FileName;
        /// <summary>
        /// A new Guid per instance keeps the repository folder apart from other runs; the
        /// configuration and storage files share its name with another extension.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "vgreopen-" + Guid.NewGuid().ToString("N"));
        private readonly string configuration;

        public ReopenRepositoryTests()
        {
            configuration = folder + ".config";
            // Application storage is a static setting, so its earlier value is held in a field and
            // restored by Dispose.
            VGApplicationStorage.FileName = folder + ".json";
        }

        public void Dispose()
        {
            // File.Delete does nothing for a missing file, so Dispose works whether or not the
            // test wrote each file.
            File.Delete(VGApplicationStorage.FileName);
            VGApplicationStorage.FileName = previousStorage;
            File.Delete(configuration);
            File.Delete(Path.Combine(Path.GetTempPath(), Path.GetFileName(configuration)));
            if (Directory.Exists(folder))
            {
                // Removes, with all its contents, the repository the test created in the folder.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CreatedRepositoryIsListedAfterARestartAndItsAdministratorLogsOn()
        {
            VGRepositoryData created = VGRepositoryManager.CreateRepositoryDataForFile(VGAuthenticationMode.VisualGuard, folder);
            created.Name = "Reopened";
            Assert.Equal(RepositoryState.Valid, new VGRepositoryManager(created).Create(new VGNamePasswordCredential("admin", "Secret123")));

            RootNode first = new RootNode(null) { AllowsToEditRepository = true };
            first.InitializeFromContext(ConfigurationManager.CreateContext(configuration));
            // With AllowsToEditRepository set, adding the node is what writes the repository into
            // the configuration that the second root reads.
            first.AddNode(RepositoryNode.Create(created));

            // A second root on the same file stands for a console started again; only the file
            // carries anything over.
            RootNode restarted = new RootNode(null) { AllowsToEditRepository = true };
            restarted.InitializeFromContext(ConfigurationManager.CreateContext(configuration));

            Assert.Equal(new[] { "Reopened" }, restarted.Nodes.Cast<Node>().Select(n => n.Name).ToArray());
            Assert.Equal("Reopened", restarted.DefaultRepository.Name);
            VGFileRepositoryData listed = (VGFileRepositoryData)VGSecuritySettingsHelper.GetSecuritySettings(configuration).Repositories["Reopened"];
            // The configuration must keep the exact folder the repository was created in.
            Assert.Equal(folder, listed.Path);
            VGSecurityRuntime console = new VGSecurityRuntime(listed);
            // A right and a wrong password show that the listed path reaches the repository the
            // manager created.
            Assert.False(console.Authenticate("admin", "Secret123", VGAuthenticationMode.VisualGuard).IsFailed);
            Assert.True(console.Authenticate("admin", "wrong", VGAuthenticationMode.VisualGuard).IsFailed);
        }
    }
}
