/*
 * Shows the roles of one role folder, either an application's role folder or the shared role
 * folder, in a grid whose rows are chosen by check boxes, and opens the documentation, permission
 * matrix and permission viewer dialogs for them. The constructor stores the folder node and its
 * repository runtime, picks the header text and image by node type, then loads rows through
 * RefreshRoles, which Refresh also calls later. Each role is wrapped in a RoleItem bound to the
 * grid, and GetSelectedRoles unwraps the checked rows for the two buttons, whose enabled state
 * follows the selection. Mouse moves store the grid hit info in downHitInfo, which the mouse-down
 * handler reads to open the permission viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design;
using DevExpress.XtraBars;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Membership;
using System.Linq;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System.Drawing;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    internal partial class RoleFolderEditor : VGEditor
    {
        #region Members
        private FolderNode _folderNode;

        /// <summary>
        /// Set only by the constructor for a SharedRoleFolderNode. RefreshRoles and the matrix
        /// handler branch on it, so it must be set before the first RefreshRoles call.
        /// </summary>
        internal Boolean IsSharedRoleFolder { get; set; }

        /// <summary>
        /// Comes from the runtime's administration check. ApplyPermissionsOnButtons combines it
        /// with the selection state.
        /// </summary>
        internal Boolean CanGenerateDoc { get; set; }
        internal Boolean CanGeneratePermissionMatrix { get; set; }

        private VGSecurityRuntime _runtime;
        #endregion

        #region Constructors

        public RoleFolderEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Callers must use this constructor. The parameterless one leaves _folderNode and _runtime
        /// null, and RefreshRoles would then fail.
        /// </summary>
        internal RoleFolderEditor(FolderNode folderNode)
            : this()
        {
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdRoles);

            this._folderNode = folderNode;
            this._runtime = folderNode.Repository.Runtime;

            // The matrix flag is always true here, so the matrix button depends only on whether
            // any row is selected.
            this.CanGenerateDoc = _runtime.Administration.CanGenerateDocumentation();
            this.CanGeneratePermissionMatrix = true;

            string headerDesc = string.Empty;
            Image headerImage = null;
            // A node of neither type leaves the description empty and the header image null.
            if (folderNode is RoleFolderNode)
            {
                var rn = (RoleFolderNode)folderNode;
                headerDesc = CommonUIHelper.ResourceFiles.CommonResources.RoleFolderEditorHeaderDesc;
                headerImage = this.imageList1.Images["RoleFolderNode.png"];
            }
            else if(folderNode is SharedRoleFolderNode)
            {
                this.IsSharedRoleFolder = true;
                headerDesc = CommonUIHelper.ResourceFiles.CommonResources.SharedRoleFolderEditorHeaderDesc;
                headerImage = this.imageList1.Images["SharedFolderNode.png"];
            }

            this.header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.Folder, this._folderNode.Name);
            this.header.Description = headerDesc;
            this.header.Image = headerImage;

            // This call runs last because it depends on IsSharedRoleFolder, which is set above.
            this.RefreshRoles();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Selects the folder's child node whose Name equals the role's name. If several match, the
        /// first is used; if none match, nothing happens.
        /// </summary>
        private void OpenSelectedRole(VGRole role)
        {
            if (role == null)
            {
                return;
            }

            Node n = _folderNode.Nodes.FirstOrDefault(x => x.Name == role.Name);

            if (n != null)
            {
                n.SelectNode(true);
            }
        }

        /// <summary>
        /// Reloads the grid from the runtime, sorted by role name. For a folder that is not shared,
        /// the node must be a RoleFolderNode, because its application Id picks the roles.
        /// </summary>
        private void RefreshRoles()
        {
            List<VGRole> lstRoles = new List<VGRole>();

            if (IsSharedRoleFolder)
            {
                lstRoles = this._runtime.Roles.GetAllSharedRolesAsCollection();
            }
            else
            {
                var rfNode = (RoleFolderNode)this._folderNode;
                lstRoles = this._runtime.Roles.GetAllRolesAsCollection(rfNode.Application.Id);
            }

            lstRoles = lstRoles.OrderBy(x => x.Name).ToList();
            var lstItems = new List<RoleItem>();
            lstRoles.ForEach(x => lstItems.Add(new RoleItem(x)));
            // Binding a new list replaces every row, so the button state is recomputed from the
            // selection that remains.
            this.grdRoles.DataSource = lstItems;
            this.ApplyPermissionsOnButtons();
        }

        /// <summary>
        /// Returns the roles of the checked rows in row-handle order. Handles that give no row are
        /// skipped, and an empty list is returned when nothing is checked.
        /// </summary>
        private List<VGRole> GetSelectedRoles()
        {
            List<VGRole> selectedRoles = new List<VGRole>();
            foreach (int rowHandle in this.grdviewRoles.GetSelectedRows())
            {
                RoleItem ri = (RoleItem)this.grdviewRoles.GetRow(rowHandle);

                if (ri != null)
                {
                    selectedRoles.Add(ri._role);
                }
            }

            return selectedRoles;
        }

        #endregion

        #region VGEditor Members

        /// <summary>
        /// Overrides the base refresh so that any refresh request reloads the role list.
        /// </summary>
        public override void Refresh()
        {
            RefreshRoles();
        }

        #endregion

        #region Event Handler
        
        private void btnGenerateDoc_Click(object sender, EventArgs e)
        {
            GenerateDocumentation();
        }

        /// <summary>
        /// Builds a permission matrix for the checked roles. For the shared folder the application
        /// is passed as null, and any exception is shown in a dialog rather than thrown.
        /// </summary>
        private void btnGeneratePermMatrix_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    var selectedRoles = this.GetSelectedRoles().Cast<VGIPermissionAuditSupported>();
                    VGApplication app = null;
                    if (!this.IsSharedRoleFolder)
                    {
                        app = ((RoleFolderNode)_folderNode).Application.Application;
                    }

                    CommonUIHelperFunctions.GeneratePermissionMatrix(this._runtime, VGPermissionMatrixMemberType.Roles, app, selectedRoles.ToList());
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm f = new UnhandledExceptionForm(ex, true) { MessageText = ex.Message };
                f.ShowDialog();
            }
        }

        /// <summary>
        /// This is internal so that callers outside the button handler can start it. It passes the
        /// folder node, the runtime and the checked roles to the report form, and shows any
        /// exception in a dialog.
        /// </summary>
        internal void GenerateDocumentation()
        {
            try
            {
                using (new WaitCursor())
                {
                    var selectedRoles = this.GetSelectedRoles().Cast<VGIDocumentationMembershipObject>();
                    GenerateReportForm frm = new GenerateReportForm(this._folderNode, this._runtime, selectedRoles.ToList());
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm f = new UnhandledExceptionForm(ex, true) { MessageText = ex.Message };
                f.ShowDialog();
            }
        }

        /// <summary>
        /// This reads the focused row instead of the event's row. A negative handle means a
        /// non-data row and is ignored.
        /// </summary>
        private void grdviewRoles_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            int r = this.grdviewRoles.FocusedRowHandle;
            if (r < 0)
            {
                return;
            }

            RoleItem ri = (RoleItem)this.grdviewRoles.GetRow(r);
            if (ri == null)
            {
                return;
            }

            // Only the name column, bound to Name with a hyperlink editor, opens the role's node
            // in the tree.
            if (e.Column == grdcolApp)
            {
                this.OpenSelectedRole(ri._role);
            }
        }

        private void grdviewRoles_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.ApplyPermissionsOnButtons();
        }
        
        /// <summary>
        /// Uses the non-short-circuit &amp; on bools. For example, with CanGenerateDoc false and
        /// three rows checked, the matrix button is enabled and the documentation button is
        /// disabled.
        /// </summary>
        private void ApplyPermissionsOnButtons()
        {
            var selectedOneRole = this.grdviewRoles.SelectedRowsCount > 0;
            this.btnGeneratePermMatrix.Enabled = this.CanGeneratePermissionMatrix & selectedOneRole;
            this.btnGenerateDoc.Enabled = this.CanGenerateDoc & selectedOneRole;
        }

        /// <summary>
        /// The role's IsSharedRole flag picks the viewer mode. A null item returns before any form
        /// is created.
        /// </summary>
        private void ViewPermissions(RoleItem roleItem)
        {
            using (new WaitCursor())
            {
                if (roleItem == null) { return; }

                frmViewPermissions frmViewPermissions = new frmViewPermissions(roleItem._role.IsSharedRole ? ViewPermissionControlType.SharedRoleEditor : ViewPermissionControlType.RoleEditor, this._runtime, roleItem._role, roleItem.Name);
                frmViewPermissions.ShowDialog();
            }
        }

        #endregion

        #region - Cell hyperlink/image click 
        /// <summary>
        /// Written by MouseMove and read by MouseDown, so a click acts on where the pointer last
        /// moved, not on a fresh hit test at the press.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;

        /// <summary>
        /// A left press on a data cell of the view-permissions column opens the viewer. GetRow's
        /// result may not be a RoleItem, and then null is passed, which ViewPermissions ignores.
        /// </summary>
        private void grdViewRoles_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (downHitInfo != null && downHitInfo.InRowCell && e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    var info = this.grdviewRoles.GetRow(downHitInfo.RowHandle) as RoleItem;
                    if (downHitInfo.Column != grdcolViewPermissions) { return; }
                    {

                        if (downHitInfo.Column == this.grdcolViewPermissions)
                        {
                            // When the user click on the 'View' image, we launch the permissions viewer.
                            this.ViewPermissions(info);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm f = new UnhandledExceptionForm(ex, true) { MessageText = ex.Message };
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the stored hit info and shows a hand cursor over view-permissions cells only.
        /// While a modifier key is held, this returns early, so the previous hit info stays in
        /// place.
        /// </summary>
        private void grdViewRoles_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (ModifierKeys != Keys.None) { return; }

                var gv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                downHitInfo = null;

                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gv.CalcHitInfo(new Point(e.X, e.Y));
                downHitInfo = hitInfo;
                // A negative handle means the pointer is over a header, the filter row or empty
                // space, so the default cursor is restored.
                if (hitInfo.RowHandle < 0)
                {
                    this.grdRoles.Cursor = Cursors.Default;
                    return;
                }

                if (hitInfo.InRowCell && hitInfo.Column != null)
                {
                    if (hitInfo.Column != this.grdcolViewPermissions) { this.grdRoles.Cursor = System.Windows.Forms.Cursors.Default; return; }

                    if (hitInfo.Column == this.grdcolViewPermissions)
                    {
                        this.grdRoles.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.grdRoles.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception)
            {
                //for now we don't want to see exception when the users move the mouse within the grid
            }
        }

        #endregion - Cell hyperlink/image click 
    }
}
