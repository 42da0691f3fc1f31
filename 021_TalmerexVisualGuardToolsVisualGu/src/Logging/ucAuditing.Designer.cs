namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    partial class ucAuditing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAuditing));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdEventLogs = new DevExpress.XtraGrid.GridControl();
            this.grdviewEventLogs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMachineName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.pnlGroupByMessage = new System.Windows.Forms.Panel();
            this.lblMsgGroupBySelected = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.firstToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.positionToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.countToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.nextToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.lastToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.numberOfRecordsToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.lblTotalRecords = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.filterGroupBox = new System.Windows.Forms.Panel();
            this.toggleSwitch1 = new DevExpress.XtraEditors.ToggleSwitch();
            this.cboApplication = new System.Windows.Forms.ComboBox();
            this.filterButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblApplicationFilter = new System.Windows.Forms.Label();
            this.cboSearchFilter = new System.Windows.Forms.ComboBox();
            this.cboGroupby = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.pnlControls = new System.Windows.Forms.FlowLayoutPanel();
            this.endDateLabel = new System.Windows.Forms.Label();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.pnlRight_Buttons = new System.Windows.Forms.Panel();
            this.editEventDescriptionsButton = new System.Windows.Forms.Button();
            this.clearLogButton = new System.Windows.Forms.Button();
            this.exportAsExcelbtn = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEventLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewEventLogs)).BeginInit();
            this.pnlGroupByMessage.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.filterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch1.Properties)).BeginInit();
            this.pnlRight_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grdEventLogs);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtMessage);
            // 
            // grdEventLogs
            // 
            resources.ApplyResources(this.grdEventLogs, "grdEventLogs");
            this.grdEventLogs.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdEventLogs.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdEventLogs.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdEventLogs.EmbeddedNavigator.Anchor")));
            this.grdEventLogs.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdEventLogs.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdEventLogs.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdEventLogs.EmbeddedNavigator.ImeMode")));
            this.grdEventLogs.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdEventLogs.EmbeddedNavigator.TextLocation")));
            this.grdEventLogs.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdEventLogs.EmbeddedNavigator.ToolTipIconType")));
            this.grdEventLogs.MainView = this.grdviewEventLogs;
            this.grdEventLogs.Name = "grdEventLogs";
            this.grdEventLogs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewEventLogs});
            // 
            // grdviewEventLogs
            // 
            this.grdviewEventLogs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDate,
            this.colTitle,
            this.colUserName,
            this.colEventId,
            this.colMachineName,
            this.colSeverity});
            this.grdviewEventLogs.GridControl = this.grdEventLogs;
            this.grdviewEventLogs.Name = "grdviewEventLogs";
            this.grdviewEventLogs.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdviewEventLogs.OptionsBehavior.Editable = false;
            this.grdviewEventLogs.OptionsCustomization.AllowSort = false;
            this.grdviewEventLogs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewEventLogs.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdviewEventLogs_CustomDrawGroupRow);
            this.grdviewEventLogs.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.grdviewEventLogs_CustomDrawEmptyForeground);
            this.grdviewEventLogs.EndGrouping += new System.EventHandler(this.grdviewEventLogs_EndGrouping_1);
            this.grdviewEventLogs.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdviewEventLogs_FocusedRowChanged);
            this.grdviewEventLogs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdviewEventLogs_MouseDown);
            this.grdviewEventLogs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdviewEventLogs_MouseMove);
            // 
            // colDate
            // 
            this.colDate.AppearanceCell.Options.UseTextOptions = true;
            this.colDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colDate, "colDate");
            this.colDate.DisplayFormat.FormatString = "f";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.FieldName = "TimeStampLT";
            this.colDate.GroupFormat.FormatString = "D";
            this.colDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colTitle
            // 
            this.colTitle.AppearanceCell.Options.UseTextOptions = true;
            this.colTitle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colTitle, "colTitle");
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUserName
            // 
            resources.ApplyResources(this.colUserName, "colUserName");
            this.colUserName.FieldName = "Username";
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colEventId
            // 
            this.colEventId.AppearanceCell.Options.UseTextOptions = true;
            this.colEventId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colEventId, "colEventId");
            this.colEventId.FieldName = "EventId";
            this.colEventId.Name = "colEventId";
            this.colEventId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colMachineName
            // 
            resources.ApplyResources(this.colMachineName, "colMachineName");
            this.colMachineName.FieldName = "MachineName";
            this.colMachineName.Name = "colMachineName";
            this.colMachineName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colSeverity
            // 
            this.colSeverity.AppearanceCell.Options.UseTextOptions = true;
            this.colSeverity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colSeverity, "colSeverity");
            this.colSeverity.FieldName = "Severity";
            this.colSeverity.Name = "colSeverity";
            this.colSeverity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // txtMessage
            // 
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            // 
            // pnlGroupByMessage
            // 
            this.pnlGroupByMessage.Controls.Add(this.lblMsgGroupBySelected);
            resources.ApplyResources(this.pnlGroupByMessage, "pnlGroupByMessage");
            this.pnlGroupByMessage.Name = "pnlGroupByMessage";
            // 
            // lblMsgGroupBySelected
            // 
            this.lblMsgGroupBySelected.ForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.lblMsgGroupBySelected, "lblMsgGroupBySelected");
            this.lblMsgGroupBySelected.Name = "lblMsgGroupBySelected";
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstToolStripButton,
            this.previousToolStripButton,
            this.positionToolStripTextBox,
            this.countToolStripLabel,
            this.nextToolStripButton,
            this.lastToolStripButton,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.numberOfRecordsToolStripTextBox,
            this.lblTotalRecords,
            this.toolStripSeparator2,
            this.exportToolStripButton,
            this.exportAsExcelbtn,
            this.refreshToolStripButton,
            this.toolStripSeparator3});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            // 
            // firstToolStripButton
            // 
            this.firstToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.firstToolStripButton, "firstToolStripButton");
            this.firstToolStripButton.Name = "firstToolStripButton";
            this.firstToolStripButton.Click += new System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.previousToolStripButton, "previousToolStripButton");
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Click += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // positionToolStripTextBox
            // 
            resources.ApplyResources(this.positionToolStripTextBox, "positionToolStripTextBox");
            this.positionToolStripTextBox.Name = "positionToolStripTextBox";
            this.positionToolStripTextBox.Leave += new System.EventHandler(this.positionToolStripTextBox_Leave);
            // 
            // countToolStripLabel
            // 
            this.countToolStripLabel.Name = "countToolStripLabel";
            resources.ApplyResources(this.countToolStripLabel, "countToolStripLabel");
            // 
            // nextToolStripButton
            // 
            this.nextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.nextToolStripButton, "nextToolStripButton");
            this.nextToolStripButton.Name = "nextToolStripButton";
            this.nextToolStripButton.Click += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // lastToolStripButton
            // 
            this.lastToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.lastToolStripButton, "lastToolStripButton");
            this.lastToolStripButton.Name = "lastToolStripButton";
            this.lastToolStripButton.Click += new System.EventHandler(this.bindingNavigatorMoveLastItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // numberOfRecordsToolStripTextBox
            // 
            this.numberOfRecordsToolStripTextBox.AutoToolTip = true;
            resources.ApplyResources(this.numberOfRecordsToolStripTextBox, "numberOfRecordsToolStripTextBox");
            this.numberOfRecordsToolStripTextBox.Name = "numberOfRecordsToolStripTextBox";
            this.numberOfRecordsToolStripTextBox.Leave += new System.EventHandler(this.numberOfRecordsToolStripTextBox_Leave);
            // 
            // lblTotalRecords
            // 
            this.lblTotalRecords.Name = "lblTotalRecords";
            resources.ApplyResources(this.lblTotalRecords, "lblTotalRecords");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // exportToolStripButton
            // 
            this.exportToolStripButton.Image = ImageResource._058_printer;
            resources.ApplyResources(this.exportToolStripButton, "exportToolStripButton");
            this.exportToolStripButton.Name = "exportToolStripButton";
            this.exportToolStripButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // refreshToolStripButton
            // 
            this.refreshToolStripButton.Image = ImageResource.Refresh;
            resources.ApplyResources(this.refreshToolStripButton, "refreshToolStripButton");
            this.refreshToolStripButton.Name = "refreshToolStripButton";
            this.refreshToolStripButton.Click += new System.EventHandler(this.refreshToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlGroupByMessage, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.filterGroupBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlRight_Buttons, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.toggleSwitch1);
            this.filterGroupBox.Controls.Add(this.cboApplication);
            this.filterGroupBox.Controls.Add(this.filterButton);
            this.filterGroupBox.Controls.Add(this.label1);
            this.filterGroupBox.Controls.Add(this.lblApplicationFilter);
            this.filterGroupBox.Controls.Add(this.cboSearchFilter);
            this.filterGroupBox.Controls.Add(this.cboGroupby);
            this.filterGroupBox.Controls.Add(this.label2);
            this.filterGroupBox.Controls.Add(this.startDateLabel);
            this.filterGroupBox.Controls.Add(this.pnlControls);
            this.filterGroupBox.Controls.Add(this.endDateLabel);
            this.filterGroupBox.Controls.Add(this.endDateTimePicker);
            this.filterGroupBox.Controls.Add(this.startDateTimePicker);
            resources.ApplyResources(this.filterGroupBox, "filterGroupBox");
            this.filterGroupBox.Name = "filterGroupBox";
            // 
            // toggleSwitch1
            // 
            resources.ApplyResources(this.toggleSwitch1, "toggleSwitch1");
            this.toggleSwitch1.Name = "toggleSwitch1";
            this.toggleSwitch1.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleSwitch1.Properties.GlyphAlignment")));
            this.toggleSwitch1.Properties.OffText = resources.GetString("toggleSwitch1.Properties.OffText");
            this.toggleSwitch1.Properties.OnText = resources.GetString("toggleSwitch1.Properties.OnText");
            this.toggleSwitch1.Toggled += new System.EventHandler(this.toggleSwitch1_Toggled);
            // 
            // cboApplication
            // 
            this.cboApplication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApplication.DropDownWidth = 150;
            this.cboApplication.FormattingEnabled = true;
            resources.ApplyResources(this.cboApplication, "cboApplication");
            this.cboApplication.Name = "cboApplication";
            // 
            // filterButton
            // 
            this.filterButton.Image = Properties.Resources.Search_16x16;
            resources.ApplyResources(this.filterButton, "filterButton");
            this.filterButton.Name = "filterButton";
            this.filterButton.UseCompatibleTextRendering = true;
            this.filterButton.UseVisualStyleBackColor = true;
            this.filterButton.Click += new System.EventHandler(this.filterButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblApplicationFilter
            // 
            resources.ApplyResources(this.lblApplicationFilter, "lblApplicationFilter");
            this.lblApplicationFilter.Name = "lblApplicationFilter";
            // 
            // cboSearchFilter
            // 
            this.cboSearchFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchFilter.DropDownWidth = 150;
            this.cboSearchFilter.FormattingEnabled = true;
            resources.ApplyResources(this.cboSearchFilter, "cboSearchFilter");
            this.cboSearchFilter.Name = "cboSearchFilter";
            this.cboSearchFilter.SelectedIndexChanged += new System.EventHandler(this.filterTypeComboBox_SelectedIndexChanged);
            // 
            // cboGroupby
            // 
            this.cboGroupby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupby.DropDownWidth = 150;
            this.cboGroupby.FormattingEnabled = true;
            this.cboGroupby.Items.AddRange(new object[] {
            resources.GetString("cboGroupby.Items"),
            resources.GetString("cboGroupby.Items1"),
            resources.GetString("cboGroupby.Items2"),
            resources.GetString("cboGroupby.Items3"),
            resources.GetString("cboGroupby.Items4")});
            resources.ApplyResources(this.cboGroupby, "cboGroupby");
            this.cboGroupby.Name = "cboGroupby";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // startDateLabel
            // 
            resources.ApplyResources(this.startDateLabel, "startDateLabel");
            this.startDateLabel.Name = "startDateLabel";
            // 
            // pnlControls
            // 
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.Name = "pnlControls";
            // 
            // endDateLabel
            // 
            resources.ApplyResources(this.endDateLabel, "endDateLabel");
            this.endDateLabel.Name = "endDateLabel";
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.Checked = false;
            resources.ApplyResources(this.endDateTimePicker, "endDateTimePicker");
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.ShowCheckBox = true;
            this.endDateTimePicker.ValueChanged += new System.EventHandler(this.startDateTimePicker_ValueChanged);
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.Checked = false;
            resources.ApplyResources(this.startDateTimePicker, "startDateTimePicker");
            this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.ShowCheckBox = true;
            this.startDateTimePicker.Value = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.startDateTimePicker.ValueChanged += new System.EventHandler(this.startDateTimePicker_ValueChanged);
            // 
            // pnlRight_Buttons
            // 
            this.pnlRight_Buttons.Controls.Add(this.editEventDescriptionsButton);
            this.pnlRight_Buttons.Controls.Add(this.clearLogButton);
            resources.ApplyResources(this.pnlRight_Buttons, "pnlRight_Buttons");
            this.pnlRight_Buttons.Name = "pnlRight_Buttons";
            // 
            // editEventDescriptionsButton
            // 
            resources.ApplyResources(this.editEventDescriptionsButton, "editEventDescriptionsButton");
            this.editEventDescriptionsButton.Name = "editEventDescriptionsButton";
            this.editEventDescriptionsButton.UseVisualStyleBackColor = true;
            this.editEventDescriptionsButton.Click += new System.EventHandler(this.editEventDescriptionsButton_Click);
            // 
            // clearLogButton
            // 
            resources.ApplyResources(this.clearLogButton, "clearLogButton");
            this.clearLogButton.Name = "clearLogButton";
            this.clearLogButton.UseVisualStyleBackColor = true;
            this.clearLogButton.Click += new System.EventHandler(this.clearLogButton_Click);
            // 
            // exportAsExcelbtn
            // 
            this.exportAsExcelbtn.Image = ImageResource._058_printer;
            resources.ApplyResources(this.exportAsExcelbtn, "exportAsExcelbtn");
            this.exportAsExcelbtn.Name = "exportAsExcelbtn";
            this.exportAsExcelbtn.Click += new System.EventHandler(this.exportAsExcelbtn_Click);
            // 
            // ucAuditing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucAuditing";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdEventLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewEventLogs)).EndInit();
            this.pnlGroupByMessage.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.filterGroupBox.ResumeLayout(false);
            this.filterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch1.Properties)).EndInit();
            this.pnlRight_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlGroupByMessage;
        private System.Windows.Forms.Label lblMsgGroupBySelected;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton firstToolStripButton;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripTextBox positionToolStripTextBox;
        private System.Windows.Forms.ToolStripLabel countToolStripLabel;
        private System.Windows.Forms.ToolStripButton nextToolStripButton;
        private System.Windows.Forms.ToolStripButton lastToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox numberOfRecordsToolStripTextBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton exportToolStripButton;
        private System.Windows.Forms.ToolStripButton refreshToolStripButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.ComboBox cboGroupby;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel pnlControls;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.DateTimePicker startDateTimePicker;
        private System.Windows.Forms.Label endDateLabel;
        private System.Windows.Forms.Label startDateLabel;
        private System.Windows.Forms.Button filterButton;
        private System.Windows.Forms.ComboBox cboSearchFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button clearLogButton;
        private System.Windows.Forms.Button editEventDescriptionsButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox txtMessage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraGrid.GridControl grdEventLogs;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewEventLogs;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colEventId;
        private DevExpress.XtraGrid.Columns.GridColumn colMachineName;
        private DevExpress.XtraGrid.Columns.GridColumn colSeverity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel lblTotalRecords;
        private System.Windows.Forms.ComboBox cboApplication;
        private System.Windows.Forms.Label lblApplicationFilter;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch1;
        private System.Windows.Forms.Panel filterGroupBox;
        private System.Windows.Forms.Panel pnlRight_Buttons;
        private System.Windows.Forms.ToolStripButton exportAsExcelbtn;
    }
}
