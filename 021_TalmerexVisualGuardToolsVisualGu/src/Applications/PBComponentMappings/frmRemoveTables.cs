using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBComponentMappings
{
    /// <summary>
    /// Represents a form used to choose the tables to remove.
    /// </summary>
    partial class frmRemoveTables : Form
    {
        /// <summary>
        /// A name is added on each Delete and is not cleared on Cancel. Callers can tell an
        /// accepted removal only from DialogResult.
        /// </summary>
        internal List<string> lstRemovedItems { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBComponentMappings.frmRemoveTables"/> class.
        /// </summary>
        /// <param name="tables">Tables that can be removed.</param>
        public frmRemoveTables(List<string> tables)
        {
            this.InitializeComponent();
            this.lstRemovedItems = new List<string>();
            // The names are copied into the list box, so the caller's list is never modified here.
            foreach (string table in tables)
            {
                this.lstTables.Items.Add(table);
            }
            // Nothing is selected yet, so Delete starts disabled. SelectedIndexChanged enables it
            // later.
            this.btnDelete.Enabled = this.lstTables.SelectedItem != null;
        }
        /// <summary>
        /// Handles the Delete button Click event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A name already recorded is neither recorded again nor removed. If the same name
            // appears twice, the second entry stays in the list.
            if (this.lstTables.SelectedItem != null && !this.lstRemovedItems.Contains(Convert.ToString(this.lstTables.SelectedItem)))
            {
                this.lstRemovedItems.Add(Convert.ToString(this.lstTables.SelectedItem));
                // Removing by value removes the first matching entry.
                this.lstTables.Items.Remove(Convert.ToString(this.lstTables.SelectedItem));
            }
        }

        /// <summary>
        /// Handles the Cancel button Click event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lstTables control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void lstTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnDelete.Enabled = this.lstTables.SelectedItem != null;
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void btnOk_Click_1(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
