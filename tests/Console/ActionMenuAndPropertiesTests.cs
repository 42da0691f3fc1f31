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
        private static ApplicationNode Northwind(ConsoleRepositoryScene scene)
        {
            Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
            ApplicationNode application = scene.Repository.Nodes.Cast<Node>().OfType<ApplicationNode>().Single(a => a.Name == "Northwind sample");
            typeof(ApplicationNode).GetMethod("RefreshApplication", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(application, null);
            return application;
        }

        private static T Find<T>(Node node, string name) where T : Node
        {
            foreach (Node child in node.Nodes.Cast<Node>())
            {
                if (child is T && child.Name == name)
                {
                    return (T)child;
                }
                T found = Find<T>(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static void DisposeTree(Node node)
        {
            foreach (Node child in node.Nodes.Cast<Node>().ToList())
            {
                DisposeTree(child);
            }
            node.Dispose();
        }

        [Fact]
        public void DuplicateActionsCopyShowsItsActionAndItsGrantsInTheRoles()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    ApplicationNode application = Northwind(scene);
                    RoleNode sales = Find<RoleNode>(application, "Sales");
                    Find<PermissionNode>(application, "Run a script").MenuAction("DuplicateAction");

                    PermissionNode copy = Find<PermissionNode>(application, "Run a script 2");
                    Assert.Equal("Execute script", copy.Nodes.Cast<Node>().OfType<ActionNode>().Single().Name);
                    Assert.Contains(sales.Nodes.Cast<Node>().OfType<GrantedPermissionNode>(), g => g.GrantedPermission == copy);
                }
                finally
                {
                    DisposeTree(scene.Repository);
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
                    Assert.True(Find<PermissionNode>(Northwind(scene), "Run a script").CanCreateAction);
                }
                finally
                {
                    DisposeTree(scene.Repository);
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
                    ApplicationNode application = Northwind(scene);
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(application);
                    TypeConverter type = properties["ApplicationType"].Converter;
                    object[] types = type.GetStandardValues().Cast<object>().ToArray();
                    Assert.Equal(types.Distinct().Count(), types.Length);
                    Assert.Single(types, t => (VGApplicationType)t == VGApplicationType.NetFramework);
                    Assert.Equal("C#", properties["Language"].Converter.ConvertToString(application.Language));

                    application.ApplicationType = VGApplicationType.AspNetCoreWebApp;
                    Assert.Equal(".NET Core", properties["FrameworkType"].Converter.ConvertToString(application.FrameworkType));
                    application.ApplicationType = (VGApplicationType)type.ConvertFromString(type.ConvertToString(VGApplicationType.WinForms));
                    Assert.Equal(".NET Framework", properties["FrameworkType"].Converter.ConvertToString(application.FrameworkType));
                    JObject stored = JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "applications.json"))).Cast<JObject>().Single(a => (string)a["Name"] == "Northwind sample");
                    Assert.Equal(1, (int)stored["FrameworkType"]);
                }
                finally
                {
                    DisposeTree(scene.Repository);
                }
            }
        }
    }
}
