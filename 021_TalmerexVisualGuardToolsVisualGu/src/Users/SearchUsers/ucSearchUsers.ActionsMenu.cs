/*
 * Builds and drives the Actions context menu of the user search control. Items that act on users
 * start disabled and take their captions and icons from the matching toolbar buttons, and the Add
 * Users submenu is filled from the repository. Clicks go either to the toolbar button handlers or
 * to group, role, documentation, permission-matrix and export operations, which read the shared
 * lst_SELECTED_USERS collection. Documentation and matrix generation stop with a warning when that
 * collection is empty. The click handlers for documentation, matrix and export show any exception
 * in an UnhandledExceptionForm instead of letting it propagate.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    partial class ucSearchUsers : UserControl
    {
        /// <summary>
        /// Disables every item that acts on selected users and mirrors each toolbar button's
        /// caption and icon onto its menu counterpart, so the menu and toolbar show the same
        /// labels. mnuAddUsers and the export items are not disabled here.
        /// </summary>
        private void ApplyUserActionsMenuBehavior()
        {
            mnuDuplicateUser.Enabled = false;
            mnuLock.Enabled = false;
            mnuUnlock.Enabled = false;
            mnuRemove.Enabled = false;
            mnuClearSelection.Enabled = false;
            mnuApprove.Enabled = false;
            mnuUnApprove.Enabled = false;
            mnuEditGroup.Enabled = false;
            mnuEditRole.Enabled = false;
            mnuActionAssignToGroup.Enabled = false;
            mnuActionRemoveFromGroup.Enabled = false;
            mnuActionGrantRole.Enabled = false;
            mnuActionRevokeRole.Enabled = false;
            mnuGenerateDocSelectedUsers.Enabled = false;

            mnuAddUsers.Image = btnAddUser.ImageOptions.Image;
            mnuDuplicateUser.Text = btnDuplicateUser.Text;
            mnuLock.Text = btnLock.Text;
            mnuUnlock.Text = btnUnlock.Text;
            mnuRemove.Text = btnRemove.Text;
            mnuClearSelection.Text = btnClearSelection.Text;
            mnuApprove.Text = btnApprove.Text;
            mnuUnApprove.Text = btnUnApprove.Text;
            mnuEditGroup.Text = btnEditGroup.Text;
            mnuEditRole.Text = btnEditRoles.Text;
            mnuActionAssignToGroup.Text = mnuAssignGroup.Text;
            mnuActionRemoveFromGroup.Text = mnuRevokeGroup.Text;
            mnuActionGrantRole.Text = mnuGrantRole.Text;
            mnuActionRevokeRole.Text = mnuRevokeRole.Text;

            mnuAddUsers.Image = btnAddUser.ImageOptions.Image;
            // The toolbar buttons expose an index into the image collection rather than an image,
            // so each menu icon is looked up from that index.
            mnuDuplicateUser.Image = GetImageFromImageCollection(btnDuplicateUser.ImageOptions.ImageIndex);           
            mnuLock.Image = GetImageFromImageCollection(btnLock.ImageOptions.ImageIndex); 
            mnuUnlock.Image = GetImageFromImageCollection(btnUnlock.ImageOptions.ImageIndex);
            mnuRemove.Image = GetImageFromImageCollection(btnRemove.ImageOptions.ImageIndex);
            mnuClearSelection.Image = GetImageFromImageCollection(btnClearSelection.ImageOptions.ImageIndex);
            mnuApprove.Image = GetImageFromImageCollection(btnApprove.ImageOptions.ImageIndex); 
            mnuUnApprove.Image = GetImageFromImageCollection(btnUnApprove.ImageOptions.ImageIndex); 
            mnuEditGroup.Image = GetImageFromImageCollection(btnEditGroup.ImageOptions.ImageIndex); 
            mnuEditRole.Image = GetImageFromImageCollection(btnEditRoles.ImageOptions.ImageIndex); 
            // The four group and role action items reuse the images already set on mnuAssignGroup,
            // mnuRevokeGroup, mnuGrantRole and mnuRevokeRole.
            mnuActionAssignToGroup.Image = mnuAssignGroup.Image;
            mnuActionRemoveFromGroup.Image = mnuRevokeGroup.Image;
            mnuActionGrantRole.Image = mnuGrantRole.Image;
            mnuActionRevokeRole.Image = mnuRevokeRole.Image;
            // The export icons are looked up by key in imageCollection1 through the string
            // overload below.
            mnuExport.Image = GetImageFromImageCollection("export_16x16.png");
            mnuExportToXlsx.Image = GetImageFromImageCollection("exporttoxls_16x16.png");
            mnuExportToPdf.Image = GetImageFromImageCollection("exporttopdf_16x16.png");
            mnuGenerateDocSelectedUsers.Image = NamedImage.CreateImage(typeof(Node), "GenerateReport.ico").Bitmap;
        }

        /// <summary>
        /// Adds one Add Users entry for each NodeMenuItem from the repository, copying its text,
        /// shortcut, image and enabled state. The item's Command is kept in Tag, and each entry is
        /// wired to toolStripItem_Click. Existing DropDownItems are not cleared, so each call
        /// appends another set.
        /// </summary>
        private void FillActionsContextMenu()
        {
            // Without a repository there are no items to read, so the submenu is left unchanged.
            if (repository == null)
            {
                return;
            }

            foreach (NodeMenuItem item in repository.GetMenuItemsToAddUsers())
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem()
                {
                    Text = item.Text,
                    ShortcutKeys = item.Shortcut,
                    Tag = item.Command,
                    Image = item.Image.Bitmap,
                    Enabled = item.Enabled
                };
                menuItem.Click += new EventHandler(toolStripItem_Click);

                mnuAddUsers.DropDownItems.Add(menuItem);
            }
        }

        private Image GetImageFromImageCollection(string key)
        {
            return imageCollection1.Images[key];
        }

        /// <summary>
        /// Collects the engine membership users behind the selected rows and opens
        /// GenerateReportForm modally for them, together with the repository's user folder and the
        /// runtime.
        /// </summary>
        private void GenerateDocumentation()
        {
            try
            {                              

                // With an empty selection, a warning titled with the menu item's caption is shown
                // and no form is opened.
                if (lst_SELECTED_USERS.Count == 0)
                {
                    MessageBox.Show(this, SearchUserResource.PleaseSelectUsers, mnuGenerateDocSelectedUsers.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                List<VGMembershipUser> users = lst_SELECTED_USERS.Select(x => x.EngineMembershipUser).ToList();
                List<VGIDocumentationMembershipObject> selectedUsers = new List<VGIDocumentationMembershipObject>();
                // Cast requires every VGMembershipUser to implement
                // VGIDocumentationMembershipObject. Otherwise an InvalidCastException is thrown
                // while the list is built and is reported by the catch below.
                selectedUsers = users.Cast<VGIDocumentationMembershipObject>().ToList();

                GenerateReportForm reportFrom = new GenerateReportForm(repository.UserFolder, runtime, selectedUsers);
                reportFrom.ShowDialog();
            
            }
            catch (Exception exception)
            {
                // Any exception, including one raised inside the report form, is shown with its
                // message in a dialog that is modal to this control.
                UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                form.AllowsToQuit = true;
                form.MessageText = exception.Message;
                form.ShowDialog(this);
            }
        }

        #region Events
        /// <summary>
        /// These menu handlers forward their own sender and arguments to the toolbar button
        /// handlers, so a menu click behaves exactly like the button.
        /// </summary>
        private void mnuClearSelection_Click(object sender, EventArgs e)
        {
            btnClearSelection_Click(sender, e);
        }
        
        private void mnuDuplicateUser_Click(object sender, EventArgs e)
        {
            btnDuplicateUser_Click(sender, e);
        }

        private void mnuRemove_Click(object sender, EventArgs e)
        {
            btnRemove_Click(sender, e);
        }

        private void mnuLock_Click(object sender, EventArgs e)
        {
            btnLock_Click(sender, e);
        }

        private void mnuUnlock_Click(object sender, EventArgs e)
        {
            btnUnlock_Click(sender, e);
        }

        private void mnuApprove_Click(object sender, EventArgs e)
        {
            btnApprove_Click(sender, e);
        }

        private void mnuUnApprove_Click(object sender, EventArgs e)
        {
            btnUnApprove_Click(sender, e);
        }

        /// <summary>
        /// The using block disposes the WaitCursor when GrantRole returns or throws.
        /// </summary>
        private void mnuActionGrantRole_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                GrantRole(); 
            }
        }

        private void mnuActionRevokeRole_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                RevokeRole();
            }
        }

        private void mnuActionRemoveFromGroup_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                RevokeFromGroup();
            }
        }

        private void assignUserToGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                AssignToGroup();
            }
        }

        /// <summary>
        /// The wait cursor stays active while the report dialog is open, because
        /// GenerateDocumentation returns only after ShowDialog closes.
        /// </summary>
        private void mnuGenerateDocSelectedUsers_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                GenerateDocumentation();
            }
        }

        /// <summary>
        /// GeneratePivotMatrix has no exception handling of its own, so its failures are reported
        /// by this catch.
        /// </summary>
        private void mnuGeneratePermissionMatrix_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                try
                {
                    GeneratePivotMatrix();
                }
                catch (Exception exception)
                {
                UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                form.AllowsToQuit = true;
                form.MessageText = exception.Message;
                    form.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// ExportSelectedUsers rethrows whatever it catches, so each export entry point wraps the
        /// call in order to show the error.
        /// </summary>
        private void mnuExportToPdf_Click(object sender, EventArgs e)
        {
            try
            {
                ExportSelectedUsers(VGUsersExportFormatType.Pdf);
            }
            catch (Exception exception)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                form.AllowsToQuit = true;
                form.MessageText = exception.Message;
                form.ShowDialog(this);
            }
        }

        private void mnuExportToXlsx_Click(object sender, EventArgs e)
        {
            try
            {
                ExportSelectedUsers(VGUsersExportFormatType.Xlsx);
            }
            catch (Exception exception)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                form.AllowsToQuit = true;
                form.MessageText = exception.Message;
                form.ShowDialog(this);
            }
        }

        #endregion
        /// <summary>
        /// Performs the same empty-selection check as documentation generation. The selected engine
        /// users are then cast to VGIPermissionAuditSupported and passed to the helper with the
        /// Users member type.
        /// </summary>
        private void GeneratePivotMatrix()
        {
            if (lst_SELECTED_USERS.Count == 0)
            {
                MessageBox.Show(this, SearchUserResource.PleaseSelectUsers, mnuGeneratePermissionMatrix.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<VGIPermissionAuditSupported> lstUsers = lst_SELECTED_USERS.Select(x => x.EngineMembershipUser).ToList().Cast<VGIPermissionAuditSupported>().ToList();
            CommonUIHelperFunctions.GeneratePermissionMatrix(runtime, VGPermissionMatrixMemberType.Users, null, lstUsers);
        }

        /// <summary>
        /// Exports through a temporary GridControl whose view copies the layout of
        /// grdViewSelectedUsers without its events. Columns can therefore be hidden for export
        /// without changing the visible grid.
        /// </summary>
        internal void ExportSelectedUsers(VGUsersExportFormatType exportType)
        {
            GridControl grdCtrlSelectedUsers = new GridControl();
            // The temporary grid is parented to this control for the export, and the finally block
            // removes it whether or not the export succeeds.
            this.Controls.Add(grdCtrlSelectedUsers);
            try
            {
                GridView view = (GridView)grdCtrlSelectedUsers.MainView;
                view.Assign(grdViewSelectedUsers, false);
                // Deselect is hidden in both formats. PDF also hides Email, and XLSX also hides
                // Type. Each of these column names must exist in grdViewSelectedUsers.
                view.Columns["Deselect"].Visible = false;
                grdCtrlSelectedUsers.DataSource = lst_SELECTED_USERS;

                SaveFileDialog sfd = new SaveFileDialog();
                // FilterIndex is 1-based, so the format-specific filter, listed first, is
                // preselected instead of All files.
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;
                switch (exportType)
                {
                    case VGUsersExportFormatType.Pdf:                    
                        view.Columns["Email"].Visible = false;
                        sfd.Filter = "Pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            view.ExportToPdf(sfd.FileName);
                        }
                        break;
                    case VGUsersExportFormatType.Xlsx:
                        // The workbook gets a single sheet named Users with grid lines shown.
                        XlsxExportOptions xlsxOptions = new XlsxExportOptions();
                        xlsxOptions.SheetName = "Users";
                        xlsxOptions.ShowGridLines = true;

                        view.Columns["Type"].Visible = false;
                        sfd.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            view.ExportToXlsx(sfd.FileName, xlsxOptions);
                        }
                        break;
                }
                // Runs after either branch and hands the dialog's file name to the helper that
                // opens the exported file.
                CommonUIHelperFunctions.OpenSelectedFile(sfd.FileName);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The Contains check avoids removing a grid that is no longer in Controls.
                if (this.Controls.Contains(grdCtrlSelectedUsers))
                {
                    this.Controls.Remove(grdCtrlSelectedUsers);
                }
            }
        }  

        /// <summary>
        /// The group editor's export items perform the same PDF and XLSX exports as mnuExportToPdf
        /// and mnuExportToXlsx, with the same error dialog.
        /// </summary>
        private void mnu_GroupEditor_ExportPDF_Click(object sender, EventArgs e)
        {
            try
            {
                ExportSelectedUsers(VGUsersExportFormatType.Pdf);
            }
            catch (Exception exception)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                form.AllowsToQuit = true;
                form.MessageText = exception.Message;
                form.ShowDialog(this);
            }
        }

        private void mnu_GroupEditor_ExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                ExportSelectedUsers(VGUsersExportFormatType.Xlsx);
            }
            catch (Exception exception)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                form.AllowsToQuit = true;
                form.MessageText = exception.Message;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Disposes the designer's component container only for an explicit dispose, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
