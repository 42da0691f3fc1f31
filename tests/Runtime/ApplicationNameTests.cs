/*
 * Checks that creating an application under a name already in use throws
 * VGAdministrationException, and that its message names the duplicate.
 */
using Talmerex.VisualGuard.Security;
using Xunit;

namespace Program.Tests.Runtime
{
    [Collection("VGSecurityManager")]
    public class ApplicationNameTests
    {
        [Fact]
        public void SecondApplicationOfTheSameNameIsRefusedWithAMessageForTheAdministrator()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGAdministrationException refused = Assert.Throws<VGAdministrationException>(() => f.Runtime.Application.CreateApplication("Northwind sample", null));
                Assert.Contains("Northwind sample", refused.Message);
            }
        }
    }
}
