using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Role;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Logging on to a repository from the console: the repository node's runtime refuses a wrong
    /// password and lets the repository's administrator in with his own; a repository node outside
    /// the console's list opens its log-on too.
    /// </summary>
    [Collection("Console windows")]
    public class ConnectRepositoryTests
    {
        [Fact]
        public void NorthwindAdministratorIsRefusedAWrongPasswordAndConnectsWithHisOwn()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.True(scene.Connect("jsmith", "wrong").IsFailed);
                Assert.False(scene.Repository.IsConnected);

                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                Assert.True(scene.Repository.IsConnected);
                Assert.True(scene.Repository.CreateRuntime().Principal.IsInRole(VGRoleId.MasterAdministratorRole.RoleId));
            }
        }

        [Fact]
        public void RepositoryOutsideTheConsolesListOpensItsLogOn()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Root.Nodes.Remove(scene.Repository, false);
                List<string> asked = new List<string>();
                using (new ConsoleDialogAnswers(form => { asked.Add(form.GetType().Name); return DialogResult.Cancel; }))
                {
                    ConsoleDialogAnswers.Call(scene.Repository, "ConnectRepository");
                }

                Assert.Equal(new[] { "VGLoginForm" }, asked.ToArray());
                Assert.False(scene.Repository.IsConnected);
            }
        }
    }
}
