namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
   partial class frmMonitoringEventLogs
   {
      private System.ComponentModel.IContainer components = null;

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonitoringEventLogs));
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
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
         this.Rectangle = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.grdEventLogs)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.grdviewEventLogs)).BeginInit();
         this.toolStrip.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.panel1.SuspendLayout();
         this.header.SuspendLayout();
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
         this.grdviewEventLogs.OptionsCustomization.AllowGroup = false;
         this.grdviewEventLogs.OptionsMenu.EnableGroupPanelMenu = false;
         this.grdviewEventLogs.OptionsSelection.EnableAppearanceFocusedCell = false;
         this.grdviewEventLogs.OptionsView.ShowGroupPanel = false;
         this.grdviewEventLogs.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdviewEventLogs_FocusedRowChanged);
         this.grdviewEventLogs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdviewEventLogs_MouseDown);
         this.grdviewEventLogs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdviewEventLogs_MouseMove);
         // 
         // colDate
         // 
         this.colDate.AppearanceCell.Options.UseTextOptions = true;
         this.colDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         resources.ApplyResources(this.colDate, "colDate");
         this.colDate.DisplayFormat.FormatString = "F";
         this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.colDate.FieldName = "TimeStampLT";
         this.colDate.GroupFormat.FormatString = "D";
         this.colDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.colDate.Name = "colDate";
         this.colDate.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
         this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
         // 
         // colTitle
         // 
         this.colTitle.AppearanceCell.Options.UseTextOptions = true;
         this.colTitle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         resources.ApplyResources(this.colTitle, "colTitle");
         this.colTitle.FieldName = "Title";
         this.colTitle.Name = "colTitle";
         this.colTitle.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
         this.colTitle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
         // 
         // colUserName
         // 
         resources.ApplyResources(this.colUserName, "colUserName");
         this.colUserName.FieldName = "Username";
         this.colUserName.Name = "colUserName";
         this.colUserName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
         this.colUserName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
         // 
         // colEventId
         // 
         this.colEventId.AppearanceCell.Options.UseTextOptions = true;
         this.colEventId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         resources.ApplyResources(this.colEventId, "colEventId");
         this.colEventId.FieldName = "EventId";
         this.colEventId.Name = "colEventId";
         this.colEventId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
         this.colEventId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
         // 
         // colMachineName
         // 
         resources.ApplyResources(this.colMachineName, "colMachineName");
         this.colMachineName.FieldName = "MachineName";
         this.colMachineName.Name = "colMachineName";
         this.colMachineName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
         this.colMachineName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
         // 
         // colSeverity
         // 
         this.colSeverity.AppearanceCell.Options.UseTextOptions = true;
         this.colSeverity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         resources.ApplyResources(this.colSeverity, "colSeverity");
         this.colSeverity.FieldName = "Severity";
         this.colSeverity.Name = "colSeverity";
         this.colSeverity.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
         this.colSeverity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
         // 
         // txtMessage
         // 
         this.txtMessage.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.txtMessage, "txtMessage");
         this.txtMessage.Name = "txtMessage";
         this.txtMessage.ReadOnly = true;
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
            this.toolStripSeparator3});
         this.toolStrip.Name = "toolStrip";
         this.toolStrip.ShowItemToolTips = false;
         // 
         // firstToolStripButton
         // 
         this.firstToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.firstToolStripButton, "firstToolStripButton");
         this.firstToolStripButton.Name = "firstToolStripButton";
         this.firstToolStripButton.Click += new System.EventHandler(this.firstToolStripButton_Click);
         // 
         // previousToolStripButton
         // 
         this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.previousToolStripButton, "previousToolStripButton");
         this.previousToolStripButton.Name = "previousToolStripButton";
         this.previousToolStripButton.Click += new System.EventHandler(this.previousToolStripButton_Click);
         // 
         // positionToolStripTextBox
         // 
         resources.ApplyResources(this.positionToolStripTextBox, "positionToolStripTextBox");
         this.positionToolStripTextBox.Name = "positionToolStripTextBox";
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
         this.nextToolStripButton.Click += new System.EventHandler(this.nextToolStripButton_Click);
         // 
         // lastToolStripButton
         // 
         this.lastToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.lastToolStripButton, "lastToolStripButton");
         this.lastToolStripButton.Name = "lastToolStripButton";
         this.lastToolStripButton.Click += new System.EventHandler(this.lastToolStripButton_Click);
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
         this.numberOfRecordsToolStripTextBox.TextChanged += new System.EventHandler(this.numberOfRecordsToolStripTextBox_TextChanged);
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
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
         // 
         // tableLayoutPanel1
         // 
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         this.tableLayoutPanel1.Controls.Add(this.toolStrip, 0, 2);
         this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.header);
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         // 
         // header
         // 
         this.header.BackColor = System.Drawing.SystemColors.Control;
         this.header.CausesValidation = false;
         this.header.Controls.Add(this.Rectangle);
         this.header.Controls.Add(this.label1);
         resources.ApplyResources(this.header, "header");
         this.header.Image = ImageResource.magnifyglass;
         this.header.Name = "header";
         // 
         // Rectangle
         // 
         resources.ApplyResources(this.Rectangle, "Rectangle");
         this.Rectangle.BackColor = System.Drawing.Color.DarkRed;
         this.Rectangle.Name = "Rectangle";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.BackColor = System.Drawing.Color.White;
         this.label1.Name = "label1";
         // 
         // frmMonitoringEventLogs
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel1);
         this.Name = "frmMonitoringEventLogs";
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
         this.splitContainer1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.grdEventLogs)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.grdviewEventLogs)).EndInit();
         this.toolStrip.ResumeLayout(false);
         this.toolStrip.PerformLayout();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.header.ResumeLayout(false);
         this.header.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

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
      private System.Windows.Forms.ToolStripLabel lblTotalRecords;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private DevExpress.XtraGrid.GridControl grdEventLogs;
      private DevExpress.XtraGrid.Views.Grid.GridView grdviewEventLogs;
      private DevExpress.XtraGrid.Columns.GridColumn colDate;
      private DevExpress.XtraGrid.Columns.GridColumn colTitle;
      private DevExpress.XtraGrid.Columns.GridColumn colUserName;
      private DevExpress.XtraGrid.Columns.GridColumn colEventId;
      private DevExpress.XtraGrid.Columns.GridColumn colMachineName;
      private DevExpress.XtraGrid.Columns.GridColumn colSeverity;
      private System.Windows.Forms.SplitContainer splitContainer1;
      private System.Windows.Forms.RichTextBox txtMessage;
      private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Label Rectangle;
      private System.Windows.Forms.Label label1;
   }
}
