/*
 * Takes the session token from one runtime's log-on and loads it into new runtimes on the same
 * repository. An unchanged token must restore the principal, while a token with altered data or a
 * different user name must be refused.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Xunit;

namespace Program.Tests.Runtime
{
    public class SessionTokenTests
    {
        [Fact]
        public void AnotherRuntimeLoadsThePrincipalFromItsTokenAndRefusesAChangedOne()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                Assert.False(f.Runtime.Authenticate("jsmith", "pwd").IsFailed);
                // The token comes from the principal after a successful log-on.
                VGToken token = f.Runtime.Principal.Token;

                VGSecurityRuntime other = f.Reopen();
                Assert.False(other.LoadSecurity(token).IsFailed);
                Assert.Equal(f.JSmith.Id.ToString(), other.Principal.RepositoryId);
                // The last two characters of the token data are replaced with "xx", so the data no
                // longer matches what was issued.
                Assert.True(f.Reopen().LoadSecurity(new VGToken("jsmith", token.Data.Substring(0, token.Data.Length - 2) + "xx")).IsFailed);
                // The data is intact but paired with another user name, and it is still refused.
                Assert.True(f.Reopen().LoadSecurity(new VGToken("clerk", token.Data)).IsFailed);
            }
        }
    }
}
