/*
 * Shows an editable, ordered list of multi-factor authentication preferences in a DevExpress grid,
 * plus icons for whether email and SMS delivery are allowed. SetValues must be called first: it
 * stores the runtime and policy type, works out whether saving is permitted and, for the
 * repository policy, builds the preference list. RefreshMFARepositoryPolicy then binds that list
 * to the grid, sorted by priority. Mouse handlers share a GridHitInfo field: MouseMove records
 * which row and cell is under the pointer, and MouseDown uses it to swap the priorities of
 * neighbouring rows before rebinding. RowStyle colours rows by transport mode against the allowed
 * flags.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.MFAPolicy
{
    public class ucMFAPolicy : UserControl
    {
	    #region Fields

	    MFAPolicyType _policyType;
	    VGSecurityRuntime _runtime;
	    /// <summary>
	    /// Set in SetValues from the administration permission check; it only drives whether
	    /// btnSave is enabled.
	    /// </summary>
	    bool canUpdate;

	    bool isAllowedEmail;
	    bool isAllowedSMS;

	    #endregion

	    #region Instanciation

	    public ucMFAPolicy()
	    {
		    this.InitializeComponent();

	        CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdMFAPreferences);
            this.PrepareListForHandCursorColumns(); // build list of columns

        }

		#endregion

		#region Events

		public event EventHandler OnSaved;

		public event EventHandler OnCanceled;

		#endregion

		#region Properties

		internal VGMFARepositoryPolicy RepositoryPolicy { get; set; }

		internal VGMFAApplicationPolicy ApplicationPolicy { get; set; }

		#endregion

		#region Methods


		/// <summary>
		/// Must run before RefreshMFARepositoryPolicy. Only the Repository branch fills
		/// RepositoryPolicyPreferences, and Refresh, RowStyle and the mouse handlers rely on that
		/// list and on the flags set here.
		/// </summary>
		public void SetValues(VGSecurityRuntime runtime, MFAPolicyType type, VGApplication objVGApp)
		{
			_runtime = runtime;
			_policyType = type;

            if (_policyType == MFAPolicyType.Repository)
            {
                // The repository check takes no application, while the application branch checks
                // against objVGApp.
                this.canUpdate = _runtime.Administration.CanUpdateMFAPolicy();
                this.RepositoryPolicyPreferences = this.CreateList();
            }
            else
            {
                this.canUpdate = _runtime.Administration.CanUpdateMFAPolicy(objVGApp);
            }

            this.isAllowedEmail = _runtime.MFALicence.AllowEmail;
		    this.isAllowedSMS = _runtime.MFALicence.AllowSMS;


		    isAllowedSMS = true;
		    isAllowedEmail = false;

            if (this.isAllowedEmail)
            {
                pic_AllowEmail.Image = ImageResource.completed_16x16;
            }
		    else
		    {
                pic_AllowEmail.Image = ImageResource.setup_delete_item;
            }

		    if (this.isAllowedSMS)
		    {
                pic_AllowSMS.Image = ImageResource.completed_16x16;
            }
		    else
		    {
                pic_AllowSMS.Image = ImageResource.setup_delete_item;
            }

            // Saving stays disabled whenever the permission check for the chosen policy type
            // returned false.
            btnSave.Enabled = canUpdate;
		}

		private void UpdateMFAApplicationPolicy()
		{
			// The using block restores the cursor when the WaitCursor is disposed, even if an
			// exception is caught below.
			using (new WaitCursor())
			{

				try
				{
					switch (this._policyType)
					{
						case MFAPolicyType.Application:
							{
								break;
							}
					}
				}
				catch (Exception ex)
				{
					// Errors are shown in a dialog instead of being rethrown, so the caller
					// continues normally.
					UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
					form.MessageText = ex.Message;
					form.ShowDialog();
				}
			}

		}

		/// <summary>
		/// Looks up the policy for the runtime's current application, not for the VGApplication
		/// passed to SetValues.
		/// </summary>
		internal VGMFAApplicationPolicy LoadMFAApplicationPolicy()
		{
			VGApplication application = _runtime.Application.GetCurrentApplication();
			return (_runtime.MFA.GetApplicationPolicy(application));
		}
		
	    /// <summary>
	    /// Builds six preferences with distinct AuthMode and TransportMode pairs and priorities 1
	    /// to 6. OTP with Email, SMS and Email_SMS gets 1 to 3, and Link with the same three
	    /// transports gets 4 to 6. ChangePriority relies on each pair being unique.
	    /// </summary>
	    internal List<MFAPreference> CreateList()
	    {
	        List<MFAPreference> tmp = new List<MFAPreference>();
            MFAPreference preference =  new MFAPreference();

            preference.Priority = 1;
            preference.AuthMode = VGMFAAuthMode.OTP;
            preference.TransportMode = VGMFATransportMode.Email;
	        tmp.Add(preference);

	        preference = new MFAPreference();
            preference.Priority = 2;
            preference.AuthMode = VGMFAAuthMode.OTP;
            preference.TransportMode = VGMFATransportMode.SMS;
            tmp.Add(preference);

            preference = new MFAPreference();
            preference.Priority = 3;
            preference.AuthMode = VGMFAAuthMode.OTP;
            preference.TransportMode = VGMFATransportMode.Email_SMS;
            tmp.Add(preference);

            preference = new MFAPreference();
            preference.Priority = 4;
            preference.AuthMode = VGMFAAuthMode.Link;
            preference.TransportMode = VGMFATransportMode.Email;
            tmp.Add(preference);

            preference = new MFAPreference();
            preference.Priority = 5;
            preference.AuthMode = VGMFAAuthMode.Link;
            preference.TransportMode = VGMFATransportMode.SMS;
            tmp.Add(preference);

            preference = new MFAPreference();
            preference.Priority = 6;
            preference.AuthMode = VGMFAAuthMode.Link;
            preference.TransportMode = VGMFATransportMode.Email_SMS;
            tmp.Add(preference);

	        return tmp;
	    }

        /// <summary>
        /// The working copy whose Priority values are swapped by ChangePriority and re-sorted on
        /// each refresh.
        /// </summary>
        List<MFAPreference> RepositoryPolicyPreferences { get; set; }

        internal void RefreshMFARepositoryPolicy()
	    {

	        // The grid has sorting turned off, so row order comes only from this descending sort.
	        // The entry with priority 6 is shown first, and the one with priority 1 last.
	        List<MFAPreference> lstTmp = this.RepositoryPolicyPreferences.OrderByDescending(x => x.Priority).ToList();
            // A new list is assigned on every call, which makes the grid rebind and show the
            // swapped priorities in their new order.
            this.grdMFAPreferences.DataSource = lstTmp;
        }


	    /// <summary>
	    /// Returns null for any policy type other than Repository or Application.
	    /// </summary>
	    VGIMFAPolicy LoadMFAPolicy()
		{
			VGIMFAPolicy policy = null;

			switch (this._policyType)
			{
				case MFAPolicyType.Repository:
					{
						policy = _runtime.MFA.GetRepositoryPolicy();
						break;
					}
				case MFAPolicyType.Application:
					{
						VGApplication application = _runtime.Application.GetCurrentApplication();
						policy = _runtime.MFA.GetApplicationPolicy(application);
						break;
					}
			}

			return policy;
		}

        /// <summary>
        /// These strings must match the FieldName of grdcolUp and grdcolDown set in
        /// InitializeComponent. Otherwise the click and cursor checks never match a column.
        /// </summary>
        readonly string ImageUpColumn = "ImgUp";
        readonly string ImageDownColumn = "ImgDown";

        /// <summary>
        /// Guards PrepareListForHandCursorColumns so that repeated calls do not clear and refill
        /// the list.
        /// </summary>
        bool IsHandCursorColsFilled = false;
        List<string> lstHandCursorColumns = new List<string>();

        /// <summary>
        /// Set by MouseMove to the data row under the pointer and read by MouseDown, so a click
        /// acts on the cell last hovered.
        /// </summary>
        GridHitInfo downHitInfo = null;

        #endregion


        private void PrepareListForHandCursorColumns()
        {
            if (IsHandCursorColsFilled)
            {
                return;
            }

            lstHandCursorColumns.Clear();

            //add columns to list for which hand cursor is appropriate
            lstHandCursorColumns.Add(this.ImageUpColumn);
            lstHandCursorColumns.Add(this.ImageDownColumn);

            IsHandCursorColsFilled = true;

        }

        /// <summary>
        /// Swaps the Priority values of two preferences. Entries are located in
        /// RepositoryPolicyPreferences by their AuthMode and TransportMode pair, not by reference.
        /// </summary>
        void ChangePriority(MFAPreference preference1, MFAPreference preference2)
        {
            if (preference1 == null || preference2 == null)
            {
                // At the first or last grid row there is no neighbouring MFAPreference, so the
                // other argument is null and nothing changes.
                return;
            }

            // The first priority is saved before it is overwritten, so the second entry can
            // receive it.
            int tmpPriority = preference1.Priority;

            this.RepositoryPolicyPreferences.Find(x => x.AuthMode == preference1.AuthMode && x.TransportMode == preference1.TransportMode).Priority = preference2.Priority;
            this.RepositoryPolicyPreferences.Find(x => x.AuthMode == preference2.AuthMode && x.TransportMode == preference2.TransportMode).Priority = tmpPriority;
       }

        private void grdviewMFAPreferences_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // No hit info is computed here. If MouseMove cleared downHitInfo, for example
                // because a modifier key was held, the click is ignored.
                if ((downHitInfo != null) && downHitInfo.InRowCell)
                {
                    //check mouse button which has been down
                    if (e.Button == MouseButtons.Left)
                    {
                        //get the preference clicked
                        MFAPreference preferenceOnRowDown = grdviewMFAPreferences.GetRow(downHitInfo.RowHandle) as MFAPreference;

                        // Example: row 1 shows priority 5 and row 0 shows priority 6. Clicking
                        // ImgUp on row 1 swaps them, so row 1's entry gets 6 and moves to the top
                        // after the refresh.
                        if (downHitInfo.Column.FieldName ==ImageUpColumn)
                        {
                            //change priority
                            ChangePriority(preferenceOnRowDown, grdviewMFAPreferences.GetRow(downHitInfo.RowHandle - 1) as MFAPreference);
                        }
                        else if (downHitInfo.Column.FieldName == ImageDownColumn)
                        {
                            //change priority
                            ChangePriority(preferenceOnRowDown, grdviewMFAPreferences.GetRow(downHitInfo.RowHandle + 1) as MFAPreference);
                        }

                        // Runs after any left click in a data cell, including clicks outside the
                        // arrow columns, which simply redisplays the same order.
                        RefreshMFARepositoryPolicy();
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
                form.MessageText = ex.Message;
                form.ShowDialog();
            }
        }

        private void grdviewMFAPreferences_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //check for current grid view
                GridView grdView = sender as GridView;
                // Reset on every move, so a stale row is never used by a later click.
                downHitInfo = null;

                // While Ctrl, Shift or Alt is held, the cursor is left as it was and clicks do
                // nothing.
                if (Control.ModifierKeys != Keys.None)
                {
                    return;
                }

                //check hit info
                GridHitInfo grdHitInfo = grdView.CalcHitInfo(new Point(e.X, e.Y));
                // Negative row handles are not data rows, so only real rows are recorded for
                // MouseDown.
                if (grdHitInfo.RowHandle >= 0)
                {
                    downHitInfo = grdHitInfo; 
                }

                //some conditions for showing appropriate hand cursor
                if (grdHitInfo.RowHandle >= 0)
                {
                    if (grdHitInfo.InRowCell)
                    {
                        if (grdHitInfo.Column != null)
                        {
                            // The hand cursor appears only over the up and down arrow columns.
                            if (lstHandCursorColumns.Contains(grdHitInfo.Column.FieldName))
                            {
                                this.grdMFAPreferences.Cursor = Cursors.Hand;
                            }
                            else
                            {
                                this.grdMFAPreferences.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else
                {
                    //otherwise - default cursor
                    this.grdMFAPreferences.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
                form.MessageText = ex.Message;
                form.ShowDialog();
            }
        }

        private void grdviewMFAPreferences_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                String authMode = Convert.ToString(this.grdviewMFAPreferences.GetRowCellValue(e.RowHandle, "AuthMode"));
                String transportMode = Convert.ToString(this.grdviewMFAPreferences.GetRowCellValue(e.RowHandle, "TransportMode"));


                // Email and SMS are checked in turn, and the SMS check runs last, so its colour
                // wins when both flags are false. With both false, an Email row turns pink and is
                // then reset to green.
                if (!isAllowedEmail)
                {
                    // The check matches the enum name as a substring, so an Email_SMS row matches
                    // both the Email check and the SMS check.
                    if (transportMode.Contains(VGMFATransportMode.Email.ToString()))
                    {
                        e.Appearance.BackColor = Color.LightPink;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                    }
                }

                if (!this.isAllowedSMS)
                {
                    if (transportMode.Contains(VGMFATransportMode.SMS.ToString()))
                    {
                        e.Appearance.BackColor = Color.LightPink;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                    }
                }
            }
            // Gives this appearance precedence over the view's built-in row appearances, such as
            // odd and selected rows.
            e.HighPriority = true;
        }

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private IContainer components = null;

		private System.Windows.Forms.Label label1;
		private DevExpress.XtraGrid.GridControl grdMFAPreferences;
		private DevExpress.XtraGrid.Views.Grid.GridView grdviewMFAPreferences;
		private DevExpress.XtraGrid.Columns.GridColumn grdcolUp;
		private DevExpress.XtraGrid.Columns.GridColumn grdcolDown;
		private DevExpress.XtraGrid.Columns.GridColumn grdcolTransportMode;
		private DevExpress.XtraGrid.Columns.GridColumn grdcolAuthMode;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemEditAttribute;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemDelete;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemDeleteAttribute;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		/// <summary>
		/// Limited to 0 through 10 by the Maximum set in InitializeComponent, with the default
		/// minimum of 0.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nmGraceLogins;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraGrid.Columns.GridColumn grdcolPriority;
		private System.Windows.Forms.Panel panel4;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox pic_AllowSMS;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox pic_AllowEmail;

		/// <summary>
		/// Builds a five-row table containing the grace-login counter, the allow icons, a label,
		/// the grid and the Save and Cancel buttons. The grid view is read-only and cannot be
		/// sorted, filtered or have its columns moved. RowStyle, MouseDown and MouseMove are wired
		/// to the handlers above.
		/// </summary>
		void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMFAPolicy));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.label1 = new System.Windows.Forms.Label();
            this.grdMFAPreferences = new DevExpress.XtraGrid.GridControl();
            this.grdviewMFAPreferences = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolPriority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolTransportMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolAuthMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemEditAttribute = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemDeleteAttribute = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nmGraceLogins = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pic_AllowSMS = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pic_AllowEmail = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdMFAPreferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewMFAPreferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEditAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDeleteAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmGraceLogins)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AllowSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AllowEmail)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grdMFAPreferences
            // 
            resources.ApplyResources(this.grdMFAPreferences, "grdMFAPreferences");
            gridLevelNode1.RelationName = "Level1";
            this.grdMFAPreferences.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdMFAPreferences.LookAndFeel.SkinName = "VS2010";
            this.grdMFAPreferences.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdMFAPreferences.MainView = this.grdviewMFAPreferences;
            this.grdMFAPreferences.Name = "grdMFAPreferences";
            this.grdMFAPreferences.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2,
            this.repositoryItemEditAttribute,
            this.repositoryItemDeleteAttribute,
            this.repositoryItemDelete,
            this.repositoryItemPictureEdit1,
            this.repositoryItemPictureEdit2});
            this.grdMFAPreferences.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewMFAPreferences,
            this.gridView1});
            // 
            // grdviewMFAPreferences
            // 
            this.grdviewMFAPreferences.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMFAPreferences.Appearance.FocusedRow.BackColor")));
            this.grdviewMFAPreferences.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdviewMFAPreferences.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMFAPreferences.Appearance.GroupRow.BackColor")));
            this.grdviewMFAPreferences.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdviewMFAPreferences.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMFAPreferences.Appearance.HideSelectionRow.BackColor")));
            this.grdviewMFAPreferences.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdviewMFAPreferences.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMFAPreferences.Appearance.OddRow.BackColor")));
            this.grdviewMFAPreferences.Appearance.OddRow.Options.UseBackColor = true;
            this.grdviewMFAPreferences.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMFAPreferences.Appearance.SelectedRow.BackColor")));
            this.grdviewMFAPreferences.Appearance.SelectedRow.Options.UseBackColor = true;
            this.grdviewMFAPreferences.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolUp,
            this.grdcolDown,
            this.grdcolPriority,
            this.grdcolTransportMode,
            this.grdcolAuthMode});
            this.grdviewMFAPreferences.GridControl = this.grdMFAPreferences;
            this.grdviewMFAPreferences.Name = "grdviewMFAPreferences";
            this.grdviewMFAPreferences.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdviewMFAPreferences.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdviewMFAPreferences.OptionsBehavior.Editable = false;
            this.grdviewMFAPreferences.OptionsCustomization.AllowColumnMoving = false;
            this.grdviewMFAPreferences.OptionsCustomization.AllowFilter = false;
            this.grdviewMFAPreferences.OptionsCustomization.AllowSort = false;
            this.grdviewMFAPreferences.OptionsFilter.AllowFilterEditor = false;
            this.grdviewMFAPreferences.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewMFAPreferences.OptionsView.EnableAppearanceEvenRow = true;
            this.grdviewMFAPreferences.OptionsView.ShowGroupPanel = false;
            this.grdviewMFAPreferences.PaintStyleName = "Skin";
            this.grdviewMFAPreferences.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grdviewMFAPreferences_RowStyle);
            this.grdviewMFAPreferences.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdviewMFAPreferences_MouseDown);
            this.grdviewMFAPreferences.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdviewMFAPreferences_MouseMove);
            // 
            // grdcolUp
            // 
            this.grdcolUp.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolUp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolUp.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolUp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolUp, "grdcolUp");
            this.grdcolUp.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdcolUp.FieldName = "ImgUp";
            this.grdcolUp.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolUp.Name = "grdcolUp";
            this.grdcolUp.OptionsColumn.AllowEdit = false;
            this.grdcolUp.OptionsFilter.AllowAutoFilter = false;
            this.grdcolUp.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // grdcolDown
            // 
            this.grdcolDown.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolDown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolDown.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolDown.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolDown, "grdcolDown");
            this.grdcolDown.ColumnEdit = this.repositoryItemPictureEdit2;
            this.grdcolDown.FieldName = "ImgDown";
            this.grdcolDown.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolDown.Name = "grdcolDown";
            this.grdcolDown.OptionsColumn.AllowEdit = false;
            this.grdcolDown.OptionsFilter.AllowAutoFilter = false;
            this.grdcolDown.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // grdcolPriority
            // 
            resources.ApplyResources(this.grdcolPriority, "grdcolPriority");
            this.grdcolPriority.FieldName = "Priority";
            this.grdcolPriority.Name = "grdcolPriority";
            // 
            // grdcolTransportMode
            // 
            resources.ApplyResources(this.grdcolTransportMode, "grdcolTransportMode");
            this.grdcolTransportMode.FieldName = "TransportMode";
            this.grdcolTransportMode.Name = "grdcolTransportMode";
            // 
            // grdcolAuthMode
            // 
            resources.ApplyResources(this.grdcolAuthMode, "grdcolAuthMode");
            this.grdcolAuthMode.FieldName = "AuthMode";
            this.grdcolAuthMode.Name = "grdcolAuthMode";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemEditAttribute
            // 
            resources.ApplyResources(this.repositoryItemEditAttribute, "repositoryItemEditAttribute");
            this.repositoryItemEditAttribute.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemEditAttribute.Buttons"))), resources.GetString("repositoryItemEditAttribute.Buttons1"), ((int)(resources.GetObject("repositoryItemEditAttribute.Buttons2"))), ((bool)(resources.GetObject("repositoryItemEditAttribute.Buttons3"))), ((bool)(resources.GetObject("repositoryItemEditAttribute.Buttons4"))), ((bool)(resources.GetObject("repositoryItemEditAttribute.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemEditAttribute.Buttons6"), resources.GetObject("repositoryItemEditAttribute.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemEditAttribute.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemEditAttribute.Buttons9"))))});
            this.repositoryItemEditAttribute.Name = "repositoryItemEditAttribute";
            this.repositoryItemEditAttribute.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemDeleteAttribute
            // 
            resources.ApplyResources(this.repositoryItemDeleteAttribute, "repositoryItemDeleteAttribute");
            this.repositoryItemDeleteAttribute.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDeleteAttribute.Buttons"))))});
            this.repositoryItemDeleteAttribute.Name = "repositoryItemDeleteAttribute";
            // 
            // repositoryItemDelete
            // 
            resources.ApplyResources(this.repositoryItemDelete, "repositoryItemDelete");
            this.repositoryItemDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDelete.Name = "repositoryItemDelete";
            this.repositoryItemDelete.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdMFAPreferences;
            this.gridView1.Name = "gridView1";
            // 
            // nmGraceLogins
            // 
            resources.ApplyResources(this.nmGraceLogins, "nmGraceLogins");
            this.nmGraceLogins.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmGraceLogins.Name = "nmGraceLogins";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.grdMFAPreferences, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.nmGraceLogins);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.pic_AllowSMS);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.pic_AllowEmail);
            this.panel4.Controls.Add(this.label3);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // pic_AllowSMS
            // 
            this.pic_AllowSMS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pic_AllowSMS, "pic_AllowSMS");
            this.pic_AllowSMS.Name = "pic_AllowSMS";
            this.pic_AllowSMS.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pic_AllowEmail
            // 
            this.pic_AllowEmail.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pic_AllowEmail, "pic_AllowEmail");
            this.pic_AllowEmail.Name = "pic_AllowEmail";
            this.pic_AllowEmail.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ucMFAPolicy
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucMFAPolicy";
            ((System.ComponentModel.ISupportInitialize)(this.grdMFAPreferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewMFAPreferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEditAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDeleteAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmGraceLogins)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AllowSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AllowEmail)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

	}
}
