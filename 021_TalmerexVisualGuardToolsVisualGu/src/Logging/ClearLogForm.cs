using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    /// <summary>
    /// Form used to choose which events will be cleared from the log.
    /// </summary>
    public partial class ClearLogForm : Form
    {
        #region ClearOption

        /// <summary>
        /// All the possible options of the list.
        /// </summary>
        internal enum OlderThanPeriod
        {
            /// <summary>
            /// No filter.
            /// </summary>
            None = 0x0,

            /// <summary>
            /// 2 weeks old events.
            /// </summary>
            TwoWeeks = 0x1,

            /// <summary>
            /// 1 month old events.
            /// </summary>
            Month = 0x2,

            /// <summary>
            /// 3 months old events.
            /// </summary>
            Quarter = 0x4,

            /// <summary>
            /// 6 months old events.
            /// </summary>
            HalfYear = 0x8,

            /// <summary>
            /// 1 year old events.
            /// </summary>
            Year = 0x10
        }

        /// <summary>
        /// Object representing an item of the option combo box.
        /// </summary>
        private sealed class OlderThanItem : IComparable<OlderThanItem>
        {
            /// <summary>
            /// The text which is to be displayed into the combo box.
            /// </summary>
            private string text;

            /// <summary>
            /// The type of option it has to remove.
            /// </summary>
            private OlderThanPeriod period;

            /// <summary>
            /// Gets or sets the runtime.
            /// </summary>
            internal static VGSecurityRuntime Runtime { get; set; }

            private OlderThanItem(OlderThanPeriod period)
            {
                this.period = period;
                // The display text comes from a resource key built from the enum name, for example
                // "OlderThanQuarterText"; renaming a member requires renaming its resource key.
                this.text = SR.Keys.GetString("OlderThan" + Enum.GetName(typeof(OlderThanPeriod), period) + "Text");
            }

            public override string ToString()
            {
                return text;
            }

            /// <summary>
            /// Shared instance for the "all events" choice; its OlderThan is DateTime.MaxValue, so
            /// every entry counts as older.
            /// </summary>
            private static OlderThanItem none = new OlderThanItem(OlderThanPeriod.None);
            public static OlderThanItem None
            {
                get
                {
                    return none;
                }
            }

            /// <summary>
            /// Returns one item per period except None, sorted by enum value, so the combo box
            /// lists them from two weeks up to one year.
            /// </summary>
            public static OlderThanItem[] GetAllValues()
            {
                OlderThanPeriod[] values = (OlderThanPeriod[])Enum.GetValues(typeof(OlderThanPeriod));
                List<OlderThanItem> list = new List<OlderThanItem>(values.Length);
                foreach (OlderThanPeriod item in values)
                {
                    if (item == OlderThanPeriod.None)
                        continue;

                    list.Add(new OlderThanItem(item));
                }

                list.Sort();

                return list.ToArray();
            }

            /// <summary>
            /// Measured from the repository's storage time rather than the local clock. For a
            /// storage time of 15 March, Quarter gives 15 December of the previous year. Runtime
            /// must be set before this is read.
            /// </summary>
            public DateTime OlderThan
            {
                get
                {
                    DateTime now = Runtime.Repository.GetStorageTime();
                    switch (period)
                    {
                        case OlderThanPeriod.None:
                            // DateTime.MaxValue is the sentinel that the form compares against to
                            // tell "clear all" from "clear older than".
                            return DateTime.MaxValue;
                        case OlderThanPeriod.TwoWeeks:
                            return now.AddDays(-14);
                        case OlderThanPeriod.Month:
                            return now.AddMonths(-1);
                        case OlderThanPeriod.Quarter:
                            return now.AddMonths(-3);
                        case OlderThanPeriod.HalfYear:
                            return now.AddMonths(-6);
                        case OlderThanPeriod.Year:
                            return now.AddYears(-1);
                        default:
                            throw new NotSupportedException("period not supported");
                    }
                }
            }

            /// <summary>
            /// Orders by the numeric enum value, which rises with the period length; a null other
            /// is not handled.
            /// </summary>
            public int CompareTo(OlderThanItem other)
            {
                return period.CompareTo(other.period);
            }
        }
        #endregion ClearOption

        /// <summary>
        /// True when the target is an application node, otherwise it is treated as a repository
        /// node.
        /// </summary>
        private bool application;

        /// <summary>
        /// Object to clean.
        /// </summary>
        private Node target;

        /// <summary>
        /// Creates a <see cref="ClearLogForm"/> instance.
        /// </summary>
        /// <param name="target">
        /// Object to clean.
        /// </param>
        public ClearLogForm(Node target) 
		{
			InitializeComponent();

            application = target is ApplicationNode;
            this.target = target;
            // The form's designer title is a format string whose placeholder receives the target's
            // display name.
            this.Text = string.Format(Text, target.DisplayName);
            // Runtime is static and shared by every OlderThanItem, so each new form overwrites it
            // with the runtime of its own target.
            if (application)
                OlderThanItem.Runtime = ((ApplicationNode) target).Repository.Runtime;
            else
                OlderThanItem.Runtime = ((RepositoryNode)target).Runtime;

            this.olderThanComboBox.Items.AddRange(OlderThanItem.GetAllValues());
            // Selects the shortest period (two weeks) because the list is sorted by period.
            this.olderThanComboBox.SelectedIndex = 0;
            this.olderThanRadioButton.Checked = true;
            // For a connected file repository, or an application under one, only clearing
            // everything is offered; the period controls are disabled and "all" is checked.
            if (target.ItemTypeName == "Repository" || target.Parent.ItemTypeName == "Repository")
            {
                if (target.Image.ResourceName == "ConnectedFileRepositoryNode.ico" || target.Parent.Image.ResourceName == "ConnectedFileRepositoryNode.ico")
                {
                    this.olderThanRadioButton.Enabled = false;
                    this.olderThanComboBox.Enabled = false;
                    this.allRadioButton.Checked = true;
                }
            }
        }

        #region Events
        
        /// <summary>
        /// Confirms the deletion of the log.
        /// </summary>
        /// <param name="sender">The object which sent the event.</param>
        /// <param name="e">Information of the event.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            string action;

            if (application)
            {
                // The confirmation text depends on both the target kind and whether a period was
                // chosen.
                if (OlderThan == DateTime.MaxValue)
                    action = SR.ClearlogForAppText(target.DisplayName);
                else
                    action = SR.ClearlogOlderThanForAppText(target.DisplayName, olderThanComboBox.Text);
            }
            else
            {
                if (OlderThan == DateTime.MaxValue)
                    action = SR.ClearlogForRepositortyText;
                else
                    action = SR.ClearlogOlderThanForRespositoryText(olderThanComboBox.Text);
            }

            // okButton already has DialogResult.OK; resetting it to None on "No" keeps the dialog
            // open instead of closing it as confirmed.
            if (MessageBox.Show(this, action, this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                DialogResult = DialogResult.None;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the date before which events are cleared.
        /// </summary>
        internal DateTime OlderThan
        {
            get
            { 
                // Returns DateTime.MaxValue when "all" is checked, otherwise the cutoff date of
                // the selected period.
                if (this.allRadioButton.Checked)
                    return OlderThanItem.None.OlderThan;
                else
                    return ((OlderThanItem)olderThanComboBox.SelectedItem).OlderThan;
            }
        }
        #endregion
        /// <summary>
        /// The combo box is usable only while the "older than" option is checked.
        /// </summary>
        private void olderThanRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.olderThanComboBox.Enabled = olderThanRadioButton.Checked;
        }   
    }
}
