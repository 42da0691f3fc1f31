/*
 * Checks that refreshing the Northwind sample's node in the console's tree drops a permission
 * folder that was deleted directly in the repository. The test loads the application node and
 * reaches the repository's runtime and the node's application through private properties by
 * reflection. It deletes the "Common" folder through the runtime, then calls the node's private
 * refresh and searches again. The folder must be gone, while its sibling "Employees" is still
 * found.
 */
using System.Linq;
using System.Reflection;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The permission folders of the Northwind sample in the console's tree follow the repository
    /// when the application is refreshed.
    /// </summary>
    [Collection("Console windows")]
    public class PermissionFolderRefreshTests
    {
        [Fact]
        public void AFolderDeletedInTheRepositoryLeavesTheTreeOnRefresh()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    ApplicationNode application = PermissionNodeTests.Northwind(scene);
                    // The folder must exist before the deletion, or its absence after the refresh
                    // would prove nothing.
                    Assert.NotNull(PermissionNodeTests.Find<FolderNode>(application, "Common"));
                    VGSecurityRuntime runtime = (VGSecurityRuntime)scene.Repository.GetType().GetProperty("Runtime", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(scene.Repository);
                    VGApplication sample = (VGApplication)typeof(ApplicationNode).GetProperty("objVGApplication", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(application);
                    // Single throws unless the application has exactly one folder named "Common".
                    runtime.Permissions.DeleteFolder(runtime.Permissions.GetAllFolderByAppId(sample.RepositoryId).Single(f => f.Name == "Common"));

                    typeof(ApplicationNode).GetMethod("RefreshApplication", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(application, null);

                    Assert.Null(PermissionNodeTests.Find<FolderNode>(application, "Common"));
                    // Employees must still be there after the refresh, which shows the refresh did
                    // not clear every folder.
                    Assert.NotNull(PermissionNodeTests.Find<FolderNode>(application, "Employees"));
                }
                finally
                {
                    // The tree is torn down even when an assertion fails.
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }
    }
}
