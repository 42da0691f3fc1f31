/*
 * Collects the options for exporting a permission matrix to an Excel file: which entities to
 * include, which sheets, which entity types become rows, which applications to cover and where to
 * save. The constructor fills the checkboxes from the runtime's read rights and the member type,
 * and lists the applications in the grid. EnableDisableOptions then sets the row-orientation
 * boxes. btnOK_Click checks the path and checkbox choices and the grid selection before setting
 * DialogResult.OK. The caller then reads FilePath and Settings, and both are rebuilt from the
 * current control state on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Tools.Documentation.PivotMatrix;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix.ResourceFiles;
using CheckEdit = DevExpress.XtraEditors.CheckEdit;
using GroupControl = DevExpress.XtraEditors.GroupControl;
using PictureBox = System.Windows.Forms.PictureBox;
using SimpleButton = DevExpress.XtraEditors.SimpleButton;
using TextEdit = DevExpress.XtraEditors.TextEdit;
using Header = Talmerex.VisualGuard.Security.Action.Design.Wizard.Header;
using Resources = Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix
	{
	/// <summary>
	/// Dialog to get various settings to generate Permission matrix in excel.
	/// </summary>
	internal class frmPermissionMatrixSettings : Form
		{
		#region Private Fields
		/// <summary>
		/// One dialog is reused for every Browse click, and its description is set once in the
		/// constructor.
		/// </summary>
		FolderBrowserDialog folderDialog = new FolderBrowserDialog();
		private VGSecurityRuntime _runtime;
		/// <summary>
		/// Created on first use by the Settings getter and reused afterwards, so each read of
		/// Settings returns the same object, overwritten.
		/// </summary>
		private VGPivotMatrixSettings _settings;
		/// <summary>
		/// Supplies the prefix of the generated file name and decides which row-orientation box is
		/// forced on.
		/// </summary>
		private VGPermissionMatrixMemberType _memberType;
		/// <summary>
		/// Written only by the FilePath getter and holds the last path it resolved.
		/// </summary>
		private string filePath = string.Empty;

		private IContainer components;
		private CheckEdit chkShowPermissions;
		private CheckEdit chkShowRoles;
		private CheckEdit chkShowGlobalSheet;
		private CheckEdit chkApplicationSpecificSheet;
		private CheckEdit chkShowItemsWhenRelationExists;
		private Header header;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
		private GroupControl grpSelectEntities;
		private GroupControl grpApplications;
		private GroupControl grpSettings;
		private GroupControl groupControl1;
		private TextEdit txtFilePath;
		private SimpleButton btnBrowse;
		private GridControl grdApps;
		private GridView grdviewApplications;
		private GridColumn grdcolApp;
		private GridColumn grdcolDesc;
		private PictureBox picRole1;
		private PictureBox picPermission;
		private CheckEdit chkShowNoOfEntitiesForMatrixItem;
		private GroupControl groupControl2;
		private PictureBox picRole;
		private CheckEdit chk_ShowRoles_Vertical;
		private PictureBox picGroup;
		private PictureBox picUser;
		private CheckEdit chk_Users_Vertical;
		private CheckEdit chk_ShowGroups_Vertical;
		private PictureBox picPS;
		private CheckEdit chk_ShowPS_Vertical;
		private XtraTabControl tabcontrol;
		private XtraTabPage tbGeneral;
		private XtraTabPage tbAdvanced;
		private PanelControl panelControl1;
		private PanelControl panelControl2;
		private GroupControl groupControl3;
		private PictureBox picGroup1;
		private CheckEdit chkShowGroups;
		private GroupControl groupControl4;
		private CheckEdit chkShowGroupsUsersMatrix;
		private CheckEdit chkShowUsersGroupInEachApplication;
		#endregion


		#region Properties
		/// <summary>
		/// Returns File Path for the excel file.
		/// </summary>
		internal string FilePath
			{
			get
				{
				string path = txtFilePath.Text.Trim();

				// An empty or blank box falls back to the My Documents folder.
				if (string.IsNullOrEmpty(path))
					{
					path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					}

				// A file name is added only when the text is an existing folder and contains no
				// ".xlsx". Any other text, such as a full file path or a folder that does not
				// exist, is returned as typed.
				if (Directory.Exists(path) && !path.Contains(".xlsx"))
					{
					var pMatrixType = string.Empty;

					if (chkShowRoles.Checked)
						{
						pMatrixType = "Role";
						}

					if (chkShowPermissions.Checked)
						{
						pMatrixType += "Permission";
						}

					// Example: member type Users with both Roles and Permissions checked gives
					// Users_RolePermissionMatrix_yyMMdd_HHmmss.xlsx, and with neither checked
					// gives Users_Matrix_yyMMdd_HHmmss.xlsx.
					var pMatrixFileName = string.Format("{0}_{1}Matrix_{2}.xlsx",
						_memberType.ToString(), pMatrixType, DateTime.Now.ToString("yyMMdd_HHmmss"));

					path = Path.Combine(path, pMatrixFileName);
					}
				filePath = path;
				return filePath;
				}
			}


		/// <summary>
		/// Returns Pivot Matrix Settings.
		/// </summary>
		internal VGPivotMatrixSettings Settings
			{
			get
				{
				if (_settings == null)
					{
					_settings = new VGPivotMatrixSettings();
					}

				// Copies every checkbox onto the shared instance on each read, so the result
				// always matches the controls at the moment of the call.
				_settings.ShowPermissions = chkShowPermissions.Checked;
				_settings.ShowRoles = chkShowRoles.Checked;
				_settings.ShowGroups = chkShowGroups.Checked;
				_settings.ShowGlobalSheet = chkShowGlobalSheet.Checked;
				_settings.ShowApplicationSpecificSheet = chkApplicationSpecificSheet.Checked;
				_settings.ShowOnlyWhenRelationExists = chkShowItemsWhenRelationExists.Checked;
				_settings.ShowEntityCountPerMatrixItem = chkShowNoOfEntitiesForMatrixItem.Checked;
				_settings.ShowUsersAsRows = chk_Users_Vertical.Checked;
				_settings.ShowGroupsAsRows = chk_ShowGroups_Vertical.Checked;
				_settings.ShowRolesAsRows = chk_ShowRoles_Vertical.Checked;
				_settings.ShowPSAsRows = chk_ShowPS_Vertical.Checked;
				_settings.ShowUsersGroupsDependencySheet = chkShowGroupsUsersMatrix.Checked;
				_settings.ShowUsersGroupsDependencyInEachApplicationSheet = chkShowUsersGroupInEachApplication.Checked;

				// The list is rebuilt from the rows selected now, so applications deselected since
				// an earlier read do not remain.
				_settings.Applications.Clear();

				foreach (int rowId in grdviewApplications.GetSelectedRows())
					{
					// Rows that are not AppItem are skipped.
					AppItem obj = grdviewApplications.GetRow(rowId) as AppItem;

					if (obj != null)
						{
						VGApplication app = obj.objApp as VGApplication;
						_settings.Applications.Add(app);
						}
					}
				return _settings;
				}
			}
		#endregion

		#region ctor
		public frmPermissionMatrixSettings(VGSecurityRuntime runtime, VGPermissionMatrixMemberType memberType,
			VGApplication selectedApplication)
			{
			// This must run first because every control field used below is created there.
			InitializeComponent();
			_runtime = runtime;
			_memberType = memberType;

			CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdApps);

			//Add path of My Documents by default.
			txtFilePath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			//Admin Console.
			chkShowPermissions.Checked = chkShowPermissions.Enabled = runtime.Administration.CanReadPermission();
			// Each entity box starts checked and enabled only when the runtime grants read access
			// to that entity. Without that access it stays unchecked and cannot be selected.
			chkShowRoles.Checked = chkShowRoles.Enabled = runtime.Administration.CanReadRole();
			chkShowGroups.Checked = chkShowGroups.Enabled = runtime.Administration.CanReadGroup();

			folderDialog.Description = PermissionMatrixResources.SavePermissionMatrix;
			List<AppItem> items = new List<AppItem>();

			//If Admin Console with selected Application.
			if (selectedApplication != null)
				{
				// When an application is passed in, the grid lists only that one and is disabled,
				// so the choice cannot change.
				var item = new AppItem(selectedApplication);
				items.Add(item);
				grdApps.Enabled = false;
				}
			//If Admin Console.
			else
				{
				// Without a passed application, every application is listed, sorted by name.
				foreach (VGApplication app in _runtime.Application.GetAllApplications().OrderBy(x => x.Name))
					{
					var item = new AppItem(app);
					items.Add(item);
					}
				}

			grdApps.DataSource = items;
			// Starts with every listed row selected, which ticks each row in check-box selection
			// mode.
			grdviewApplications.SelectAll();

			// This comes after the read-right setup so that Roles always leaves the roles box off,
			// whatever the rights allow.
			if (memberType == VGPermissionMatrixMemberType.Roles)
				{
				//Roles can't be added to Roles_Permissions sheet.
				chkShowRoles.Checked = false;
				chkShowRoles.Enabled = false;
				}
			// Runs last because for permission sets it also clears and locks chkShowGroups,
			// overriding the read-right setting above.
			EnableDisableOptions();
			}
		#endregion

		#region Private Functions
		/// <summary>
		/// Enables / disables options to set Excel_Matrix in various formats.
		/// </summary>
		private void EnableDisableOptions()
			{
			// first disable everything
			chk_Users_Vertical.Checked = chk_Users_Vertical.Enabled = false;
			chk_ShowGroups_Vertical.Checked = chk_ShowGroups_Vertical.Enabled = false;
			chk_ShowRoles_Vertical.Checked = chk_ShowRoles_Vertical.Enabled = false;
			chk_ShowPS_Vertical.Checked = chk_ShowPS_Vertical.Enabled = false;

			// The member type's own box is checked and locked, because that type is always shown
			// as rows. Users also offers groups as rows, Groups and Roles offer users as rows, and
			// PermissionSets offers none. Any other member type leaves all four boxes off.
			switch (_memberType)
				{
				case VGPermissionMatrixMemberType.Users:
					{
					chk_Users_Vertical.Checked = true;
					chk_Users_Vertical.Enabled = false;
					chk_ShowGroups_Vertical.Enabled = true;
					}
					break;
				case VGPermissionMatrixMemberType.Groups:
					{
					chk_ShowGroups_Vertical.Checked = true;
					chk_ShowGroups_Vertical.Enabled = false;
					chk_Users_Vertical.Enabled = true;
					}
					break;
				case VGPermissionMatrixMemberType.Roles:
					{
					chk_ShowRoles_Vertical.Checked = true;
					chk_ShowRoles_Vertical.Enabled = false;
					chk_Users_Vertical.Enabled = true;
					}
					break;
				case VGPermissionMatrixMemberType.PermissionSets:
					{
					chk_ShowPS_Vertical.Checked = true;
					chk_ShowPS_Vertical.Enabled = false;

					// disable the group checkbox
					chkShowGroups.Checked = false;
					chkShowGroups.Enabled = false;

					break;
					}
				}
			}
		#endregion

		#region Event Methods
		/// <summary>
		/// Checks validations and assigns DialogResult.OK.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
			{
			// Goes through FilePath, so a blank box is checked as My Documents; the folder of the
			// resolved path must exist. Checks stop at the first failure and show a message, and
			// because DialogResult is not set the dialog stays open.
			if (!Directory.Exists(Path.GetDirectoryName(FilePath)))
				{
				MessageBox.Show(PermissionMatrixResources.PleaseSelectFilePath, Text, MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
				}

			// At least one of permissions, roles or groups must be chosen.
			if (!chkShowPermissions.Checked && !chkShowRoles.Checked && !chkShowGroups.Checked)
				{
				MessageBox.Show(PermissionMatrixResources.PleaseSelectOneEntity, Text, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
				}

			// At least one sheet kind, global or per application, must be chosen.
			if (!chkShowGlobalSheet.Checked && !chkApplicationSpecificSheet.Checked)
				{
				MessageBox.Show(PermissionMatrixResources.PleaseSelectSheetOption, Text, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
				}

			// At least one application row must be selected.
			if (grdviewApplications.SelectedRowsCount == 0)
				{
				MessageBox.Show(PermissionMatrixResources.PleaseSelectApplication, Text, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
				}
			// Setting DialogResult closes the modal dialog and returns OK to the caller.
			DialogResult = DialogResult.OK;
			}

		/// <summary>
		/// To Browse the folder to store Excel_Matrix
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
			{
			// Only an OK result replaces the text, so Cancel keeps the previous path.
			if (folderDialog.ShowDialog() == DialogResult.OK)
				{
				txtFilePath.Text = folderDialog.SelectedPath;
				}
			}

		/// <summary>
		/// Based on value of chkShowGroups it enables and disables the checkboxes on "Advanced" tabpage.
		/// If Show Group is checked then Show Users and Its Group and Show Group Users and its Role" are enabled.
		/// Otherwise both the checkboxes are unchecked and disabled.
		/// </summary>
		private void chkShowGroups_CheckedChanged(object sender, EventArgs e)
			{
			// The handler is attached in InitializeComponent, so it also runs when the constructor
			// or EnableDisableOptions changes chkShowGroups in code.
			if (!chkShowGroups.Checked)
				{
				chkShowGroupsUsersMatrix.Checked = chkShowUsersGroupInEachApplication.Checked= false;
				chkShowGroupsUsersMatrix.Enabled = false;
				chkShowUsersGroupInEachApplication.Enabled = false;
				}
			else
				{
				chkShowGroupsUsersMatrix.Enabled = true;
				chkShowUsersGroupInEachApplication.Enabled = true;
				}
			}
		#endregion

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
			{
			if (disposing && components != null)
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		/// <summary>
		/// Reads values from the form's resource file under keys made of the control name plus the
		/// property path. Keys cast to bool or VertAlignment must exist, because unboxing a null
		/// into those types throws.
		/// </summary>
		private static void ApplyCheckEditResources(ComponentResourceManager resources, CheckEdit checkEdit, string name)
			{
			resources.ApplyResources(checkEdit, name);
			checkEdit.Name = name;
			checkEdit.Properties.AccessibleDescription = resources.GetString(name + ".Properties.AccessibleDescription");
			checkEdit.Properties.AccessibleName = resources.GetString(name + ".Properties.AccessibleName");
			checkEdit.Properties.AutoHeight = (bool)resources.GetObject(name + ".Properties.AutoHeight");
			checkEdit.Properties.Caption = resources.GetString(name + ".Properties.Caption");
			checkEdit.Properties.DisplayValueChecked = resources.GetString(name + ".Properties.DisplayValueChecked");
			checkEdit.Properties.DisplayValueGrayed = resources.GetString(name + ".Properties.DisplayValueGrayed");
			checkEdit.Properties.DisplayValueUnchecked = resources.GetString(name + ".Properties.DisplayValueUnchecked");
			checkEdit.Properties.GlyphVerticalAlignment = (VertAlignment)resources.GetObject(name + ".Properties.GlyphVerticalAlignment");
			}

		/// <summary>
		/// Uses the same key scheme as the checkbox helper. UseBackColor is set to true so the back
		/// color from the resources is applied.
		/// </summary>
		private static void ApplyGroupResources(ComponentResourceManager resources, GroupControl group, string name)
			{
			resources.ApplyResources(group, name);
			group.Appearance.BackColor = (Color)resources.GetObject(name + ".Appearance.BackColor");
			group.Appearance.FontSizeDelta = (int)resources.GetObject(name + ".Appearance.FontSizeDelta");
			group.Appearance.FontStyleDelta = (FontStyle)resources.GetObject(name + ".Appearance.FontStyleDelta");
			group.Appearance.GradientMode = (LinearGradientMode)resources.GetObject(name + ".Appearance.GradientMode");
			group.Appearance.Image = (Image)resources.GetObject(name + ".Appearance.Image");
			group.Appearance.Options.UseBackColor = true;
			group.Name = name;
			}

		/// <summary>
		/// The image comes from the caller's code resources rather than the form's resource file,
		/// and TabStop is turned off.
		/// </summary>
		private static void ApplyPictureResources(ComponentResourceManager resources, PictureBox picture, string name, Image image)
			{
			resources.ApplyResources(picture, name);
			picture.Image = image;
			picture.Name = name;
			picture.TabStop = false;
			}

		/// <summary>
		/// Creates every control and calls BeginInit and SuspendLayout on each before any
		/// configuration, then EndInit and ResumeLayout at the end. The General tab holds the path,
		/// entity and sheet groups, the Advanced tab holds the orientation, groups and dependency
		/// groups, and the application grid sits outside the tabs. Click and CheckedChanged
		/// handlers are attached here.
		/// </summary>
		private void InitializeComponent()
			{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPermissionMatrixSettings));
			chkShowPermissions = new CheckEdit();
			chkShowRoles = new CheckEdit();
			chkShowGlobalSheet = new CheckEdit();
			chkApplicationSpecificSheet = new CheckEdit();
			chkShowItemsWhenRelationExists = new CheckEdit();
			header = new Header();
			btnOK = new SimpleButton();
			btnCancel = new SimpleButton();
			grpSelectEntities = new GroupControl();
			picRole1 = new PictureBox();
			picPermission = new PictureBox();
			grpApplications = new GroupControl();
			grdApps = new GridControl();
			grdviewApplications = new GridView();
			grdcolApp = new GridColumn();
			grdcolDesc = new GridColumn();
			grpSettings = new GroupControl();
			chkShowNoOfEntitiesForMatrixItem = new CheckEdit();
			groupControl1 = new GroupControl();
			txtFilePath = new TextEdit();
			btnBrowse = new SimpleButton();
			groupControl2 = new GroupControl();
			picPS = new PictureBox();
			chk_ShowPS_Vertical = new CheckEdit();
			picRole = new PictureBox();
			chk_ShowRoles_Vertical = new CheckEdit();
			picGroup = new PictureBox();
			picUser = new PictureBox();
			chk_Users_Vertical = new CheckEdit();
			chk_ShowGroups_Vertical = new CheckEdit();
			tabcontrol = new XtraTabControl();
			tbGeneral = new XtraTabPage();
			panelControl1 = new PanelControl();
			tbAdvanced = new XtraTabPage();
			panelControl2 = new PanelControl();
			groupControl4 = new GroupControl();
			chkShowUsersGroupInEachApplication = new CheckEdit();
			chkShowGroupsUsersMatrix = new CheckEdit();
			groupControl3 = new GroupControl();
			picGroup1 = new PictureBox();
			chkShowGroups = new CheckEdit();
			((ISupportInitialize)chkShowPermissions.Properties).BeginInit();
			((ISupportInitialize)chkShowRoles.Properties).BeginInit();
			((ISupportInitialize)chkShowGlobalSheet.Properties).BeginInit();
			((ISupportInitialize)chkApplicationSpecificSheet.Properties).BeginInit();
			((ISupportInitialize)chkShowItemsWhenRelationExists.Properties).BeginInit();
			((ISupportInitialize)grpSelectEntities).BeginInit();
			grpSelectEntities.SuspendLayout();
			((ISupportInitialize)picRole1).BeginInit();
			((ISupportInitialize)picPermission).BeginInit();
			((ISupportInitialize)grpApplications).BeginInit();
			grpApplications.SuspendLayout();
			((ISupportInitialize)grdApps).BeginInit();
			((ISupportInitialize)grdviewApplications).BeginInit();
			((ISupportInitialize)grpSettings).BeginInit();
			grpSettings.SuspendLayout();
			((ISupportInitialize)chkShowNoOfEntitiesForMatrixItem.Properties).BeginInit();
			((ISupportInitialize)groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			((ISupportInitialize)txtFilePath.Properties).BeginInit();
			((ISupportInitialize)groupControl2).BeginInit();
			groupControl2.SuspendLayout();
			((ISupportInitialize)picPS).BeginInit();
			((ISupportInitialize)chk_ShowPS_Vertical.Properties).BeginInit();
			((ISupportInitialize)picRole).BeginInit();
			((ISupportInitialize)chk_ShowRoles_Vertical.Properties).BeginInit();
			((ISupportInitialize)picGroup).BeginInit();
			((ISupportInitialize)picUser).BeginInit();
			((ISupportInitialize)chk_Users_Vertical.Properties).BeginInit();
			((ISupportInitialize)chk_ShowGroups_Vertical.Properties).BeginInit();
			((ISupportInitialize)tabcontrol).BeginInit();
			tabcontrol.SuspendLayout();
			tbGeneral.SuspendLayout();
			((ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			tbAdvanced.SuspendLayout();
			((ISupportInitialize)panelControl2).BeginInit();
			panelControl2.SuspendLayout();
			((ISupportInitialize)groupControl4).BeginInit();
			groupControl4.SuspendLayout();
			((ISupportInitialize)chkShowUsersGroupInEachApplication.Properties).BeginInit();
			((ISupportInitialize)chkShowGroupsUsersMatrix.Properties).BeginInit();
			((ISupportInitialize)groupControl3).BeginInit();
			groupControl3.SuspendLayout();
			((ISupportInitialize)picGroup1).BeginInit();
			((ISupportInitialize)chkShowGroups.Properties).BeginInit();
			SuspendLayout();

			// check boxes of the General page
			ApplyCheckEditResources(resources, chkShowPermissions, "chkShowPermissions");
			ApplyCheckEditResources(resources, chkShowRoles, "chkShowRoles");
			ApplyCheckEditResources(resources, chkShowGlobalSheet, "chkShowGlobalSheet");
			ApplyCheckEditResources(resources, chkApplicationSpecificSheet, "chkApplicationSpecificSheet");
			ApplyCheckEditResources(resources, chkShowItemsWhenRelationExists, "chkShowItemsWhenRelationExists");

			// header
			resources.ApplyResources(header, "header");
			header.BackColor = SystemColors.Control;
			header.CausesValidation = false;
			header.Image = ImageResource._729_win_details;
			header.Name = "header";

			// buttons
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler(btnOK_Click);
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Name = "btnCancel";

			// grpSelectEntities
			ApplyGroupResources(resources, grpSelectEntities, "grpSelectEntities");
			grpSelectEntities.Controls.Add(picRole1);
			grpSelectEntities.Controls.Add(picPermission);
			grpSelectEntities.Controls.Add(chkShowPermissions);
			grpSelectEntities.Controls.Add(chkShowRoles);
			ApplyPictureResources(resources, picRole1, "picRole1", Resources.RoleNode);
			ApplyPictureResources(resources, picPermission, "picPermission", ImageResource.GrantedPermissionNode);

			// grpApplications
			ApplyGroupResources(resources, grpApplications, "grpApplications");
			grpApplications.Controls.Add(grdApps);

			// grdApps
			resources.ApplyResources(grdApps, "grdApps");
			grdApps.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdApps.EmbeddedNavigator.AccessibleDescription");
			grdApps.EmbeddedNavigator.AccessibleName = resources.GetString("grdApps.EmbeddedNavigator.AccessibleName");
			grdApps.EmbeddedNavigator.AllowHtmlTextInToolTip = (DefaultBoolean)resources.GetObject("grdApps.EmbeddedNavigator.AllowHtmlTextInToolTip");
			grdApps.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("grdApps.EmbeddedNavigator.Anchor");
			grdApps.EmbeddedNavigator.BackgroundImage = (Image)resources.GetObject("grdApps.EmbeddedNavigator.BackgroundImage");
			grdApps.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout)resources.GetObject("grdApps.EmbeddedNavigator.BackgroundImageLayout");
			grdApps.EmbeddedNavigator.ImeMode = (ImeMode)resources.GetObject("grdApps.EmbeddedNavigator.ImeMode");
			grdApps.EmbeddedNavigator.MaximumSize = (Size)resources.GetObject("grdApps.EmbeddedNavigator.MaximumSize");
			grdApps.EmbeddedNavigator.TextLocation = (NavigatorButtonsTextLocation)resources.GetObject("grdApps.EmbeddedNavigator.TextLocation");
			grdApps.EmbeddedNavigator.ToolTip = resources.GetString("grdApps.EmbeddedNavigator.ToolTip");
			grdApps.EmbeddedNavigator.ToolTipIconType = (ToolTipIconType)resources.GetObject("grdApps.EmbeddedNavigator.ToolTipIconType");
			grdApps.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdApps.EmbeddedNavigator.ToolTipTitle");
			grdApps.MainView = grdviewApplications;
			grdApps.Name = "grdApps";
			grdApps.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdviewApplications });

			// grdviewApplications
			resources.ApplyResources(grdviewApplications, "grdviewApplications");
			grdviewApplications.Columns.AddRange(new GridColumn[] { grdcolApp, grdcolDesc });
			grdviewApplications.GridControl = grdApps;
			grdviewApplications.Name = "grdviewApplications";
			grdviewApplications.OptionsBehavior.Editable = false;
			grdviewApplications.OptionsSelection.MultiSelect = true;
			grdviewApplications.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
			grdviewApplications.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
			grdviewApplications.OptionsView.ShowAutoFilterRow = true;
			grdviewApplications.OptionsView.ShowGroupPanel = false;
			resources.ApplyResources(grdcolApp, "grdcolApp");
			grdcolApp.FieldName = "Name";
			grdcolApp.Name = "grdcolApp";
			resources.ApplyResources(grdcolDesc, "grdcolDesc");
			grdcolDesc.FieldName = "Description";
			grdcolDesc.Name = "grdcolDesc";

			// grpSettings
			ApplyGroupResources(resources, grpSettings, "grpSettings");
			grpSettings.Controls.Add(chkShowNoOfEntitiesForMatrixItem);
			grpSettings.Controls.Add(chkApplicationSpecificSheet);
			grpSettings.Controls.Add(chkShowItemsWhenRelationExists);
			grpSettings.Controls.Add(chkShowGlobalSheet);
			ApplyCheckEditResources(resources, chkShowNoOfEntitiesForMatrixItem, "chkShowNoOfEntitiesForMatrixItem");

			// groupControl1 (file path)
			ApplyGroupResources(resources, groupControl1, "groupControl1");
			groupControl1.Controls.Add(txtFilePath);
			groupControl1.Controls.Add(btnBrowse);
			resources.ApplyResources(txtFilePath, "txtFilePath");
			txtFilePath.Name = "txtFilePath";
			txtFilePath.Properties.AccessibleDescription = resources.GetString("txtFilePath.Properties.AccessibleDescription");
			txtFilePath.Properties.AccessibleName = resources.GetString("txtFilePath.Properties.AccessibleName");
			txtFilePath.Properties.AutoHeight = (bool)resources.GetObject("txtFilePath.Properties.AutoHeight");
			txtFilePath.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("txtFilePath.Properties.Mask.AutoComplete");
			txtFilePath.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtFilePath.Properties.Mask.BeepOnError");
			txtFilePath.Properties.Mask.EditMask = resources.GetString("txtFilePath.Properties.Mask.EditMask");
			txtFilePath.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtFilePath.Properties.Mask.IgnoreMaskBlank");
			txtFilePath.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtFilePath.Properties.Mask.MaskType");
			txtFilePath.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtFilePath.Properties.Mask.PlaceHolder");
			txtFilePath.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtFilePath.Properties.Mask.SaveLiteral");
			txtFilePath.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtFilePath.Properties.Mask.ShowPlaceHolders");
			txtFilePath.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtFilePath.Properties.Mask.UseMaskAsDisplayFormat");
			txtFilePath.Properties.NullValuePrompt = resources.GetString("txtFilePath.Properties.NullValuePrompt");
			txtFilePath.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtFilePath.Properties.NullValuePromptShowForEmptyValue");
			resources.ApplyResources(btnBrowse, "btnBrowse");
			btnBrowse.Name = "btnBrowse";
			btnBrowse.Click += new EventHandler(btnBrowse_Click);

			// groupControl2 (rows orientation)
			ApplyGroupResources(resources, groupControl2, "groupControl2");
			groupControl2.Controls.Add(picPS);
			groupControl2.Controls.Add(chk_ShowPS_Vertical);
			groupControl2.Controls.Add(picRole);
			groupControl2.Controls.Add(chk_ShowRoles_Vertical);
			groupControl2.Controls.Add(picGroup);
			groupControl2.Controls.Add(picUser);
			groupControl2.Controls.Add(chk_Users_Vertical);
			groupControl2.Controls.Add(chk_ShowGroups_Vertical);
			ApplyPictureResources(resources, picPS, "picPS", ImageResource.PermissionSetNode_png);
			ApplyCheckEditResources(resources, chk_ShowPS_Vertical, "chk_ShowPS_Vertical");
			ApplyPictureResources(resources, picRole, "picRole", Resources.RoleNode);
			ApplyCheckEditResources(resources, chk_ShowRoles_Vertical, "chk_ShowRoles_Vertical");
			ApplyPictureResources(resources, picGroup, "picGroup", ImageResource.ViewGrantedUsers_16x16);
			ApplyPictureResources(resources, picUser, "picUser", Resources.VGUserNode);
			ApplyCheckEditResources(resources, chk_Users_Vertical, "chk_Users_Vertical");
			ApplyCheckEditResources(resources, chk_ShowGroups_Vertical, "chk_ShowGroups_Vertical");

			// tabcontrol
			resources.ApplyResources(tabcontrol, "tabcontrol");
			tabcontrol.Name = "tabcontrol";
			tabcontrol.SelectedTabPage = tbGeneral;
			tabcontrol.TabPages.AddRange(new XtraTabPage[] { tbGeneral, tbAdvanced });

			// tbGeneral
			resources.ApplyResources(tbGeneral, "tbGeneral");
			tbGeneral.Controls.Add(panelControl1);
			tbGeneral.Image = (Image)resources.GetObject("tbGeneral.Image");
			tbGeneral.Name = "tbGeneral";
			resources.ApplyResources(panelControl1, "panelControl1");
			panelControl1.Controls.Add(groupControl1);
			panelControl1.Controls.Add(grpSelectEntities);
			panelControl1.Controls.Add(grpSettings);
			panelControl1.Name = "panelControl1";

			// tbAdvanced
			resources.ApplyResources(tbAdvanced, "tbAdvanced");
			tbAdvanced.Controls.Add(panelControl2);
			tbAdvanced.Image = (Image)resources.GetObject("tbAdvanced.Image");
			tbAdvanced.Name = "tbAdvanced";
			resources.ApplyResources(panelControl2, "panelControl2");
			panelControl2.Controls.Add(groupControl4);
			panelControl2.Controls.Add(groupControl3);
			panelControl2.Controls.Add(groupControl2);
			panelControl2.Name = "panelControl2";

			// groupControl4 (users / groups dependencies)
			ApplyGroupResources(resources, groupControl4, "groupControl4");
			groupControl4.Controls.Add(chkShowUsersGroupInEachApplication);
			groupControl4.Controls.Add(chkShowGroupsUsersMatrix);
			ApplyCheckEditResources(resources, chkShowUsersGroupInEachApplication, "chkShowUsersGroupInEachApplication");
			ApplyCheckEditResources(resources, chkShowGroupsUsersMatrix, "chkShowGroupsUsersMatrix");

			// groupControl3 (groups)
			ApplyGroupResources(resources, groupControl3, "groupControl3");
			groupControl3.Controls.Add(picGroup1);
			groupControl3.Controls.Add(chkShowGroups);
			ApplyPictureResources(resources, picGroup1, "picGroup1", ImageResource.ViewGrantedUsers_16x16);
			ApplyCheckEditResources(resources, chkShowGroups, "chkShowGroups");
			chkShowGroups.CheckedChanged += new EventHandler(chkShowGroups_CheckedChanged);

			// form
			AcceptButton = btnOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			Controls.Add(tabcontrol);
			Controls.Add(grpApplications);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Controls.Add(header);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmPermissionMatrixSettings";

			((ISupportInitialize)chkShowPermissions.Properties).EndInit();
			((ISupportInitialize)chkShowRoles.Properties).EndInit();
			((ISupportInitialize)chkShowGlobalSheet.Properties).EndInit();
			((ISupportInitialize)chkApplicationSpecificSheet.Properties).EndInit();
			((ISupportInitialize)chkShowItemsWhenRelationExists.Properties).EndInit();
			((ISupportInitialize)grpSelectEntities).EndInit();
			grpSelectEntities.ResumeLayout(false);
			((ISupportInitialize)picRole1).EndInit();
			((ISupportInitialize)picPermission).EndInit();
			((ISupportInitialize)grpApplications).EndInit();
			grpApplications.ResumeLayout(false);
			((ISupportInitialize)grdApps).EndInit();
			((ISupportInitialize)grdviewApplications).EndInit();
			((ISupportInitialize)grpSettings).EndInit();
			grpSettings.ResumeLayout(false);
			((ISupportInitialize)chkShowNoOfEntitiesForMatrixItem.Properties).EndInit();
			((ISupportInitialize)groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			((ISupportInitialize)txtFilePath.Properties).EndInit();
			((ISupportInitialize)groupControl2).EndInit();
			groupControl2.ResumeLayout(false);
			((ISupportInitialize)picPS).EndInit();
			((ISupportInitialize)chk_ShowPS_Vertical.Properties).EndInit();
			((ISupportInitialize)picRole).EndInit();
			((ISupportInitialize)chk_ShowRoles_Vertical.Properties).EndInit();
			((ISupportInitialize)picGroup).EndInit();
			((ISupportInitialize)picUser).EndInit();
			((ISupportInitialize)chk_Users_Vertical.Properties).EndInit();
			((ISupportInitialize)chk_ShowGroups_Vertical.Properties).EndInit();
			((ISupportInitialize)tabcontrol).EndInit();
			tabcontrol.ResumeLayout(false);
			tbGeneral.ResumeLayout(false);
			((ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			tbAdvanced.ResumeLayout(false);
			((ISupportInitialize)panelControl2).EndInit();
			panelControl2.ResumeLayout(false);
			((ISupportInitialize)groupControl4).EndInit();
			groupControl4.ResumeLayout(false);
			((ISupportInitialize)chkShowUsersGroupInEachApplication.Properties).EndInit();
			((ISupportInitialize)chkShowGroupsUsersMatrix.Properties).EndInit();
			((ISupportInitialize)groupControl3).EndInit();
			groupControl3.ResumeLayout(false);
			((ISupportInitialize)picGroup1).EndInit();
			((ISupportInitialize)chkShowGroups.Properties).EndInit();
			ResumeLayout(false);
			}
		#endregion
		}
	}
