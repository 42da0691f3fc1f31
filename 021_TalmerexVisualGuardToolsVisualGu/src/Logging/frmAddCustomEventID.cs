/*
 * Lets the user enter a new custom event ID and description, rejecting any ID already in the list
 * given to the constructor. After the dialog returns OK, the caller reads the EventID and
 * Description properties. The OK button is disabled while a positive ID has an empty description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    public partial class frmAddCustomEventID : Form
    {
        List<VGEventId> listEventIDs;
        internal int EventID { get;set;}
        internal string Description { get; set; }

        /// <summary>
        /// Setting eventIdNumericUpDown.Value raises ValueChanged, which runs EnableDisableButton.
        /// A value outside the control's range of 0 to 9999 throws ArgumentOutOfRangeException.
        /// </summary>
        public frmAddCustomEventID(int eventID, List<VGEventId> lst)
        {
            InitializeComponent();
            listEventIDs = lst;
            this.EventID = eventID;
            eventIdNumericUpDown.Value = eventID;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            //Input validation
            int iEventID = Convert.ToInt32(eventIdNumericUpDown.Value);
            if (iEventID < 0 || iEventID > 9999)
            {
                MessageBox.Show(SR.InvalidEventIdMessage);
                this.DialogResult = DialogResult.None;
                return;
            }

            // The lookup uses the list given to the constructor; a match shows the existing ID and
            // keeps the dialog open.
            VGEventId idExist = listEventIDs.Where(p => p.EventId == Convert.ToInt32(eventIdNumericUpDown.Value)).FirstOrDefault();

            if (idExist != null)
            {
                MessageBox.Show(SR.EventAlreadyExistForID(idExist.EventId.ToString()));
                this.DialogResult = DialogResult.None;
                return;
            }

            // The properties are assigned only after validation passes, so after a rejection they
            // keep their earlier values.
            this.EventID = Convert.ToInt32(eventIdNumericUpDown.Value);
            this.Description = txtDescription.Text.Trim();
            this.DialogResult = DialogResult.OK;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            EnableDisableButton();
        }

        private void eventIdNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            EnableDisableButton();
        }

        /// <summary>
        /// The OK button is disabled only when the ID is positive and the trimmed description is
        /// empty. For example, ID 5 with "  " disables it, while ID 0 with no text enables it.
        /// </summary>
        private void EnableDisableButton()
        {
            if (eventIdNumericUpDown.Value > 0
                && string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                //Disable OK button
                btnOk.Enabled = false;
            }
            else
            {
                //Enable OK button
                btnOk.Enabled = true;
            }
        }
    }
}
