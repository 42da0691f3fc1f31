/*
 * Tests that a security action granted through a permission changes a secured object only when its
 * condition holds, waits for a named event before running, and can compile and run a C# script.
 * Each test builds an action and hands it to SecuredWindow, which grants it, reopens the runtime,
 * logs on and secures a new Window; the test then reads the Window's properties. The Collection
 * attribute places the class in xUnit's "VGSecurityManager" collection, so its tests do not run in
 * parallel with other tests in that collection.
 */
using System;
using System.Collections;
using System.Linq;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Xunit;

namespace Program.Tests.Runtime
{
    [Collection("VGSecurityManager")]
    public class ActionRunTests
    {
        /// <summary>
        /// Target type for the actions. Visible starts true, so a false value can only come from an
        /// action that ran. Open raises Opened on demand, so a test decides when an event-bound
        /// action fires.
        /// </summary>
        public class Window
        {
            public event EventHandler Opened;
            public bool Visible { get; set; } = true;
            public string Message { get; set; }
            public void Open() => Opened?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The order of steps matters. TargetType is set first, so the action matches Window by its
        /// full name. The grant goes on the fixture's restricted permission, and the runtime is
        /// then reopened so the grant is read back from storage. The PermissionsLoading handler is
        /// attached before Authenticate, so it can cut the account's roles down to Administrator
        /// while the log-on loads permissions. SetSecurity then applies whatever actions that
        /// role's permissions carry.
        /// </summary>
        private static Window SecuredWindow(RuntimeFixture f, VGSecurityAction action)
        {
            action.TargetType = typeof(Window).FullName;
            f.Runtime.Actions.AddActionToPermission(f.Restricted, new VGGrantedAction(action));
            var runtime = f.Reopen();
            runtime.PermissionsLoading += (s, e) => e.Roles = e.Roles.Where(r => r.Name == "Administrator").ToArray();
            runtime.Authenticate("jsmith", "pwd");
            Window window = new Window();
            runtime.SetSecurity(window);
            return window;
        }

        [Fact]
        public void ActionWhoseConditionIsFalseDoesNotRun()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The condition names an account other than the one logged on, so it is false, the
                // action does not run, and Visible keeps its initial true.
                VGSecurityAction action = new VGSecurityAction { ConditionExpression = "@#Principal.Identity.Name == 'rbrown'" };
                action.Properties["Visible"] = "false";

                Assert.True(SecuredWindow(f, action).Visible);
            }
        }

        [Fact]
        public void ActionOnAnEventRunsWhenTheEventIsRaised()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // With EventName set, SetSecurity only attaches the action, so Visible is still
                // true before Open. The condition also reads the target's own Visible, which is
                // still true when Opened fires, so the action runs and sets it to false.
                VGSecurityAction action = new VGSecurityAction { EventName = "Opened", ConditionExpression = "@#Principal.Identity.Name == 'jsmith' and Visible" };
                action.Properties["Visible"] = "false";
                Window window = SecuredWindow(f, action);
                Assert.True(window.Visible);

                window.Open();

                Assert.False(window.Visible);
            }
        }

        [Fact]
        public void ScriptActionRunsItsScript()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Source of a script class deriving from VGDynamicScript; its Execute casts the
                // target to Window and writes "Hello " plus the permission's name into Message.
                string source = "namespace Talmerex.VisualGuard.Security.DynamicScripts { public class Hello : Talmerex.VisualGuard.Security.Scripting.VGDynamicScript {"
                    + " public override void Execute(object target, System.EventArgs eventArgs, Talmerex.VisualGuard.Security.Membership.VGPermission permission)"
                    + " { ((Program.Tests.Runtime.ActionRunTests.Window)target).Message = \"Hello \" + permission.Name; } } }";
                // The granted action is built from VGExecuteScriptAction's assembly-qualified
                // name, with a hashtable giving the script (as C#) under "SourceCode" and the
                // class to run under "TypeName".
                var granted = new VGGrantedAction(typeof(VGExecuteScriptAction).AssemblyQualifiedName,
                    new VGHashtable(new Hashtable { { "SourceCode", new VGScript(source, VGLanguages.CSharp) }, { "TypeName", "Hello" } }), "", null, null, "Execute script", "");
                granted.SerializeArguments();

                // The expected text is "Hello " plus the restricted permission's name. This shows
                // the script ran against this Window with that permission.
                Assert.Equal("Hello Allow to call restricted method", SecuredWindow(f, granted.Action).Message);
            }
        }
    }
}
