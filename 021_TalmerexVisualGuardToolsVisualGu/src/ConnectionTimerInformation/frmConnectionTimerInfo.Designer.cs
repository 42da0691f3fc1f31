namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.ConnectionTimerInformation
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
    using System.Drawing;
    using System.Windows.Forms;

    internal class frmConnectionTimerInfo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public frmConnectionTimerInfo(RepositoryNode repository)
        {
            InitializeComponent();
            // A Close button under the list (also Escape), for windows shown without a title bar.
            System.Windows.Forms.Button close = new System.Windows.Forms.Button { Text = SR.Keys.GetString("LogCloseButtonText"), DialogResult = System.Windows.Forms.DialogResult.Cancel, Size = new System.Drawing.Size(90, 25) };
            System.Windows.Forms.FlowLayoutPanel buttons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 33, FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft };
            buttons.Controls.Add(close);
            Controls.Add(buttons);
            CancelButton = close;
            FillConnectionTimerPropertiesData(repository);
        }

        private void FillConnectionTimerPropertiesData(RepositoryNode repository)
        {
            var list = repository.Runtime.Repository.Performance.GetGlobalPerformanceTracingInformation();
            var propList = new System.Collections.Generic.List<VGPerformanceTracingItemUI>();
            foreach (var item in list)
            {
                var propItem = new VGPerformanceTracingItemUI(item);
                propList.Add(propItem);
            }

            this.grdConnectionTimerProps.DataSource = propList;
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.grdConnectionTimerProps = new DevExpress.XtraGrid.GridControl();
            this.grdviewConnectionTimerProps = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcol_MethodName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemImageEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.grdcol_TotalCalls = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcol_TotalTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcol_AvgTime = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdConnectionTimerProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewConnectionTimerProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdConnectionTimerProps
            // 
            this.grdConnectionTimerProps.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.RelationName = "Level2";
            this.grdConnectionTimerProps.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.grdConnectionTimerProps.Location = new System.Drawing.Point(0, 0);
            this.grdConnectionTimerProps.LookAndFeel.SkinName = "Office 2010 Blue";
            this.grdConnectionTimerProps.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdConnectionTimerProps.MainView = this.grdviewConnectionTimerProps;
            this.grdConnectionTimerProps.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.grdConnectionTimerProps.Name = "grdConnectionTimerProps";
            this.grdConnectionTimerProps.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit2,
            this.repositoryItemCheckEdit2,
            this.repositoryItemPictureEdit2,
            this.repositoryItemHyperLinkEdit2,
            this.repositoryItemTextEdit1,
            this.repositoryItemImageComboBox1});
            this.grdConnectionTimerProps.Size = new System.Drawing.Size(783, 393);
            this.grdConnectionTimerProps.TabIndex = 16;
            this.grdConnectionTimerProps.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewConnectionTimerProps});
            // 
            // grdviewConnectionTimerProps
            // 
            this.grdviewConnectionTimerProps.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(224, 224, 224);
            this.grdviewConnectionTimerProps.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.grdviewConnectionTimerProps.Appearance.FocusedRow.BackColor = Color.RoyalBlue;
            this.grdviewConnectionTimerProps.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdviewConnectionTimerProps.Appearance.GroupRow.BackColor = Color.FromArgb(164, 199, 244);
            this.grdviewConnectionTimerProps.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdviewConnectionTimerProps.Appearance.HideSelectionRow.BackColor = Color.FromArgb(240, 248, 255);
            this.grdviewConnectionTimerProps.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdviewConnectionTimerProps.Appearance.OddRow.BackColor = Color.FromArgb(224, 224, 224);
            this.grdviewConnectionTimerProps.Appearance.OddRow.Options.UseBackColor = true;
            this.grdviewConnectionTimerProps.Appearance.SelectedRow.BackColor = Color.FromArgb(30, 144, 255);
            this.grdviewConnectionTimerProps.Appearance.SelectedRow.Options.UseBackColor = true;
            this.grdviewConnectionTimerProps.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcol_MethodName,
            this.grdcol_TotalCalls,
            this.grdcol_TotalTime,
            this.grdcol_AvgTime});
            this.grdviewConnectionTimerProps.GridControl = this.grdConnectionTimerProps;
            this.grdviewConnectionTimerProps.Name = "grdviewConnectionTimerProps";
            this.grdviewConnectionTimerProps.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdviewConnectionTimerProps.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdviewConnectionTimerProps.OptionsBehavior.Editable = false;
            this.grdviewConnectionTimerProps.OptionsCustomization.AllowColumnMoving = false;
            this.grdviewConnectionTimerProps.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewConnectionTimerProps.OptionsView.EnableAppearanceEvenRow = true;
            this.grdviewConnectionTimerProps.OptionsView.ShowAutoFilterRow = true;
            this.grdviewConnectionTimerProps.OptionsView.ShowGroupPanel = false;
            this.grdviewConnectionTimerProps.PaintStyleName = "Skin";
            // 
            // grdcol_MethodName
            // 
            this.grdcol_MethodName.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcol_MethodName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.grdcol_MethodName.Caption = "Method Name";
            this.grdcol_MethodName.FieldName = "MethodName";
            this.grdcol_MethodName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcol_MethodName.Name = "grdcol_MethodName";
            this.grdcol_MethodName.OptionsFilter.AllowAutoFilter = false;
            this.grdcol_MethodName.OptionsFilter.AllowFilter = false;
            this.grdcol_MethodName.Visible = true;
            this.grdcol_MethodName.VisibleIndex = 0;
            this.grdcol_MethodName.Width = 56;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemImageEdit2
            // 
            this.repositoryItemImageEdit2.AutoHeight = false;
            this.repositoryItemImageEdit2.Name = "repositoryItemImageEdit2";
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.ZoomAccelerationFactor = 1D;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.AutoHeight = false;
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit1.ContextImageOptions.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.databaseaccountnode1;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.ContextImageOptions.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources._283_user_edit;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // grdcol_TotalCalls
            // 
            this.grdcol_TotalCalls.Caption = "Total Calls";
            this.grdcol_TotalCalls.FieldName = "TotalCalls";
            this.grdcol_TotalCalls.Name = "grdcol_TotalCalls";
            this.grdcol_TotalCalls.Visible = true;
            this.grdcol_TotalCalls.VisibleIndex = 1;
            // 
            // grdcol_TotalTime
            // 
            this.grdcol_TotalTime.Caption = "Total Time Taken";
            this.grdcol_TotalTime.FieldName = "TotalTimeTaken";
            this.grdcol_TotalTime.Name = "grdcol_TotalTime";
            this.grdcol_TotalTime.Visible = true;
            this.grdcol_TotalTime.VisibleIndex = 2;
            // 
            // grdcol_AvgTime
            // 
            this.grdcol_AvgTime.Caption = "Average Time Taken";
            this.grdcol_AvgTime.FieldName = "AverageTimeTaken";
            this.grdcol_AvgTime.Name = "grdcol_AvgTime";
            this.grdcol_AvgTime.Visible = true;
            this.grdcol_AvgTime.VisibleIndex = 3;
            // 
            // frmConnectionTimerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 393);
            this.Controls.Add(this.grdConnectionTimerProps);
            this.Name = "frmConnectionTimerInfo";
            this.ShowIcon = false;
            this.Text = "Connection Information";
            ((System.ComponentModel.ISupportInitialize)(this.grdConnectionTimerProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewConnectionTimerProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private GridControl grdConnectionTimerProps;
        private GridView grdviewConnectionTimerProps;
        private GridColumn grdcol_MethodName;
        private GridColumn grdcol_TotalCalls;
        private GridColumn grdcol_TotalTime;
        private RepositoryItemImageEdit repositoryItemImageEdit2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private GridColumn grdcol_AvgTime;
    }

    internal class VGPerformanceTracingItemUI
    {
        private Talmerex.VisualGuard.Security.Membership.VGPerformanceTracingItem _item;

        internal VGPerformanceTracingItemUI(Talmerex.VisualGuard.Security.Membership.VGPerformanceTracingItem item)
        {
            _item = item;
        }

        public string MethodName
        {
            get
            {
                return _item.MethodName;
            }
        }

        public string TotalCalls
        {
            get
            {
                return _item.NumberOfCalls.ToString();
            }
        }

        public string TotalTimeTaken
        {
            get
            {
                return _item.TotalTime.ToString();
            }
        }

        public string AverageTimeTaken
        {
            get
            {
                return _item.AverageTimeTaken.ToString();
            }
        }
    }

}
