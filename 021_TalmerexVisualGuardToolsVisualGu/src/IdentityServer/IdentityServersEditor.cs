/*
 * Shows the runtime's identity servers in a grid whose edit and delete image columns act as
 * buttons, with an add button and a refresh button below it. Permissions are read once in the
 * constructor and decide whether adding is enabled, whether edit and delete do anything, and which
 * columns show a hand cursor. MouseMove records the data row under the pointer in downHitInfo, and
 * MouseDown acts on that stored hit instead of computing its own. Built-in servers are never
 * edited or deleted. Every change reloads the whole list through RefreshIdentityServers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer;

internal partial class IdentityServersEditor : VGEditor
{

    private VGSecurityRuntime _runtime;
    /// <summary>
    /// Reset on every mouse move and set only while the pointer is over a data row. A click that no
    /// move over a row came before therefore does nothing.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;
    /// <summary>
    /// Guards PrepareListForHandCursorColumns so that the column list is built only once.
    /// </summary>
    private bool IsHandCursorColsFilled = false;
    private bool canDeleteServer = false;
    private bool canUpdateServer = false;
    private bool canCreateServer = false;
    /// <summary>
    /// Field names of the columns that get a hand cursor on hover, taken from the permission flags.
    /// </summary>
    private List<string> lstHandCursorColumns = new List<string>();
    private List<VGIdentityServer> lstIdentityServers { get; set; }

    public IdentityServersEditor(VGSecurityRuntime runtime)
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();
        _runtime = runtime;

        CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdIdentityServers);
        _header.Title = IdentityServerResources.IdentityServerTitle;
        _header.Description = IdentityServerResources.IdentityServerDescription;
        // One permission check sets all three flags, so create, update and delete are always
        // granted or refused together. The flags are not read again when the list is refreshed.
        canCreateServer = canDeleteServer = canUpdateServer = _runtime.Administration.CanManageIdentityServerFeature();
        btnAdd.Enabled = canCreateServer;
        // Must come after the flags are set, because the list is built from them and never
        // rebuilt.
        PrepareListForHandCursorColumns();
        RefreshIdentityServers();
    }

    /// <summary>
    /// Loads the servers from the runtime and wraps each one in a grid item that carries the update
    /// and delete flags. It then replaces the grid's data source with the new list. If loading
    /// fails, the exception dialog is shown and the grid keeps its previous rows.
    /// </summary>
    private void RefreshIdentityServers()
    {

        try
        {
            lstIdentityServers = _runtime.IdentityServers.GetAllIdentityServers();
            var identityServers = new List<IdentityServerGridItem>();
            foreach (var server in lstIdentityServers)
            {
                identityServers.Add(new IdentityServerGridItem(server, canDeleteServer, canUpdateServer));
            }
            grdIdentityServers.DataSource = identityServers;
        }
        catch (Exception exception)
        {
            UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(exception, true);
            unhandledExceptionForm.MessageText = exception.Message;
            unhandledExceptionForm.ShowDialog();
        }
    }
    private void PrepareListForHandCursorColumns()
    {
        // Because of this early return, only the constructor's call fills the list.
        if (IsHandCursorColsFilled)
        {
            return;
        }

        lstHandCursorColumns.Clear();
        if (canDeleteServer)
            lstHandCursorColumns.Add("ImgDelete");
        if (canUpdateServer)
            lstHandCursorColumns.Add("ImgEdit");
        IsHandCursorColsFilled = true;
    }

    /// <summary>
    /// Deletes only when two confirmations are both accepted: first a Yes/No message box, then
    /// DeleteNodeConfirmationForm with the server's name. Without permission, or for a built-in
    /// server, it returns and shows nothing.
    /// </summary>
    private void DeleteIdentityServer(VGIdentityServer server)
    {
        try
        {
            if (canDeleteServer && !server.IsBuiltin)
            {
                var msg = string.Format(IdentityServerResources.DeleteServerConfirmation, server.Name);
                if (MessageBox.Show(this, msg, IdentityServerResources.DeleteServerCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    using (DeleteNodeConfirmationForm confirmForm = new DeleteNodeConfirmationForm(string.Format(IdentityServerResources.DeleteServerConfirmation, server.Name), server.Name))
                    {
                        confirmForm.Text = IdentityServerResources.DeleteServerCaption;
                        if (confirmForm.ShowDialog() == DialogResult.OK)
                        {
                            using (new WaitCursor())
                            {

                                _runtime.IdentityServers.DeleteIdentityServer(server);                             
                                // Reloading removes the deleted row, because the grid rows are
                                // rebuilt from the runtime.
                                RefreshIdentityServers();                                
                            }
                        }
                    }
                }
            }
        }
        catch (Exception exception)
        {
            UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
            form.MessageText = exception.Message;
            form.ShowDialog();
        }
    }



    /// <summary>
    /// This method has no catch of its own, so an exception here is shown by the MouseDown handler
    /// that calls it.
    /// </summary>
    private void EditIdentityServer(VGIdentityServer server)
    {
        if (canUpdateServer && !server.IsBuiltin)
        {

            using (new WaitCursor())
            {
                // Fetches the server again by Id, so the form shows what is stored now and not the
                // copy held by the grid row.
                server = _runtime.IdentityServers.GetVGIdentityServer(server.Id);                              
                frmAddIdentityServer addForm = new frmAddIdentityServer(_runtime, server);
                if (addForm.ShowDialog() == DialogResult.OK)
                {
                    RefreshIdentityServers();                    
                }
                
            }
        }
    }



    /// <summary>
    /// Acts only on a left click in a cell of the edit or delete column of a row that is not built
    /// in. Other cells, and rows that are not IdentityServerGridItem, are ignored.
    /// </summary>
    private void grdviewIdentityServers_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            if (downHitInfo != null && downHitInfo.InRowCell && e.Button == MouseButtons.Left)
            {
                using (new WaitCursor())
                {
                    IdentityServerGridItem item = grdviewIdentityServers.GetRow(downHitInfo.RowHandle) as IdentityServerGridItem;
                    if (item == null)
                        return;
                    if (item.IsBuiltIn)
                        return;
                    if (downHitInfo.Column == colEdit)
                    {
                        this.EditIdentityServer(item.IdentityServer);
                        return;
                    }
                    if (downHitInfo.Column == colDelete)
                    {
                        this.DeleteIdentityServer(item.IdentityServer);
                        return;
                    }
                }
            }
        }
        catch (Exception exception)
        {
            UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
            form.MessageText = exception.Message;
            form.ShowDialog();
        }
    }

    private void grdviewIdentityServers_MouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Cleared before the hit test, so moving off the rows leaves nothing for MouseDown to
            // act on.
            downHitInfo = null;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // While any modifier key is held, downHitInfo stays null, so such clicks never edit or
            // delete and the cursor keeps its current shape.
            if (ModifierKeys != Keys.None)
                return;
            // Only a non-negative row handle is treated as a data row.
            if (hitInfo.RowHandle >= 0)
                downHitInfo = hitInfo;
            if (hitInfo.RowHandle >= 0)
            {
                {

                    if (hitInfo.InRowCell && hitInfo.Column != null)
                    {
                        // For example, without the manage permission the list is empty, so the
                        // cursor stays at default over every cell.
                        if (this.lstHandCursorColumns.Contains(hitInfo.Column.FieldName))
                        {

                            IdentityServerGridItem item = grdviewIdentityServers.GetRow(downHitInfo.RowHandle) as IdentityServerGridItem;
                            if (downHitInfo.Column.FieldName == "ImgEdit" || downHitInfo.Column.FieldName == "ImgDelete")
                            {
                                if (!item.IsBuiltIn)
                                {
                                    grdIdentityServers.Cursor = Cursors.Hand;
                                }
                                else
                                {
                                    grdIdentityServers.Cursor = Cursors.Default;
                                }
                            }
                            else
                            {
                                grdIdentityServers.Cursor = Cursors.Default;
                            }

                        }
                        else
                        {
                            grdIdentityServers.Cursor = Cursors.Default;
                        }
                    }
                    // After any hit on a data row the method returns here, so the default cursor
                    // below is set only when the pointer is not over a data row.
                    return;
                }
            }
            grdIdentityServers.Cursor = Cursors.Default;
        }
        catch (Exception exception)
        {
            UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
            form.MessageText = exception.Message;
            form.ShowDialog();
        }
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {

        try
        {

            using (new WaitCursor())
            {
                // A null server opens the form for a new entry.
                frmAddIdentityServer frmIdentity = new frmAddIdentityServer(_runtime, null);
                {
                    frmIdentity.ShowDialog();
                }
            }
            // The grid is reloaded whatever the dialog returns, whereas editing reloads only on
            // OK.
            RefreshIdentityServers();               
        }
        catch (Exception exception)
        {
            UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(exception, true);
            unhandledExceptionForm.MessageText = exception.Message;
            unhandledExceptionForm.ShowDialog();
        }              
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
        RefreshIdentityServers();
    }
}
