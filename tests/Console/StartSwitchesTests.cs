using System;
using System.IO;
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// A console started with /R (its tree's root not allowed to edit the repositories) does not
    /// write a repository added to its tree into its configuration file; a configuration file the
    /// console cannot read at start is left as it is.
    /// </summary>
    [Collection("Console windows")]
    public class StartSwitchesTests : IDisposable
    {
        private readonly string previousStorage = VGApplicationStorage.FileName;
        private readonly string configuration = Path.Combine(Path.GetTempPath(), "vgreadonly-" + Guid.NewGuid().ToString("N") + ".config");

        public StartSwitchesTests()
        {
            VGApplicationStorage.FileName = Path.ChangeExtension(configuration, ".json");
        }

        public void Dispose()
        {
            File.Delete(VGApplicationStorage.FileName);
            VGApplicationStorage.FileName = previousStorage;
            File.Delete(configuration);
            File.Delete(Path.Combine(Path.GetTempPath(), Path.GetFileName(configuration)));
        }

        [Fact]
        public void ReadOnlyConsoleLeavesItsConfigurationAsItIs()
        {
            VGSecuritySettings settings = new VGSecuritySettings();
            settings.Repositories.Add(new VGFileRepositoryData("Kept", "/tmp/kept"));
            settings.DefaultRepositoryProviderName = "Kept";
            VGSecuritySettingsHelper.SetSecuritySettings(configuration, settings);

            // What MainUserControl.InitializeData(readOnly: true) does for /R.
            RootNode root = new RootNode(null) { AllowsToEditRepository = false };
            root.InitializeFromContext(ConfigurationManager.CreateContext(configuration));
            root.AddNode(RepositoryNode.Create(new VGFileRepositoryData("Added", "/tmp/added")));

            VGSecuritySettings saved = VGSecuritySettingsHelper.GetSecuritySettings(configuration);
            Assert.Equal(new[] { "Kept" }, saved.Repositories.Cast<VGRepositoryData>().Select(r => r.Name).ToArray());
        }

        [Fact]
        public void ConfigurationThatCannotBeReadIsKeptAtStart()
        {
            VGSecuritySettings settings = new VGSecuritySettings();
            settings.Repositories.Add(new VGFileRepositoryData("Kept", "/tmp/kept"));
            VGSecuritySettingsHelper.SetSecuritySettings(configuration, settings);
            // A value mistyped by hand, which the section cannot be read with.
            string mistyped = File.ReadAllText(configuration).Replace("anonymousSession=\"false\"", "anonymousSession=\"no\"");
            File.WriteAllText(configuration, mistyped);

            RootNode root = new RootNode(null) { AllowsToEditRepository = true };
            root.InitializeFromContext(ConfigurationManager.CreateContext(configuration));

            Assert.Equal(mistyped, File.ReadAllText(configuration));
        }
    }
}
