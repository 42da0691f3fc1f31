namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    partial class ucSearchUsers
    {
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSearchUsers));
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            tableLayoutPanelAllUsers = new System.Windows.Forms.TableLayoutPanel();
            grdAllUsers = new DevExpress.XtraGrid.GridControl();
            grdViewAllUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            grdcolType = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            grdcolUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            grdcolCreation = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            grdcolLastModification = new DevExpress.XtraGrid.Columns.GridColumn();
            grdcolViewPermissions = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            repositoryItemTextEdit_Username = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ucPagingAllUsers = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucPaging();
            tableLayoutPanelSelectedUsers = new System.Windows.Forms.TableLayoutPanel();
            ucPagingSelectedUsers = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucPaging();
            grdSelectedUsers = new DevExpress.XtraGrid.GridControl();
            grdViewSelectedUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            grdcolSelUsername = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemHyperLinkEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            grdcolCreationDate_allUsers = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            grdcolLastModification_allusers = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            repositoryItemHyperLinkEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            grpSearchCriteria = new System.Windows.Forms.GroupBox();
            btnSearch = new DevExpress.XtraEditors.SimpleButton();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            cboSearchCriteria = new System.Windows.Forms.ComboBox();
            flwPanelControls = new System.Windows.Forms.FlowLayoutPanel();
            pnlUserSelectionSummary = new System.Windows.Forms.Panel();
            lblCurrentImpersonatedUser = new System.Windows.Forms.Label();
            btnActions = new DevExpress.XtraEditors.DropDownButton();
            lblShowHideSelectedUsers = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            toggle_ShowSelectedUsers = new DevExpress.XtraEditors.ToggleSwitch();
            btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            lblTotalCount = new System.Windows.Forms.Label();
            lblTotalUsers = new System.Windows.Forms.Label();
            lblUsersSelected = new System.Windows.Forms.Label();
            lnkShowHideSelectedUsers = new System.Windows.Forms.LinkLabel();
            pnlSearchButtons = new DevExpress.XtraEditors.PanelControl();
            pnlChangeImpersonatedUser = new System.Windows.Forms.Panel();
            btnCancelImpersonatedUser = new DevExpress.XtraEditors.SimpleButton();
            btnSaveImpersonatedUser = new DevExpress.XtraEditors.SimpleButton();
            pnlBtnsRoleEditor = new System.Windows.Forms.Panel();
            btnRoleEditor_Export = new DevExpress.XtraEditors.DropDownButton();
            btnRoleEditor_GeneratePermissionMatrix = new DevExpress.XtraEditors.SimpleButton();
            btnClearSel_RoleEditor = new DevExpress.XtraEditors.SimpleButton();
            btnRoleEditor_GrantUsersToRole = new DevExpress.XtraEditors.SimpleButton();
            btnRevokeUsersFromRole = new DevExpress.XtraEditors.SimpleButton();
            pnlBtnsGrantRoleToUsers = new System.Windows.Forms.Panel();
            btnClearSel_GrantRole = new DevExpress.XtraEditors.SimpleButton();
            btnGrantRoleToUsers = new DevExpress.XtraEditors.SimpleButton();
            pnlBtnsUsersEditor = new System.Windows.Forms.Panel();
            btnDuplicateUser = new DevExpress.XtraEditors.SimpleButton();
            btnClearSelection = new DevExpress.XtraEditors.SimpleButton();
            btnUnApprove = new DevExpress.XtraEditors.SimpleButton();
            btnApprove = new DevExpress.XtraEditors.SimpleButton();
            btnUnlock = new DevExpress.XtraEditors.SimpleButton();
            btnLock = new DevExpress.XtraEditors.SimpleButton();
            btnRemove = new DevExpress.XtraEditors.SimpleButton();
            btnEditGroup = new DevExpress.XtraEditors.DropDownButton();
            contextMenuEditGroups = new System.Windows.Forms.ContextMenuStrip(components);
            mnuAssignGroup = new System.Windows.Forms.ToolStripMenuItem();
            mnuRevokeGroup = new System.Windows.Forms.ToolStripMenuItem();
            btnAddUser = new DevExpress.XtraEditors.DropDownButton();
            btnEditRoles = new DevExpress.XtraEditors.DropDownButton();
            contextMenuEditRoles = new System.Windows.Forms.ContextMenuStrip(components);
            mnuGrantRole = new System.Windows.Forms.ToolStripMenuItem();
            mnuRevokeRole = new System.Windows.Forms.ToolStripMenuItem();
            pnlBtnsGroupEditor = new System.Windows.Forms.Panel();
            btnGroupEditor_Export = new DevExpress.XtraEditors.DropDownButton();
            btnGroupEditor_GeneratePermMatrix = new DevExpress.XtraEditors.SimpleButton();
            btnClearSel_GroupEditor = new DevExpress.XtraEditors.SimpleButton();
            btnGrpEditor_AssignToGroup = new DevExpress.XtraEditors.SimpleButton();
            btnRemoveUsersFromGroup = new DevExpress.XtraEditors.SimpleButton();
            pnlbtnsAssigntoGroup = new System.Windows.Forms.Panel();
            btnClearSel_AssignToGroup = new DevExpress.XtraEditors.SimpleButton();
            btnAssignToGroup = new DevExpress.XtraEditors.SimpleButton();
            contextMenuNewUser = new System.Windows.Forms.ContextMenuStrip(components);
            defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
            contextMenuActions = new System.Windows.Forms.ContextMenuStrip(components);
            mnuClearSelection = new System.Windows.Forms.ToolStripMenuItem();
            mnuAddUsers = new System.Windows.Forms.ToolStripMenuItem();
            mnuDuplicateUser = new System.Windows.Forms.ToolStripMenuItem();
            mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
            mnuLock = new System.Windows.Forms.ToolStripMenuItem();
            mnuUnlock = new System.Windows.Forms.ToolStripMenuItem();
            mnuApprove = new System.Windows.Forms.ToolStripMenuItem();
            mnuUnApprove = new System.Windows.Forms.ToolStripMenuItem();
            mnuEditRole = new System.Windows.Forms.ToolStripMenuItem();
            mnuActionGrantRole = new System.Windows.Forms.ToolStripMenuItem();
            mnuActionRevokeRole = new System.Windows.Forms.ToolStripMenuItem();
            mnuEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            mnuActionAssignToGroup = new System.Windows.Forms.ToolStripMenuItem();
            mnuActionRemoveFromGroup = new System.Windows.Forms.ToolStripMenuItem();
            mnuGenerateDocSelectedUsers = new System.Windows.Forms.ToolStripMenuItem();
            mnuGeneratePermissionMatrix = new System.Windows.Forms.ToolStripMenuItem();
            mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            mnuExportToPdf = new System.Windows.Forms.ToolStripMenuItem();
            mnuExportToXlsx = new System.Windows.Forms.ToolStripMenuItem();
            popupMenu1 = new DevExpress.XtraBars.PopupMenu(components);
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            contextMenuExport = new System.Windows.Forms.ContextMenuStrip(components);
            mnu_GroupEditor_ExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            mnu_GroupEditor_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tableLayoutPanelAllUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdAllUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdViewAllUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit_Username)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            tableLayoutPanelSelectedUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdSelectedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdViewSelectedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemHyperLinkEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTimeEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemHyperLinkEdit3)).BeginInit();
            tableLayoutPanelMain.SuspendLayout();
            grpSearchCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).BeginInit();
            pnlUserSelectionSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(toggle_ShowSelectedUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlSearchButtons)).BeginInit();
            pnlSearchButtons.SuspendLayout();
            pnlChangeImpersonatedUser.SuspendLayout();
            pnlBtnsRoleEditor.SuspendLayout();
            pnlBtnsGrantRoleToUsers.SuspendLayout();
            pnlBtnsUsersEditor.SuspendLayout();
            contextMenuEditGroups.SuspendLayout();
            contextMenuEditRoles.SuspendLayout();
            pnlBtnsGroupEditor.SuspendLayout();
            pnlbtnsAssigntoGroup.SuspendLayout();
            contextMenuActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            contextMenuExport.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(tableLayoutPanelAllUsers);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(tableLayoutPanelSelectedUsers);
            // 
            // tableLayoutPanelAllUsers
            // 
            resources.ApplyResources(tableLayoutPanelAllUsers, "tableLayoutPanelAllUsers");
            tableLayoutPanelAllUsers.Controls.Add(grdAllUsers, 0, 0);
            tableLayoutPanelAllUsers.Controls.Add(ucPagingAllUsers, 0, 1);
            tableLayoutPanelAllUsers.Name = "tableLayoutPanelAllUsers";
            // 
            // grdAllUsers
            // 
            grdAllUsers.AllowDrop = true;
            resources.ApplyResources(grdAllUsers, "grdAllUsers");
            // 
            // grdAllUsers.EmbeddedNavigator
            // 
            ((DevExpress.XtraEditors.BaseControl)grdAllUsers.EmbeddedNavigator).AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdAllUsers.EmbeddedNavigator.AllowHtmlTextInToolTip"));
            grdAllUsers.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdAllUsers.EmbeddedNavigator.Anchor")));
            grdAllUsers.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdAllUsers.EmbeddedNavigator.BackgroundImageLayout")));
            grdAllUsers.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdAllUsers.EmbeddedNavigator.ImeMode")));
            ((DevExpress.XtraEditors.NavigatorBase)grdAllUsers.EmbeddedNavigator).TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdAllUsers.EmbeddedNavigator.TextLocation")));
            ((DevExpress.XtraEditors.BaseControl)grdAllUsers.EmbeddedNavigator).ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdAllUsers.EmbeddedNavigator.ToolTipIconType")));
            grdAllUsers.LookAndFeel.SkinName = "VS2010";
            grdAllUsers.LookAndFeel.UseDefaultLookAndFeel = false;
            grdAllUsers.MainView = grdViewAllUsers;
            grdAllUsers.Name = "grdAllUsers";
            grdAllUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit1, repositoryItemCheckEdit1, repositoryItemTextEdit1, repositoryItemHyperLinkEdit1, repositoryItemDateEdit1, repositoryItemTimeEdit1, repositoryItemTextEdit_Username });
            grdAllUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdViewAllUsers, gridView1 });
            // 
            // grdViewAllUsers
            // 
            grdViewAllUsers.ActiveFilterEnabled = false;
            grdViewAllUsers.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewAllUsers.Appearance.EvenRow.BackColor")));
            grdViewAllUsers.Appearance.EvenRow.Options.UseBackColor = true;
            grdViewAllUsers.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewAllUsers.Appearance.FocusedRow.BackColor")));
            grdViewAllUsers.Appearance.FocusedRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewAllUsers.Appearance.FocusedRow.BorderColor")));
            grdViewAllUsers.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewAllUsers.Appearance.FocusedRow.ForeColor")));
            grdViewAllUsers.Appearance.FocusedRow.Options.UseBackColor = true;
            grdViewAllUsers.Appearance.FocusedRow.Options.UseBorderColor = true;
            grdViewAllUsers.Appearance.FocusedRow.Options.UseForeColor = true;
            grdViewAllUsers.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewAllUsers.Appearance.HideSelectionRow.BackColor")));
            grdViewAllUsers.Appearance.HideSelectionRow.Options.UseBackColor = true;
            grdViewAllUsers.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewAllUsers.Appearance.OddRow.BackColor")));
            grdViewAllUsers.Appearance.OddRow.Options.UseBackColor = true;
            grdViewAllUsers.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewAllUsers.Appearance.SelectedRow.BackColor")));
            grdViewAllUsers.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewAllUsers.Appearance.SelectedRow.ForeColor")));
            grdViewAllUsers.Appearance.SelectedRow.Options.UseBackColor = true;
            grdViewAllUsers.Appearance.SelectedRow.Options.UseForeColor = true;
            grdViewAllUsers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            grdViewAllUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { grdcolType, grdcolUserName, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, grdcolCreation, grdcolLastModification, grdcolViewPermissions, gridColumn21, gridColumn22, gridColumn23 });
            grdViewAllUsers.GridControl = grdAllUsers;
            grdViewAllUsers.Name = "grdViewAllUsers";
            grdViewAllUsers.OptionsBehavior.AutoSelectAllInEditor = false;
            grdViewAllUsers.OptionsBehavior.Editable = false;
            grdViewAllUsers.OptionsCustomization.AllowFilter = false;
            grdViewAllUsers.OptionsCustomization.AllowGroup = false;
            grdViewAllUsers.OptionsCustomization.AllowSort = false;
            grdViewAllUsers.OptionsFilter.AllowFilterEditor = false;
            grdViewAllUsers.OptionsMenu.EnableGroupPanelMenu = false;
            grdViewAllUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            grdViewAllUsers.OptionsSelection.MultiSelect = true;
            grdViewAllUsers.OptionsView.BestFitMaxRowCount = 15;
            grdViewAllUsers.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            grdViewAllUsers.OptionsView.EnableAppearanceEvenRow = true;
            grdViewAllUsers.OptionsView.ShowGroupPanel = false;
            grdViewAllUsers.RowCellClick += grdViewAllUsers_RowCellClick;
            grdViewAllUsers.CustomRowCellEdit += grdViewAllUsers_CustomRowCellEdit;
            grdViewAllUsers.ColumnFilterChanged += grdViewAllUsers_ColumnFilterChanged;
            grdViewAllUsers.KeyPress += grdViewAllUsers_KeyPress;
            grdViewAllUsers.MouseDown += grdViewAllUsers_MouseDown;
            grdViewAllUsers.MouseMove += grdViewAllUsers_MouseMove;
            // 
            // grdcolType
            // 
            grdcolType.AppearanceHeader.Options.UseTextOptions = true;
            grdcolType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(grdcolType, "grdcolType");
            grdcolType.ColumnEdit = repositoryItemPictureEdit1;
            grdcolType.FieldName = "Type";
            grdcolType.Image = ImageResource.information_frame;
            grdcolType.Name = "grdcolType";
            grdcolType.OptionsColumn.AllowMove = false;
            grdcolType.OptionsFilter.AllowAutoFilter = false;
            grdcolType.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            resources.ApplyResources(repositoryItemPictureEdit1, "repositoryItemPictureEdit1");
            // 
            // grdcolUserName
            // 
            resources.ApplyResources(grdcolUserName, "grdcolUserName");
            grdcolUserName.ColumnEdit = repositoryItemHyperLinkEdit1;
            grdcolUserName.FieldName = "UserName";
            grdcolUserName.Name = "grdcolUserName";
            grdcolUserName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            repositoryItemHyperLinkEdit1.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemHyperLinkEdit1.AppearanceFocused.ForeColor")));
            repositoryItemHyperLinkEdit1.AppearanceFocused.Options.UseForeColor = true;
            resources.ApplyResources(repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            repositoryItemHyperLinkEdit1.Mask.EditMask = resources.GetString("repositoryItemHyperLinkEdit1.Mask.EditMask");
            repositoryItemHyperLinkEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.IgnoreMaskBlank")));
            repositoryItemHyperLinkEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.SaveLiteral")));
            repositoryItemHyperLinkEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.ShowPlaceHolders")));
            repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            repositoryItemHyperLinkEdit1.SingleClick = true;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.FieldName = "FirstName";
            gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(gridColumn3, "gridColumn3");
            gridColumn3.FieldName = "LastName";
            gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(gridColumn4, "gridColumn4");
            gridColumn4.FieldName = "Email";
            gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(gridColumn5, "gridColumn5");
            gridColumn5.FieldName = "AuthenticationMode";
            gridColumn5.Image = ImageResource.information_frame;
            gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(gridColumn6, "gridColumn6");
            gridColumn6.FieldName = "IsLockedOut";
            gridColumn6.Image = ImageResource.information_frame;
            gridColumn6.Name = "gridColumn6";
            gridColumn6.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // gridColumn7
            // 
            resources.ApplyResources(gridColumn7, "gridColumn7");
            gridColumn7.FieldName = "IsApproved";
            gridColumn7.Image = ImageResource.information_frame;
            gridColumn7.Name = "gridColumn7";
            // 
            // grdcolCreation
            // 
            resources.ApplyResources(grdcolCreation, "grdcolCreation");
            grdcolCreation.ColumnEdit = repositoryItemTimeEdit1;
            grdcolCreation.DisplayFormat.FormatString = "MM/dd/yyyy hh:mm tt";
            grdcolCreation.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            grdcolCreation.FieldName = "CreationDate";
            grdcolCreation.Name = "grdcolCreation";
            // 
            // repositoryItemTimeEdit1
            // 
            repositoryItemTimeEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(repositoryItemTimeEdit1, "repositoryItemTimeEdit1");
            repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemTimeEdit1.Mask.EditMask = resources.GetString("repositoryItemTimeEdit1.Mask.EditMask");
            repositoryItemTimeEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.IgnoreMaskBlank")));
            repositoryItemTimeEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTimeEdit1.Mask.MaskType")));
            repositoryItemTimeEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.SaveLiteral")));
            repositoryItemTimeEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.ShowPlaceHolders")));
            repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // grdcolLastModification
            // 
            resources.ApplyResources(grdcolLastModification, "grdcolLastModification");
            grdcolLastModification.ColumnEdit = repositoryItemTimeEdit1;
            grdcolLastModification.DisplayFormat.FormatString = "MM/dd/yyyy hh:mm tt";
            grdcolLastModification.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            grdcolLastModification.FieldName = "LastModificationDate";
            grdcolLastModification.Name = "grdcolLastModification";
            // 
            // grdcolViewPermissions
            // 
            grdcolViewPermissions.AppearanceHeader.Options.UseTextOptions = true;
            grdcolViewPermissions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(grdcolViewPermissions, "grdcolViewPermissions");
            grdcolViewPermissions.ColumnEdit = repositoryItemPictureEdit1;
            grdcolViewPermissions.FieldName = "ImgViewPermissions";
            grdcolViewPermissions.Name = "grdcolViewPermissions";
            // 
            // gridColumn21
            // 
            resources.ApplyResources(gridColumn21, "gridColumn21");
            gridColumn21.FieldName = "EngineMembershipUser";
            gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn22
            // 
            resources.ApplyResources(gridColumn22, "gridColumn22");
            gridColumn22.FieldName = "IsSelected";
            gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn23
            // 
            resources.ApplyResources(gridColumn23, "gridColumn23");
            gridColumn23.FieldName = "RepositoryID";
            gridColumn23.Name = "gridColumn23";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
            repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(repositoryItemDateEdit1, "repositoryItemDateEdit1");
            repositoryItemDateEdit1.CalendarTimeProperties.AutoHeight = ((bool)(resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.AutoHeight")));
            repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemDateEdit1.CalendarTimeProperties.Mask.EditMask = resources.GetString("repositoryItemDateEdit1.CalendarTimeProperties.Mask.EditMask");
            repositoryItemDateEdit1.CalendarTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.IgnoreMaskBlank")));
            repositoryItemDateEdit1.CalendarTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.MaskType")));
            repositoryItemDateEdit1.CalendarTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.SaveLiteral")));
            repositoryItemDateEdit1.CalendarTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.ShowPlaceHolders")));
            repositoryItemDateEdit1.CalendarTimeProperties.NullValuePrompt = resources.GetString("repositoryItemDateEdit1.CalendarTimeProperties.NullValuePrompt");
            repositoryItemDateEdit1.Mask.EditMask = resources.GetString("repositoryItemDateEdit1.Mask.EditMask");
            repositoryItemDateEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemDateEdit1.Mask.IgnoreMaskBlank")));
            repositoryItemDateEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemDateEdit1.Mask.MaskType")));
            repositoryItemDateEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemDateEdit1.Mask.SaveLiteral")));
            repositoryItemDateEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemDateEdit1.Mask.ShowPlaceHolders")));
            repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // repositoryItemTextEdit_Username
            // 
            resources.ApplyResources(repositoryItemTextEdit_Username, "repositoryItemTextEdit_Username");
            repositoryItemTextEdit_Username.Name = "repositoryItemTextEdit_Username";
            // 
            // gridView1
            // 
            gridView1.GridControl = grdAllUsers;
            gridView1.Name = "gridView1";
            // 
            // ucPagingAllUsers
            // 
            resources.ApplyResources(ucPagingAllUsers, "ucPagingAllUsers");
            ucPagingAllUsers.Name = "ucPagingAllUsers";
            // 
            // tableLayoutPanelSelectedUsers
            // 
            resources.ApplyResources(tableLayoutPanelSelectedUsers, "tableLayoutPanelSelectedUsers");
            tableLayoutPanelSelectedUsers.Controls.Add(ucPagingSelectedUsers, 0, 1);
            tableLayoutPanelSelectedUsers.Controls.Add(grdSelectedUsers, 0, 0);
            tableLayoutPanelSelectedUsers.Name = "tableLayoutPanelSelectedUsers";
            // 
            // ucPagingSelectedUsers
            // 
            resources.ApplyResources(ucPagingSelectedUsers, "ucPagingSelectedUsers");
            ucPagingSelectedUsers.Name = "ucPagingSelectedUsers";
            // 
            // grdSelectedUsers
            // 
            grdSelectedUsers.AllowDrop = true;
            resources.ApplyResources(grdSelectedUsers, "grdSelectedUsers");
            // 
            // grdSelectedUsers.EmbeddedNavigator
            // 
            ((DevExpress.XtraEditors.BaseControl)grdSelectedUsers.EmbeddedNavigator).AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdSelectedUsers.EmbeddedNavigator.AllowHtmlTextInToolTip"));
            grdSelectedUsers.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdSelectedUsers.EmbeddedNavigator.Anchor")));
            grdSelectedUsers.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdSelectedUsers.EmbeddedNavigator.BackgroundImageLayout")));
            grdSelectedUsers.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdSelectedUsers.EmbeddedNavigator.ImeMode")));
            ((DevExpress.XtraEditors.NavigatorBase)grdSelectedUsers.EmbeddedNavigator).TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdSelectedUsers.EmbeddedNavigator.TextLocation")));
            ((DevExpress.XtraEditors.BaseControl)grdSelectedUsers.EmbeddedNavigator).ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdSelectedUsers.EmbeddedNavigator.ToolTipIconType")));
            grdSelectedUsers.LookAndFeel.SkinName = "VS2010";
            grdSelectedUsers.LookAndFeel.UseDefaultLookAndFeel = false;
            grdSelectedUsers.MainView = grdViewSelectedUsers;
            grdSelectedUsers.Name = "grdSelectedUsers";
            grdSelectedUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit2, repositoryItemCheckEdit2, repositoryItemTextEdit2, repositoryItemHyperLinkEdit2, repositoryItemDateEdit2, repositoryItemTimeEdit2, repositoryItemHyperLinkEdit3, repositoryItemHyperLinkEdit4 });
            grdSelectedUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdViewSelectedUsers });
            // 
            // grdViewSelectedUsers
            // 
            grdViewSelectedUsers.ActiveFilterEnabled = false;
            grdViewSelectedUsers.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSelectedUsers.Appearance.EvenRow.BackColor")));
            grdViewSelectedUsers.Appearance.EvenRow.Options.UseBackColor = true;
            grdViewSelectedUsers.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSelectedUsers.Appearance.FocusedRow.BackColor")));
            grdViewSelectedUsers.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSelectedUsers.Appearance.FocusedRow.ForeColor")));
            grdViewSelectedUsers.Appearance.FocusedRow.Options.UseBackColor = true;
            grdViewSelectedUsers.Appearance.FocusedRow.Options.UseForeColor = true;
            grdViewSelectedUsers.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSelectedUsers.Appearance.HideSelectionRow.BackColor")));
            grdViewSelectedUsers.Appearance.HideSelectionRow.Options.UseBackColor = true;
            grdViewSelectedUsers.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSelectedUsers.Appearance.OddRow.BackColor")));
            grdViewSelectedUsers.Appearance.OddRow.Options.UseBackColor = true;
            grdViewSelectedUsers.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSelectedUsers.Appearance.SelectedRow.BackColor")));
            grdViewSelectedUsers.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSelectedUsers.Appearance.SelectedRow.ForeColor")));
            grdViewSelectedUsers.Appearance.SelectedRow.Options.UseBackColor = true;
            grdViewSelectedUsers.Appearance.SelectedRow.Options.UseForeColor = true;
            grdViewSelectedUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn10, gridColumn20, grdcolSelUsername, gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn16, gridColumn17, grdcolCreationDate_allUsers, grdcolLastModification_allusers, gridColumn24, gridColumn25, gridColumn26 });
            grdViewSelectedUsers.GridControl = grdSelectedUsers;
            grdViewSelectedUsers.Name = "grdViewSelectedUsers";
            grdViewSelectedUsers.OptionsBehavior.AutoSelectAllInEditor = false;
            grdViewSelectedUsers.OptionsBehavior.Editable = false;
            grdViewSelectedUsers.OptionsCustomization.AllowColumnMoving = false;
            grdViewSelectedUsers.OptionsCustomization.AllowFilter = false;
            grdViewSelectedUsers.OptionsCustomization.AllowSort = false;
            grdViewSelectedUsers.OptionsFilter.AllowFilterEditor = false;
            grdViewSelectedUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            grdViewSelectedUsers.OptionsView.BestFitMaxRowCount = 15;
            grdViewSelectedUsers.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            grdViewSelectedUsers.OptionsView.EnableAppearanceEvenRow = true;
            grdViewSelectedUsers.OptionsView.EnableAppearanceOddRow = true;
            grdViewSelectedUsers.OptionsView.ShowGroupPanel = false;
            grdViewSelectedUsers.RowCellClick += grdViewSelectedUsers_RowCellClick;
            grdViewSelectedUsers.MouseDown += grdViewSelectedUsers_MouseDown;
            grdViewSelectedUsers.MouseMove += grdViewSelectedUsers_MouseMove;
            grdViewSelectedUsers.RowCountChanged += grdViewSelectedUsers_RowCountChanged;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn10, "gridColumn10");
            gridColumn10.ColumnEdit = repositoryItemPictureEdit2;
            gridColumn10.FieldName = "Type";
            gridColumn10.Name = "gridColumn10";
            // 
            // repositoryItemPictureEdit2
            // 
            repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // gridColumn20
            // 
            gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn20, "gridColumn20");
            gridColumn20.ColumnEdit = repositoryItemPictureEdit2;
            gridColumn20.FieldName = "Deselect";
            gridColumn20.Name = "gridColumn20";
            // 
            // grdcolSelUsername
            // 
            resources.ApplyResources(grdcolSelUsername, "grdcolSelUsername");
            grdcolSelUsername.ColumnEdit = repositoryItemHyperLinkEdit4;
            grdcolSelUsername.FieldName = "UserName";
            grdcolSelUsername.Name = "grdcolSelUsername";
            // 
            // repositoryItemHyperLinkEdit4
            // 
            resources.ApplyResources(repositoryItemHyperLinkEdit4, "repositoryItemHyperLinkEdit4");
            repositoryItemHyperLinkEdit4.Name = "repositoryItemHyperLinkEdit4";
            // 
            // gridColumn12
            // 
            resources.ApplyResources(gridColumn12, "gridColumn12");
            gridColumn12.FieldName = "FirstName";
            gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            resources.ApplyResources(gridColumn13, "gridColumn13");
            gridColumn13.FieldName = "LastName";
            gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            resources.ApplyResources(gridColumn14, "gridColumn14");
            gridColumn14.FieldName = "Email";
            gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            resources.ApplyResources(gridColumn15, "gridColumn15");
            gridColumn15.FieldName = "AuthenticationMode";
            gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            resources.ApplyResources(gridColumn16, "gridColumn16");
            gridColumn16.FieldName = "IsLockedOut";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // gridColumn17
            // 
            resources.ApplyResources(gridColumn17, "gridColumn17");
            gridColumn17.FieldName = "IsApproved";
            gridColumn17.Name = "gridColumn17";
            // 
            // grdcolCreationDate_allUsers
            // 
            resources.ApplyResources(grdcolCreationDate_allUsers, "grdcolCreationDate_allUsers");
            grdcolCreationDate_allUsers.ColumnEdit = repositoryItemTimeEdit2;
            grdcolCreationDate_allUsers.DisplayFormat.FormatString = "MM/dd/yyyy hh:mm tt";
            grdcolCreationDate_allUsers.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            grdcolCreationDate_allUsers.FieldName = "CreationDate";
            grdcolCreationDate_allUsers.Name = "grdcolCreationDate_allUsers";
            // 
            // repositoryItemTimeEdit2
            // 
            resources.ApplyResources(repositoryItemTimeEdit2, "repositoryItemTimeEdit2");
            repositoryItemTimeEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemTimeEdit2.Mask.EditMask = resources.GetString("repositoryItemTimeEdit2.Mask.EditMask");
            repositoryItemTimeEdit2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTimeEdit2.Mask.IgnoreMaskBlank")));
            repositoryItemTimeEdit2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTimeEdit2.Mask.MaskType")));
            repositoryItemTimeEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTimeEdit2.Mask.SaveLiteral")));
            repositoryItemTimeEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTimeEdit2.Mask.ShowPlaceHolders")));
            repositoryItemTimeEdit2.Name = "repositoryItemTimeEdit2";
            // 
            // grdcolLastModification_allusers
            // 
            resources.ApplyResources(grdcolLastModification_allusers, "grdcolLastModification_allusers");
            grdcolLastModification_allusers.ColumnEdit = repositoryItemTimeEdit2;
            grdcolLastModification_allusers.DisplayFormat.FormatString = "MM/dd/yyyy hh:mm tt";
            grdcolLastModification_allusers.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            grdcolLastModification_allusers.FieldName = "LastModificationDate";
            grdcolLastModification_allusers.Name = "grdcolLastModification_allusers";
            // 
            // gridColumn24
            // 
            resources.ApplyResources(gridColumn24, "gridColumn24");
            gridColumn24.FieldName = "EngineMembershipUser";
            gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn25
            // 
            resources.ApplyResources(gridColumn25, "gridColumn25");
            gridColumn25.FieldName = "IsSelected";
            gridColumn25.Name = "gridColumn25";
            // 
            // gridColumn26
            // 
            resources.ApplyResources(gridColumn26, "gridColumn26");
            gridColumn26.FieldName = "RepositoryID";
            gridColumn26.Name = "gridColumn26";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(repositoryItemTextEdit2, "repositoryItemTextEdit2");
            repositoryItemTextEdit2.Mask.EditMask = resources.GetString("repositoryItemTextEdit2.Mask.EditMask");
            repositoryItemTextEdit2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.IgnoreMaskBlank")));
            repositoryItemTextEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.SaveLiteral")));
            repositoryItemTextEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.ShowPlaceHolders")));
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemHyperLinkEdit2
            // 
            resources.ApplyResources(repositoryItemHyperLinkEdit2, "repositoryItemHyperLinkEdit2");
            repositoryItemHyperLinkEdit2.Mask.EditMask = resources.GetString("repositoryItemHyperLinkEdit2.Mask.EditMask");
            repositoryItemHyperLinkEdit2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.IgnoreMaskBlank")));
            repositoryItemHyperLinkEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.SaveLiteral")));
            repositoryItemHyperLinkEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.ShowPlaceHolders")));
            repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // repositoryItemDateEdit2
            // 
            resources.ApplyResources(repositoryItemDateEdit2, "repositoryItemDateEdit2");
            repositoryItemDateEdit2.CalendarTimeProperties.AutoHeight = ((bool)(resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.AutoHeight")));
            repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemDateEdit2.CalendarTimeProperties.Mask.EditMask = resources.GetString("repositoryItemDateEdit2.CalendarTimeProperties.Mask.EditMask");
            repositoryItemDateEdit2.CalendarTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.IgnoreMaskBlank")));
            repositoryItemDateEdit2.CalendarTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.MaskType")));
            repositoryItemDateEdit2.CalendarTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.SaveLiteral")));
            repositoryItemDateEdit2.CalendarTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.ShowPlaceHolders")));
            repositoryItemDateEdit2.CalendarTimeProperties.NullValuePrompt = resources.GetString("repositoryItemDateEdit2.CalendarTimeProperties.NullValuePrompt");
            repositoryItemDateEdit2.Mask.EditMask = resources.GetString("repositoryItemDateEdit2.Mask.EditMask");
            repositoryItemDateEdit2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemDateEdit2.Mask.IgnoreMaskBlank")));
            repositoryItemDateEdit2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemDateEdit2.Mask.MaskType")));
            repositoryItemDateEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemDateEdit2.Mask.SaveLiteral")));
            repositoryItemDateEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemDateEdit2.Mask.ShowPlaceHolders")));
            repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // repositoryItemHyperLinkEdit3
            // 
            resources.ApplyResources(repositoryItemHyperLinkEdit3, "repositoryItemHyperLinkEdit3");
            repositoryItemHyperLinkEdit3.Mask.EditMask = resources.GetString("repositoryItemHyperLinkEdit3.Mask.EditMask");
            repositoryItemHyperLinkEdit3.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit3.Mask.IgnoreMaskBlank")));
            repositoryItemHyperLinkEdit3.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit3.Mask.SaveLiteral")));
            repositoryItemHyperLinkEdit3.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit3.Mask.ShowPlaceHolders")));
            repositoryItemHyperLinkEdit3.Name = "repositoryItemHyperLinkEdit3";
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(tableLayoutPanelMain, "tableLayoutPanelMain");
            tableLayoutPanelMain.Controls.Add(grpSearchCriteria, 0, 0);
            tableLayoutPanelMain.Controls.Add(splitContainer1, 0, 2);
            tableLayoutPanelMain.Controls.Add(pnlUserSelectionSummary, 0, 1);
            tableLayoutPanelMain.Controls.Add(pnlSearchButtons, 0, 3);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // grpSearchCriteria
            // 
            grpSearchCriteria.Controls.Add(btnSearch);
            grpSearchCriteria.Controls.Add(cboSearchCriteria);
            grpSearchCriteria.Controls.Add(flwPanelControls);
            resources.ApplyResources(grpSearchCriteria, "grpSearchCriteria");
            grpSearchCriteria.Name = "grpSearchCriteria";
            grpSearchCriteria.TabStop = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(btnSearch, "btnSearch");
            btnSearch.ImageOptions.ImageIndex = 6;
            btnSearch.ImageOptions.ImageList = imageCollection1;
            btnSearch.Name = "btnSearch";
            btnSearch.Click += btnSearch_Click;
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            imageCollection1.Images.SetKeyName(0, "Approve_User_16.gif");
            imageCollection1.Images.SetKeyName(1, "Lock_User_16.gif");
            imageCollection1.Images.SetKeyName(2, "Remove_User_16.gif");
            imageCollection1.Images.SetKeyName(3, "UnApprove_User_16.gif");
            imageCollection1.Images.SetKeyName(4, "Unlock_User_16.gif");
            imageCollection1.Images.SetKeyName(5, "ViewGrantedUsers_16x16.gif");
            imageCollection1.Images.SetKeyName(6, "Search-16x16.png");
            imageCollection1.Images.SetKeyName(7, "Deselect.png");
            imageCollection1.Images.SetKeyName(8, "RoleNode.ico");
            imageCollection1.Images.SetKeyName(9, "Refresh - 16x16.png");
            imageCollection1.Images.SetKeyName(10, "add_user_img.png");
            imageCollection1.Images.SetKeyName(11, "AddNew.png");
            imageCollection1.Images.SetKeyName(12, "completed_16x16.png");
            imageCollection1.Images.SetKeyName(13, "Duplicate_user.png");
            imageCollection1.Images.SetKeyName(14, "012-options.png");
            imageCollection1.Images.SetKeyName(15, "729-win_details_16x16.png");
            imageCollection1.Images.SetKeyName(16, "GenerateDoc.png");
            imageCollection1.InsertGalleryImage("exporttoxls_16x16.png", "images/export/exporttoxls_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/export/exporttoxls_16x16.png"), 17);
            imageCollection1.Images.SetKeyName(17, "exporttoxls_16x16.png");
            imageCollection1.InsertGalleryImage("exporttopdf_16x16.png", "images/export/exporttopdf_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/export/exporttopdf_16x16.png"), 18);
            imageCollection1.Images.SetKeyName(18, "exporttopdf_16x16.png");
            imageCollection1.InsertGalleryImage("exporttohtml_16x16.png", "images/export/exporttohtml_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/export/exporttohtml_16x16.png"), 19);
            imageCollection1.Images.SetKeyName(19, "exporttohtml_16x16.png");
            imageCollection1.InsertGalleryImage("export_16x16.png", "images/export/export_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/export/export_16x16.png"), 20);
            imageCollection1.Images.SetKeyName(20, "export_16x16.png");
            // 
            // cboSearchCriteria
            // 
            cboSearchCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSearchCriteria.DropDownWidth = 250;
            cboSearchCriteria.FormattingEnabled = true;
            resources.ApplyResources(cboSearchCriteria, "cboSearchCriteria");
            cboSearchCriteria.Name = "cboSearchCriteria";
            cboSearchCriteria.SelectedIndexChanged += cboSearchCriteria_SelectedIndexChanged;
            // 
            // flwPanelControls
            // 
            resources.ApplyResources(flwPanelControls, "flwPanelControls");
            flwPanelControls.Name = "flwPanelControls";
            // 
            // pnlUserSelectionSummary
            // 
            pnlUserSelectionSummary.BackColor = System.Drawing.Color.Transparent;
            pnlUserSelectionSummary.Controls.Add(lblCurrentImpersonatedUser);
            pnlUserSelectionSummary.Controls.Add(btnActions);
            pnlUserSelectionSummary.Controls.Add(lblShowHideSelectedUsers);
            pnlUserSelectionSummary.Controls.Add(label3);
            pnlUserSelectionSummary.Controls.Add(label2);
            pnlUserSelectionSummary.Controls.Add(toggle_ShowSelectedUsers);
            pnlUserSelectionSummary.Controls.Add(btnRefresh);
            pnlUserSelectionSummary.Controls.Add(lblTotalCount);
            pnlUserSelectionSummary.Controls.Add(lblTotalUsers);
            pnlUserSelectionSummary.Controls.Add(lblUsersSelected);
            pnlUserSelectionSummary.Controls.Add(lnkShowHideSelectedUsers);
            resources.ApplyResources(pnlUserSelectionSummary, "pnlUserSelectionSummary");
            pnlUserSelectionSummary.ForeColor = System.Drawing.SystemColors.InfoText;
            pnlUserSelectionSummary.Name = "pnlUserSelectionSummary";
            // 
            // lblCurrentImpersonatedUser
            // 
            resources.ApplyResources(lblCurrentImpersonatedUser, "lblCurrentImpersonatedUser");
            lblCurrentImpersonatedUser.ForeColor = System.Drawing.Color.DarkBlue;
            lblCurrentImpersonatedUser.Name = "lblCurrentImpersonatedUser";
            // 
            // btnActions
            // 
            resources.ApplyResources(btnActions, "btnActions");
            btnActions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnActions.ImageOptions.ImageIndex = 14;
            btnActions.ImageOptions.ImageList = imageCollection1;
            btnActions.Name = "btnActions";
            btnActions.Click += btnActions_Click;
            // 
            // lblShowHideSelectedUsers
            // 
            lblShowHideSelectedUsers.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(lblShowHideSelectedUsers, "lblShowHideSelectedUsers");
            lblShowHideSelectedUsers.Name = "lblShowHideSelectedUsers";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = System.Drawing.Color.DarkBlue;
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = System.Drawing.Color.DarkBlue;
            label2.Name = "label2";
            // 
            // toggle_ShowSelectedUsers
            // 
            resources.ApplyResources(toggle_ShowSelectedUsers, "toggle_ShowSelectedUsers");
            toggle_ShowSelectedUsers.Name = "toggle_ShowSelectedUsers";
            toggle_ShowSelectedUsers.Properties.OffText = resources.GetString("toggle_ShowSelectedUsers.Properties.OffText");
            toggle_ShowSelectedUsers.Properties.OnText = resources.GetString("toggle_ShowSelectedUsers.Properties.OnText");
            toggle_ShowSelectedUsers.Properties.ShowText = false;
            toggle_ShowSelectedUsers.Toggled += toggle_ShowSelectedUsers_Toggled;
            // 
            // btnRefresh
            // 
            resources.ApplyResources(btnRefresh, "btnRefresh");
            btnRefresh.ImageOptions.ImageIndex = 9;
            btnRefresh.ImageOptions.ImageList = imageCollection1;
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Click += btnRefresh_Click;
            // 
            // lblTotalCount
            // 
            resources.ApplyResources(lblTotalCount, "lblTotalCount");
            lblTotalCount.ForeColor = System.Drawing.Color.DarkBlue;
            lblTotalCount.Name = "lblTotalCount";
            // 
            // lblTotalUsers
            // 
            resources.ApplyResources(lblTotalUsers, "lblTotalUsers");
            lblTotalUsers.ForeColor = System.Drawing.Color.DarkBlue;
            lblTotalUsers.Name = "lblTotalUsers";
            // 
            // lblUsersSelected
            // 
            resources.ApplyResources(lblUsersSelected, "lblUsersSelected");
            lblUsersSelected.ForeColor = System.Drawing.Color.DarkBlue;
            lblUsersSelected.Name = "lblUsersSelected";
            // 
            // lnkShowHideSelectedUsers
            // 
            resources.ApplyResources(lnkShowHideSelectedUsers, "lnkShowHideSelectedUsers");
            lnkShowHideSelectedUsers.ForeColor = System.Drawing.SystemColors.InfoText;
            lnkShowHideSelectedUsers.Name = "lnkShowHideSelectedUsers";
            lnkShowHideSelectedUsers.TabStop = true;
            lnkShowHideSelectedUsers.LinkClicked += lnkShowHideSelectedUsers_LinkClicked;
            // 
            // pnlSearchButtons
            // 
            pnlSearchButtons.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSearchButtons.Appearance.BackColor")));
            pnlSearchButtons.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pnlSearchButtons.Appearance.BorderColor")));
            pnlSearchButtons.Appearance.Options.UseBackColor = true;
            pnlSearchButtons.Appearance.Options.UseBorderColor = true;
            pnlSearchButtons.Controls.Add(pnlChangeImpersonatedUser);
            pnlSearchButtons.Controls.Add(pnlBtnsRoleEditor);
            pnlSearchButtons.Controls.Add(pnlBtnsGrantRoleToUsers);
            pnlSearchButtons.Controls.Add(pnlBtnsUsersEditor);
            pnlSearchButtons.Controls.Add(pnlBtnsGroupEditor);
            pnlSearchButtons.Controls.Add(pnlbtnsAssigntoGroup);
            resources.ApplyResources(pnlSearchButtons, "pnlSearchButtons");
            pnlSearchButtons.LookAndFeel.UseDefaultLookAndFeel = false;
            pnlSearchButtons.Name = "pnlSearchButtons";
            // 
            // pnlChangeImpersonatedUser
            // 
            pnlChangeImpersonatedUser.BackColor = System.Drawing.Color.White;
            pnlChangeImpersonatedUser.Controls.Add(btnCancelImpersonatedUser);
            pnlChangeImpersonatedUser.Controls.Add(btnSaveImpersonatedUser);
            resources.ApplyResources(pnlChangeImpersonatedUser, "pnlChangeImpersonatedUser");
            pnlChangeImpersonatedUser.Name = "pnlChangeImpersonatedUser";
            // 
            // btnCancelImpersonatedUser
            // 
            resources.ApplyResources(btnCancelImpersonatedUser, "btnCancelImpersonatedUser");
            btnCancelImpersonatedUser.Name = "btnCancelImpersonatedUser";
            // 
            // btnSaveImpersonatedUser
            // 
            resources.ApplyResources(btnSaveImpersonatedUser, "btnSaveImpersonatedUser");
            btnSaveImpersonatedUser.ImageOptions.ImageIndex = 20;
            btnSaveImpersonatedUser.ImageOptions.ImageList = imageCollection1;
            btnSaveImpersonatedUser.Name = "btnSaveImpersonatedUser";
            // 
            // pnlBtnsRoleEditor
            // 
            pnlBtnsRoleEditor.BackColor = System.Drawing.Color.White;
            pnlBtnsRoleEditor.Controls.Add(btnRoleEditor_Export);
            pnlBtnsRoleEditor.Controls.Add(btnRoleEditor_GeneratePermissionMatrix);
            pnlBtnsRoleEditor.Controls.Add(btnClearSel_RoleEditor);
            pnlBtnsRoleEditor.Controls.Add(btnRoleEditor_GrantUsersToRole);
            pnlBtnsRoleEditor.Controls.Add(btnRevokeUsersFromRole);
            resources.ApplyResources(pnlBtnsRoleEditor, "pnlBtnsRoleEditor");
            pnlBtnsRoleEditor.Name = "pnlBtnsRoleEditor";
            // 
            // btnRoleEditor_Export
            // 
            resources.ApplyResources(btnRoleEditor_Export, "btnRoleEditor_Export");
            btnRoleEditor_Export.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnRoleEditor_Export.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRoleEditor_Export.ImageOptions.Image");
            btnRoleEditor_Export.Name = "btnRoleEditor_Export";
            btnRoleEditor_Export.Click += btnRoleEditor_Export_Click;
            // 
            // btnRoleEditor_GeneratePermissionMatrix
            // 
            resources.ApplyResources(btnRoleEditor_GeneratePermissionMatrix, "btnRoleEditor_GeneratePermissionMatrix");
            btnRoleEditor_GeneratePermissionMatrix.ImageOptions.ImageIndex = 15;
            btnRoleEditor_GeneratePermissionMatrix.ImageOptions.ImageList = imageCollection1;
            btnRoleEditor_GeneratePermissionMatrix.Name = "btnRoleEditor_GeneratePermissionMatrix";
            btnRoleEditor_GeneratePermissionMatrix.Click += btnRoleEditor_GeneratePermissionMatrix_Click;
            // 
            // btnClearSel_RoleEditor
            // 
            resources.ApplyResources(btnClearSel_RoleEditor, "btnClearSel_RoleEditor");
            btnClearSel_RoleEditor.ImageOptions.ImageIndex = 7;
            btnClearSel_RoleEditor.ImageOptions.ImageList = imageCollection1;
            btnClearSel_RoleEditor.Name = "btnClearSel_RoleEditor";
            btnClearSel_RoleEditor.Click += btnClearSelection_Click;
            // 
            // btnRoleEditor_GrantUsersToRole
            // 
            resources.ApplyResources(btnRoleEditor_GrantUsersToRole, "btnRoleEditor_GrantUsersToRole");
            btnRoleEditor_GrantUsersToRole.ImageOptions.ImageIndex = 10;
            btnRoleEditor_GrantUsersToRole.ImageOptions.ImageList = imageCollection1;
            btnRoleEditor_GrantUsersToRole.Name = "btnRoleEditor_GrantUsersToRole";
            btnRoleEditor_GrantUsersToRole.Click += btnRoleEditor_GrantUsersToRole_Click;
            // 
            // btnRevokeUsersFromRole
            // 
            resources.ApplyResources(btnRevokeUsersFromRole, "btnRevokeUsersFromRole");
            btnRevokeUsersFromRole.ImageOptions.ImageIndex = 2;
            btnRevokeUsersFromRole.ImageOptions.ImageList = imageCollection1;
            btnRevokeUsersFromRole.Name = "btnRevokeUsersFromRole";
            btnRevokeUsersFromRole.Click += btnRevokeRoles_Click;
            // 
            // pnlBtnsGrantRoleToUsers
            // 
            pnlBtnsGrantRoleToUsers.BackColor = System.Drawing.Color.White;
            pnlBtnsGrantRoleToUsers.Controls.Add(btnClearSel_GrantRole);
            pnlBtnsGrantRoleToUsers.Controls.Add(btnGrantRoleToUsers);
            resources.ApplyResources(pnlBtnsGrantRoleToUsers, "pnlBtnsGrantRoleToUsers");
            pnlBtnsGrantRoleToUsers.Name = "pnlBtnsGrantRoleToUsers";
            // 
            // btnClearSel_GrantRole
            // 
            resources.ApplyResources(btnClearSel_GrantRole, "btnClearSel_GrantRole");
            btnClearSel_GrantRole.ImageOptions.ImageIndex = 7;
            btnClearSel_GrantRole.ImageOptions.ImageList = imageCollection1;
            btnClearSel_GrantRole.Name = "btnClearSel_GrantRole";
            btnClearSel_GrantRole.Click += btnClearSelection_Click;
            // 
            // btnGrantRoleToUsers
            // 
            resources.ApplyResources(btnGrantRoleToUsers, "btnGrantRoleToUsers");
            btnGrantRoleToUsers.ImageOptions.ImageIndex = 10;
            btnGrantRoleToUsers.ImageOptions.ImageList = imageCollection1;
            btnGrantRoleToUsers.Name = "btnGrantRoleToUsers";
            btnGrantRoleToUsers.Click += btnGrantRoleToUsers_Click;
            // 
            // pnlBtnsUsersEditor
            // 
            pnlBtnsUsersEditor.BackColor = System.Drawing.Color.White;
            pnlBtnsUsersEditor.Controls.Add(btnDuplicateUser);
            pnlBtnsUsersEditor.Controls.Add(btnClearSelection);
            pnlBtnsUsersEditor.Controls.Add(btnUnApprove);
            pnlBtnsUsersEditor.Controls.Add(btnApprove);
            pnlBtnsUsersEditor.Controls.Add(btnUnlock);
            pnlBtnsUsersEditor.Controls.Add(btnLock);
            pnlBtnsUsersEditor.Controls.Add(btnRemove);
            pnlBtnsUsersEditor.Controls.Add(btnEditGroup);
            pnlBtnsUsersEditor.Controls.Add(btnAddUser);
            pnlBtnsUsersEditor.Controls.Add(btnEditRoles);
            resources.ApplyResources(pnlBtnsUsersEditor, "pnlBtnsUsersEditor");
            pnlBtnsUsersEditor.Name = "pnlBtnsUsersEditor";
            // 
            // btnDuplicateUser
            // 
            resources.ApplyResources(btnDuplicateUser, "btnDuplicateUser");
            btnDuplicateUser.ImageOptions.ImageIndex = 13;
            btnDuplicateUser.ImageOptions.ImageList = imageCollection1;
            btnDuplicateUser.Name = "btnDuplicateUser";
            btnDuplicateUser.Click += btnDuplicateUser_Click;
            // 
            // btnClearSelection
            // 
            resources.ApplyResources(btnClearSelection, "btnClearSelection");
            btnClearSelection.ImageOptions.ImageIndex = 7;
            btnClearSelection.ImageOptions.ImageList = imageCollection1;
            btnClearSelection.Name = "btnClearSelection";
            btnClearSelection.Click += btnClearSelection_Click;
            // 
            // btnUnApprove
            // 
            resources.ApplyResources(btnUnApprove, "btnUnApprove");
            btnUnApprove.ImageOptions.ImageIndex = 3;
            btnUnApprove.ImageOptions.ImageList = imageCollection1;
            btnUnApprove.Name = "btnUnApprove";
            btnUnApprove.Click += btnUnApprove_Click;
            // 
            // btnApprove
            // 
            resources.ApplyResources(btnApprove, "btnApprove");
            btnApprove.ImageOptions.ImageIndex = 12;
            btnApprove.ImageOptions.ImageList = imageCollection1;
            btnApprove.Name = "btnApprove";
            btnApprove.Click += btnApprove_Click;
            // 
            // btnUnlock
            // 
            resources.ApplyResources(btnUnlock, "btnUnlock");
            btnUnlock.ImageOptions.ImageIndex = 4;
            btnUnlock.ImageOptions.ImageList = imageCollection1;
            btnUnlock.Name = "btnUnlock";
            btnUnlock.Click += btnUnlock_Click;
            // 
            // btnLock
            // 
            resources.ApplyResources(btnLock, "btnLock");
            btnLock.ImageOptions.ImageIndex = 1;
            btnLock.ImageOptions.ImageList = imageCollection1;
            btnLock.Name = "btnLock";
            btnLock.Click += btnLock_Click;
            // 
            // btnRemove
            // 
            resources.ApplyResources(btnRemove, "btnRemove");
            btnRemove.ImageOptions.ImageIndex = 2;
            btnRemove.ImageOptions.ImageList = imageCollection1;
            btnRemove.Name = "btnRemove";
            btnRemove.Click += btnRemove_Click;
            // 
            // btnEditGroup
            // 
            resources.ApplyResources(btnEditGroup, "btnEditGroup");
            btnEditGroup.ContextMenuStrip = contextMenuEditGroups;
            btnEditGroup.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnEditGroup.ImageOptions.ImageIndex = 5;
            btnEditGroup.ImageOptions.ImageList = imageCollection1;
            btnEditGroup.Name = "btnEditGroup";
            btnEditGroup.Click += btnEditGroup_Click;
            // 
            // contextMenuEditGroups
            // 
            contextMenuEditGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuAssignGroup, mnuRevokeGroup });
            contextMenuEditGroups.Name = "contextMenuEditRoles";
            resources.ApplyResources(contextMenuEditGroups, "contextMenuEditGroups");
            contextMenuEditGroups.ItemClicked += contextMenuEditGroups_ItemClicked;
            // 
            // mnuAssignGroup
            // 
            mnuAssignGroup.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources._281_user_add;
            mnuAssignGroup.Name = "mnuAssignGroup";
            resources.ApplyResources(mnuAssignGroup, "mnuAssignGroup");
            // 
            // mnuRevokeGroup
            // 
            mnuRevokeGroup.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources._282_user_delete;
            mnuRevokeGroup.Name = "mnuRevokeGroup";
            resources.ApplyResources(mnuRevokeGroup, "mnuRevokeGroup");
            // 
            // btnAddUser
            // 
            btnAddUser.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            resources.ApplyResources(btnAddUser, "btnAddUser");
            btnAddUser.ImageOptions.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources._281_user_add;
            btnAddUser.Name = "btnAddUser";
            btnAddUser.Click += btnAdd1_Click;
            // 
            // btnEditRoles
            // 
            resources.ApplyResources(btnEditRoles, "btnEditRoles");
            btnEditRoles.ContextMenuStrip = contextMenuEditRoles;
            btnEditRoles.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnEditRoles.ImageOptions.ImageIndex = 8;
            btnEditRoles.ImageOptions.ImageList = imageCollection1;
            btnEditRoles.Name = "btnEditRoles";
            btnEditRoles.Click += btnEditRoles_Click;
            // 
            // contextMenuEditRoles
            // 
            contextMenuEditRoles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuGrantRole, mnuRevokeRole });
            contextMenuEditRoles.Name = "contextMenuEditRoles";
            resources.ApplyResources(contextMenuEditRoles, "contextMenuEditRoles");
            contextMenuEditRoles.ItemClicked += contextMenuEditRoles_ItemClicked;
            // 
            // mnuGrantRole
            // 
            mnuGrantRole.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources._281_user_add;
            mnuGrantRole.Name = "mnuGrantRole";
            resources.ApplyResources(mnuGrantRole, "mnuGrantRole");
            // 
            // mnuRevokeRole
            // 
            mnuRevokeRole.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources._282_user_delete;
            mnuRevokeRole.Name = "mnuRevokeRole";
            resources.ApplyResources(mnuRevokeRole, "mnuRevokeRole");
            // 
            // pnlBtnsGroupEditor
            // 
            pnlBtnsGroupEditor.BackColor = System.Drawing.Color.White;
            pnlBtnsGroupEditor.Controls.Add(btnGroupEditor_Export);
            pnlBtnsGroupEditor.Controls.Add(btnGroupEditor_GeneratePermMatrix);
            pnlBtnsGroupEditor.Controls.Add(btnClearSel_GroupEditor);
            pnlBtnsGroupEditor.Controls.Add(btnGrpEditor_AssignToGroup);
            pnlBtnsGroupEditor.Controls.Add(btnRemoveUsersFromGroup);
            resources.ApplyResources(pnlBtnsGroupEditor, "pnlBtnsGroupEditor");
            pnlBtnsGroupEditor.Name = "pnlBtnsGroupEditor";
            // 
            // btnGroupEditor_Export
            // 
            resources.ApplyResources(btnGroupEditor_Export, "btnGroupEditor_Export");
            btnGroupEditor_Export.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnGroupEditor_Export.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnGroupEditor_Export.ImageOptions.Image");
            btnGroupEditor_Export.Name = "btnGroupEditor_Export";
            btnGroupEditor_Export.Click += btnGroupEditor_Export_Click;
            // 
            // btnGroupEditor_GeneratePermMatrix
            // 
            resources.ApplyResources(btnGroupEditor_GeneratePermMatrix, "btnGroupEditor_GeneratePermMatrix");
            btnGroupEditor_GeneratePermMatrix.ImageOptions.ImageIndex = 15;
            btnGroupEditor_GeneratePermMatrix.ImageOptions.ImageList = imageCollection1;
            btnGroupEditor_GeneratePermMatrix.Name = "btnGroupEditor_GeneratePermMatrix";
            btnGroupEditor_GeneratePermMatrix.Click += btnGroupEditor_GeneratePermMatrix_Click;
            // 
            // btnClearSel_GroupEditor
            // 
            resources.ApplyResources(btnClearSel_GroupEditor, "btnClearSel_GroupEditor");
            btnClearSel_GroupEditor.ImageOptions.ImageIndex = 7;
            btnClearSel_GroupEditor.ImageOptions.ImageList = imageCollection1;
            btnClearSel_GroupEditor.Name = "btnClearSel_GroupEditor";
            btnClearSel_GroupEditor.Click += btnClearSelection_Click;
            // 
            // btnGrpEditor_AssignToGroup
            // 
            resources.ApplyResources(btnGrpEditor_AssignToGroup, "btnGrpEditor_AssignToGroup");
            btnGrpEditor_AssignToGroup.ImageOptions.ImageIndex = 10;
            btnGrpEditor_AssignToGroup.ImageOptions.ImageList = imageCollection1;
            btnGrpEditor_AssignToGroup.Name = "btnGrpEditor_AssignToGroup";
            btnGrpEditor_AssignToGroup.Click += btnGrpEditor_AssignToGroup_Click;
            // 
            // btnRemoveUsersFromGroup
            // 
            resources.ApplyResources(btnRemoveUsersFromGroup, "btnRemoveUsersFromGroup");
            btnRemoveUsersFromGroup.ImageOptions.ImageIndex = 2;
            btnRemoveUsersFromGroup.ImageOptions.ImageList = imageCollection1;
            btnRemoveUsersFromGroup.Name = "btnRemoveUsersFromGroup";
            btnRemoveUsersFromGroup.Click += btnRemoveUsersFromGroup_Click;
            // 
            // pnlbtnsAssigntoGroup
            // 
            pnlbtnsAssigntoGroup.BackColor = System.Drawing.Color.White;
            pnlbtnsAssigntoGroup.Controls.Add(btnClearSel_AssignToGroup);
            pnlbtnsAssigntoGroup.Controls.Add(btnAssignToGroup);
            resources.ApplyResources(pnlbtnsAssigntoGroup, "pnlbtnsAssigntoGroup");
            pnlbtnsAssigntoGroup.Name = "pnlbtnsAssigntoGroup";
            // 
            // btnClearSel_AssignToGroup
            // 
            resources.ApplyResources(btnClearSel_AssignToGroup, "btnClearSel_AssignToGroup");
            btnClearSel_AssignToGroup.ImageOptions.ImageIndex = 7;
            btnClearSel_AssignToGroup.ImageOptions.ImageList = imageCollection1;
            btnClearSel_AssignToGroup.Name = "btnClearSel_AssignToGroup";
            btnClearSel_AssignToGroup.Click += btnClearSelection_Click;
            // 
            // btnAssignToGroup
            // 
            resources.ApplyResources(btnAssignToGroup, "btnAssignToGroup");
            btnAssignToGroup.ImageOptions.ImageIndex = 10;
            btnAssignToGroup.ImageOptions.ImageList = imageCollection1;
            btnAssignToGroup.Name = "btnAssignToGroup";
            btnAssignToGroup.Click += btnAssignToGroup_Click_1;
            // 
            // contextMenuNewUser
            // 
            contextMenuNewUser.Name = "contextMenuStrip1";
            contextMenuNewUser.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(contextMenuNewUser, "contextMenuNewUser");
            // 
            // defaultLookAndFeel1
            // 
            defaultLookAndFeel1.LookAndFeel.SkinName = "The Asphalt World";
            // 
            // contextMenuActions
            // 
            contextMenuActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuClearSelection, mnuAddUsers, mnuDuplicateUser, mnuRemove, mnuLock, mnuUnlock, mnuApprove, mnuUnApprove, mnuEditRole, mnuEditGroup, mnuGenerateDocSelectedUsers, mnuGeneratePermissionMatrix, mnuExport });
            contextMenuActions.Name = "contextMenuStrip1";
            contextMenuActions.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(contextMenuActions, "contextMenuActions");
            // 
            // mnuClearSelection
            // 
            mnuClearSelection.Image = ImageResource.RemoveUser_Dustbin;
            mnuClearSelection.Name = "mnuClearSelection";
            resources.ApplyResources(mnuClearSelection, "mnuClearSelection");
            mnuClearSelection.Click += mnuClearSelection_Click;
            // 
            // mnuAddUsers
            // 
            mnuAddUsers.Name = "mnuAddUsers";
            resources.ApplyResources(mnuAddUsers, "mnuAddUsers");
            // 
            // mnuDuplicateUser
            // 
            mnuDuplicateUser.Name = "mnuDuplicateUser";
            resources.ApplyResources(mnuDuplicateUser, "mnuDuplicateUser");
            mnuDuplicateUser.Click += mnuDuplicateUser_Click;
            // 
            // mnuRemove
            // 
            mnuRemove.Image = ImageResource.RemoveUser_Delete;
            mnuRemove.Name = "mnuRemove";
            resources.ApplyResources(mnuRemove, "mnuRemove");
            mnuRemove.Click += mnuRemove_Click;
            // 
            // mnuLock
            // 
            mnuLock.Name = "mnuLock";
            resources.ApplyResources(mnuLock, "mnuLock");
            mnuLock.Click += mnuLock_Click;
            // 
            // mnuUnlock
            // 
            mnuUnlock.Name = "mnuUnlock";
            resources.ApplyResources(mnuUnlock, "mnuUnlock");
            mnuUnlock.Click += mnuUnlock_Click;
            // 
            // mnuApprove
            // 
            mnuApprove.Name = "mnuApprove";
            resources.ApplyResources(mnuApprove, "mnuApprove");
            mnuApprove.Click += mnuApprove_Click;
            // 
            // mnuUnApprove
            // 
            mnuUnApprove.Name = "mnuUnApprove";
            resources.ApplyResources(mnuUnApprove, "mnuUnApprove");
            mnuUnApprove.Click += mnuUnApprove_Click;
            // 
            // mnuEditRole
            // 
            mnuEditRole.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuActionGrantRole, mnuActionRevokeRole });
            mnuEditRole.Name = "mnuEditRole";
            resources.ApplyResources(mnuEditRole, "mnuEditRole");
            // 
            // mnuActionGrantRole
            // 
            mnuActionGrantRole.Name = "mnuActionGrantRole";
            resources.ApplyResources(mnuActionGrantRole, "mnuActionGrantRole");
            mnuActionGrantRole.Click += mnuActionGrantRole_Click;
            // 
            // mnuActionRevokeRole
            // 
            mnuActionRevokeRole.Name = "mnuActionRevokeRole";
            resources.ApplyResources(mnuActionRevokeRole, "mnuActionRevokeRole");
            mnuActionRevokeRole.Click += mnuActionRevokeRole_Click;
            // 
            // mnuEditGroup
            // 
            mnuEditGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuActionAssignToGroup, mnuActionRemoveFromGroup });
            mnuEditGroup.Name = "mnuEditGroup";
            resources.ApplyResources(mnuEditGroup, "mnuEditGroup");
            // 
            // mnuActionAssignToGroup
            // 
            mnuActionAssignToGroup.Name = "mnuActionAssignToGroup";
            resources.ApplyResources(mnuActionAssignToGroup, "mnuActionAssignToGroup");
            mnuActionAssignToGroup.Click += assignUserToGroupToolStripMenuItem_Click;
            // 
            // mnuActionRemoveFromGroup
            // 
            mnuActionRemoveFromGroup.Name = "mnuActionRemoveFromGroup";
            resources.ApplyResources(mnuActionRemoveFromGroup, "mnuActionRemoveFromGroup");
            mnuActionRemoveFromGroup.Click += mnuActionRemoveFromGroup_Click;
            // 
            // mnuGenerateDocSelectedUsers
            // 
            mnuGenerateDocSelectedUsers.Image = ImageResource.GenerateDoc;
            mnuGenerateDocSelectedUsers.Name = "mnuGenerateDocSelectedUsers";
            resources.ApplyResources(mnuGenerateDocSelectedUsers, "mnuGenerateDocSelectedUsers");
            mnuGenerateDocSelectedUsers.Click += mnuGenerateDocSelectedUsers_Click;
            // 
            // mnuGeneratePermissionMatrix
            // 
            mnuGeneratePermissionMatrix.Image = ImageResource._729_win_details_16x16;
            mnuGeneratePermissionMatrix.Name = "mnuGeneratePermissionMatrix";
            resources.ApplyResources(mnuGeneratePermissionMatrix, "mnuGeneratePermissionMatrix");
            mnuGeneratePermissionMatrix.Click += mnuGeneratePermissionMatrix_Click;
            // 
            // mnuExport
            // 
            mnuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuExportToPdf, mnuExportToXlsx });
            mnuExport.Name = "mnuExport";
            resources.ApplyResources(mnuExport, "mnuExport");
            // 
            // mnuExportToPdf
            // 
            mnuExportToPdf.Name = "mnuExportToPdf";
            resources.ApplyResources(mnuExportToPdf, "mnuExportToPdf");
            mnuExportToPdf.Click += mnuExportToPdf_Click;
            // 
            // mnuExportToXlsx
            // 
            mnuExportToXlsx.Name = "mnuExportToXlsx";
            resources.ApplyResources(mnuExportToXlsx, "mnuExportToXlsx");
            mnuExportToXlsx.Click += mnuExportToXlsx_Click;
            // 
            // popupMenu1
            // 
            popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barSubItem1), new DevExpress.XtraBars.LinkPersistInfo(barSubItem2), new DevExpress.XtraBars.LinkPersistInfo(barSubItem3) });
            popupMenu1.Manager = barManager1;
            popupMenu1.Name = "popupMenu1";
            // 
            // barSubItem1
            // 
            resources.ApplyResources(barSubItem1, "barSubItem1");
            barSubItem1.Id = 0;
            barSubItem1.Name = "barSubItem1";
            // 
            // barSubItem2
            // 
            resources.ApplyResources(barSubItem2, "barSubItem2");
            barSubItem2.Id = 1;
            barSubItem2.Name = "barSubItem2";
            // 
            // barSubItem3
            // 
            resources.ApplyResources(barSubItem3, "barSubItem3");
            barSubItem3.Id = 2;
            barSubItem3.Name = "barSubItem3";
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barSubItem1, barSubItem2, barSubItem3 });
            barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager1;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager1;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager1;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager1;
            // 
            // contextMenuExport
            // 
            contextMenuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnu_GroupEditor_ExportPDF, mnu_GroupEditor_ExportExcel });
            contextMenuExport.Name = "contextMenuStrip1";
            contextMenuExport.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(contextMenuExport, "contextMenuExport");
            // 
            // mnu_GroupEditor_ExportPDF
            // 
            mnu_GroupEditor_ExportPDF.Name = "mnu_GroupEditor_ExportPDF";
            resources.ApplyResources(mnu_GroupEditor_ExportPDF, "mnu_GroupEditor_ExportPDF");
            mnu_GroupEditor_ExportPDF.Click += mnu_GroupEditor_ExportPDF_Click;
            // 
            // mnu_GroupEditor_ExportExcel
            // 
            mnu_GroupEditor_ExportExcel.Name = "mnu_GroupEditor_ExportExcel";
            resources.ApplyResources(mnu_GroupEditor_ExportExcel, "mnu_GroupEditor_ExportExcel");
            mnu_GroupEditor_ExportExcel.Click += mnu_GroupEditor_ExportExcel_Click;
            // 
            // ucSearchUsers
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(tableLayoutPanelMain);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ucSearchUsers";
            Leave += ucSearchUsers_Leave;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            tableLayoutPanelAllUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grdAllUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grdViewAllUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit_Username)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            tableLayoutPanelSelectedUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grdSelectedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grdViewSelectedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemHyperLinkEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTimeEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemHyperLinkEdit3)).EndInit();
            tableLayoutPanelMain.ResumeLayout(false);
            grpSearchCriteria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).EndInit();
            pnlUserSelectionSummary.ResumeLayout(false);
            pnlUserSelectionSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(toggle_ShowSelectedUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlSearchButtons)).EndInit();
            pnlSearchButtons.ResumeLayout(false);
            pnlChangeImpersonatedUser.ResumeLayout(false);
            pnlBtnsRoleEditor.ResumeLayout(false);
            pnlBtnsGrantRoleToUsers.ResumeLayout(false);
            pnlBtnsUsersEditor.ResumeLayout(false);
            contextMenuEditGroups.ResumeLayout(false);
            contextMenuEditRoles.ResumeLayout(false);
            pnlBtnsGroupEditor.ResumeLayout(false);
            pnlbtnsAssigntoGroup.ResumeLayout(false);
            contextMenuActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            contextMenuExport.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
