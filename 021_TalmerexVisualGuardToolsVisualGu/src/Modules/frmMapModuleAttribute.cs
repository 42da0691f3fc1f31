/*
 * Shows, for one module name, the mappings between that module's profile attributes and the user
 * profile attributes, and lets the user add a mapping through frmCreateMapping or delete the
 * selected one. LoadMappedAttributes reads three lists from Runtime.Profile, pairs each mapping
 * record with its two attribute objects by Id, wraps each pair in VGMappedAttributesUI and binds
 * the result to the grid. Focus changes in the grid set SelectedVGMappedAttributesUI and the
 * delete button's state, and the delete handler reads that selection. The tooltip handler keeps
 * the last hovered cell and its tooltip in lastRowHandle, lastColumn and lastInfo. Exceptions
 * caught in the constructor and event handlers are shown in an UnhandledExceptionForm instead of
 * propagating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Talmerex.VisualGuard.Common;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
	/// <summary>
	/// Form displayed to map an module attribute to a userprofile attribute.
	/// </summary>
	public class frmMapModuleAttribute : Form
	{
		#region Fields
		/// <summary>
		/// Together with lastColumn and lastInfo, this caches the tooltip of the last hovered cell
		/// so it is rebuilt only when the pointer reaches another cell. The value -1 never equals
		/// the handle of a data row, which is zero or more, so the first hover always builds a
		/// tooltip.
		/// </summary>
		private int lastRowHandle = -1;
		/// <summary>
		/// Gets or sets the VisualGuard runtime library instance.
		/// </summary>
		private VGSecurityRuntime Runtime;
		
		// The last tooltip info.
		private ToolTipControlInfo lastInfo;
		
		// The last column.
		private GridColumn lastColumn;

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The controls below are created and wired in InitializeComponent, which hooks the grid's
		/// FocusedRowChanged and CustomDrawCell events and the tooltip controller's
		/// GetActiveObjectInfo event.
		/// </summary>
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCreateNewMappingng;
		private System.Windows.Forms.Button btnDeleteMapping;
		private DevExpress.XtraGrid.GridControl grdMapping;
		private DevExpress.XtraGrid.Views.Grid.GridView grdviewMapping;
		private DevExpress.XtraGrid.Columns.GridColumn grdcolModuleDisplayName;
		private DevExpress.XtraGrid.Columns.GridColumn grdcolUserProfileDisplayName;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private System.Windows.Forms.ImageList imageList1;
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the selected <see cref="VGMappedAttributesUI"/>.
		/// </summary>
		/// <value>
		/// The selected <see cref="VGMappedAttributesUI"/>.
		/// </value>
		VGMappedAttributesUI SelectedVGMappedAttributesUI
		{
			// Set by EnableDisableButtons and grdviewMapping_FocusedRowChanged, and null when no
			// row is focused; the delete handler returns at once on null.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name of the module.
		/// </summary>
		/// <value>
		/// The name of the module.
		/// </value>
		string ModuleName
		{
			// Kept so the create and delete handlers reload the grid for the same module.
			get;
			set;
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="frmMapModuleAttribute"/> class.
		/// </summary>
		/// <param name="runtime">The VisualGuard runtime instance.</param>
		/// <param name="moduleName">Name of the module.</param>
		public frmMapModuleAttribute(VGSecurityRuntime runtime, string moduleName)
		{
			// A failure here is shown in a dialog and the form is still built, possibly with an
			// empty grid.
			try
			{
				InitializeComponent();
				// The caption loaded from resources is used as a format string, so a {0} in it
				// becomes the module name.
				this.Text = string.Format(this.Text, moduleName);
				CommonUIHelper.CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdMapping);
				// Runtime has to be assigned before LoadMappedAttributes runs, because that method
				// reads Runtime.Profile.
				this.Runtime = runtime;
				this.ModuleName = moduleName;
				LoadMappedAttributes(moduleName);
			}
			catch (Exception ex)
			{
				UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
				form.MessageText = ex.StackTrace;
				form.ShowDialog();
			}
		}
		#endregion

		/// <summary>
		/// Loads the mapped attributes.
		/// </summary>
		/// <param name="moduleName">Name of the module.</param>
		private void LoadMappedAttributes(string moduleName)
		{
			try
			{
				List<VGMappedAttributesUI> lstMappedAttributes = new List<VGMappedAttributesUI>();
				// All three lists are fetched again on every load, so the grid reflects the
				// current stored state.
				var lstMappedAttr = this.Runtime.Profile.GetAllModuleProfileMappedAttributes(moduleName);
				var lstModuleProfileAttr = this.Runtime.Profile.GetAllModuleProfileAttributes(moduleName);
				var lstProfileAttr = this.Runtime.Profile.GetAllProfileAttributes();

				// Each mapping record is joined to its module attribute by
				// ModuleProfileAttributeId and to its user profile attribute by
				// VGProfileAttributeId; Find returns the first match, so with duplicate Ids the
				// first wins.
				foreach (var mapAttribute in lstMappedAttr)
				{
					var moduleProfileAttribute = lstModuleProfileAttr.Find(x => x.Id == mapAttribute.ModuleProfileAttributeId);
					var userprofileAttribute = lstProfileAttr.Find(x => x.Id == mapAttribute.VGProfileAttributeId);
					
					// A record whose Id is missing from either list is skipped, because the
					// VGMappedAttributesUI constructor reads members of both objects.
					if (moduleProfileAttribute != null && userprofileAttribute != null)
					{
						VGMappedAttributesUI vgMappedAttributesUI = new VGMappedAttributesUI(moduleProfileAttribute, userprofileAttribute);
						lstMappedAttributes.Add(vgMappedAttributesUI);
					}
				}
				// Binding a new list replaces the grid's rows. EnableDisableButtons then reads the
				// focused row: if one is still focused, the button is re-enabled and the selection
				// points to that row; with an empty list both stay cleared.
				btnDeleteMapping.Enabled = false;
				grdMapping.DataSource = lstMappedAttributes;
				this.grdviewMapping.ClearSelection();
				this.EnableDisableButtons();
			}
			catch (Exception ex)
			{
				// Rethrown so that the caller's catch shows the error.
				throw ex;
			}
		}

		/// <summary>
		/// Handles the Click event of the btnCreateNewMappingng control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnCreateNewMappingng_Click(object sender, EventArgs e)
		{
			try
			{
				using (new WaitCursor())
				{
					frmCreateMapping frmMapModuleAttribute = new frmCreateMapping(Runtime, ModuleName);
					// The list is reloaded only when the create dialog returns OK; any other
					// result leaves the grid as it is.
					if (frmMapModuleAttribute.ShowDialog() == DialogResult.OK)
					{
						LoadMappedAttributes(ModuleName);
					}
				}
			}
			catch (Exception ex)
			{
				UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
				form.MessageText = ex.StackTrace;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Handles the Click event of the btnDeleteMapping control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnDeleteMapping_Click_1(object sender, EventArgs e)
		{
			try
			{
				// With no row selected the button does nothing and shows no prompt.
				if (this.SelectedVGMappedAttributesUI == null)
				{
					return;
				}
				using (new WaitCursor())
				{
					if (MessageBox.Show(this, SR.DeleteMappedAttributeConfirmation, SR.DeleteMappingCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						// The stored mapping is looked up again rather than taken from the grid
						// row, matching both the module attribute Id and the user profile
						// attribute Id.
						var mappedProfile = Runtime.Profile.GetAllModuleProfileMappedAttributes(ModuleName).Find(x => x.ModuleProfileAttributeId == this.SelectedVGMappedAttributesUI.moduleProfileAttributeId && x.VGProfileAttributeId == this.SelectedVGMappedAttributesUI.UserprofileAttribute.Id);
						if (mappedProfile != null)
						{
							Runtime.Profile.DeleteModuleProfileMappedAttribute(mappedProfile);
							// The grid is reloaded before the success message, so it already shows
							// the row removed when the message appears.
							LoadMappedAttributes(ModuleName);
							MessageBox.Show(this, SR.MappingDeletedSuccessfully, SR.DeleteMappingCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
						{
							// When no stored mapping matches, the grid is only refreshed and no
							// message is shown.
							LoadMappedAttributes(ModuleName);
						}
					}
				}
			}
			catch (Exception ex)
			{
				UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
				// Unlike the other handlers, this one shows the exception message rather than the
				// stack trace.
				form.MessageText = ex.Message;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Handles the Click event of the btnCancel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it; the designer also gives btnCancel
			// DialogResult.Cancel and makes it the form's CancelButton.
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Enables/disables buttons.
		/// </summary>
		private void EnableDisableButtons()
		{
			// Applies the same rule as grdviewMapping_FocusedRowChanged, but reads the view's
			// current focus, so it can be called after rebinding, when no focus event may fire.
			if (grdviewMapping.FocusedRowHandle > -1)
			{
				// The as cast yields null for a row of another type; the button is still enabled,
				// but the delete handler then returns early.
				SelectedVGMappedAttributesUI = grdviewMapping.GetRow(grdviewMapping.FocusedRowHandle) as VGMappedAttributesUI;
				btnDeleteMapping.Enabled = true;
			}
			else
			{
				SelectedVGMappedAttributesUI = null;
				btnDeleteMapping.Enabled = false;
			}
		}

		/// <summary>
		/// Handles the FocusedRowChanged event of the grdviewMapping control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs"/> instance containing the event data.</param>
		private void grdviewMapping_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// The handle comes from the event arguments, so the selection and the button follow
			// every focus move.
			if (e.FocusedRowHandle > -1)
			{
				SelectedVGMappedAttributesUI = grdviewMapping.GetRow(e.FocusedRowHandle) as VGMappedAttributesUI;
				btnDeleteMapping.Enabled = true;
			}
			else
			{
				SelectedVGMappedAttributesUI = null;
				btnDeleteMapping.Enabled = false;
			}
		}

		/// <summary>
		/// Handles custom cell drawing in the gridview control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs"/> instance containing the event data.</param>
		private void grdviewMapping_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView View = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

			// Each cell gets a 16x16 information icon at its left edge, and its text starts 20
			// pixels in. For example, a cell at X=100 with width 150 has the icon over X 100 to
			// 116 and the text from X 120 with width 130.
			Image image = ImageResource.Information.ToBitmap();
			e.Graphics.DrawImage(image, new Rectangle(e.Bounds.X, e.Bounds.Y, 16, 16));
			e.Appearance.DrawString(e.Cache, e.DisplayText, new Rectangle(e.Bounds.X + 20, e.Bounds.Y, e.Bounds.Width - 20, e.Bounds.Height));
			// Handled is set to true so that the grid skips its default painting of the cell.
			e.Handled = true;
		}

		/// <summary>
		/// Handles the GetActiveObjectInfo event of the toolTipController1 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs"/> instance containing the event data.</param>
		private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			try
			{
				// A tooltip is built only when no other handler has supplied one and the pointer
				// is over the grid.
				if (e.Info == null && e.SelectedControl == grdMapping)
				{
					DevExpress.XtraGrid.Views.Grid.GridView View = grdMapping.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
					DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = View.CalcHitInfo(e.ControlMousePosition);
					if (gridHitInfo.InRowCell)
					{
						// A new tooltip is built only when the hovered row or column differs from
						// the cached one; otherwise lastInfo is reused as it is.
						if (lastRowHandle != gridHitInfo.RowHandle || lastColumn != gridHitInfo.Column)
						{
							lastColumn = gridHitInfo.Column;
							lastRowHandle = gridHitInfo.RowHandle;
							string text = string.Empty;
							// The tooltip text depends on the column; a column other than the two
							// mapped ones leaves the text empty.
							if (gridHitInfo.Column == grdcolModuleDisplayName)
							{
								var row = grdviewMapping.GetRow(gridHitInfo.RowHandle) as VGMappedAttributesUI;
								if (row != null)
								{
									text = SR.ModuleMappedAttributeTooltip(row.ModuleAttributeDisplayName, row.ModuleAttributePropertyName,row.ModuleProfileAttribue.DataType.ToString());
									// The resource text holds the two characters backslash and n,
									// which are replaced here by real line breaks.
									text = text.Replace("\\n", Environment.NewLine);
								}
							}

							if (gridHitInfo.Column == grdcolUserProfileDisplayName)
							{
								var row = grdviewMapping.GetRow(gridHitInfo.RowHandle) as VGMappedAttributesUI;
								if (row != null)
								{
									text = SR.UserprofileMappedAttributeTooltip(row.UserProfileAttributeDisplayName, row.UserProfileAttributePropertyName, row.UserprofileAttribute.DataType.ToString(), row.UserprofileAttribute.DefaultValue, row.UserprofileAttribute.IsVisible.ToString(), row.UserprofileAttribute.AllowSearch.ToString(), row.UserprofileAttribute.IsReadOnly.ToString(), row.UserprofileAttribute.IsRequired.ToString(), row.UserprofileAttribute.MaxLength.ToString(), row.UserprofileAttribute.GroupName, row.UserprofileAttribute.ValidationExpression, row.UserprofileAttribute.ViewOrder.ToString());
									text = text.Replace("\\n", Environment.NewLine);
								}
							}
							// The tooltip object is keyed on the row handle and column, so moving
							// to another cell gives the controller a distinct tooltip.
							lastInfo = new ToolTipControlInfo(new GridToolTipInfo(View, new CellToolTipInfo(gridHitInfo.RowHandle, gridHitInfo.Column, "Text")), text);
						}
						e.Info = lastInfo;
					}
				}
			}
			catch (Exception ex)
			{
				UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
				form.MessageText = ex.StackTrace;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns toolTipController1 and imageList1, which were created with it as
			// their container.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapModuleAttribute));
			this.btnCancel = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.grdMapping = new DevExpress.XtraGrid.GridControl();
			this.grdviewMapping = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.grdcolModuleDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdcolUserProfileDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDeleteMapping = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnCreateNewMappingng = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdviewMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.grdMapping, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// grdMapping
			// 
			resources.ApplyResources(this.grdMapping, "grdMapping");
			this.grdMapping.LookAndFeel.SkinName = "VS2010";
			this.grdMapping.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdMapping.MainView = this.grdviewMapping;
			this.grdMapping.Name = "grdMapping";
			this.grdMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemPictureEdit1});
			this.grdMapping.ToolTipController = this.toolTipController1;
			this.grdMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.grdviewMapping});
			// 
			// grdviewMapping
			// 
			this.grdviewMapping.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMapping.Appearance.EvenRow.BackColor")));
			this.grdviewMapping.Appearance.EvenRow.Options.UseBackColor = true;
			this.grdviewMapping.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grdcolModuleDisplayName,
			this.grdcolUserProfileDisplayName});
			this.grdviewMapping.GridControl = this.grdMapping;
			this.grdviewMapping.Name = "grdviewMapping";
			this.grdviewMapping.OptionsBehavior.AutoSelectAllInEditor = false;
			this.grdviewMapping.OptionsBehavior.Editable = false;
			this.grdviewMapping.OptionsBehavior.ReadOnly = true;
			this.grdviewMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grdviewMapping.OptionsSelection.EnableAppearanceHideSelection = false;
			this.grdviewMapping.OptionsView.ShowGroupPanel = false;
			this.grdviewMapping.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdviewMapping_CustomDrawCell);
			this.grdviewMapping.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdviewMapping_FocusedRowChanged);
			// 
			// grdcolModuleDisplayName
			// 
			this.grdcolModuleDisplayName.AppearanceCell.Image = Resources._281_user_add;
			this.grdcolModuleDisplayName.AppearanceCell.Options.UseImage = true;
			resources.ApplyResources(this.grdcolModuleDisplayName, "grdcolModuleDisplayName");
			this.grdcolModuleDisplayName.FieldName = "ModuleAttributeDisplayName";
			this.grdcolModuleDisplayName.Name = "grdcolModuleDisplayName";
			// 
			// grdcolUserProfileDisplayName
			// 
			this.grdcolUserProfileDisplayName.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolUserProfileDisplayName.AppearanceCell.Image")));
			this.grdcolUserProfileDisplayName.AppearanceCell.Options.UseImage = true;
			this.grdcolUserProfileDisplayName.AppearanceCell.Options.UseTextOptions = true;
			this.grdcolUserProfileDisplayName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.grdcolUserProfileDisplayName, "grdcolUserProfileDisplayName");
			this.grdcolUserProfileDisplayName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.grdcolUserProfileDisplayName.FieldName = "UserProfileAttributeDisplayName";
			this.grdcolUserProfileDisplayName.Name = "grdcolUserProfileDisplayName";
			// 
			// repositoryItemPictureEdit1
			// 
			this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
			// 
			// toolTipController1
			// 
			this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnDeleteMapping);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnCreateNewMappingng);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// btnDeleteMapping
			// 
			resources.ApplyResources(this.btnDeleteMapping, "btnDeleteMapping");
			this.btnDeleteMapping.ImageList = this.imageList1;
			this.btnDeleteMapping.Name = "btnDeleteMapping";
			this.btnDeleteMapping.UseVisualStyleBackColor = true;
			this.btnDeleteMapping.Click += new System.EventHandler(this.btnDeleteMapping_Click_1);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Delete User Attribute - 16x16.png");
			this.imageList1.Images.SetKeyName(1, "Delete Module - 16x16.png");
			this.imageList1.Images.SetKeyName(2, "Mapping - 16x16.png");
			// 
			// btnCreateNewMappingng
			// 
			resources.ApplyResources(this.btnCreateNewMappingng, "btnCreateNewMappingng");
			this.btnCreateNewMappingng.ImageList = this.imageList1;
			this.btnCreateNewMappingng.Name = "btnCreateNewMappingng";
			this.btnCreateNewMappingng.UseVisualStyleBackColor = true;
			this.btnCreateNewMappingng.Click += new System.EventHandler(this.btnCreateNewMappingng_Click);
			// 
			// frmMapModuleAttribute
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMapModuleAttribute";
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdviewMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}

	#region Class

	/// <summary>
	/// Class that contains a mapped module attribute and a mapped userprofile attribute.
	/// </summary>
	internal class VGMappedAttributesUI
	{
		#region Properties

		/// <summary>
		/// Copied from the module attribute's Id; the delete handler matches stored mappings on it.
		/// </summary>
		public Guid moduleProfileAttributeId
		{
			get;
			private set;
		}
		public Talmerex.VisualGuard.Security.IdentityModule.VGIdentityModuleProfileAttribute ModuleProfileAttribue
		{
			get;
			private set;
		}
		public Talmerex.VisualGuard.Security.Membership.VGProfileAttribute UserprofileAttribute
		{
			get;
			private set;
		}
		public string ModuleAttributePropertyName
		{
			get;
			set;
		}
		/// <summary>
		/// The grid columns bind by FieldName to ModuleAttributeDisplayName and
		/// UserProfileAttributeDisplayName.
		/// </summary>
		public string ModuleAttributeDisplayName
		{
			get;
			set;
		}
		public string UserProfileAttributePropertyName
		{
			get;
			set;
		}
		public string UserProfileAttributeDisplayName
		{
			get;
			set;
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Both arguments are dereferenced without checks; LoadMappedAttributes passes only pairs
		/// in which both were found.
		/// </summary>
		internal VGMappedAttributesUI(Talmerex.VisualGuard.Security.IdentityModule.VGIdentityModuleProfileAttribute moduleProfileAttribute, Talmerex.VisualGuard.Security.Membership.VGProfileAttribute userprofileAttribute)
		{
			this.ModuleAttributePropertyName = moduleProfileAttribute.PropertyName;
			this.ModuleAttributeDisplayName = moduleProfileAttribute.DisplayName;
			this.UserProfileAttributeDisplayName = userprofileAttribute.DisplayName;
			this.UserProfileAttributePropertyName = userprofileAttribute.PropertyName;
			this.moduleProfileAttributeId = moduleProfileAttribute.Id;
			this.UserprofileAttribute = userprofileAttribute;
			this.ModuleProfileAttribue = moduleProfileAttribute;
		}
		#endregion
	}
	#endregion
}
