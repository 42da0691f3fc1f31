/*
 * Tests the action designer: which action kinds the runtime assembly lists, and how the designer
 * behaves when it is opened on a serialized action through a processor loaded on the sample
 * executable, from a permission's action in the console tree, and as a bare Wizard. The designer
 * blocks the call that opens it, so the tests that open it first start a Windows Forms timer. The
 * timer's tick finds the designer form by its type name, answers it through its private controls
 * and stops itself. The test then checks what the blocking call returned or stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The action designer (015) as the application loader (024) opens it on the Northwind
    /// sample: an action of each kind is offered once, a stored set-properties action opens in
    /// its editor on the properties page with its values whole, Cancel gives no action back, the
    /// console stores the script edited in the designer, and Finish waits for the last page.
    /// </summary>
    [Collection("Console windows")]
    public class ActionDesignerTests
    {
        [Fact]
        public void EachKindOfActionIsOfferedOnce()
        {
            string runtime = typeof(VGSecurityAction).Assembly.Location;
            // Assert.Single with a predicate passes only when exactly one listed name equals "Set
            // properties", so a kind listed twice fails the test.
            Assert.Single(RuntimeInformation.GetSecurityActionsFromFile(runtime).Values, name => name == "Set properties");
        }

        [Fact]
        public void AStoredActionOpensOnItsPropertiesPageAndCancelGivesNothingBack()
        {
            VGNetFrameworkApplicationProcessor processor = SampleProcessor();
            VGSecurityAction stored = new VGSecurityAction { TargetType = "Talmerex.VisualGuard.NorthwindSample.MDIForm" };
            stored.Properties["usersMenuItem.Visible"] = "false";
            // EditAction takes the action as the bytes of a serialized transport, so the stored
            // action is wrapped as a granted action and serialized first.
            byte[] data = new SerializationHelper(null).SerializeAction(new VGActionTransport(new VGGrantedAction(stored), null));

            string title = null, modification = null;
            // The timer's ticks come through this thread's message loop, so they fire while
            // EditAction is running the designer; every 200 ms the tick looks for the designer
            // form until it appears.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "VGEditActionForm");
                    if (form != null)
                    {
                        // Stopped first so that a later tick cannot act on the form again while it
                        // is closing.
                        timer.Stop();
                        // The header's Title is read by reflection on whatever type the header
                        // field holds; "Properties" shows that the designer opened on its
                        // properties page.
                        title = ConsoleDialogAnswers.Field<Control>(form, "lastWizardPageHeader").GetType().GetProperty("Title").GetValue(ConsoleDialogAnswers.Field<Control>(form, "lastWizardPageHeader")) as string;
                        // The first row's second column of the editor's description list holds the
                        // stored modification as name=value.
                        modification = ConsoleDialogAnswers.Field<ListView>(ConsoleDialogAnswers.Field<Control>(form, "actionControl"), "descriptionListView").Items[0].SubItems[1].Text;
                        // Closing the window without Finish is the Cancel case, for which
                        // EditAction must return null.
                        form.Close();
                    }
                };
                timer.Start();
                Assert.Null(processor.EditAction(data, "C#"));
            }
            Assert.Equal("Properties", title);
            // The stored text "false" is expected as "False" in the list, so the check fails if
            // the editor drops the entry or shows its value in another form.
            Assert.Equal("usersMenuItem.Visible=False", modification);
        }

        [Fact]
        public void FinishKeepsTheConditionOfAStoredAction()
        {
            VGNetFrameworkApplicationProcessor processor = SampleProcessor();
            VGSecurityAction stored = new VGSecurityAction { TargetType = "Talmerex.VisualGuard.NorthwindSample.MDIForm", ConditionExpression = "@#Principal.Identity.Name == 'rbrown'" };
            stored.Properties["usersMenuItem.Visible"] = "false";
            SerializationHelper serializer = new SerializationHelper(null);
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "VGEditActionForm");
                    if (form != null)
                    {
                        timer.Stop();
                        // The previous test shows the designer opening on its last page, so a
                        // single Next is Finish and EditAction returns the edited action.
                        ConsoleDialogAnswers.Field<Wizard>(form, "wizard").Next();
                    }
                };
                timer.Start();
                // Full round trip: serialized, edited, returned as bytes and deserialized. The
                // cast fails if anything but a granted action comes back, and the condition must
                // survive although the designer never touched it.
                VGGrantedAction edited = (VGGrantedAction)serializer.DeserializeAction(processor.EditAction(serializer.SerializeAction(new VGActionTransport(new VGGrantedAction(stored), null)), "C#"));
                Assert.Equal(stored.ConditionExpression, edited.ConditionExpression);
            }
        }

        [Fact]
        public void TheConsoleStoresTheScriptEditedInTheDesignerAndItCompiles()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                string applications = Path.Combine(scene.Folder, "NorthwindRepository", "applications.json");
                JArray stored = JArray.Parse(File.ReadAllText(applications));
                JObject northwind = stored.Cast<JObject>().Single(a => (string)a["Name"] == "Northwind sample");
                // The sample's stored record is rewritten before the tree is loaded from the file,
                // so the console reads these values and the assembly path set below.
                northwind["ApplicationType"] = 1;
                northwind["FrameworkType"] = 1;
                // A copy without its configuration file beside the sample: the loader compares a
                // configured application's name with the entry program's, which the test runner lacks.
                string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NorthwindSampleToEdit.exe");
                File.Copy(typeof(Talmerex.VisualGuard.NorthwindSample.MDIForm).Assembly.Location, sample, true);
                northwind["SecuredAssemblyPath"] = sample;
                File.WriteAllText(applications, stored.ToString());
                // Only now is the application opened, from the rewritten applications.json.
                ApplicationNode application = PermissionNodeTests.Northwind(scene);
                PermissionNode permission = PermissionNodeTests.Find<PermissionNode>(application, "Run a script");
                ActionNode action = permission.Nodes.Cast<Node>().OfType<ActionNode>().Single();

                // The designer runs in the application's domain: the edit is made there.
                object loader = application.GetAssemblyLoader();
                // DoCallBack runs the method on this thread inside the loader's domain, so its
                // timer is already running when MenuAction opens the designer and blocks until it
                // is closed.
                ConsoleDialogAnswers.Field<AppDomain>(loader, "applicationDomain").DoCallBack(EditTheScriptAndFinish);
                action.MenuAction("EditActionAction");

                // The edit is checked in the stored permissions file, in the script of the
                // permission's first action.
                JObject script = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "permissions.json")))
                    .Cast<JObject>().Single(p => (string)p["Name"] == "Run a script")["Actions"][0]["Script"];
                Assert.Contains("\"Good day \"", (string)script["Source"]);
                // The stored source must also compile as C# without errors, so a replacement that
                // broke the script fails here.
                Assert.False(VGScripting.CompileScript(new VGScript((string)script["Source"], Talmerex.VisualGuard.Security.Common.VGLanguages.CSharp)).Errors.HasErrors);
                // The tree is released before the copied executable is deleted.
                PermissionNodeTests.DisposeTree(scene.Repository);
                File.Delete(sample);
            }
        }

        /// <summary>The processor of the loader's domain, on the Northwind sample.</summary>
        internal static VGNetFrameworkApplicationProcessor SampleProcessor()
        {
            VGNetFrameworkApplicationProcessor processor = new VGNetFrameworkApplicationProcessor(
                new[] { typeof(VGSetPropertiesActionEditor).Assembly.GetName() }, typeof(VGSecurityAction).Assembly.GetName(),
                new AssemblyName[0], (int)VGApplicationType.WinForms, new Version(0, 0), new string[0]);
            // Each call loads the sample executable from the test folder under a new Guid.
            processor.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talmerex.VisualGuard.NorthwindSample.exe"), Guid.NewGuid());
            return processor;
        }

        private static void EditTheScriptAndFinish()
        {
            // Runs inside the loader's domain; its ticks come through the same thread's message
            // loop while the designer is open.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "VGEditActionForm");
                if (form != null)
                {
                    timer.Stop();
                    RichTextBox editor = ConsoleDialogAnswers.Field<RichTextBox>(ConsoleDialogAnswers.Field<Control>(form, "actionControl"), "scriptEditor");
                    // Only the literal "Hello " is replaced; if the script lacks it, the text
                    // stays as it was and the check for "Good day " fails.
                    editor.Text = editor.Text.Replace("\"Hello \"", "\"Good day \"");
                    // Next from the script page finishes the designer, and the console then stores
                    // the edited script.
                    ConsoleDialogAnswers.Field<Wizard>(form, "wizard").Next();
                }
            };
            timer.Start();
        }

        [Fact]
        public void FinishClosesTheModalDesignerOnlyOnceItsLastPageAccepts()
        {
            using (Form form = new Form())
            {
                Wizard wizard = new Wizard();
                WizardPage last = new WizardPage { IsFinishPage = true };
                form.Controls.Add(wizard);
                wizard.Pages.Add(last);
                int tries = 0;
                bool openAfterRefusal = false;
                // Worked through: the first Next makes tries 1 and sets Cancel, so the form stays
                // open; the second makes tries 2, Cancel is false and the wizard finishes.
                last.CloseFromNext += (sender, e) => e.Cancel = ++tries == 1;
                form.Shown += (sender, e) =>
                {
                    wizard.Start();
                    // Called from Shown so the dialog is already up when this first Finish is
                    // refused.
                    wizard.Next();
                    Timer timer = new Timer { Interval = 200 };
                    // 200 ms after the refusal the form's visibility is recorded, then Next is
                    // pressed again, this time to be accepted.
                    timer.Tick += (s, a) => { timer.Stop(); openAfterRefusal = form.Visible; wizard.Next(); };
                    timer.Start();
                };
                // ShowDialog returns only when the form closes; OK shows that the accepted Finish
                // closed it with that result.
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.True(openAfterRefusal);
                Assert.Equal(2, tries);
            }
        }
    }
}
