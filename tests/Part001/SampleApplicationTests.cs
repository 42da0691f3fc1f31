using System;
using System.IO;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Part001
{
    /// <summary>
    /// The samples' applications in their shipped repositories are of the kind of program they
    /// secure, so the console loads the secured assembly once it is chosen.
    /// </summary>
    public class SampleApplicationTests
    {
        [Theory]
        [InlineData("001", "6f57bdba-3154-4968-84c4-e8fdb747c9b5")]
        [InlineData("010", "1f11a91d-02b7-43a8-b1a9-c279ae9dd305")]
        public void TheSampleApplicationIsAWindowsProgramOfTheNetFrameworkInCSharp(string sample, string id)
        {
            string folder = sample == "001" ? AppDomain.CurrentDomain.BaseDirectory : Part010.Sample010Fixture.Shipped;
            VGApplication application = VGFileRepositoryStorage.Open(Path.Combine(folder, "NorthwindRepository")).FindApplication(new Guid(id));
            Assert.Equal(VGApplicationType.WinForms, application.ApplicationType);
            Assert.Equal(VGApplicationFrameworkType.NetFramework, application.FrameworkType);
            Assert.Equal(VGLanguages.CSharp, application.Language);
        }
    }
}
