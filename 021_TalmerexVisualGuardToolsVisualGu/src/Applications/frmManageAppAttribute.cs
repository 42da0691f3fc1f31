/*
 * Implements a dialog for listing, adding, editing and deleting an application's profile
 * attributes. A name-keyed dictionary holds the attribute wrappers, and each load or refresh
 * rebinds the grid to a new list built from that dictionary. The property grid shows the
 * dictionary entry for the focused row. Mouse-move records which cell is under the pointer, and
 * mouse-down uses that record to run edit or delete. Deletions and additions go through the
 * runtime or the add form as they happen, while OK writes back only the values of wrappers flagged
 * as modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ResourcesFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Dialog UI use for managing application attribue
    /// </summary>
    public class frmManageAppAttribute : Form
    {
        /// <summary>
        /// Application and runtime passed to the constructor; every permission check and every read
        /// or write of attributes goes through them.
        /// </summary>
        VGApplication Application;
        VGSecurityRuntime Runtime;

        /// <summary>
        /// Hit info for the cell last hovered, set by the mouse-move handler and read by the
        /// mouse-down handler; it is null when the pointer is outside the data rows or a modifier
        /// key is held.
        /// </summary>
        GridHitInfo downHitInfo = null;
        private IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl grdAttributes;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewAttributes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Field names of the columns that may show a hand cursor; it stays empty when the user
        /// cannot manage attributes.
        /// </summary>
        List<string> lstHandCursorColumns = new List<string>();
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsEncrypted;
        private DevExpress.XtraGrid.Columns.GridColumn colIsOverwriteWhenDeployed;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Set after the first fill so the hand-cursor list is built at most once per dialog.
        /// </summary>
        bool IsHandCursorColsFilled = false;
        private DevExpress.XtraGrid.Columns.GridColumn colEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private System.Windows.Forms.LinkLabel lnkAddNew;
        private System.Windows.Forms.Panel panel3;

        /// <summary>
        /// Attribute wrappers keyed by attribute name; it is the source the grid is rebuilt from
        /// and the object store the property grid edits.
        /// </summary>
        Dictionary<string, VGApplicationProfileAttributeUI> lstUpdatedAttributes = new Dictionary<string, VGApplicationProfileAttributeUI>();
        public frmManageAppAttribute(VGApplication app, VGSecurityRuntime runtime)
        {
            InitializeComponent();
            Runtime = runtime;
            Application = app;
            // Runtime and Application must be assigned before these two calls, because both check
            // permissions against them.
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdAttributes);
            this.PrepareListForHandCursorColumns();
            this.LoadApplicationAttributes();
        }
        //---------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Load All application attributre
        /// </summary>
        private void LoadApplicationAttributes()
        {
            // Starts from an empty dictionary, so a second load does not keep stale entries.
            this.lstUpdatedAttributes.Clear();
            this.grdAttributes.DataSource = null;
            // Without read permission the dictionary stays empty and the grid binds to an empty
            // list.
            if (Runtime.Administration.CanReadApplicationAttributes(Application))
            {
                // Read and Fill the Grid
                foreach (var vgAttribute in Runtime.Application.GetAllProfileAttributes(Application))
                {
                    // Dictionary.Add throws ArgumentException if two attributes share a name.
                    this.lstUpdatedAttributes.Add(vgAttribute.Name, new VGApplicationProfileAttributeUI(vgAttribute));
                }
            }
            int focusedRowHandle = grdviewAttributes.FocusedRowHandle;
            this.grdAttributes.DataSource = new List<VGApplicationProfileAttributeUI>(this.lstUpdatedAttributes.Values);
            if (this.grdviewAttributes.RowCount > 0)
            {
                // Focuses the first row when there are rows; the new focus also loads that row
                // into the property grid.
                grdviewAttributes.FocusedRowHandle = 0;
            }
        }
        /// <summary>
        /// Refreh the grid
        /// </summary>
        private void RefreshGrid()
        {
            // Rebinds to a new list of the current dictionary values so that additions and
            // removals appear in the grid.
            this.grdAttributes.DataSource = null;
            int focusedRowHandle = grdviewAttributes.FocusedRowHandle;
            this.grdAttributes.DataSource = new List<VGApplicationProfileAttributeUI>(this.lstUpdatedAttributes.Values);
            if (this.grdviewAttributes.RowCount > 0)
            {
                // Keeps the focused handle read before rebinding while it is not above the row
                // count, otherwise moves to the first row; for example, with handle 2 and three
                // rows after a delete, row 2 stays focused.
                if (focusedRowHandle <= this.grdviewAttributes.RowCount)
                    grdviewAttributes.FocusedRowHandle = focusedRowHandle;
                else
                    grdviewAttributes.FocusedRowHandle = 0;
            }
        }
        /// <summary>
        /// Get the next available description
        /// </summary>
        /// <returns></returns>
        string GetNewPropertyName()
        {
            string strDescription = String.Empty;
            // Tries "New property(1)" through "New property(100)" and returns the first that is
            // not already a key; if the keys hold (1) and (2), the result is "New property(3)". It
            // returns an empty string when all 100 are taken.
            for (int i = 1; i <= 100; i++)
            {
                strDescription = String.Format("New property({0})", i.ToString());
                if (!this.lstUpdatedAttributes.ContainsKey(strDescription))
                {
                    return strDescription;
                }
            }
            return string.Empty;
        }
        //---------------------------------------------------------------------------------------------------------------------
        private void PrepareListForHandCursorColumns()
        {
            if (this.IsHandCursorColsFilled)
                return;
            this.lstHandCursorColumns.Clear();
            // Edit and delete columns get a hand cursor only for users allowed to manage
            // attributes.
            if (Runtime.Administration.CanManageApplicationAttributes(Application))
            {
                this.lstHandCursorColumns.Add("ImgDelete");
                this.lstHandCursorColumns.Add("ImgEdit");
            }
            IsHandCursorColsFilled = true;
        }
        //---------------------------------------------------------------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    // The grid's data source is the list built by the last load or refresh.
                    List<VGApplicationProfileAttributeUI> lstAttributes = this.grdAttributes.DataSource as List<VGApplicationProfileAttributeUI>;
                    // Update only modified attributes
                    foreach (var item in lstAttributes)
                    {
                        // Only wrappers flagged as modified are written; unchanged rows cause no
                        // call to the runtime.
                        if (item != null && item.IsModified)
                        {
                            Runtime.Application.UpdateProfileValue(Application, item.Name, item._value);
                        }
                    }
                }
                // Reached only if every update succeeded. If an update throws, the earlier updates
                // are already applied, the error form is shown and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                var unhandled = new UnhandledExceptionForm(ex, true);
                unhandled.MessageText = ex.Message;
                unhandled.ShowDialog();
            }
        }
        //---------------------------------------------------------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also assigns Cancel to this button's DialogResult, so this only repeats
            // that value.
            this.DialogResult = DialogResult.Cancel;
        }

        private void grdviewAttributes_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                VGApplicationProfileAttributeUI appAttribute = null;
                using (WaitCursor wait = new WaitCursor())
                {
                    // A negative handle means no data row is focused, so the property grid is
                    // cleared.
                    if (e.FocusedRowHandle > -1)
                    {
                        appAttribute = this.grdviewAttributes.GetRow(e.FocusedRowHandle) as VGApplicationProfileAttributeUI;
                        // Shows the dictionary entry, found by the row's name, rather than the row
                        // object; if the name is not a key the lookup throws and the error form is
                        // shown.
                        this.propertyGrid1.SelectedObject = this.lstUpdatedAttributes[appAttribute.Name];
                    }
                    else
                    {
                        this.propertyGrid1.SelectedObject = null;
                    }
                }
            }
            catch (Exception ex)
            {
                var unhandled = new UnhandledExceptionForm(ex, true);
                unhandled.MessageText = ex.Message;
                unhandled.ShowDialog();
            }
        }
        //---------------------------------------------------------------------------------------------------------------------
        private void grdviewAttributes_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Uses the cell recorded by the last mouse move instead of the click point. With a
                // modifier key held, downHitInfo is null and the click does nothing.
                if (downHitInfo != null && downHitInfo.InRowCell)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        using (WaitCursor wait = new WaitCursor())
                        {
                            VGApplicationProfileAttributeUI appAttribute = this.grdviewAttributes.GetRow(downHitInfo.RowHandle) as VGApplicationProfileAttributeUI;
                            if (appAttribute == null)
                                return;
                            if (downHitInfo.Column.FieldName == "ImgEdit")
                            {
                                if (Runtime.Administration.CanManageApplicationAttributes(Application))
                                {
                                    // All operations are OK 
                                    // Launch Edit Form
                                    frmAddEditAppAttribute editForm = new frmAddEditAppAttribute(Runtime, this.Application, appAttribute.AppAttribute);
                                    // Opens the edit form on the underlying attribute; on OK only
                                    // the wrapper's value is copied back into the dictionary
                                    // entry.
                                    if (editForm.ShowDialog() == DialogResult.OK)
                                    {
                                        // Just Update Value
                                        this.lstUpdatedAttributes[appAttribute.Name]._value = appAttribute._value;
                                        RefreshGrid();
                                    }
                                }
                            }
                            else if (downHitInfo.Column.FieldName == "ImgDelete")
                            {
                                if (Runtime.Administration.CanManageApplicationAttributes(Application))
                                {
                                    string message = ApplicationResources.DeleteAppProfileAttributeConfirmation;
                                    // Deletion needs two confirmations, a Yes/No message box and
                                    // then the name confirmation form.
                                    if (MessageBox.Show(this, message, ApplicationResources.DeleteAppProfileAttributeCaption,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        // Display deletion confirmation dialog.
                                        using (DeleteNodeConfirmationForm deletionConfirmationForm = new DeleteNodeConfirmationForm(appAttribute.Name))
                                        {
                                            deletionConfirmationForm.Text = ApplicationResources.DeleteAppProfileAttributeCaption;
                                            // The attribute is deleted through the runtime as soon
                                            // as this is confirmed, not when OK is pressed, so
                                            // Cancel does not restore it.
                                            if (deletionConfirmationForm.ShowDialog() == DialogResult.OK)
                                            {
                                                // Delete attribute
                                                Runtime.Application.DeleteProfileAttribute(Application, appAttribute.AppAttribute);
                                                // Remove the item from dictionary
                                                this.lstUpdatedAttributes.Remove(appAttribute.Name);
                                                // Refreh Greid
                                                RefreshGrid();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var unhandled = new UnhandledExceptionForm(ex, true);
                unhandled.MessageText = ex.Message;
                unhandled.ShowDialog();
            }
        }
        //---------------------------------------------------------------------------------------------------------------------
        private void grdviewAttributes_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                // Cleared on each move so that a stale cell is never acted on after the pointer
                // leaves the rows.
                downHitInfo = null;
                GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                // With a modifier key held, the method returns before the cursor is updated.
                if (Control.ModifierKeys != Keys.None) return;
                if (hitInfo.RowHandle >= 0)
                    downHitInfo = hitInfo;
                if (hitInfo.RowHandle >= 0)
                {
                    if (hitInfo.InRowCell && hitInfo.Column != null)
                    {
                        // The hand cursor appears only over the edit or delete cells, and only
                        // when the permission check filled this list.
                        if (this.lstHandCursorColumns.Contains(hitInfo.Column.FieldName))
                        {
                            VGApplicationProfileAttributeUI profileAttributeUI = grdviewAttributes.GetRow(downHitInfo.RowHandle) as VGApplicationProfileAttributeUI;
                            if (downHitInfo.Column.FieldName == "ImgEdit"
                                || downHitInfo.Column.FieldName == "ImgDelete")
                            {
                                this.grdAttributes.Cursor = Cursors.Hand;
                            }
                            else
                            {
                                this.grdAttributes.Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            this.grdAttributes.Cursor = Cursors.Default;
                        }
                    }
                }
                else
                {
                    // Off the data rows the default cursor is restored. Inside a row but outside
                    // any cell the cursor is left as it was.
                    this.grdAttributes.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                var unhandled = new UnhandledExceptionForm(ex, true);
                unhandled.MessageText = ex.Message;
                unhandled.ShowDialog();
            }
        }
        //---------------------------------------------------------------------------------------------------------------------
        private void lnkAddNew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (WaitCursor cursor = new WaitCursor())
            {
                // A null attribute opens the form in add mode; its Attribute property holds the
                // result after OK.
                frmAddEditAppAttribute addNew = new frmAddEditAppAttribute(this.Runtime, this.Application, null);
                if (addNew.ShowDialog() == DialogResult.OK)
                {
                    // A name that is already present is not added again, but the grid is still
                    // refreshed.
                    if (!this.lstUpdatedAttributes.ContainsKey(addNew.Attribute.Name))
                    {
                        this.lstUpdatedAttributes.Add(addNew.Attribute.Name, new VGApplicationProfileAttributeUI(addNew.Attribute));
                    }
                    this.RefreshGrid();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from resources and wires the grid and button events. Grid cells are
        /// read-only, so values change only through the property grid or the edit form. The column
        /// field names "ImgEdit" and "ImgDelete" must match the strings checked in the mouse
        /// handlers and in the hand-cursor list. OK is the accept button and Cancel is the cancel
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManageAppAttribute));
            this.grdAttributes = new DevExpress.XtraGrid.GridControl();
            this.grdviewAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lnkAddNew = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsEncrypted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsOverwriteWhenDeployed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewAttributes)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdAttributes
            // 
            resources.ApplyResources(this.grdAttributes, "grdAttributes");
            // 
            // 
            // 
            this.grdAttributes.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdAttributes.EmbeddedNavigator.AccessibleDescription");
            this.grdAttributes.EmbeddedNavigator.AccessibleName = resources.GetString("grdAttributes.EmbeddedNavigator.AccessibleName");
            this.grdAttributes.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdAttributes.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdAttributes.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdAttributes.EmbeddedNavigator.Anchor")));
            this.grdAttributes.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdAttributes.EmbeddedNavigator.BackgroundImage")));
            this.grdAttributes.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdAttributes.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdAttributes.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdAttributes.EmbeddedNavigator.ImeMode")));
            this.grdAttributes.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdAttributes.EmbeddedNavigator.MaximumSize")));
            this.grdAttributes.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdAttributes.EmbeddedNavigator.TextLocation")));
            this.grdAttributes.EmbeddedNavigator.ToolTip = resources.GetString("grdAttributes.EmbeddedNavigator.ToolTip");
            this.grdAttributes.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdAttributes.EmbeddedNavigator.ToolTipIconType")));
            this.grdAttributes.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdAttributes.EmbeddedNavigator.ToolTipTitle");
            this.grdAttributes.MainView = this.grdviewAttributes;
            this.grdAttributes.Name = "grdAttributes";
            this.grdAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewAttributes});
            // 
            // grdviewAttributes
            // 
            resources.ApplyResources(this.grdviewAttributes, "grdviewAttributes");
            this.grdviewAttributes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colIsEncrypted,
            this.colIsOverwriteWhenDeployed,
            this.colEdit,
            this.colDelete});
            this.grdviewAttributes.GridControl = this.grdAttributes;
            this.grdviewAttributes.Name = "grdviewAttributes";
            this.grdviewAttributes.OptionsBehavior.Editable = false;
            this.grdviewAttributes.OptionsFilter.AllowFilterEditor = false;
            this.grdviewAttributes.OptionsFind.AllowFindPanel = false;
            this.grdviewAttributes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewAttributes.OptionsView.ShowGroupPanel = false;
            this.grdviewAttributes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdviewAttributes_FocusedRowChanged);
            this.grdviewAttributes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdviewAttributes_MouseDown);
            this.grdviewAttributes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdviewAttributes_MouseMove);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grdAttributes, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lnkAddNew);
            this.panel1.Name = "panel1";
            // 
            // lnkAddNew
            // 
            resources.ApplyResources(this.lnkAddNew, "lnkAddNew");
            this.lnkAddNew.Name = "lnkAddNew";
            this.lnkAddNew.TabStop = true;
            this.lnkAddNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddNew_LinkClicked);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Name = "panel2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colIsEncrypted
            // 
            resources.ApplyResources(this.colIsEncrypted, "colIsEncrypted");
            this.colIsEncrypted.FieldName = "IsEncrypted";
            this.colIsEncrypted.Name = "colIsEncrypted";
            // 
            // colIsOverwriteWhenDeployed
            // 
            resources.ApplyResources(this.colIsOverwriteWhenDeployed, "colIsOverwriteWhenDeployed");
            this.colIsOverwriteWhenDeployed.FieldName = "IsOverWriteWhenDeployed";
            this.colIsOverwriteWhenDeployed.Name = "colIsOverwriteWhenDeployed";
            // 
            // colEdit
            // 
            this.colEdit.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colEdit.AppearanceCell.FontSizeDelta")));
            this.colEdit.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colEdit.AppearanceCell.FontStyleDelta")));
            this.colEdit.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colEdit.AppearanceCell.GradientMode")));
            this.colEdit.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colEdit.AppearanceCell.Image")));
            this.colEdit.AppearanceCell.Options.UseTextOptions = true;
            this.colEdit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEdit.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colEdit.AppearanceHeader.FontSizeDelta")));
            this.colEdit.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colEdit.AppearanceHeader.FontStyleDelta")));
            this.colEdit.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colEdit.AppearanceHeader.GradientMode")));
            this.colEdit.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colEdit.AppearanceHeader.Image")));
            this.colEdit.AppearanceHeader.Options.UseTextOptions = true;
            this.colEdit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colEdit, "colEdit");
            this.colEdit.FieldName = "ImgEdit";
            this.colEdit.Name = "colEdit";
            // 
            // colDelete
            // 
            this.colDelete.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colDelete.AppearanceCell.FontSizeDelta")));
            this.colDelete.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colDelete.AppearanceCell.FontStyleDelta")));
            this.colDelete.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDelete.AppearanceCell.GradientMode")));
            this.colDelete.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colDelete.AppearanceCell.Image")));
            this.colDelete.AppearanceCell.Options.UseTextOptions = true;
            this.colDelete.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDelete.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colDelete.AppearanceHeader.FontSizeDelta")));
            this.colDelete.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colDelete.AppearanceHeader.FontStyleDelta")));
            this.colDelete.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDelete.AppearanceHeader.GradientMode")));
            this.colDelete.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colDelete.AppearanceHeader.Image")));
            this.colDelete.AppearanceHeader.Options.UseTextOptions = true;
            this.colDelete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDelete, "colDelete");
            this.colDelete.FieldName = "ImgDelete";
            this.colDelete.Name = "colDelete";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.propertyGrid1);
            this.panel3.Name = "panel3";
            // 
            // propertyGrid1
            // 
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            // 
            // frmManageAppAttribute
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageAppAttribute";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.grdAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewAttributes)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
