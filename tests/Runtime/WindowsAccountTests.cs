/*
 * Looks up a local Windows account, declares it as a repository user, and checks that it can only
 * be declared once and is found again by its SID or its repository id. The test needs a local
 * account named root on the machine that runs it.
 */
using System;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Domain.ActiveDirectory;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class WindowsAccountTests
    {
        [Fact]
        public void LocalAccountIsDeclaredOnceAndFoundByItsIdentifier()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The "." prefix stands for the local machine; the user name below comes back with
                // Environment.MachineName in its place.
                VGActiveDirectoryAccount root = VGActiveDirectoryAccount.Find(".\\root");
                // The same name under another domain prefix, and a name with no matching account,
                // both return null.
                Assert.Null(VGActiveDirectoryAccount.Find("OTHERDOMAIN\\root"));
                Assert.Null(VGActiveDirectoryAccount.Find("no-such-account-here"));

                VGMembershipCreateStatus status;
                VGMembershipUser user = f.Runtime.Membership.AddActiveDirectoryEntity(root, null, out status);
                Assert.Equal(VGMembershipCreateStatus.Success, status);
                Assert.Equal(Environment.MachineName + "\\root", user.UserName);
                Assert.Equal(VGAuthenticationMode.Windows, user.AuthenticationMode);

                // A second declaration returns null and reports DuplicateUserName instead of
                // adding a copy.
                Assert.Null(f.Runtime.Membership.AddActiveDirectoryEntity(root, null, out status));
                Assert.Equal(VGMembershipCreateStatus.DuplicateUserName, status);
                // The account's SidValue finds the same user through GetUser on a reopened runtime
                // and through GetUserById. The user's RepositoryId also works with GetUserById.
                Assert.Equal(user.Id, f.Reopen().Membership.GetUser(root.SidValue).Id);
                Assert.Equal(user.Id, f.Runtime.Membership.GetUserById(root.SidValue).Id);
                Assert.Equal(user.Id, f.Runtime.Membership.GetUserById(user.RepositoryId).Id);
            }
        }
    }
}
