/*
 * Writes a request file into a copy of sample 001's repository folder and runs VGPBClient's
 * non-public Main on it through reflection. It checks the answer file, and that the request file
 * was removed. Afterwards it resets the default runtime, so later tests in the collection start
 * without one.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Program.Tests.Part001;
using Talmerex.VisualGuard.Security;
using Xunit;

namespace Program.Tests.Part025
{
    /// <summary>VGPBClient answering a PowerBuilder request file, on a copy of 001's repository.</summary>
    [Collection("VGSecurityManager")]
    public class VGPBClientTests
    {
        [Fact]
        public void SecurityRequestIsAnsweredWithTheUsersRolesAndTheRequestRemoved()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                try
                {
                    string request = Path.Combine(f.Folder, "IN_42.txt");
                    // Request lines are key=value pairs ending with an empty line, and the 42 of
                    // IN_42 reappears in the OUT_42 answer name.
                    File.WriteAllLines(request, new[] { "function=/vg/pb/getsecurityv5", "UserName=rbrown", "Password=pwd", "" });

                    Type program = Assembly.Load("VGPBClient").GetType("Talmerex.VisualGuard.Security.VGPBClient.Program", true);
                    program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { request } });

                    // The answer is read as UTF-16 and split on the platform newline. The status
                    // comes first, then the error message closed by <end>, and the user's lines
                    // appear further on.
                    string[] answer = File.ReadAllText(Path.Combine(f.Folder, "OUT_42.txt"), Encoding.Unicode).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    Assert.Equal("status=ok", answer[0]);
                    Assert.Equal("msgerror=<end>", answer[1]);
                    Assert.Contains("username=rbrown", answer);
                    Assert.Contains("roles=Sales", answer);
                    Assert.False(File.Exists(request));
                }
                finally
                {
                    VGSecurityManager.DefaultRuntime = null;
                }
            }
        }
    }
}
