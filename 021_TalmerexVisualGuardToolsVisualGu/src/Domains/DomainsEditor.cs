/*
 * Lists every domain returned by the runtime in a grid with per-row edit and delete image cells
 * and an add button, and enables each action from permissions read once in the constructor.
 * RefreshDomains rebuilds the grid's data source from the runtime; it runs at construction and
 * again after each add, update or delete that succeeds. The mouse-move handler records the row
 * cell under the pointer in downHitInfo and sets the cursor. The mouse-down and tooltip handlers
 * act on that recorded hit and do not compute their own, so they depend on a mouse move having
 * happened first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.Domain;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains
{
    /// <summary>
    /// Define Domains node editor.
    /// </summary>
    internal partial class DomainsEditor : VGEditor
    {
        #region Properties
        private VGSecurityRuntime _runtime = null;
        /// <summary>
        /// Holds the list from the last refresh, and it is passed to the add/edit form along with
        /// the domain; it is replaced, not updated, on each refresh.
        /// </summary>
        private List<VGDomain> lstDomains { get; set; }
        /// <summary>
        /// Set only by the mouse-move handler: null unless the pointer was last over a data row
        /// (RowHandle &gt;= 0) with no modifier key held. Clicks and tooltips do nothing while it
        /// is null.
        /// </summary>
        private GridHitInfo downHitInfo = null;
        bool IsHandCursorColsFilled = false;
        /// <summary>
        /// Field names of the grid cells that get a hand cursor; filled from the permission flags
        /// by PrepareListForHandCursorColumns.
        /// </summary>
        List<string> lstHandCursorColumns = new List<string>();
        /// <summary>
        /// These three flags are captured once in the constructor; only btnAdd_Click asks the
        /// runtime again at click time.
        /// </summary>
        private bool canDeleteDomain;
        private bool canUpdateDomain;
        private bool canCreateDomain;
        #endregion

        #region Constructor 
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainsEditor"/> class.
        /// </summary>
        public DomainsEditor(VGSecurityRuntime runtime)
        {
            _runtime = runtime;
            InitializeComponent();
            // The grid and its columns exist only after InitializeComponent, so styling and button
            // columns must follow it.
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdDomains);

            CommonUIHelperFunctions.CreateGridColumnButton(ResourceFiles.DomainResources.Edit, ImageResource.edit, colEdit, ResourceFiles.DomainResources.EditDomain);
            // The delete button gets an empty caption, while the edit button gets its text from
            // resources; both keep a tooltip-style description.
            CommonUIHelperFunctions.CreateGridColumnButton(string.Empty, ImageResource.remove, colDelete, ResourceFiles.DomainResources.DeleteDomainCaption);

            _header.Title = ResourceFiles.DomainResources.DomainsTitle;
            _header.Description = ResourceFiles.DomainResources.DomainsDesc;

            // Permissions must be read before the two calls below, which both consume them;
            // calling those first would build an empty hand-cursor list and grid items with false
            // flags.
            this.canCreateDomain = this._runtime.Administration.CanCreateDomain();
            this.canDeleteDomain = this._runtime.Administration.CanDeleteDomain();
            this.canUpdateDomain = this._runtime.Administration.CanUpdateDomain();

            btnAdd.Enabled = this.canCreateDomain;

            PrepareListForHandCursorColumns();
            RefreshDomains();
        }

        /// <summary>
        /// Runs once; the IsHandCursorColsFilled flag makes later calls return without rebuilding.
        /// Example: delete allowed and update denied gives the list {"ImgDelete"}, so only delete
        /// cells show a hand.
        /// </summary>
        private void PrepareListForHandCursorColumns()
        {
            if (IsHandCursorColsFilled)
            {
                return;
            }

            lstHandCursorColumns.Clear();
            if (canDeleteDomain)
            {
                lstHandCursorColumns.Add("ImgDelete");
            }

            if (canUpdateDomain)
            {
                lstHandCursorColumns.Add("ImgEdit");
            }

            IsHandCursorColsFilled = true;
        }

        #endregion

        #region Privates Members
        /// <summary>
        /// Refresh Domains.
        /// </summary>
        private void RefreshDomains()
        {
            // Each grid item is built with the current delete and update flags, and the whole item
            // list becomes the new data source.
            lstDomains = _runtime.Domains.GetAllDomains();
            List<DomainGridItem> items = new List<DomainGridItem>();
            foreach (VGDomain domain in lstDomains)
            {
                items.Add(new DomainGridItem(domain, this.canDeleteDomain, this.canUpdateDomain));
            }
            grdDomains.DataSource = items;
        }
        #endregion

        #region Events Handlers
        /// <summary>
        /// Handles the Click event of the btnAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Asks the runtime again here instead of trusting the cached canCreateDomain value.
            if (!this._runtime.Administration.CanCreateDomain())
            {
                return;
            }

            using (new WaitCursor())
            {
                // A null domain is passed here, where UpdateDomain passes the existing one; the
                // grid is refreshed only when the form returns OK.
                frmAddEditDomain frmAddEdit = new frmAddEditDomain(null, lstDomains, _runtime);
                if (frmAddEdit.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Only a failure while refreshing is caught and shown here; an exception
                        // from the form itself leaves the handler.
                        using (new WaitCursor())
                        {
                            RefreshDomains();
                        }
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.Message, ResourceFiles.DomainResources.AddDomain, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Button Click event of Grid cells(Edit,delete) used for performing specified action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdviewDomains_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Uses the hit saved by the last mouse move, so a click made while a modifier key
                // was held during that move does nothing.
                if (downHitInfo != null && downHitInfo.InRowCell)
                {
                    if (e.Button == MouseButtons.Left) // Check for left mouse button click
                    {
                        using (new WaitCursor())
                        {
                            // Returning here leaves the using block, which disposes the wait
                            // cursor.
                            DomainGridItem item = this.grdviewDomains.GetRow(downHitInfo.RowHandle) as DomainGridItem;
                            if (item == null)
                            {
                                return;
                            }

                            // Column objects are compared directly; clicks on the type or name
                            // cells fall through with no action.
                            if (downHitInfo.Column == this.colEdit)
                            {
                                UpdateDomain(item.Domain);
                            }
                            else if (downHitInfo.Column == this.colDelete)
                            {
                                DeleteDomain(item.Domain);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions from UpdateDomain and DeleteDomain, including runtime delete
                // failures, end up in this dialog.
                UnhandledExceptionForm unhandledException = new UnhandledExceptionForm(exception, true);
                unhandledException.MessageText = exception.Message;
                unhandledException.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes the domain, after popping a confirmation dialog.
        /// </summary>
        /// <param name="domain">The domain to delete.</param>
        private void DeleteDomain(VGDomain domain)
        {
            // Deletion takes two confirmations: a Yes/No message box, then a
            // DeleteNodeConfirmationForm given the domain name; only Yes followed by OK reaches
            // the runtime.
            if (this.canDeleteDomain == false)
            {
                return;
            }

            string message = string.Format(ResourceFiles.DomainResources.DeleteDomainConfirmation, domain.Name);
            DialogResult result = MessageBox.Show(this, message, ResourceFiles.DomainResources.DeleteDomainCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                using (DeleteNodeConfirmationForm deleteForm = new DeleteNodeConfirmationForm(string.Format(ResourceFiles.DomainResources.DeleteDomainConfirmationDescription, domain.Name), domain.Name))
                {
                    deleteForm.Text = ResourceFiles.DomainResources.DeleteDomainCaption;
                    if (deleteForm.ShowDialog() == DialogResult.OK)
                    {
                        using (new WaitCursor())
                        {
                            // If DeleteDomain throws, the refresh is skipped and the mouse-down
                            // handler's catch shows the error.
                            _runtime.Domains.DeleteDomain(domain);
                            this.RefreshDomains();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the domain, after prompting a new form with the information in it.
        /// </summary>
        /// <param name="domain">The domain.</param>
        private void UpdateDomain(VGDomain domain)
        {
            if (!this.canUpdateDomain)
            {
                return;
            }

            using (new WaitCursor())
            {
                // The current domain and list go to the same form used for adding; the grid
                // reloads only on OK.
                frmAddEditDomain frmAddEdit = new frmAddEditDomain(domain, lstDomains, _runtime);
                if (frmAddEdit.ShowDialog() == DialogResult.OK)
                {
                    this.RefreshDomains();
                }
            }
        }

        private void grdviewDomains_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                // Cleared first so that a hit from an earlier position never outlives a move off a
                // row.
                downHitInfo = null;
                GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                // With a modifier held, the handler leaves downHitInfo null and does not change
                // the cursor.
                if (Control.ModifierKeys != Keys.None)
                {
                    return;
                }
                if (hitInfo.RowHandle >= 0)
                {
                    downHitInfo = hitInfo;
                }

                if (hitInfo.RowHandle >= 0)
                {
                    // On a row but outside a cell (for example the row indicator), the cursor
                    // keeps its previous value.
                    if (hitInfo.InRowCell && hitInfo.Column != null)
                    {
                        if (this.lstHandCursorColumns.Contains(hitInfo.Column.FieldName))
                        {
                            // Example: when only delete is allowed, the edit cell is not in the
                            // list, so it takes the Default branch below and only delete cells
                            // show a hand.
                            if (downHitInfo.Column.FieldName == "ImgEdit" || downHitInfo.Column.FieldName == "ImgDelete")
                            {
                                grdDomains.Cursor = Cursors.Hand;
                            }
                            else
                            {
                                grdDomains.Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            grdDomains.Cursor = Cursors.Default;
                        }
                    }
                }
                else
                {
                    grdDomains.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm unhandledException = new UnhandledExceptionForm(ex, true);
                unhandledException.MessageText = ex.Message;
                unhandledException.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Does nothing; the editor content is refreshed on demand.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Builds the tooltip from downHitInfo rather than the event's own position, so a tooltip
        /// appears only for a type cell under the last recorded mouse move.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo_1(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e) // For the Domain Type tooltip
        {
            try
            {
                if (downHitInfo == null)
                {
                    return;
                }
                if (Control.ModifierKeys != Keys.None)
                {
                    return;
                }
                if (downHitInfo.RowHandle >= 0 && downHitInfo.InRowCell && downHitInfo.Column != null)
                {
                    if (downHitInfo.Column == this.grdcolDomainType) // For the Domain Type tooltip
                    {
                        DomainGridItem item = this.grdviewDomains.GetRow(downHitInfo.RowHandle) as DomainGridItem;

                        string toolTip = string.Empty;

                        // Any type other than ActiveDirectory gets the Entra text.
                        if (item.Domain.DomainType == VGDomainType.ActiveDirectory)
                        {
                            toolTip = ResourceFiles.DomainResources.ActiveDirectoryDomainType;
                        }
                        else
                        {
                            toolTip = ResourceFiles.DomainResources.EntraDomainType;
                        }

                        // The tooltip is anchored at the hit point saved during the last mouse
                        // move.
                        DevExpress.Utils.ToolTipControlInfo tooltipdomainType = new DevExpress.Utils.ToolTipControlInfo(downHitInfo.HitPoint, toolTip);
                        if (tooltipdomainType != null)
                        {
                            e.Info = tooltipdomainType;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
