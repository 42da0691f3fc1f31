/*
 * Tests open the action designer on a stored set-properties action of the Northwind sample, act on
 * its controls and read back its state. Edit starts a Windows Forms timer that polls
 * Application.OpenForms every 200 ms, then calls EditAction; the timer only ticks while a message
 * loop runs, here the designer's own loop. When the designer appears, the timer stops, the step
 * runs on it, and the form is closed, which lets EditAction return. Private controls and the
 * _action field are reached by name through ConsoleDialogAnswers.Field. Results are stored in
 * locals and asserted only after the designer has closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The action designer on a stored set-properties action of the Northwind sample: going Back
    /// then Next keeps the properties page as it was, the condition editor reports nothing
    /// while no condition is used, and the event chosen in the Select… window is kept.
    /// </summary>
    [Collection("Console windows")]
    public class ActionDesignerFaultsTests
    {
        [Fact]
        public void BackThenNextKeepsThePropertiesList()
        {
            // Filled inside the step and asserted after Edit returns, when the designer is gone.
            object before = null, after = null;
            Edit(form =>
            {
                ListView list = ConsoleDialogAnswers.Field<ListView>(ConsoleDialogAnswers.Field<Control>(form, "actionControl"), "descriptionListView");
                // Asserting the same ListViewItem object, not only equal text, shows that Back
                // then Next did not rebuild the list.
                before = list.Items[0];
                Wizard wizard = ConsoleDialogAnswers.Field<Wizard>(form, "wizard");
                wizard.Back();
                wizard.Next();
                after = list.Items[0];
            });
            Assert.Same(before, after);
        }

        [Fact]
        public void TheConditionIsCheckedOnlyWhenItIsUsed()
        {
            // Start at -1 so the asserts fail if the step never ran.
            int unused = -1, used = -1;
            Edit(form =>
            {
                ConsoleDialogAnswers.Field<Wizard>(form, "wizard").Back();
                ListView errors = ConsoleDialogAnswers.Field<ListView>(ConsoleDialogAnswers.Field<Control>(form, "expressionEditor"), "errorListView");
                // The stored action has no condition, so nothing may be reported while the box is
                // unchecked.
                unused = errors.Items.Count;
                ConsoleDialogAnswers.Field<CheckBox>(form, "conditionCheckBox").Checked = true;
                // Checking the box brings the condition into use, and exactly one entry must
                // appear then.
                used = errors.Items.Count;
            });
            Assert.Equal(0, unused);
            Assert.Equal(1, used);
        }

        [Fact]
        public void TheChosenEventIsKept()
        {
            string eventName = null;
            Edit(form =>
            {
                ConsoleDialogAnswers.Field<Wizard>(form, "wizard").Back();
                // The Select… window opens modally inside the button click, so a second timer has
                // to find it and answer it while PerformClick is still blocked.
                using (Timer pick = new Timer { Interval = 200 })
                {
                    pick.Tick += (sender, e) =>
                    {
                        SelectEventForm select = Application.OpenForms.OfType<SelectEventForm>().FirstOrDefault();
                        if (select != null)
                        {
                            // Stopped first, so the window is answered only once even if more
                            // ticks arrive before it closes.
                            pick.Stop();
                            ConsoleDialogAnswers.Field<RadioButton>(select, "eventRadioButton").Checked = true;
                            TreeView tree = ConsoleDialogAnswers.Field<TreeView>(select, "eventTreeView");
                            // Looks among the first root's ReflectionNode children for the one
                            // whose UndecoratedName is "Shown".
                            tree.SelectedNode = tree.Nodes[0].Nodes.OfType<ReflectionNode>().First(node => node.UndecoratedName == "Shown");
                            ConsoleDialogAnswers.Field<Button>(select, "okButton").PerformClick();
                        }
                    };
                    pick.Start();
                    ConsoleDialogAnswers.Field<Button>(form, "selectEventButton").PerformClick();
                }
                // Read after the Select… window has closed and PerformClick has returned.
                eventName = ConsoleDialogAnswers.Field<VGGrantedAction>(form, "_action").EventName;
            });
            Assert.Equal("Shown", eventName);
        }

        /// <summary>Opens the designer on a stored action without condition, runs the step on it, then closes it.</summary>
        private static void Edit(Action<Form> step)
        {
            // Same sample processor as ActionDesignerTests.
            VGNetFrameworkApplicationProcessor processor = ActionDesignerTests.SampleProcessor();
            // The stored action targets the sample's MDI form and sets one property, and it has no
            // condition; TheConditionIsCheckedOnlyWhenItIsUsed depends on that.
            VGSecurityAction stored = new VGSecurityAction { TargetType = "Talmerex.VisualGuard.NorthwindSample.MDIForm" };
            stored.Properties["myCategories.Enabled"] = "False";
            using (Timer timer = new Timer { Interval = 200 })
            {
                // Checks every 200 ms until the designer form, found by its type name, is open.
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "VGEditActionForm");
                    if (form != null)
                    {
                        timer.Stop();
                        step(form);
                        form.Close();
                    }
                };
                timer.Start();
                // The action is wrapped and serialized, then handed to the designer with "C#" as
                // the language. The call blocks until the step has closed the form.
                processor.EditAction(new SerializationHelper(null).SerializeAction(new VGActionTransport(new VGGrantedAction(stored), null)), "C#");
            }
        }
    }
}
