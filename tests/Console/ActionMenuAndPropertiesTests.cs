/*
 * Checks three behaviours of the sample's console tree: duplicating a permission, whether its
 * actions can be edited right after loading, and the type converters behind the application's
 * property grid. Each test builds a repository scene and opens the sample application through
 * PermissionNodeTests. It releases the tree in a finally block, so a failed assertion does not
 * leave the tree open for the next test in the collection.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The Northwind sample's administrator, after the log-on and the licence message: a
    /// permission's copy in the tree, and the application's properties.
    /// </summary>
    [Collection("Console windows")]
    public class ActionMenuAndPropertiesTests
    {
        [Fact]
        public void DuplicateActionsCopyShowsItsActionAndItsGrantsInTheRoles()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    ApplicationNode application = PermissionNodeTests.Northwind(scene);
                    RoleNode sales = PermissionNodeTests.Find<RoleNode>(application, "Sales");
                    // The copy is expected under the original's name with " 2" appended, which the
                    // lookup below relies on.
                    PermissionNodeTests.Find<PermissionNode>(application, "Run a script").MenuAction("DuplicateAction");

                    PermissionNode copy = PermissionNodeTests.Find<PermissionNode>(application, "Run a script 2");
                    // Single fails unless the copy holds exactly one action node.
                    Assert.Equal("Execute script", copy.Nodes.Cast<Node>().OfType<ActionNode>().Single().Name);
                    // The Sales role's granted nodes must point at the copy itself, not only at
                    // the original.
                    Assert.Contains(sales.Nodes.Cast<Node>().OfType<GrantedPermissionNode>(), g => g.GrantedPermission == copy);
                }
                finally
                {
                    // Runs even when an assertion fails, so the tree is released before the scene
                    // is disposed.
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void APermissionsActionsMayBeEditedBeforeThePermissionsOwnMenuWasOpened()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    // CanCreateAction is read straight after loading, with no menu of the
                    // permission opened first.
                    Assert.True(PermissionNodeTests.Find<PermissionNode>(PermissionNodeTests.Northwind(scene), "Run a script").CanCreateAction);
                }
                finally
                {
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void ApplicationPropertiesOfferEachValueOnceInWordsAndATypeGetsItsFramework()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    ApplicationNode application = PermissionNodeTests.Northwind(scene);
                    // The converters are those a property grid would use, taken from
                    // TypeDescriptor.
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(application);
                    TypeConverter type = properties["ApplicationType"].Converter;
                    object[] types = type.GetStandardValues().Cast<object>().ToArray();
                    // No standard value may appear twice: the distinct count must equal the full
                    // count.
                    Assert.Equal(types.Distinct().Count(), types.Length);
                    Assert.Single(types, t => (VGApplicationType)t == VGApplicationType.NetFramework);
                    Assert.Equal("C#", properties["Language"].Converter.ConvertToString(application.Language));

                    // Setting the type must change the framework with it: a web-app type gives
                    // ".NET Core".
                    application.ApplicationType = VGApplicationType.AspNetCoreWebApp;
                    Assert.Equal(".NET Core", properties["FrameworkType"].Converter.ConvertToString(application.FrameworkType));
                    // WinForms goes to the converter's text and back, as the grid does when a user
                    // picks a value, and must bring ".NET Framework" back.
                    application.ApplicationType = (VGApplicationType)type.ConvertFromString(type.ConvertToString(VGApplicationType.WinForms));
                    Assert.Equal(".NET Framework", properties["FrameworkType"].Converter.ConvertToString(application.FrameworkType));
                    JObject stored = JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "applications.json"))).Cast<JObject>().Single(a => (string)a["Name"] == "Northwind sample");
                    // The switch back must already be written to applications.json, where the
                    // stored number is checked.
                    Assert.Equal(1, (int)stored["FrameworkType"]);
                }
                finally
                {
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }
    }
}
