/*
 * Provides a drop-down editor control, hosted through IWindowsFormsEditorService, for choosing how
 * a group's friendly name is built. The constructor takes the runtime from the UI object's
 * repository, and LoadData fills the combo with display strings. Choosing an ordinary type writes
 * it onto _groupFriendlyInfo, creating that object if needed, and closes the drop-down. Choosing
 * the deprecated profile-attribute type instead shows the text profile attributes, and picking one
 * records its id and closes the drop-down. GetDisplayType_String and GetEnumValueForDisplayType
 * convert between enum values and the combo's strings.
 */
using System;
using DevExpress.XtraEditors;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using VGSecurity = Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	/// <summary>
	/// UserControl that allows the site administrator to select the Display Information of a VisualGuard Group.
	/// </summary>
	public class ucSelectGroupDisplayInformation : UserControl
	{
		#region fields
		/// <summary>
		/// VGGroupDisplayInformationUI instance.
		/// </summary>
		private VGGroupFriendlyNameInformationUI _groupDisplayInformationUI;

		/// <summary>
		/// Used only to load group profile attributes on first need.
		/// </summary>
		private VGSecurityRuntime _runtime;

		/// <summary>
		/// Calling CloseDropDown on this service ends the edit once a choice is recorded.
		/// </summary>
		private IWindowsFormsEditorService _service;

		/// <summary>
		/// VisualGuard Group Profile Attributes List.
		/// </summary>
		private List<VGSecurity.Membership.VGGroupProfileAttribute> lstAttributes;

		private System.ComponentModel.IContainer components;
		private ComboBox cboGroupDisplayType;
		/// <summary>
		/// Kept at zero size and hidden unless the deprecated profile-attribute type is selected.
		/// </summary>
		private ListView lstviewGroupAttributes;
		private ColumnHeader colDisplayName;
		private ColumnHeader colDescription;
		private TableLayoutPanel tableLayoutPanel1;

		#endregion fields
		#region properties
		/// <summary>
		/// Gets or Sets the UI instance of a VGGroupDisplayInformation
		/// </summary>
		public VGGroupFriendlyNameInformationUI GroupDisplayInformationUI
		{
			get { return _groupDisplayInformationUI; }
			private set { _groupDisplayInformationUI = value; }
		}

		#endregion properties
		#region constructor / initialization
		/// <summary>
		/// Initializes a new instance of the ucSelectGroupDisplayInformation class.
		/// </summary>
		/// <param name="groupDisplayInformationUI">Affected VGgroupDisplayInformationUI object</param>
		public ucSelectGroupDisplayInformation(VGGroupFriendlyNameInformationUI groupDisplayInformationUI, IWindowsFormsEditorService service)
		{
			InitializeComponent();
			// The UI object and its _repository must be non-null, or this line throws.
			_runtime = groupDisplayInformationUI._repository.Runtime;
			_service = service;
			_groupDisplayInformationUI = groupDisplayInformationUI;
			// LoadData sets SelectedItem before the handler is attached, so the initial selection
			// neither writes to the info nor closes the drop-down as it opens.
			LoadData();
			cboGroupDisplayType.SelectedIndexChanged += cboGroupDisplayType_SelectedIndexChanged;
		}

		/// <summary>
		/// Loads data.
		/// </summary>
		private void LoadData()
		{
			// The deprecated type is left out here, so it appears in the combo only when the
			// existing info already uses it.
			foreach (string str in Enum.GetNames(typeof(VGGroupFriendlyType)))
			{
				//Do not add Old GroupProfileAttribute Mechanism as a choice.
				if (str != VGGroupFriendlyType._Deprecated_GroupProfileAttribute.ToString())
				{
					// The items are display strings rather than enum names; for example,
					// ChildNameWithParentChildId appears as SR.CombinedWithParentGroup.
					string name = GetDisplayType_String((VGGroupFriendlyType)Enum.Parse(typeof(VGGroupFriendlyType), str));
					cboGroupDisplayType.Items.Add(name);
				}
			}

			//In case of new GroupFriendlyNameInfo object.
			if (GroupDisplayInformationUI._groupFriendlyInfo == null)
				cboGroupDisplayType.SelectedItem = VGGroupFriendlyType.ParentIdWithChildId.ToString();
			else
			{
				// Every non-deprecated value maps to a string the loop already added, so only the
				// deprecated type can be missing; it is added so that groups still using it show
				// their setting.
				string currentDisplayType = GetDisplayType_String(GroupDisplayInformationUI._groupFriendlyInfo.GroupFriendlyType);
				if (!cboGroupDisplayType.Items.Contains(currentDisplayType))
					cboGroupDisplayType.Items.Add(currentDisplayType);
				cboGroupDisplayType.SelectedItem = currentDisplayType;
				if (cboGroupDisplayType.SelectedItem.ToString() == VGGroupFriendlyType._Deprecated_GroupProfileAttribute.ToString())
					FillGroupProfileAttributes();
			}

			// A zero size collapses the list's auto-sized table row, so the control shrinks to the
			// combo's height of 21; a size of 400x162 shows the list below the combo.
			if (cboGroupDisplayType.SelectedItem.ToString() != VGGroupFriendlyType._Deprecated_GroupProfileAttribute.ToString())
			{
				lstviewGroupAttributes.Size = new Size(0, 0);
				lstviewGroupAttributes.Visible = false;
				Invalidate(true);
				Update();
			}
			else
			{
				lstviewGroupAttributes.Size = new Size(400, 162);
				lstviewGroupAttributes.Visible = true;
				Invalidate(true);
				Update();
			}
		}

		#endregion constructor / initialization
		#region events handlers
		/// <summary>
		/// Fills lstviewGroupAttributes from VisualGuard GroupProfile Attributes.
		/// </summary>
		private void FillGroupProfileAttributes()
		{
			// The attributes are fetched once, with paging from 0 to int.MaxValue, and reused on
			// later calls.
			if (lstAttributes == null)
				lstAttributes = _runtime.Groups.GetAllProfileAttributes(0, int.MaxValue);
			// The list is cleared before refilling so that repeated calls do not duplicate rows.
			lstviewGroupAttributes.Items.Clear();
			foreach (VGSecurity.Membership.VGGroupProfileAttribute groupProfileAttribute in lstAttributes.Where(x => x.DataTypeEnum == VGSecurity.CommonProfileAttribute.VGCommonProfileDataType.Text))
			{
				// This reads _groupFriendlyInfo, which exists on this path because the deprecated
				// item is only offered for existing info.
				bool isSelected = groupProfileAttribute.Id == GroupDisplayInformationUI._groupFriendlyInfo.GroupAttributeId;

				lstviewGroupAttributes.Items.Add(new VGGroupAttributeListViewItem(groupProfileAttribute, isSelected));
			}

			lstviewGroupAttributes.Enabled = true;
			lstviewGroupAttributes.Visible = true;

			lstviewGroupAttributes.SelectedIndexChanged += lstviewGroupAttributes_SelectedIndexChanged;
		}

		private void cboGroupDisplayType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This repeats LoadData's show/hide logic for the new choice.
			if (cboGroupDisplayType.SelectedItem.ToString() != VGGroupFriendlyType._Deprecated_GroupProfileAttribute.ToString())
			{
				lstviewGroupAttributes.Size = new Size(0, 0);
				lstviewGroupAttributes.Visible = false;
				Invalidate(true);
				Update();
			}
			else
			{
				lstviewGroupAttributes.Size = new Size(400, 162);
				lstviewGroupAttributes.Visible = true;
				Invalidate(true);
				Update();
			}

			if (cboGroupDisplayType.SelectedItem.ToString() == VGGroupFriendlyType._Deprecated_GroupProfileAttribute.ToString())
			{
				lstviewGroupAttributes.Enabled = true;
				FillGroupProfileAttributes();
			}
			else
			{
				lstviewGroupAttributes.Enabled = false;
				// The combo string is mapped back to its enum value; unknown strings fall back to
				// ParentIdWithChildId.
				VGGroupFriendlyType newGroupFriendlyType = GetEnumValueForDisplayType(cboGroupDisplayType.SelectedItem.ToString());
				// Without friendly info yet (a new one), one is made to hold the choice.
				if (GroupDisplayInformationUI._groupFriendlyInfo == null)
					GroupDisplayInformationUI._groupFriendlyInfo = new VGSecurity.Membership.VGGroupFriendlyInfo();
				GroupDisplayInformationUI._groupFriendlyInfo.GroupFriendlyType = newGroupFriendlyType;
				// Closing the drop-down right away makes one click commit the choice.
				_service.CloseDropDown();
			}
		}

		/// <summary>
		/// Called when SelectedIndex of lstviewGroupAttributes changes.
		/// </summary>
		private void lstviewGroupAttributes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// All rows are reset to default colours so that only the newly selected row stays
			// highlighted.
			foreach (ListViewItem item in lstviewGroupAttributes.Items)
			{
				item.ForeColor = SystemColors.WindowText;
				item.BackColor = SystemColors.Window;
			}
			if (lstviewGroupAttributes.SelectedItems.Count > 0)
			{
				// MultiSelect is off, so at most one item is selected.
				VGGroupAttributeListViewItem listViewItem = (VGGroupAttributeListViewItem)lstviewGroupAttributes.SelectedItems[0];
				listViewItem.ForeColor = Color.Blue;
				listViewItem.BackColor = Color.FromArgb(51, 153, 255);
				// The type, the attribute id and the attribute object are all set together, so the
				// UI holds a consistent deprecated-mechanism choice.
				GroupDisplayInformationUI._groupFriendlyInfo.GroupFriendlyType = VGGroupFriendlyType._Deprecated_GroupProfileAttribute;
				GroupDisplayInformationUI._groupFriendlyInfo.GroupAttributeId = listViewItem.groupAttribute.Id;
				GroupDisplayInformationUI._groupProfileAttribute = listViewItem.groupAttribute;
				_service.CloseDropDown();
			}
		}
		#endregion events handlers

		#region static methods
		/// <summary>
		/// Get VGGroupDisplayType_String.
		/// </summary>
		/// <param name="groupdisplayType">Object of type VGGroupDisplayType</param>
		/// <returns>a string that represent the Display Type of the group.</returns>
		internal static string GetDisplayType_String(VGGroupFriendlyType groupdisplayType)
		{
			// Unhandled enum values display as ParentIdWithChildId, which keeps every value
			// matched to an existing combo string.
			switch (groupdisplayType)
			{
				case VGGroupFriendlyType.ParentIdWithChildId:
					return VGGroupFriendlyType.ParentIdWithChildId.ToString();
				case VGGroupFriendlyType.ChildNameWithParentChildId:
					return SR.CombinedWithParentGroup;
				case VGGroupFriendlyType._Deprecated_GroupProfileAttribute:
					return VGGroupFriendlyType._Deprecated_GroupProfileAttribute.ToString();
				default:
					return VGGroupFriendlyType.ParentIdWithChildId.ToString();
			}
		}

		/// <summary>
		/// Gets Enum Value for Display Type, based on the display name in the combo box.
		/// </summary>
		internal static VGGroupFriendlyType GetEnumValueForDisplayType(string item)
		{
			// This is the inverse of GetDisplayType_String, so both methods must change together
			// when a new display string is added.
			if (item == VGGroupFriendlyType.ParentIdWithChildId.ToString())
				return VGGroupFriendlyType.ParentIdWithChildId;
			else if (item == VGGroupFriendlyType._Deprecated_GroupProfileAttribute.ToString())
				return VGGroupFriendlyType._Deprecated_GroupProfileAttribute;
			else if (item == SR.CombinedWithParentGroup)
				return VGGroupFriendlyType.ChildNameWithParentChildId;
			return VGGroupFriendlyType.ParentIdWithChildId;
		}
		#endregion static methods

		#region designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the combo above the list in a one-column, auto-sizing table; the list starts
		/// disabled with zero height, so the control first measures 400x21.
		/// </summary>
		private void InitializeComponent()
		{
			this.cboGroupDisplayType = new System.Windows.Forms.ComboBox();
			this.lstviewGroupAttributes = new System.Windows.Forms.ListView();
			this.colDisplayName = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboGroupDisplayType
			// 
			this.cboGroupDisplayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGroupDisplayType.FormattingEnabled = true;
			this.cboGroupDisplayType.Location = new System.Drawing.Point(0, 0);
			this.cboGroupDisplayType.Margin = new System.Windows.Forms.Padding(0);
			this.cboGroupDisplayType.Name = "cboGroupDisplayType";
			this.cboGroupDisplayType.Size = new System.Drawing.Size(400, 21);
			this.cboGroupDisplayType.TabIndex = 0;
			// 
			// lstviewGroupAttributes
			// 
			this.lstviewGroupAttributes.AllowColumnReorder = true;
			this.lstviewGroupAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colDisplayName,
				this.colDescription});
			this.lstviewGroupAttributes.Enabled = false;
			this.lstviewGroupAttributes.FullRowSelect = true;
			this.lstviewGroupAttributes.Location = new System.Drawing.Point(0, 21);
			this.lstviewGroupAttributes.Margin = new System.Windows.Forms.Padding(0);
			this.lstviewGroupAttributes.MultiSelect = false;
			this.lstviewGroupAttributes.Name = "lstviewGroupAttributes";
			this.lstviewGroupAttributes.Size = new System.Drawing.Size(400, 0);
			this.lstviewGroupAttributes.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lstviewGroupAttributes.TabIndex = 1;
			this.lstviewGroupAttributes.UseCompatibleStateImageBehavior = false;
			this.lstviewGroupAttributes.View = System.Windows.Forms.View.Details;
			// 
			// colDisplayName
			// 
			this.colDisplayName.Text = "Display Name";
			this.colDisplayName.Width = 107;
			// 
			// colDescription
			// 
			this.colDescription.Text = "Description";
			this.colDescription.Width = 227;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.cboGroupDisplayType, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lstviewGroupAttributes, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 21);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// ucSelectGroupDisplayInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ucSelectGroupDisplayInformation";
			this.Size = new System.Drawing.Size(400, 21);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion designer
	}

	/// <summary>
	/// VGGroupAttributeListViewItem used to fill lstviewGroupAttributes
	/// </summary>
	internal class VGGroupAttributeListViewItem : ListViewItem
	{
		/// <summary>
		/// Holds the attribute behind the row; the selection handler reads it from here.
		/// </summary>
		internal VGSecurity.Membership.VGGroupProfileAttribute groupAttribute;

		/// <summary>
		/// Instantiates a new instance of VGGroupAttributeListViewItem.
		/// </summary>
		/// <param name="groupProfileAttribute">VisualGuard.Runtime.Membership.VGGroupProfileAttribute object</param>
		/// <param name="isSelected">bool</param>
		internal VGGroupAttributeListViewItem(VGSecurity.Membership.VGGroupProfileAttribute groupProfileAttribute, bool isSelected)
		{
			// A pre-selected row gets the same highlight background, colour 51,153,255, that the
			// selection handler applies.
			groupAttribute = groupProfileAttribute;
			if (isSelected)
			{
				this.ForeColor = Color.White;
				this.BackColor = Color.FromArgb(51, 153, 255);
			}
			// Text and the one subitem fill the Display Name and Description columns, and the list
			// sorts rows by Text.
			this.Text = groupProfileAttribute.DisplayName;
			this.SubItems.Add(groupProfileAttribute.Description);
		}
	}
}
