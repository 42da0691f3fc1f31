using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    internal partial class RoleFolderEditor : Talmerex.VisualGuard.Common.UI.Editor.VGEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl grdRoles;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDesc;
        private DevExpress.XtraGrid.Columns.GridColumn grdColId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
        private DevExpress.XtraEditors.PanelControl pnlSearchButtons;
        private System.Windows.Forms.Panel pnlBtns;
        private DevExpress.XtraEditors.SimpleButton btnGenerateDoc;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnGeneratePermMatrix;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewRoles;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolApp;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolCanGrantToUser;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolCanGrantToGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolViewPermissions;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolLastModification;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleFolderEditor));
            this.grdRoles = new DevExpress.XtraGrid.GridControl();
            this.grdviewRoles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.grdcolDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolCanGrantToUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolCanGrantToGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolViewPermissions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolLastModification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.pnlSearchButtons = new DevExpress.XtraEditors.PanelControl();
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.btnGenerateDoc = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnGeneratePermMatrix = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchButtons)).BeginInit();
            this.pnlSearchButtons.SuspendLayout();
            this.pnlBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdRoles
            // 
            resources.ApplyResources(this.grdRoles, "grdRoles");
            this.grdRoles.MainView = this.grdviewRoles;
            this.grdRoles.Name = "grdRoles";
            this.grdRoles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemImageEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemTimeEdit1,
            this.repositoryItemPictureEdit2,
            this.repositoryItemDateEdit1});
            this.grdRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewRoles});
            // 
            // grdviewRoles
            // 
            this.grdviewRoles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolType,
            this.grdcolApp,
            this.grdcolDesc,
            this.grdColId,
            this.grdcolCanGrantToUser,
            this.grdcolCanGrantToGroup,
            this.grdcolViewPermissions,
            this.grdcolLastModification});
            this.grdviewRoles.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.grdviewRoles.GridControl = this.grdRoles;
            this.grdviewRoles.Name = "grdviewRoles";
            this.grdviewRoles.OptionsBehavior.Editable = false;
            this.grdviewRoles.OptionsSelection.MultiSelect = true;
            this.grdviewRoles.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grdviewRoles.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grdviewRoles.OptionsView.ShowAutoFilterRow = true;
            this.grdviewRoles.OptionsView.ShowGroupPanel = false;
            this.grdviewRoles.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grdviewRoles_RowCellClick);
            this.grdviewRoles.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdviewRoles_SelectionChanged);
            this.grdviewRoles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewRoles_MouseDown);
            this.grdviewRoles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewRoles_MouseMove);
            // 
            // grdcolType
            // 
            this.grdcolType.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolType.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolType, "grdcolType");
            this.grdcolType.ColumnEdit = this.repositoryItemPictureEdit2;
            this.grdcolType.FieldName = "ImgRole";
            this.grdcolType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;
            this.grdcolType.MinWidth = 35;
            this.grdcolType.Name = "grdcolType";
            this.grdcolType.OptionsFilter.AllowAutoFilter = false;
            this.grdcolType.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            resources.ApplyResources(this.repositoryItemPictureEdit2, "repositoryItemPictureEdit2");
            // 
            // grdcolApp
            // 
            resources.ApplyResources(this.grdcolApp, "grdcolApp");
            this.grdcolApp.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.grdcolApp.FieldName = "Name";
            this.grdcolApp.Name = "grdcolApp";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // grdcolDesc
            // 
            resources.ApplyResources(this.grdcolDesc, "grdcolDesc");
            this.grdcolDesc.FieldName = "Description";
            this.grdcolDesc.Name = "grdcolDesc";
            // 
            // grdColId
            // 
            resources.ApplyResources(this.grdColId, "grdColId");
            this.grdColId.FieldName = "Id";
            this.grdColId.Name = "grdColId";
            // 
            // grdcolCanGrantToUser
            // 
            this.grdcolCanGrantToUser.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolCanGrantToUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolCanGrantToUser, "grdcolCanGrantToUser");
            this.grdcolCanGrantToUser.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolCanGrantToUser.FieldName = "CanBeGrantedToUser";
            this.grdcolCanGrantToUser.Name = "grdcolCanGrantToUser";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // grdcolCanGrantToGroup
            // 
            this.grdcolCanGrantToGroup.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolCanGrantToGroup.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolCanGrantToGroup, "grdcolCanGrantToGroup");
            this.grdcolCanGrantToGroup.ColumnEdit = this.repositoryItemCheckEdit2;
            this.grdcolCanGrantToGroup.FieldName = "CanBeGrantedToGroup";
            this.grdcolCanGrantToGroup.Name = "grdcolCanGrantToGroup";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // grdcolViewPermissions
            // 
            this.grdcolViewPermissions.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolViewPermissions.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolViewPermissions.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolViewPermissions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolViewPermissions, "grdcolViewPermissions");
            this.grdcolViewPermissions.ColumnEdit = this.repositoryItemPictureEdit2;
            this.grdcolViewPermissions.FieldName = "ImgViewPermissions";
            this.grdcolViewPermissions.Name = "grdcolViewPermissions";
            // 
            // grdcolLastModification
            // 
            resources.ApplyResources(this.grdcolLastModification, "grdcolLastModification");
            this.grdcolLastModification.ColumnEdit = this.repositoryItemTimeEdit1;
            this.grdcolLastModification.DisplayFormat.FormatString = "MM/dd/yyyy hh:mm tt";
            this.grdcolLastModification.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.grdcolLastModification.FieldName = "LastModificationLT";
            this.grdcolLastModification.Name = "grdcolLastModification";
            // 
            // repositoryItemTimeEdit1
            // 
            resources.ApplyResources(this.repositoryItemTimeEdit1, "repositoryItemTimeEdit1");
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemTimeEdit1.Buttons"))))});
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Buttons"))))});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.header, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.pnlSearchButtons, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            resources.ApplyResources(this.header, "header");
            this.header.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.RoleEditorHeader;
            this.header.Name = "header";
            this.header.TabStop = false;
            // 
            // pnlSearchButtons
            // 
            this.pnlSearchButtons.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSearchButtons.Appearance.BackColor")));
            this.pnlSearchButtons.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pnlSearchButtons.Appearance.BorderColor")));
            this.pnlSearchButtons.Appearance.Options.UseBackColor = true;
            this.pnlSearchButtons.Appearance.Options.UseBorderColor = true;
            this.pnlSearchButtons.Controls.Add(this.pnlBtns);
            resources.ApplyResources(this.pnlSearchButtons, "pnlSearchButtons");
            this.pnlSearchButtons.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlSearchButtons.Name = "pnlSearchButtons";
            // 
            // pnlBtns
            // 
            this.pnlBtns.BackColor = System.Drawing.Color.White;
            this.pnlBtns.Controls.Add(this.btnGenerateDoc);
            this.pnlBtns.Controls.Add(this.btnGeneratePermMatrix);
            resources.ApplyResources(this.pnlBtns, "pnlBtns");
            this.pnlBtns.Name = "pnlBtns";
            // 
            // btnGenerateDoc
            // 
            resources.ApplyResources(this.btnGenerateDoc, "btnGenerateDoc");
            this.btnGenerateDoc.ImageOptions.ImageIndex = 8;
            this.btnGenerateDoc.ImageOptions.ImageList = this.imageCollection1;
            this.btnGenerateDoc.Name = "btnGenerateDoc";
            this.btnGenerateDoc.Click += new System.EventHandler(this.btnGenerateDoc_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Search-16x16.png");
            this.imageCollection1.Images.SetKeyName(1, "Refresh - 16x16.png");
            this.imageCollection1.Images.SetKeyName(2, "unselect.PNG");
            this.imageCollection1.Images.SetKeyName(3, "RoleNode.ico");
            this.imageCollection1.Images.SetKeyName(4, "Deselect.png");
            this.imageCollection1.Images.SetKeyName(5, "281-user_add.png");
            this.imageCollection1.Images.SetKeyName(6, "GroupNode.ico");
            this.imageCollection1.InsertImage(global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource._729_win_details_16x16, "_729_win_details_16x16", typeof(global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource), 7);
            this.imageCollection1.Images.SetKeyName(7, "_729_win_details_16x16");
            this.imageCollection1.Images.SetKeyName(8, "GenerateDoc.png");
            // 
            // btnGeneratePermMatrix
            // 
            resources.ApplyResources(this.btnGeneratePermMatrix, "btnGeneratePermMatrix");
            this.btnGeneratePermMatrix.ImageOptions.ImageIndex = 7;
            this.btnGeneratePermMatrix.ImageOptions.ImageList = this.imageCollection1;
            this.btnGeneratePermMatrix.Name = "btnGeneratePermMatrix";
            this.btnGeneratePermMatrix.Click += new System.EventHandler(this.btnGeneratePermMatrix_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdRoles);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PermissionFolderNode.png");
            this.imageList1.Images.SetKeyName(1, "PermissionSetFolderNode.png");
            this.imageList1.Images.SetKeyName(2, "PermissionSubFolderNode.png");
            this.imageList1.Images.SetKeyName(3, "SharedFolderNode.png");
            this.imageList1.Images.SetKeyName(4, "GroupFolderNode.ico");
            this.imageList1.Images.SetKeyName(5, "RoleFolderNode.png");
            // 
            // RoleFolderEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "RoleFolderEditor";
            ((System.ComponentModel.ISupportInitialize)(this.grdRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchButtons)).EndInit();
            this.pnlSearchButtons.ResumeLayout(false);
            this.pnlBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
