/*
 * Shows the permission sets of the folder node's application in a check-box multi-select grid, and
 * builds documentation or a permission matrix from the checked sets. The FolderNode constructor
 * stores the node and its repository runtime, fills the header and calls RefreshPermissionSets.
 * That method wraps each set, sorted by name, in a PSItem and makes the list the grid's data
 * source. Every refresh and selection change reruns ApplyPermissionsOnButtons, so both buttons
 * follow the current selection. A click on a Name cell selects the tree child of that name. The
 * view-permissions column works through MouseMove storing the hit location in downHitInfo and
 * MouseDown reading it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
    internal partial class PermissionSetFolderEditor : VGEditor
    {
        /// <summary>
        /// Set in the FolderNode constructor from the runtime's administration check;
        /// ApplyPermissionsOnButtons combines it with the selection to enable the documentation
        /// button.
        /// </summary>
        internal bool CanGenerateDoc { get; set; }

        /// <summary>
        /// Always true after the FolderNode constructor, so the matrix button depends only on
        /// having a selection.
        /// </summary>
        internal bool CanGeneratePermissionMatrix { get; set; }

        private FolderNode _folderNode;

        private VGSecurityRuntime _runtime;

        /// <summary>
        /// Last hit location computed by grdViewPs_MouseMove. grdViewPs_MouseDown acts on this
        /// value instead of computing its own, so a click opens permissions for the cell last
        /// hovered without modifier keys.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = null;

        /// <summary>
        /// Only builds the designer controls; without the FolderNode overload no node or runtime is
        /// set and no rows are loaded.
        /// </summary>
        public PermissionSetFolderEditor()
        {
            InitializeComponent();
        }

        internal PermissionSetFolderEditor(FolderNode folderNode) : this()
        {
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdPs);
            _folderNode = folderNode;
            _runtime = folderNode.Repository.Runtime;
            CanGenerateDoc = _runtime.Administration.CanGenerateDocumentation();
            CanGeneratePermissionMatrix = true;

            var strHeaderDescription = string.Empty;
            Image headerImage = null;

            // Header text and image are set only for permission-set folder nodes; for any other
            // node they stay empty and null.
            if (folderNode is PermissionSetFolderNode)
            {
                var currentFolderNode = (PermissionSetFolderNode)folderNode;
                strHeaderDescription = CommonResources.PSFolderEditorHeaderDesc;
                headerImage = imageList1.Images["PermissionSetFolderNode.png"];
            }
            header.Title = CommonUIHelper.CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.Folder, _folderNode.Name);
            header.Description = strHeaderDescription;
            header.Image = headerImage;
            RefreshPermissionSets();
        }

        /// <summary>
        /// Reloads the grid from the runtime rather than only repainting, and does not call the
        /// base implementation.
        /// </summary>
        public override void Refresh()
        {
            RefreshPermissionSets();
        }

        private void ApplyPermissionsOnButtons()
        {
			// Example: with CanGenerateDoc false and three rows checked, only the matrix button is
			// enabled; with no rows checked, both are disabled.
			var anySelectedRows = grdviewPS.SelectedRowsCount > 0;
			btnGeneratePermMatrix.Enabled = CanGeneratePermissionMatrix && anySelectedRows;
			btnGenerateDoc.Enabled = CanGenerateDoc && anySelectedRows;
        }

        void RefreshPermissionSets()
        {
            var lstItems = new List<PSItem>();
            var lstPermissionSets = new List<VGPermissionSet>();

            // Requires a PermissionSetFolderNode; any other FolderNode makes this cast throw
            // InvalidCastException.
            var currentFolderNode = (PermissionSetFolderNode)_folderNode;

            var ps = _runtime.PermissionSets.GetPermissionSetByApplication(currentFolderNode.Application.objVGApplication).ToList().OrderBy(x => x.Name).ToList();
            
            ps.ForEach(x => lstItems.Add(new PSItem(x)));

            // Replacing the data source rebuilds the rows, so the button state is recomputed right
            // after.
            grdPs.DataSource = lstItems;

            ApplyPermissionsOnButtons();
        }

        List<VGPermissionSet> GetSelectedPS()
        {
            var lstPS = new List<VGPermissionSet>();
            // Handles come from the check-box selection. Rows that resolve to no PSItem are
            // skipped, so the list can be shorter than the selected count.
            var rowHandles = grdviewPS.GetSelectedRows();
            foreach (var rowHandle in rowHandles)
            {
                var psItem = (PSItem)grdviewPS.GetRow(rowHandle);
                if (psItem != null)
                {
                    lstPS.Add(psItem._PS);
                }
            }
            return lstPS;
        }

        void OpenSelectedPS(VGPermissionSet ps)
        {
            if (ps == null)
            {
                return;
            }
            // Matches the tree child by display name and takes the first hit; if none matches,
            // nothing happens.
            var childNode = _folderNode.Nodes.FirstOrDefault(x => x.Name == ps.Name);
            if (childNode != null)
            {
                childNode.SelectNode(true);
            }
        }

        private void btnGenerateDoc_Click(object sender, EventArgs e)
        {
            GenerateDocumentation();
        }

        internal void GenerateDocumentation()
        {
            try
            {
                // The wait cursor object lives until the modal report dialog closes.
                using (new Common.UI.WaitCursor())
                {
                    // Cast is lazy: an element not implementing the interface throws at ToList
                    // below, inside the try, and is shown in the exception form.
                    var allPs = GetSelectedPS().Cast<VGIDocumentationMembershipObject>();
                    var formDoc = new GenerateReportForm(_folderNode, _runtime, allPs.ToList());
                    formDoc.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                var frmEx = new UnhandledExceptionForm(ex, true);
                frmEx.MessageText = ex.Message;
                frmEx.ShowDialog();
            }
        }

        private void btnGeneratePermMatrix_Click(object sender, EventArgs e)
        {
            try
            {
                using (new Common.UI.WaitCursor())
                {
                    var ps = GetSelectedPS().Cast<VGIPermissionAuditSupported>();
                    // Requires the folder node to be a PermissionSetFolderNode, as in
                    // RefreshPermissionSets.
                    var app = ((PermissionSetFolderNode)_folderNode).Application.Application;
                    CommonUIHelper.CommonUIHelperFunctions.GeneratePermissionMatrix(_runtime, VGPermissionMatrixMemberType.PermissionSets, app, ps.ToList());
                }
            }
            catch (Exception ex)
            {
                var frmEx = new UnhandledExceptionForm(ex, true);
                frmEx.MessageText = ex.Message;
                frmEx.ShowDialog();
            }
        }

        private void grdviewPS_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Reads the focused row rather than the event's row handle; negative handles, such as
            // the auto-filter row, are ignored.
            var rowHandle = grdviewPS.FocusedRowHandle;
            if (rowHandle < 0)
            {
                return;
            }
            var psItem = (PSItem)grdviewPS.GetRow(rowHandle);
            if (psItem == null)
            {
                return;
            }
            // Only the Name column acts as a link; clicks on other cells do nothing here.
            if (e.Column == grdcolApp)
            {
                OpenSelectedPS(psItem._PS);
            }
        }

        void ViewPermissions(PSItem psItem)
        {
            using (new Common.UI.WaitCursor())
            {
                // The null check runs inside the wait cursor, so a missing row returns without
                // opening a dialog.
                if (psItem == null)
                {
                    return;
                }
                var frmViewPerms = new frmViewPermissions(ViewPermissionControlType.PermissionSetEditor, _runtime, psItem._PS, psItem.Name);
                frmViewPerms.ShowDialog();
            }
        }

        private void grdviewPS_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            ApplyPermissionsOnButtons();
        }

        #region Mouse Events for Custom Links

        private void grdViewPs_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Uses the hit from the last mouse move, which is null before the pointer has
                // moved over the view.
                if (downHitInfo != null)
                {
                    if (downHitInfo.InRowCell && e.Button == MouseButtons.Left)
                    {
                        var psItem = grdviewPS.GetRow(downHitInfo.RowHandle) as PSItem;
                        // Only the view-permissions column opens a dialog; a null psItem is passed
                        // on and ignored by ViewPermissions.
                        if (downHitInfo.Column != grdcolViewPermissions)
                        {
                            return;
                        }
                        if (downHitInfo.Column == grdcolViewPermissions)
                        {
                            ViewPermissions(psItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var frmEx = new UnhandledExceptionForm(ex, true);
                frmEx.MessageText = ex.Message;
                frmEx.ShowDialog();
            }
        }

        private void grdViewPs_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Modifier key is being used
                if (ModifierKeys != 0)
                {
                    return;
                }
                var gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Example: moving over a Description cell stores that hit, so a following click is
                // ignored by MouseDown because the column differs.
                downHitInfo = null;

                GridHitInfo hitInfo = gridView.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                downHitInfo = hitInfo;

                // Negative handles cover the auto-filter row and any spot outside data rows; the
                // cursor goes back to default there.
                if (hitInfo.RowHandle < 0)
                {
                    grdPs.Cursor = Cursors.Default;
                    return;
                }
                if (hitInfo.InRowCell && (hitInfo.Column != null))
                {
                    // The hand cursor appears only over view-permissions cells, matching the
                    // column that MouseDown reacts to.
                    if (hitInfo.Column != grdcolViewPermissions)
                    {
                        grdPs.Cursor = Cursors.Default;
                        return;
                    }
                    if (hitInfo.Column == grdcolViewPermissions)
                    {
                        grdPs.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        grdPs.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception)
            {
                // Do nothing
            }
        }
        #endregion
    }
}
