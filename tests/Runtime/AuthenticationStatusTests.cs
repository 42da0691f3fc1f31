/*
 * Checks how VGAuthenticationStatus flags describe a log-on. A wrong password sets AccesDenied
 * without ValidUser or AccessGranted. A role refusal from a PermissionsLoading handler fails and
 * cancels the log-on but keeps ValidUser and leaves no principal. A successful log-on's status
 * equals both AccessGranted and Success, so those two names hold the same value.
 */
using Talmerex.VisualGuard.Security;
using Xunit;

namespace Program.Tests.Runtime
{
    public class AuthenticationStatusTests
    {
        [Fact]
        public void RefusalsAreDeniedAValidUserKeepsValidUserWhenHisRolesAreRefusedAndOnlySuccessIsGranted()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGAuthenticationStatus wrong = f.Runtime.Authenticate("clerk", "wrong").Status;
                Assert.Equal(VGAuthenticationStatus.AccesDenied, wrong & VGAuthenticationStatus.AccesDenied);
                Assert.NotEqual(VGAuthenticationStatus.ValidUser, wrong & VGAuthenticationStatus.ValidUser);
                Assert.NotEqual(VGAuthenticationStatus.AccessGranted, wrong & VGAuthenticationStatus.AccessGranted);

                f.Runtime.PermissionsLoading += (s, e) => e.Status = VGAuthorizationStatus.RoleRefused;
                VGAuthenticationState refused = f.Runtime.Authenticate("clerk", "clerkpwd");
                Assert.True(refused.IsFailed);
                Assert.True(refused.IsCanceled);
                Assert.Equal(VGAuthenticationStatus.ValidUser, refused.Status & VGAuthenticationStatus.ValidUser);
                Assert.Null(f.Runtime.Principal);

                // Reopen gives a runtime without the refusing handler, so the same credentials
                // succeed.
                VGAuthenticationState granted = f.Reopen().Authenticate("clerk", "clerkpwd");
                Assert.Equal(VGAuthenticationStatus.AccessGranted, granted.Status);
                Assert.Equal(VGAuthenticationStatus.Success, granted.Status);
            }
        }
    }
}
