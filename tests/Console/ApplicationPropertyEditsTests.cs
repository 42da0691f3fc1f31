/*
 * Exercises console behaviour around one sample application in a copied repository, mostly through
 * reflection on non-public members. Three facts point the application's stored SecuredAssemblyPath
 * at a fresh copy of the sample's executable and load the application, so that it holds a
 * non-default assembly loader. They then change its type, disconnect the repository, or dispose
 * the loader manager before the application. The others cover the anonymous console role check box
 * when no role is listed, an error thrown under the console's wait window, and keeping a chosen
 * default role when the role it replaced is removed. Tests that build node trees dispose them with
 * PermissionNodeTests.DisposeTree.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The Northwind sample's administrator edits the application's properties: the anonymous
    /// system role's drop-down, the application's type once its secured assembly is loaded, and
    /// its default role; an application keeps or releases its loaded assembly with its repository;
    /// an error of the work the console's wait window runs (as it loads an assembly) reaches its caller.
    /// </summary>
    [Collection("Console windows")]
    public class ApplicationPropertyEditsTests
    {
        [Fact]
        public void AnonymousRoleBoxIsTickedWhenNoRoleIsOffered()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                // The control needs the connected repository's runtime, which is read through the
                // repository node's non-public Runtime property.
                VGSecurityRuntime runtime = (VGSecurityRuntime)typeof(RepositoryNode).GetProperty("Runtime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.Repository);
                // The sample's console roles are all membership manager roles, which the list leaves out.
                using (SelectAnonymousSystemRoleUserControl control = new SelectAnonymousSystemRoleUserControl(runtime, Guid.Empty, null))
                {
                    // Ticking the box when the list has nothing to choose must still leave
                    // AnonymousSystemRole null rather than picking a role.
                    ConsoleDialogAnswers.Field<CheckBox>(control, "_allowAnonymousConsoleRole").Checked = true;

                    Assert.Null(control.AnonymousSystemRole);
                }
            }
        }

        [Fact]
        public void WorkUnderTheConsolesWaitWindowHandsItsErrorToTheCaller()
        {
            // The console's window runs a node's work (a secured assembly's loading) under its wait window.
            using (Control window = (Control)Activator.CreateInstance(typeof(RepositoryNode).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.MainUserControl"), true))
            {
                Node root = ConsoleDialogAnswers.Field<Node>(window, "root");
                // The exception thrown inside the waited-for work must reach this caller as the
                // same type and with its message unchanged.
                InvalidOperationException error = Assert.Throws<InvalidOperationException>(
                    () => root.ShowWaitingFor(() => { throw new InvalidOperationException("The secured assembly could not be read."); }, "Loading"));
                Assert.Equal("The secured assembly could not be read.", error.Message);
            }
        }

        [Fact]
        public void RepositoryDisconnectsAfterTheTypeOfALoadedApplicationChanged()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                // The sample's entry in applications.json is repointed at a copy; overwrite is
                // true, so a copy left by an earlier run does not stop the test.
                string applications = Path.Combine(scene.Folder, "NorthwindRepository", "applications.json");
                JArray stored = JArray.Parse(File.ReadAllText(applications));
                // A copy beside the runtime, without the sample's configuration file (as in the designer's tests).
                string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NorthwindSampleToRetype.exe");
                File.Copy(typeof(Talmerex.VisualGuard.NorthwindSample.MDIForm).Assembly.Location, sample, true);
                stored.Cast<JObject>().Single(a => (string)a["Name"] == "Northwind sample")["SecuredAssemblyPath"] = sample;
                File.WriteAllText(applications, stored.ToString());
                ApplicationNode application = PermissionNodeTests.Northwind(scene);
                // A loader other than VGDefaultApplicationLoader shows that the secured assembly
                // itself was loaded.
                Assert.NotEqual("VGDefaultApplicationLoader", application.GetAssemblyLoader().GetType().Name);

                // Changing the type must keep the loaded assembly's loader, and the repository
                // must still disconnect afterwards.
                application.ApplicationType = VGApplicationType.CustomApplication;
                Assert.NotEqual("VGDefaultApplicationLoader", application.GetAssemblyLoader().GetType().Name);

                ConsoleDialogAnswers.Call(scene.Repository, "DisconnectRepository");
                Assert.False(scene.Repository.IsConnected);
                // The copy is deleted only after the disconnect.
                File.Delete(sample);
            }
        }

        [Fact]
        public void DefaultRoleChosenInPlaceOfAnotherStaysWhenTheOtherRoleIsRemoved()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                try
                {
                    // The try/finally disposes the whole node tree even when an assertion fails.
                    ApplicationNode application = PermissionNodeTests.Northwind(scene);
                    RoleNode sales = PermissionNodeTests.Find<RoleNode>(application, "Sales");
                    RoleNode administrator = PermissionNodeTests.Find<RoleNode>(application, "Administrator");
                    // In the sample, the application's default role starts as the Sales role node.
                    Assert.Same(sales, application.DefaultRole.Role);
                    // Refresh (F5) reloads the application from the repository.
                    scene.Repository.MenuAction("RefreshAction");

                    application.DefaultRole = new DefaultRole(application, administrator);
                    // Every dialog that the removal opens is answered OK, which confirms it.
                    using (new ConsoleDialogAnswers(form => DialogResult.OK))
                    {
                        sales.MenuAction(Node.RemoveNodeAction);
                    }

                    // Removal disposes the Sales node, while the default role chosen in its place
                    // holds both in memory and in the stored DefaultRoleId.
                    Assert.True(sales.IsDisposed);
                    Assert.Same(administrator, application.DefaultRole.Role);
                    JArray stored = JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "applications.json")));
                    Assert.Equal(administrator.Id, (Guid)stored.Cast<JObject>().Single(a => (string)a["Name"] == "Northwind sample")["DefaultRoleId"]);
                }
                finally
                {
                    PermissionNodeTests.DisposeTree(scene.Repository);
                }
            }
        }

        [Fact]
        public void ApplicationWithALoadedAssemblyIsDisposedAfterItsRepositoryReleasedTheLoaders()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                string applications = Path.Combine(scene.Folder, "NorthwindRepository", "applications.json");
                JArray stored = JArray.Parse(File.ReadAllText(applications));
                // The copy's name differs from the retyping test's, so each fact uses its own
                // file.
                string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NorthwindSampleToRelease.exe");
                File.Copy(typeof(Talmerex.VisualGuard.NorthwindSample.MDIForm).Assembly.Location, sample, true);
                stored.Cast<JObject>().Single(a => (string)a["Name"] == "Northwind sample")["SecuredAssemblyPath"] = sample;
                File.WriteAllText(applications, stored.ToString());
                ApplicationNode application = PermissionNodeTests.Northwind(scene);
                Assert.NotEqual("VGDefaultApplicationLoader", application.GetAssemblyLoader().GetType().Name);

                ((IDisposable)typeof(RepositoryNode).GetProperty("AssemblyLoaderManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.Repository)).Dispose();
                application.Dispose();

                Assert.True(application.IsDisposed);
                // The tree is disposed and the copy deleted only after the application has been
                // disposed.
                PermissionNodeTests.DisposeTree(scene.Repository);
                File.Delete(sample);
            }
        }
    }
}
