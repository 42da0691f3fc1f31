using System;
using System.Reflection;
using Talmerex.PACS.Runtime;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.RequestLicense;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Action > Request License Key…: there is no licence server, so the request is refused as
    /// the form opens (the licence check stays in force).
    /// </summary>
    [Collection("Console windows")]
    public class LicenceRequestTests
    {
        [Fact]
        public void RequestIsRefusedWithoutALicenceServer()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                Exception refused = Record.Exception(() => new RequestLicenseKeyForm(scene.Repository).Dispose());
                if (refused is TargetInvocationException)
                {
                    refused = refused.InnerException;
                }
                Assert.IsType<PACSException>(refused);
            }
        }
    }
}
