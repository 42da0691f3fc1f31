/*
 * Tests that the authentication modes a runtime allows come from the default repository entry in
 * its configuration file. A repository limited to Windows refuses the repository's own accounts,
 * and mode changes made through VGSecuritySettingsHelper are written to the file and read back.
 * The second test pins which alias names of VGAuthenticationMode share a value and how values
 * print.
 */
using System.IO;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Xunit;

namespace Program.Tests.Runtime
{
    public class AuthenticationModeTests
    {
        [Fact]
        public void AllowedModesAreTheConfiguredOnesAndARepositoryWithoutVisualGuardRefusesItsAccounts()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The configuration sits in a "program" subfolder of the fixture folder; the
                // repository's path=".." points back to the fixture's files.
                string configuration = Path.Combine(f.Folder, "program", VGSecurityManager.DefaultConfigurationFilename);
                Directory.CreateDirectory(Path.GetDirectoryName(configuration));
                // The repository entry allows only the Windows mode.
                File.WriteAllText(configuration, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><VisualGuardConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" defaultRepository=\"Northwind\"><repositories>"
                    + "<VGRepositoryData xsi:type=\"VGFileRepositoryData\" name=\"Northwind\" applicationId=\"" + f.Application.RepositoryId + "\" supportedAuthenticationModes=\"Windows\" path=\"..\" />"
                    + "</repositories></VisualGuardConfiguration></configuration>");

                VGSecurityRuntime windowsOnly = new VGSecurityRuntime(configuration);
                Assert.Equal(VGAuthenticationMode.Windows, windowsOnly.AllowedAuthenticationModes);
                // clerk is an account of the repository itself, so it is refused under
                // Windows-only.
                VGAuthenticationState refused = windowsOnly.Authenticate("clerk", "clerkpwd");
                Assert.True(refused.IsFailed);
                // Status combines flags, so the refusal reason is tested by masking rather than by
                // equality.
                Assert.Equal(VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid, refused.Status & VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid);
                Assert.Null(windowsOnly.Principal);

                // Reads the file into settings, changes the allowed modes and writes them back;
                // the attribute lists the flag names separated by a space.
                VGSecuritySettings settings = VGSecuritySettingsHelper.GetSecuritySettings(configuration);
                settings.DefaultRepository.SupportedAuthenticationModes = VGAuthenticationMode.VisualGuard | VGAuthenticationMode.WindowsByCredential;
                VGSecuritySettingsHelper.SetSecuritySettings(configuration, settings);
                Assert.Contains("supportedAuthenticationModes=\"VisualGuard WindowsByCredential\"", File.ReadAllText(configuration));

                VGSecurityRuntime both = new VGSecurityRuntime(configuration);
                Assert.False(both.Authenticate("clerk", "clerkpwd").IsFailed);
                // A runtime built from another runtime reports the same allowed modes.
                Assert.Equal(VGAuthenticationMode.VisualGuard | VGAuthenticationMode.WindowsByCredential, new VGSecurityRuntime(both).AllowedAuthenticationModes);

                // The modes a configuration leaves unset (VisualGuard and Windows) are not written back.
                settings.DefaultRepository.SupportedAuthenticationModes = VGAuthenticationMode.VisualGuard | VGAuthenticationMode.Windows;
                VGSecuritySettingsHelper.SetSecuritySettings(configuration, settings);
                Assert.DoesNotContain("supportedAuthenticationModes", File.ReadAllText(configuration));
                // With the attribute absent, a new runtime allows VisualGuard and Windows.
                Assert.Equal(VGAuthenticationMode.VisualGuard | VGAuthenticationMode.Windows, new VGSecurityRuntime(configuration).AllowedAuthenticationModes);
            }
        }

        [Fact]
        public void NamesCallersUseForAModeHaveItsValueAndEachModePrintsByItsOwnName()
        {
            // The repository's own accounts: the console's Add User, the WPF dialog, the samples.
            Assert.Equal(VGAuthenticationMode.VisualGuard, VGAuthenticationMode.ExternalRepository);
            // Each pair of names has the same underlying value, so a caller's alias selects the
            // same mode as the primary name.
            Assert.Equal(VGAuthenticationMode.VisualGuard, VGAuthenticationMode.Other);
            Assert.Equal(VGAuthenticationMode.VisualGuard, VGAuthenticationMode.UserDefinitionOrActiveDirectoryImport);
            Assert.Equal(VGAuthenticationMode.VisualGuard, VGAuthenticationMode.MembershipCredential);
            Assert.Equal(VGAuthenticationMode.VisualGuard, VGAuthenticationMode.UserName);
            // The WPF dialog's Windows account as it runs, and by name and password.
            Assert.Equal(VGAuthenticationMode.Windows, VGAuthenticationMode.WindowsGiven);
            Assert.Equal(VGAuthenticationMode.WindowsByCredential, VGAuthenticationMode.UserCredential);
            Assert.Equal(VGAuthenticationMode.Passwordless, VGAuthenticationMode.MFA);
            Assert.Equal(VGAuthenticationMode.Custom, VGAuthenticationMode.AuthenticationModule);
            Assert.Equal(VGAuthenticationMode.Federation, VGAuthenticationMode.Adfs);
            // None and Undefined are different values.
            Assert.NotEqual(VGAuthenticationMode.None, VGAuthenticationMode.Undefined);

            Assert.Equal("None", VGAuthenticationMode.None.ToString());
            // An alias prints as its primary name, as with Other here.
            Assert.Equal("VisualGuard", VGAuthenticationMode.Other.ToString());
            Assert.Equal("Windows", VGAuthenticationMode.WindowsGiven.ToString());
            // A combination of modes prints as its flag names joined by ", ".
            Assert.Equal("VisualGuard, Windows", (VGAuthenticationMode.VisualGuard | VGAuthenticationMode.Windows).ToString());
            Assert.Equal("Undefined", VGAuthenticationMode.Undefined.ToString());
        }
    }
}
