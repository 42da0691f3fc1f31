/*
 * Checks that the CRM role provider answers ASP.NET's role questions for users of sample 001's
 * repository. It runs while a Sample001Fixture is the default runtime.
 */
using System.Linq;
using Program.Tests.Part001;
using Talmerex.VisualGuard.Security.CRM;
using Xunit;

namespace Program.Tests.Part023
{
    /// <summary>The CRM role provider answering ASP.NET's role questions from sample 001's repository.</summary>
    [Collection("VGSecurityManager")]
    public class CRMRoleProviderTests
    {
        [Fact]
        public void AClaimUserNameGetsTheRolesOfItsAccount()
        {
            using (new Sample001Fixture())
            {
                VGCRMRoleProvider provider = new VGCRMRoleProvider();
                provider.Initialize("VGCRMRoleProvider", null);

                // A claims-encoded name resolves to the same account as its plain user name, so
                // jsmith gets both roles. A plain name such as rbrown works too.
                Assert.Equal(new[] { "Administrator", "Sales" }, provider.GetRolesForUser("i:0#.w|jsmith").OrderBy(r => r).ToArray());
                Assert.Equal(new[] { "Sales" }, provider.GetRolesForUser("rbrown"));
                Assert.False(provider.IsUserInRole("rbrown", "Administrator"));
            }
        }
    }
}
