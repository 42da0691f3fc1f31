/*
 * Each test starts where a create command would go on once its licence check passes. The group or
 * role is created directly in the security runtime, which is reached through non-public
 * properties, and its console node is built and added to the tree. Setting the node's Name renames
 * it. The test then parses the repository's groups.json or roles.json and finds the entity under
 * the typed name, with its Id, ParentId, ApplicationId or IsShared as expected. The private
 * helpers wrap the reflection for the runtime, properties, folder nodes, default role names and
 * the stored arrays.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Repository.License;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The commands that create groups and roles refuse to run without a valid licence (the check
    /// stays); each test begins where the command goes on once the check passes: the entity is
    /// created in the runtime under its default name, its node joins the tree and is renamed there,
    /// and the repository's files hold it under the name typed.
    /// </summary>
    [Collection("Console windows")]
    public class GroupsAndRolesBehindLicenceTests
    {
        /// <summary>
        /// The console assembly, used to reach types such as GroupNode and SR by their full names.
        /// </summary>
        private static readonly Assembly Console = typeof(RoleNode).Assembly;

        [Fact]
        public void NewGroupIsStoredUnderTheNameTypedInTheTree()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Node folder = Folder(scene, "GroupFolderNode");
                // Confirms the licence is not valid in this scene, which is why the test creates
                // the group itself instead of running the command.
                Assert.False(Get<VGLicense>(scene.Repository, "License").IsLicenseVersionValid);

                // The group is created as "New group 0" and gets its real name only through the
                // node's rename below.
                VGGroup group = Runtime(scene).Groups.CreateGroup("New group 0");
                Node node = (Node)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.GroupNode"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { folder, group }, null);
                // The node joins the folder before its Name is set, so the rename acts on a node
                // already in the tree.
                folder.Nodes.Add(node);
                node.Name = "Buyers";

                // Single fails if the file holds no group or two groups named "Buyers", and the
                // stored Id ties the entry to the runtime group.
                JToken stored = Stored(scene, "groups.json").Single(g => (string)g["Name"] == "Buyers");
                Assert.Equal(group.Id, Guid.Parse((string)stored["Id"]));
            }
        }

        [Fact]
        public void SubGroupCommandCreatesAChildOfTheGroupInTheRepository()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Node folder = Folder(scene, "GroupFolderNode");
                VGGroup parent = Runtime(scene).Groups.CreateGroup("Buyers");
                Node node = (Node)Activator.CreateInstance(Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.GroupNode"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { folder, parent }, null);
                folder.Nodes.Add(node);

                // Here the menu action itself runs. It must add exactly one child node, whose
                // stored entry after the rename carries the parent group's Id as ParentId.
                node.MenuAction("AddGroupAction");
                Node child = node.Nodes.Cast<Node>().Single();
                child.Name = "Night shift";

                JToken stored = Stored(scene, "groups.json").Single(g => (string)g["Name"] == "Night shift");
                Assert.Equal(parent.Id, Guid.Parse((string)stored["ParentId"]));
            }
        }

        [Fact]
        public void NewRoleOfAnApplicationIsStoredUnderTheNameTypedInTheTree()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                ApplicationNode app = scene.Repository.Nodes.OfType<ApplicationNode>().Single(a => a.Name == "Northwind sample");
                // RoleFolder is non-public, so the application's roles folder is read through
                // reflection.
                Node roles = (Node)typeof(ApplicationNode).GetProperty("RoleFolder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(app);

                // The creation name comes from RoleNode's own GetNewRoleName, seeded with the SR
                // default text.
                string defaultName = NewRoleName(app, "DefaultNewRoleName");
                VGRole role = Runtime(scene).Roles.CreateRole(defaultName, "", Get<VGApplication>(app, "Application"));
                RoleNode node = RoleNode.Create(scene.Repository, role, "4");
                roles.AddNode(node, false);
                node.Name = "Buyer";

                JToken stored = Stored(scene, "roles.json").Single(r => (string)r["Name"] == "Buyer");
                Assert.Equal(Get<VGApplication>(app, "Application").Id, Guid.Parse((string)stored["ApplicationId"]));
                // A role created for an application is stored with that application's Id and with
                // IsShared false.
                Assert.False((bool)stored["IsShared"]);
            }
        }

        [Fact]
        public void NewSharedRoleIsStoredAsSharedUnderTheNameTypedInTheTree()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                Node folder = Folder(scene, "SharedRoleFolderNode");

                VGRole role = Runtime(scene).Roles.CreateSharedRole(NewRoleName(folder, "DefaultNewSharedRoleName"), "");
                RoleNode node = RoleNode.Create(scene.Repository, role);
                folder.Nodes.Add(node);
                node.Name = "Auditor";

                // Typing "Auditor" leaves the node named "#Auditor", so the stored lookup trims a
                // leading '#' and matches either form.
                Assert.Equal("#Auditor", node.Name);
                JToken stored = Stored(scene, "roles.json").Single(r => ((string)r["Name"]).TrimStart('#') == "Auditor");
                Assert.True((bool)stored["IsShared"]);
            }
        }

        private static VGSecurityRuntime Runtime(ConsoleRepositoryScene scene)
        {
            return Get<VGSecurityRuntime>(scene.Repository, "Runtime");
        }

        /// <summary>
        /// Reads a public or non-public instance property from the runtime type of owner. An
        /// unknown name makes GetProperty return null, and the call then throws
        /// NullReferenceException.
        /// </summary>
        private static T Get<T>(object owner, string property)
        {
            return (T)owner.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Matches by runtime type name among the repository node's direct children, and Single
        /// requires exactly one such folder.
        /// </summary>
        private static Node Folder(ConsoleRepositoryScene scene, string typeName)
        {
            return scene.Repository.Nodes.Cast<Node>().Single(n => n.GetType().Name == typeName);
        }

        /// <summary>
        /// Reads the default text from SR's static property and passes it with the parent node to
        /// RoleNode's private static GetNewRoleName, returning its answer.
        /// </summary>
        private static string NewRoleName(Node parent, string defaultKey)
        {
            Type sr = Console.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.SR");
            string defaultName = (string)sr.GetProperty(defaultKey, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            return (string)typeof(RoleNode).GetMethod("GetNewRoleName", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { defaultName, parent });
        }

        /// <summary>
        /// Re-reads and parses the whole file on each call, so it reflects what the node rename
        /// just wrote.
        /// </summary>
        private static JArray Stored(ConsoleRepositoryScene scene, string file)
        {
            return JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", file)));
        }
    }
}
