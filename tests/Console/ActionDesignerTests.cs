using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The action designer (015) as the application loader (024) opens it on the Northwind
    /// sample: an action of each kind is offered once, a stored set-properties action opens in
    /// its editor on the properties page, and Cancel gives no action back.
    /// </summary>
    [Collection("Console windows")]
    public class ActionDesignerTests
    {
        [Fact]
        public void EachKindOfActionIsOfferedOnce()
        {
            string runtime = typeof(VGSecurityAction).Assembly.Location;
            Assert.Single(RuntimeInformation.GetSecurityActionsFromFile(runtime).Values, name => name == "Set properties");
        }

        [Fact]
        public void AStoredActionOpensOnItsPropertiesPageAndCancelGivesNothingBack()
        {
            VGNetFrameworkApplicationProcessor processor = new VGNetFrameworkApplicationProcessor(
                new[] { typeof(VGSetPropertiesActionEditor).Assembly.GetName() }, typeof(VGSecurityAction).Assembly.GetName(),
                new AssemblyName[0], (int)VGApplicationType.WinForms, new Version(0, 0), new string[0]);
            processor.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talmerex.VisualGuard.NorthwindSample.exe"), Guid.NewGuid());
            VGSecurityAction stored = new VGSecurityAction { TargetType = "Talmerex.VisualGuard.NorthwindSample.MDIForm" };
            stored.Properties["usersMenuItem.Visible"] = "false";
            byte[] data = new SerializationHelper(null).SerializeAction(new VGActionTransport(new VGGrantedAction(stored), null));

            string title = null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "VGEditActionForm");
                    if (form != null)
                    {
                        timer.Stop();
                        title = ConsoleDialogAnswers.Field<Control>(form, "lastWizardPageHeader").GetType().GetProperty("Title").GetValue(ConsoleDialogAnswers.Field<Control>(form, "lastWizardPageHeader")) as string;
                        form.Close();
                    }
                };
                timer.Start();
                Assert.Null(processor.EditAction(data, "C#"));
            }
            Assert.Equal("Properties", title);
        }
    }
}
