/*
 * Shows an application's identity clients in a grid and lets the user view, edit, delete or add a
 * configuration for each client platform. The constructor reads delete and update permissions from
 * the runtime, builds the list of clickable image columns from them, then loads the grid.
 * RefreshClientConfigurations rebuilds both the grid data and lstUsedPlatforms, which the
 * new-platform menu, the add-platform dialog and the add button's enabled state all depend on.
 * MouseMove stores the hovered cell in downHitInfo and sets the cursor, and MouseDown acts on that
 * stored cell, so a click only works after a move over a data row. Built-in clients can only be
 * viewed.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.IdentityServer;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ResourcesFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.Popup;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1506:Avoid excessive class coupling", Justification = "<Pending>")]
    internal partial class frmViewAllIdentityClientPlatforms : Form
    {        
        /// <summary>
        /// These strings must equal the FieldName values of the image columns set in
        /// InitializeComponent; the mouse handlers match hit columns against them.
        /// </summary>
        readonly string ImageDeleteColumn = "ImgDelete";
        readonly string ImageEditColumn = "ImgEdit";
        readonly string ImageViewColumn = "ImgView";

        /// <summary>
        /// Permission flags are read once in the constructor, so permission changes made while the
        /// form is open are not picked up.
        /// </summary>
        bool canDelete;
        bool canUpdate;
        private Talmerex.VisualGuard.Security.VGSecurityRuntime _runtime;
        private VGApplication _application;
        /// <summary>
        /// Written by MouseMove and read by MouseDown; it is null when a modifier key is held or
        /// the pointer is not over a data row.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;
        /// <summary>
        /// Holds platform names as produced by the enum's ToString, with no duplicates, and is
        /// rebuilt on every refresh.
        /// </summary>
        List<string> lstUsedPlatforms = new List<string>();
        /// <summary>
        /// Field names of the columns that get a hand cursor on non-built-in rows; filled once,
        /// guarded by IsHandCursorColsFilled.
        /// </summary>
        List<string> lstHandCursorColumns = new List<string>();
        bool IsHandCursorColsFilled;

        internal frmViewAllIdentityClientPlatforms(VGSecurityRuntime runtime, VGApplication application)
        {
            try
            {
                // Controls must exist before the cosmetic helper and the data binding below touch
                // the grid.
                InitializeComponent();

                CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdIdentityClients);

                _runtime = runtime;
                _application = application;
                // Both flags have to be set before PrepareListForHandCursorColumns runs, because
                // that method fills its list only once and never rereads them.
                canDelete = _runtime.Administration.CanDeleteVGIdentityAppClient();
                canUpdate = _runtime.Administration.CanUpdateVGIdentityAppClient();

                PrepareListForHandCursorColumns();

                RefreshClientConfigurations();
            }
            catch (Exception ex)
            {
                // A failure here is shown in a dialog and the form is still created, possibly with
                // an empty grid.
                UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message,
                };
                unhandledExceptionForm.ShowDialog();

                return;
            }
        }
        private void PrepareListForHandCursorColumns()
        {
            // Later calls return at once, so the list keeps whatever the permissions were on the
            // first call.
            if (IsHandCursorColsFilled)
                return;

            lstHandCursorColumns.Clear();

            if (canDelete)
            {
                lstHandCursorColumns.Add(ImageDeleteColumn);
            }
            if (canUpdate)
            {
                lstHandCursorColumns.Add(ImageEditColumn);
            }
            // Viewing needs no permission, so the view column is always clickable.
            lstHandCursorColumns.Add(ImageViewColumn);

            IsHandCursorColsFilled = true;
        }
        private void RefreshClientConfigurations()
        {
            using (new WaitCursor())
            {
                lstUsedPlatforms.Clear();

                // Ordering by name gives the grid its alphabetical row order; ToList runs the
                // query once before the loop.
                var identypeAppClients = _runtime.IdentityAppClients.GetAllIdentityAppClients(_application.Id).OrderBy(x => x.Name).ToList();

                var clientconfigurations = new List<IdentityClientConfigurationGridItem>();
                foreach (var appClient in identypeAppClients)
                {
                    // Several clients on the same platform count as one used platform.
                    if (!lstUsedPlatforms.Contains(appClient.PlatformType.ToString()))
                    {
                        lstUsedPlatforms.Add(appClient.PlatformType.ToString());
                    }

                    // The row item gets the same permission flags that the click handlers check.
                    var clientconfiguration = new IdentityClientConfigurationGridItem(appClient, canDelete, canUpdate);

                    clientconfigurations.Add(clientconfiguration);
                }

                // Assigning a new list replaces all rows, so edits made elsewhere appear only
                // after a refresh.
                this.grdIdentityClients.DataSource = clientconfigurations;

                // The enum includes None, which can never be added, hence the minus one. For
                // example, with five names including None, the button stays enabled while fewer
                // than four distinct platforms are in use.
                if (lstUsedPlatforms.Count < Enum.GetNames(typeof(VGIdentityClientPlatformType)).Length - 1)
                {
                    btnAddNewPlatform.Enabled = true;
                }
                else
                {
                    btnAddNewPlatform.Enabled = false;
                }
            }
        }
        private void DeleteClientConfiguration(IdentityClientConfigurationGridItem clientConfiguration)
        {
            try
            {
                // These guards are checked again here, so a call from anywhere cannot delete
                // without permission or remove a built-in client.
                if (!canDelete)
                {
                    return;
                }
                if (clientConfiguration.IdentityAppClient.IdentityAppClientOriginal.IsBuiltIn)
                {
                    return;
                }
                using (new WaitCursor())
                {
                    var message = ApplicationResources.DeleteClientConfigurationConfirmation;
                    var caption = ApplicationResources.DeleteClientConfigurationCaption;

                    // Deletion needs two confirmations: Yes here, then OK on the name confirmation
                    // form below.
                    if (MessageBox.Show(this, message, caption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        using (DeleteNodeConfirmationForm deleteForm =
                            new DeleteNodeConfirmationForm(clientConfiguration.Name))
                        {
                            deleteForm.Text = caption;

                            if (deleteForm.ShowDialog() == DialogResult.OK)
                            {
                                _runtime.IdentityAppClients.DeleteIdentityAppClient(clientConfiguration.IdentityAppClient);

                                // Refreshing afterwards updates the used-platform list, so the
                                // deleted platform can be added again and the add button can
                                // re-enable.
                                RefreshClientConfigurations();
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Unlike the other handlers, this one shows the stack trace rather than the
                // message.
                UnhandledExceptionForm unhandledExceptionForm =
                new UnhandledExceptionForm(exp, true)
                {
                    MessageText = exp.StackTrace
                };
                unhandledExceptionForm.ShowDialog();
            }
        }

        private void EditClientConfiguration(IdentityClientConfigurationGridItem clientConfiguration)
        {
            // Built-in clients are silently ignored, matching the checks in the mouse handlers.
            if (clientConfiguration.IdentityAppClient.IdentityAppClientOriginal.IsBuiltIn)
            {
                return;
            }

            // The platform goes through its string form; if parsing fails, no dialog opens and the
            // grid is not refreshed.
            bool parsed = Enum.TryParse(clientConfiguration.PlatformType.ToString(), out VGIdentityClientPlatformType identityClientPlatformType);
            if (parsed)
            {
                // Passing the existing client opens the dialog in edit mode; toolStripItem_Click
                // passes null to create one instead.
                var editClientConfig = new frmEditIdentityClientConfiguration(_runtime, _application, identityClientPlatformType, clientConfiguration.IdentityAppClient);
                editClientConfig.ShowDialog();
                RefreshClientConfigurations();
            }
        }

        private void ViewClientConfiguration(IdentityClientConfigurationGridItem clientConfiguration, VGApplicationType applicationType)
        {
            // The view dialog is read-only here, so the grid is not refreshed after it closes.
            var viewClientConfig = new frmViewIdentityClientConfiguration(clientConfiguration, applicationType);
            viewClientConfig.ShowDialog();
        }
        private void FillNewPlatformContextMenu()
        {
            // Clearing first stops items from piling up each time the menu is rebuilt.
            contextMenuNewPlatform.Items.Clear();
            
            var platforms = Enum.GetNames(typeof(VGIdentityClientPlatformType));
            foreach (var platform in platforms)
            {
                if (!lstUsedPlatforms.Contains(platform))
                {
                    // None is never offered as a platform to add.
                    if (platform == VGIdentityClientPlatformType.None.ToString())
                        continue;
                    ToolStripMenuItem tsItem = new ToolStripMenuItem();
                    tsItem.Text = platform;
                    // The Tag carries the enum name that toolStripItem_Click parses back.
                    tsItem.Tag = platform;
                    tsItem.Enabled = true;
                    tsItem.Click += new System.EventHandler(this.toolStripItem_Click);
                    contextMenuNewPlatform.Items.Add(tsItem);
                }
            }
        }

        private void grdViewClients_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Acts only on a left click over a cell that the previous MouseMove recorded, so
                // modifier-held clicks and clicks off data rows do nothing.
                if (downHitInfo != null && downHitInfo.InRowCell && e.Button == MouseButtons.Left)
                {
                    // Rows are assumed to be IdentityClientConfigurationGridItem; any other row
                    // type ends in the catch below.
                    var clientConfig =
                            this.grdViewIdentityClients.GetRow(downHitInfo.RowHandle) as IdentityClientConfigurationGridItem;
                    if (!clientConfig.IdentityAppClient.IdentityAppClientOriginal.IsBuiltIn)
                    {
                        if (downHitInfo.Column.FieldName == ImageEditColumn)
                        {
                            EditClientConfiguration(clientConfig);
                        }
                        else if (downHitInfo.Column.FieldName == ImageDeleteColumn)
                        {
                            DeleteClientConfiguration(clientConfig);
                        }
                    }
                    // The view check sits outside the built-in test, so built-in clients can still
                    // be viewed.
                    if (downHitInfo.Column.FieldName == ImageViewColumn)
                    {
                        ViewClientConfiguration(clientConfig, _application.ApplicationType);
                    }
                }
            }
            catch (Exception exp)
            {
                UnhandledExceptionForm unhandledExceptionForm =
                new UnhandledExceptionForm(exp, true)
                {
                    MessageText = exp.Message
                };
                unhandledExceptionForm.ShowDialog();
            }
        }

        private void grdViewClients_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                // Reset on every move so a click never acts on a cell the pointer has already
                // left.
                downHitInfo = null;

                // While a modifier key is held, downHitInfo stays null and the cursor is left
                // unchanged.
                if (Control.ModifierKeys != Keys.None)
                    return;

                var hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                // Non-negative handles are data rows; group rows and areas outside any row give
                // negative handles.
                if (hitInfo.RowHandle >= 0)
                {
                    downHitInfo = hitInfo;
                }
                if (hitInfo.RowHandle >= 0)
                {
                    if (hitInfo.InRowCell && hitInfo.Column != null)
                    {
                        var client = this.grdViewIdentityClients.GetRow(downHitInfo.RowHandle)
                                      as IdentityClientConfigurationGridItem;

                        if (client != null)
                        {
                            if (!client.IdentityAppClient.IdentityAppClientOriginal.IsBuiltIn)
                            {
                                if (lstHandCursorColumns.Contains(hitInfo.Column.FieldName))
                                {
                                    grdIdentityClients.Cursor = Cursors.Hand;
                                }
                                else
                                {
                                    grdIdentityClients.Cursor = Cursors.Default;
                                }
                            }
                            else if (downHitInfo.Column.FieldName == ImageViewColumn)
                            {
                                grdIdentityClients.Cursor = Cursors.Hand;
                            }
                            else
                            {
                                grdIdentityClients.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else
                {
                    // Away from data rows the cursor returns to default.
                    grdIdentityClients.Cursor = Cursors.Default;
                }
            }
            catch (Exception exp)
            {
                UnhandledExceptionForm unhandledExceptionForm =
                new UnhandledExceptionForm(exp, true)
                {
                    MessageText = exp.Message
                };
                unhandledExceptionForm.ShowDialog();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshClientConfigurations();
            }
            catch (Exception exp)
            {
                UnhandledExceptionForm unhandledExceptionForm =
                new UnhandledExceptionForm(exp, true)
                {
                    MessageText = exp.Message
                };
                unhandledExceptionForm.ShowDialog();
            }
        }

        private void btnNewPlatform_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                // The dialog gets the same list instance that RefreshClientConfigurations rebuilds
                // right after it closes.
                var newPlatformForm = new frmAddPlatformType(_runtime, _application, lstUsedPlatforms);
                newPlatformForm.ShowDialog();
                RefreshClientConfigurations();
            }
        }

        private void btnAddNewPlatform_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                FillNewPlatformContextMenu();
            }
            // Opens the menu at the button's right edge, growing upward.
            contextMenuNewPlatform.Show(btnAddNewPlatform, new System.Drawing.Point(btnAddNewPlatform.Width, btnAddNewPlatform.Location.Y), ToolStripDropDownDirection.AboveRight);
        }
        private void toolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsItem = sender as ToolStripMenuItem;
            if (tsItem == null)
                return;
            
            var ClientConfigurationName = Convert.ToString(tsItem.Tag);
            // An item without a platform name in its Tag is ignored.
            if (String.IsNullOrEmpty(ClientConfigurationName))
                return;
            
            using (new WaitCursor())
            {
                bool parsed = Enum.TryParse(ClientConfigurationName, out VGIdentityClientPlatformType identityClientPlatformType);
                if (parsed)
                {
                    // A null client makes the dialog create a new configuration for the chosen
                    // platform; the refresh then removes that platform from future menus.
                    var editClientConfig = new frmEditIdentityClientConfiguration(_runtime, _application, identityClientPlatformType, null);
                    editClientConfig.ShowDialog();
                    RefreshClientConfigurations();
                }
            }
        }
    }
}
