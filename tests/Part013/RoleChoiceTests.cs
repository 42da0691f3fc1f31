using System.Linq;
using Program.Tests.Part010;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Part013
{
    /// <summary>
    /// The WPF login's role choice (VGLoginForm.runtime_PermissionsLoading) on the WPF sample's
    /// repository: the dialog opens for a user with several roles when the application's role
    /// selection mode asks for a choice, and the roles it hands back are the user's.
    /// </summary>
    [Collection("VGSecurityManager")]
    public class RoleChoiceTests
    {
        [Fact]
        public void AUserWithTwoRolesChoosesOneAndWorksWithItOnly()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                VGRole[] offered = null;
                VGRoleSelectionMode mode = VGRoleSelectionMode.None;
                f.Runtime.PermissionsLoading += (s, e) =>
                {
                    offered = e.Roles;
                    mode = f.Runtime.Application.GetCurrentApplication().RoleSelectionMode;
                    // What the dialog hands back once the user picked Sales.
                    if (mode != VGRoleSelectionMode.None && mode != VGRoleSelectionMode.AllRolesShortCut && e.Roles.Length > 1)
                    {
                        e.Status = VGAuthorizationStatus.RoleGranted;
                        e.Roles = e.Roles.Where(r => r.Name == "Sales").ToArray();
                    }
                };

                Assert.False(f.Runtime.Authenticate("jsmith", "pwd").IsFailed);
                Assert.Equal(VGRoleSelectionMode.Single, mode);
                Assert.Equal(new[] { "Administrator", "Sales" }, offered.Select(r => r.Name).OrderBy(n => n).ToArray());
                Assert.Equal(new[] { "Sales" }, f.Runtime.Principal.Roles.Select(r => r.Name).ToArray());
                Assert.False(f.Runtime.Principal.HasPermission("/Users/CanAddUser"));

                Assert.False(f.Runtime.Authenticate("rbrown", "pwd").IsFailed);
                Assert.Single(offered);
            }
        }

        [Fact]
        public void CancellingTheRoleChoiceRefusesTheLogOnWithoutAMessage()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                // What the login sets when the role dialog is closed without a choice.
                f.Runtime.PermissionsLoading += (s, e) => e.Status = VGAuthorizationStatus.RoleRefused;

                VGAuthenticationState refused = f.Runtime.Authenticate("jsmith", "pwd");
                Assert.True(refused.IsFailed);
                Assert.Null(f.Runtime.Principal);
                // A valid user's denial: the login shows no failure message and stays open.
                Assert.Equal(VGAuthenticationStatus.AccesDenied | VGAuthenticationStatus.ValidUser, refused.Status & (VGAuthenticationStatus.AccesDenied | VGAuthenticationStatus.ValidUser));
            }
        }
    }
}
