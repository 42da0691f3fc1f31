/*
 * Checks that an account's roles are read and replaced through its Principal information.
 * Assigning a new role id array and saving with UpdateUser leaves only Sales, as a reopened
 * runtime shows.
 */
using System.Linq;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Role;
using Xunit;

namespace Program.Tests.Runtime
{
    public class PrincipalRolesTests
    {
        [Fact]
        public void RolesOfAnAccountAreReadAndReplacedThroughItsPrincipalInformation()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGMembershipUser jsmith = f.Runtime.Membership.GetUser("jsmith");
                VGIPrincipalInformation principal = jsmith.Principal;
                Assert.Contains(f.Administrator.RoleId, principal.Roles);

                principal.Roles = new[] { f.Sales.RoleId };
                f.Runtime.Membership.UpdateUser(jsmith);

                VGRoleId[] saved = f.Reopen().Membership.GetUser("jsmith").Principal.Roles;
                // A saved role id carries the role's RepositoryId as its RoleId value.
                Assert.Equal(new[] { f.Sales.RepositoryId }, saved.Select(r => r.RoleId).ToArray());
            }
        }
    }
}
