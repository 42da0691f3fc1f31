using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    /// <summary>
    /// Form to show event identifier list and its description.
    /// </summary>
    internal partial class EditEventDescriptionsForm : Form
    {
        private RepositoryNode repository;
        /// <summary>
        /// Holds the event ids currently shown, filtered by the chosen type; it is replaced on
        /// every refresh.
        /// </summary>
        private List<VGEventId> list;
        
        /// <summary>
        /// Indicates whether the description of the selected event has been modified.
        /// </summary>
        private bool IsValueChanged;

        /// <summary>
        /// Gets or sets selected item.
        /// </summary>
        private VGEventId SelectedItem{get;set;}

        /// <summary>
        /// Gets event description
        /// </summary>
        public List<VGEventId> EventDescriptions { 
            get {
                return list;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EditEventDescriptionsForm()
        {
            InitializeComponent();
            // A Close button beside Save (also Escape), for windows shown without a title bar.
            Button close = new Button { Text = SR.Keys.GetString("LogCloseButtonText"), DialogResult = DialogResult.Cancel, Size = btnSave.Size, Location = new System.Drawing.Point(btnSave.Left - btnSave.Width - 6, btnSave.Top), Anchor = btnSave.Anchor };
            Controls.Add(close);
            CancelButton = close;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repository">Repository node</param>
        public EditEventDescriptionsForm(RepositoryNode repository)
            :this()
        {
            this.repository = repository;
            // Selecting the first filter triggers cboEventTypes_SelectedIndexChanged, which loads
            // the list from the repository.
            FillEventFilterTypes();
        }
        
        #region Events

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    // Stays 0 when every id below 9999 is taken or the lookup throws.
                    int suggestId = 0;
                    try
                    {
                        // Find unused event ID
                        int cnt = 0;
                        while (cnt < 9999)
                        {
                            // Reads all event ids from the repository on every iteration, so
                            // finding the first free id costs one lookup per used id below it.
                            if (repository.Runtime.EventLogs.GetAllEventIds().Where(eventid => eventid.EventId == cnt).FirstOrDefault() == null)
                            {
                                suggestId = cnt;
                                break;
                            }
                            cnt++;
                        }
                    }
                    catch
                    {
                        suggestId = 0;
                    }

                    // Show add form
                    frmAddCustomEventID f = new frmAddCustomEventID(suggestId, list);
                    // The add form receives the current list, so it only knows the ids of the
                    // active filter.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // Save to repository
                        repository.Runtime.EventLogs.AddCustomVGEventId(f.EventID, f.Description);

                        // Refresh list
                        cboEventTypes_SelectedIndexChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm f = new UnhandledExceptionForm(ex, true);
                f.ShowDialog();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a selection or when the user declines.
                if (SelectedItem != null && MessageBox.Show(SR.RemoveCustomEventIDConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (new WaitCursor())
                    {
                        // Delete from repository
                        repository.Runtime.EventLogs.DeleteCustomVGEventId(SelectedItem);

                        // Refresh list
                        cboEventTypes_SelectedIndexChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm f = new UnhandledExceptionForm(ex, true);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Handles Click event of the button.
        /// </summary>
        /// <param name="sender">
        /// The object which sent the event.
        /// </param>
        /// <param name="e">
        /// Information of the event.
        /// </param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    if (SelectedItem != null)
                    {
                        // Cleared first so the refresh below does not report the edited
                        // description as unsaved.
                        IsValueChanged = false;
                        SelectedItem.Description = txtDescription.Text;
                        // Save change to repository
                        repository.Runtime.EventLogs.UpdateVGEventId(SelectedItem);
                        // Refresh list
                        cboEventTypes_SelectedIndexChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm f = new UnhandledExceptionForm(ex, true);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Handles Click event of the button.
        /// </summary>
        /// <param name="sender">
        /// The object which sent the event.
        /// </param>
        /// <param name="e">
        /// Information of the event.
        /// </param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (SelectedItem != null)
            {
                // Detaches the change handlers so writing the restored values into the controls
                // does not mark the item as modified.
                RemoveHandler();
                // Only predefined ids have a stored value to return to; for custom ids the
                // controls just show the current description again.
                if (SelectedItem.IsPredefined)
                {
                    // Reset value
                    repository.Runtime.EventLogs.ResetVGEventId(SelectedItem);
                }
                // Display value
                txtDescription.Text = SelectedItem.Description;
                eventIdNumericUpDown.Value = SelectedItem.EventId;
                AttachHandler();

                // Refresh list
                cboEventTypes_SelectedIndexChanged(null, null);
                // Workaround to refresh UI also to reset button state
                EnableDisableButtons(SelectedItem.IsPredefined);
            }

            // Property changed
            IsValueChanged = false;
        }
        
        /// <summary>
        /// Handle load event.
        /// Restore saved size and location.
        /// </summary>
        /// <param name="sender">
        /// The object which sent the event.
        /// </param>
        /// <param name="e">
        /// Information of the event.
        /// </param>
        private void EditEventDescriptionsForm_Load(object sender, EventArgs e)
        {
            VGApplicationStorageExtended.RestorePositionAndSize(this);
        }
        
        /// <summary>
        /// Handle FormClosing event.
        /// Save size and location.
        /// </summary>
        /// <param name="sender">
        /// The object which sent the event.
        /// </param>
        /// <param name="e">
        /// Information of the event.
        /// </param>
        private void EditEventDescriptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            VGApplicationStorageExtended.SavePositionAndSize(this);
        }
        
        /// <summary>
        /// Selection changed event of the filter combo box.
        /// </summary>
        /// <param name="sender">The object which sent the event.</param>
        /// <param name="e">Information of the event.</param>
        private void cboEventTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Handlers are detached while the controls are cleared and refilled, and the
                // finally block reattaches them even if loading fails.
                RemoveHandler();
                // Empty lstBox
                lstboxEvents.Items.Clear();
                if (cboEventTypes.SelectedItem != null)
                {
                    // The filter is matched on the displayed text, which must equal the strings
                    // added in FillEventFilterTypes.
                    if (cboEventTypes.SelectedItem.ToString() == SR.AllEvents)
                    {
                        // Get all EventId from repository
                        list = repository.Runtime.EventLogs.GetAllEventIds();
                    }
                    else if (cboEventTypes.SelectedItem.ToString() == SR.PredefinedEvents)
                    {
                        // Get only Predefind EventId from repository
                        var searchPreDefRule = from ev in repository.Runtime.EventLogs.GetAllEventIds() where ev.IsPredefined == true select ev;
                        list = searchPreDefRule.ToList();
                    }
                    else
                    {
                        // Get only Custom EventId from repository
                        var searchCustomRule = from ev in repository.Runtime.EventLogs.GetAllEventIds() where ev.IsPredefined == false select ev;
                        list = searchCustomRule.ToList();
                    }
                    // Add to listbox
                    lstboxEvents.Items.AddRange(list.ToArray());
                    // Empty textboxes
                    txtDescription.Text = string.Empty;
                    // Setting zero requires the numeric control's minimum to allow zero.
                    eventIdNumericUpDown.Value = decimal.Zero;
                }
            }
            finally
            {
                AttachHandler();
            }
        }
        
        /// <summary>
        /// Selection changed in lstbox.
        /// </summary>
        /// <param name="sender">The object which sent the event.</param>
        /// <param name="e">Information of the event.</param>
        private void lstBoxEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                // Check changes in previous list.
                if (IsValueChanged && SelectedItem != null)
                {
                    // Yes saves before switching, No discards, Cancel keeps the edit and restores
                    // the previous selection.
                    switch (MessageBox.Show(this, SR.EventDescriptionModified(SelectedItem.EventId), this.Text,
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                            IsValueChanged = false;
                            btnSave_Click(null, null);
                            break;
                        case DialogResult.No:
                            IsValueChanged = false;
                            break;
                        case DialogResult.Cancel:
                            lstboxEvents.SelectedIndexChanged -= lstBoxEvents_SelectedIndexChanged;
                            lstboxEvents.SelectedItem = SelectedItem;
                            lstboxEvents.SelectedIndexChanged += lstBoxEvents_SelectedIndexChanged;
                            return;
                    }
                }
                VGEventId selectedItem = lstboxEvents.SelectedItem as VGEventId;
                SelectedItem = selectedItem;
                // With no selection the buttons and text keep their previous state.
                if (selectedItem == null)
                {
                    return;
                }
                EnableDisableButtons(selectedItem.IsPredefined);
                // The displayed values are written with handlers detached, so simply selecting an
                // item never counts as a change.
                RemoveHandler();
                txtDescription.Text = selectedItem.Description;
                eventIdNumericUpDown.Value = selectedItem.EventId;
                AttachHandler();
                IsValueChanged = false;
            }
        }

        /// <summary>
        /// Check value modification.
        /// </summary>
        /// <param name="sender">The object which sent the event.</param>
        /// <param name="e">Information of the event.</param>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            // Any edit enables only Save and Reset and locks Add, Remove and the id until the
            // change is saved or reset.
            IsValueChanged = true;
            btnSave.Enabled = true;
            btnReset.Enabled = true;
            btnAdd.Enabled = false;
            btnRemove.Enabled = false;
            eventIdNumericUpDown.Enabled = false;
        }
        #endregion

        #region Helper
        
        /// <summary>
        /// Fill Event filter types list.
        /// </summary>
        private void FillEventFilterTypes()
        {
            cboEventTypes.Items.Add(SR.AllEvents);
            cboEventTypes.Items.Add(SR.PredefinedEvents);
            cboEventTypes.Items.Add(SR.CustomEvents);
            // Setting the index raises the selection event, which performs the first load.
            cboEventTypes.SelectedIndex = 0;
        }
            
        /// <summary>
        /// Enable/diable buttons.
        /// </summary>
        /// <param name="isPredefined">Select event whether is predefined or not.</param>
        private void EnableDisableButtons(bool isPredefined)
        {
            // Save stays disabled until the text changes; Reset is offered only for predefined ids
            // and Remove only for custom ones.
            if (isPredefined)
            {
                btnSave.Enabled = false;
                btnReset.Enabled = true;
                btnAdd.Enabled = true;
                btnRemove.Enabled = false;
            }
            else
            {
                // Selected Event Id is custom.
                btnSave.Enabled = false;
                btnReset.Enabled = false;
                btnAdd.Enabled = true;
                btnRemove.Enabled = true;
            }
        }

        /// <summary>
        /// Attach event handler to the control.
        /// </summary>
        private void AttachHandler()
        {
            // Attach and remove must stay paired; attaching twice would run the change handler
            // twice per edit.
            txtDescription.TextChanged += txtDescription_TextChanged;
            eventIdNumericUpDown.ValueChanged += txtDescription_TextChanged;
        }

        /// <summary>
        /// Remove event handler from the control.
        /// </summary>
        private void RemoveHandler()
        {
            txtDescription.TextChanged -= txtDescription_TextChanged;
            eventIdNumericUpDown.ValueChanged -= txtDescription_TextChanged;
        }
        #endregion
    }
}
