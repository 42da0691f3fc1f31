using System;
using System.IO;
using Xunit;

namespace Program.Tests.Part011
{
    /// <summary>
    /// The SharePoint module in an ASP.NET application under Mono's System.Web (the example host of
    /// 011): claims users get their VisualGuard principal and a SharePoint reader's permission level.
    /// </summary>
    [Collection("VGSecurityManager")]
    public class SharePointModuleTests
    {
        [Fact]
        public void ClaimsUsersGetTheirPrincipalAndReadAccess()
        {
            TextWriter previous = System.Console.Out;
            StringWriter output = new StringWriter();
            int exitCode;
            System.Console.SetOut(output);
            try
            {
                exitCode = Talmerex.VisualGuard.Security.SharePoint.Example.Program.Main(new string[0]);
            }
            finally
            {
                System.Console.SetOut(previous);
            }
            string text = output.ToString();

            Assert.Equal(0, exitCode);
            Assert.Contains("VisualGuard principal: jsmith (roles: Administrator, Sales)", text);
            Assert.Contains("VisualGuard principal: rbrown (roles: Sales)", text);
            Assert.Contains("SharePoint user: i:0#.f|vgsharepointmembershipprovider|rbrown (levels: Reader)", text);
            Assert.Contains("Set-Cookie: VGToken=VGT1.", text);
        }
    }
}
