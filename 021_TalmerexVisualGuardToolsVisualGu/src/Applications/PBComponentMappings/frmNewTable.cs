using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ResourcesFiles;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBComponentMappings
{
    /// <summary>
    /// Form used to create a new database table.
    /// </summary>
    partial class frmNewTable : Form
    {
        /// <summary>
        /// Gets or sets the tables.
        /// </summary>
        private List<string> Tables { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmNewTable"/> class.
        /// </summary>
        /// <param name="lstTables">The table already created.</param>
        public frmNewTable(List<string> lstTables)
        {
            this.InitializeComponent();
            // The caller's list is kept by reference, not copied. A null list throws only when OK
            // is clicked, at the duplicate check.
            this.Tables = lstTables;
        }

        /// <summary>
        /// Gets the name of the table.
        /// </summary>
        /// <value>
        /// The name of the table.
        /// </value>
        public string TableName { get; private set; }

        /// <summary>
        /// Handles the OK button Click event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string tableName = this.txtTableName.Text;
            // Blank or whitespace-only input is rejected before trimming, and the dialog stays
            // open because btnOK sets no DialogResult of its own.
            if (string.IsNullOrWhiteSpace(tableName))
            {
                MessageBox.Show(ApplicationResources.PleaseEnterTableName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The name is trimmed before the duplicate check, so "Orders " matches an existing
            // "Orders". List.Contains compares case-sensitively, so "orders" does not match.
            tableName = tableName.Trim();
            if (this.Tables.Contains(tableName))
            {
                MessageBox.Show(ApplicationResources.TableAlreadyExists, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.TableName = tableName;
            // TableName is set only on this path. Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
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
    }
}
