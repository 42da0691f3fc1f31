using Program.Tests.Part010;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Authentication;
using Xunit;

namespace Program.Tests.Part013
{
    /// <summary>
    /// The mode the WPF sample hands the WPF login dialog, against the modes the dialog starts
    /// with (its SupportedAuthenticationModes are the runtime's allowed modes, which its
    /// SelectedAuthenticationMode must contain), on the sample's configuration.
    /// </summary>
    [Collection("VGSecurityManager")]
    public class LoginModeTests
    {
        private static bool Accepted(VGAuthenticationMode supported, VGAuthenticationMode mode) => (supported & mode) == mode;

        [Fact]
        public void TheSamplesModeIsTheDialogsOwnAccountsModeAllowedByItsConfigurationAndLogsOn()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                // App.xaml.cs: SelectedAuthenticationMode = UserDefinitionOrActiveDirectoryImport;
                // VGLoginForm takes the repository's own accounts (its VisualGuard label) as Other.
                VGAuthenticationMode mode = VGAuthenticationMode.UserDefinitionOrActiveDirectoryImport;
                Assert.Equal(VGAuthenticationMode.Other, mode);

                VGAuthenticationMode supported = f.Runtime.AllowedAuthenticationModes;
                Assert.True(Accepted(supported, mode));
                Assert.False(Accepted(supported, VGAuthenticationMode.WindowsGiven));

                // The credential the dialog's OK builds for Other.
                VGAuthenticationResponse response = f.Runtime.Authenticate(new VGAuthenticationRequest(new VGNamePasswordCredential("demo.user", "pwd")));
                Assert.False(((VGAuthenticationState)response).IsFailed);
                Assert.Equal("demo.user", f.Runtime.Principal.Identity.Name);
            }
        }
    }
}
