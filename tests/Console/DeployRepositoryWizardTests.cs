/*
 * Opens the repository node's Deploy Repository wizard through its non-public DeployRepository
 * handler after connecting, and inspects the wizard inside the dialog answer before cancelling it.
 * One test checks that on each information tab no two leaf controls overlap. The other reads the
 * value each overwrite-option and deployment-mode item maps to, then has the runtime write one
 * deployment file per option and looks for the chosen numbers in it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Deployment;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Action > Deploy Repository…: the wizard lists each overwrite option and deployment mode
    /// by name, and the one chosen is the one written into the deployment file of an
    /// application.
    /// </summary>
    [Collection("Console windows")]
    public class DeployRepositoryWizardTests
    {
        /// <summary>
        /// The Northwind sample application's id in the copied repository, passed to GetApplication
        /// below.
        /// </summary>
        private static readonly Guid NorthwindId = new Guid("6f57bdba-3154-4968-84c4-e8fdb747c9b5");

        /// <summary>
        /// Reads a non-public instance property of the wizard by name and casts it to T.
        /// </summary>
        private static T Property<T>(object wizard, string name)
        {
            return (T)wizard.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard);
        }

        [Fact]
        public void TheInformationTabsShowTheirChoicesSideBySideNotOnOneSpot()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                ConsoleDialogAnswers.Call(scene.Repository, "InitializeAuthorizationVariables");
                int pages = 0;
                using (new ConsoleDialogAnswers(form =>
                {
                    foreach (TabPage page in ConsoleDialogAnswers.Field<TabControl>(form, "tabcontrol").TabPages)
                    {
                        List<Control> shown = new List<Control>();
                        // Flattens each page depth-first: panels are opened up and only the
                        // controls in them are kept, so the panels themselves are never compared.
                        Stack<Control> left = new Stack<Control>(page.Controls.Cast<Control>());
                        while (left.Count > 0)
                        {
                            Control control = left.Pop();
                            if (control is Panel) { foreach (Control child in control.Controls) left.Push(child); }
                            else shown.Add(control);
                        }
                        // Moves a control's bounds into page coordinates by adding each ancestor's
                        // location up to the page, so controls in different panels can be
                        // compared.
                        Func<Control, Rectangle> onPage = c => { Rectangle r = c.Bounds; for (Control p = c.Parent; p != page; p = p.Parent) r.Offset(p.Location); return r; };
                        // Every pair is compared both ways, and any overlap fails with the names
                        // of both controls.
                        Assert.All(shown, a => Assert.All(shown.Where(b => b != a), b => Assert.False(onPage(a).IntersectsWith(onPage(b)), a.Name + " lies on " + b.Name)));
                        pages++;
                    }
                    return DialogResult.Cancel;
                }))
                {
                    ConsoleDialogAnswers.Call(scene.Repository, "DeployRepository");
                }
                // Exactly six tab pages must have been checked, which also shows the dialog was
                // opened.
                Assert.Equal(6, pages);
            }
        }

        [Fact]
        public void EachChosenOptionIsWrittenIntoTheDeploymentFile()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                ConsoleDialogAnswers.Call(scene.Repository, "InitializeAuthorizationVariables");
                List<Tuple<string, VGApplicationOverwriteOptions>> options = new List<Tuple<string, VGApplicationOverwriteOptions>>();
                List<Tuple<string, VGApplicationDeploymentMode>> modes = new List<Tuple<string, VGApplicationDeploymentMode>>();
                using (new ConsoleDialogAnswers(form =>
                {
                    Assert.IsType<DeployRepositoryWizard>(form);
                    ConsoleDialogAnswers.Field<RadioButton>(form, "generateFileRadioButton").Checked = true;
                    ComboBox overwrite = ConsoleDialogAnswers.Field<ComboBox>(form, "appOverwriteOptionComboBox");
                    ComboBox mode = ConsoleDialogAnswers.Field<ComboBox>(form, "appDeploymentModeComboBox");
                    // The mode panel lies on its page.
                    Panel modePanel = ConsoleDialogAnswers.Field<Panel>(form, "appDeploymentModePanel");
                    // The mode panel's lower edge must lie within the form's client area.
                    Assert.True(modePanel.Bottom <= form.ClientSize.Height, modePanel.Bounds + " in " + form.ClientSize);
                    for (int i = 0; i < overwrite.Items.Count; i++)
                    {
                        // Selecting each item in turn and reading the wizard's property records
                        // the value that item stands for.
                        overwrite.SelectedIndex = i;
                        options.Add(Tuple.Create((string)overwrite.Items[i], Property<VGApplicationOverwriteOptions>(form, "ApplicationOverwriteOption")));
                    }
                    for (int i = 0; i < mode.Items.Count; i++)
                    {
                        mode.SelectedIndex = i;
                        modes.Add(Tuple.Create((string)mode.Items[i], Property<VGApplicationDeploymentMode>(form, "ApplicationDeploymentMode")));
                    }
                    return DialogResult.Cancel;
                }))
                {
                    ConsoleDialogAnswers.Call(scene.Repository, "DeployRepository");
                }

                // Five overwrite items must map to five different values, and the mode items to
                // three different modes, each item with a visible name.
                Assert.Equal(5, options.Count);
                Assert.Equal(5, options.Select(o => o.Item2).Distinct().Count());
                Assert.All(options, o => Assert.False(string.IsNullOrWhiteSpace(o.Item1)));
                Assert.Equal(3, modes.Select(m => m.Item2).Distinct().Count());
                Assert.All(modes, m => Assert.False(string.IsNullOrWhiteSpace(m.Item1)));

                VGSecurityRuntime runtime = scene.Repository.CreateRuntime();
                for (int i = 0; i < options.Count; i++)
                {
                    string file = Path.Combine(scene.Folder, "deployment" + i + ".config");
                    // Modes are reused in turn: with three mode items and five options, options 0
                    // to 4 get modes 0, 1, 2, 0, 1.
                    VGApplicationDeploymentMode mode = modes[i % modes.Count].Item2;
                    Exception error;
                    Assert.True(runtime.Deployment.CreateDeployFileForApplication(file, runtime.Application.GetApplication(NorthwindId),
                        options[i].Item2, mode, new VGDeploymentOptions(), out error), error?.ToString());
                    string written = File.ReadAllText(file);
                    // The file is searched as JSON text, so each enum must appear as its number
                    // followed by a comma.
                    Assert.Contains("\"ApplicationOverwrite\": " + (int)options[i].Item2 + ",", written);
                    Assert.Contains("\"Mode\": " + (int)mode + ",", written);
                }
            }
        }
    }
}
