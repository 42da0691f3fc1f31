namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusBar statusBar;
        private MainUserControl mainUserControl;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem developersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gettingStartedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem howToIntegrateVisualGuardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aSPNet20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wCFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem winFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox searchtoolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton backToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previous1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previous2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previous3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previous4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previous5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previous6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton forwardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem next1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem next2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem next3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem next4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem next5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem next6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRepositoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visualGuardConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem visualGuardWebConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mVCApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wpfApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerBuilderApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_switchTo32BitsMode;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem_SwitchTo_Separator;
        private System.Windows.Forms.ToolStripMenuItem powerbuilderDevelopersGuideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactSupportCenterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mainUserControl = new MainUserControl();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRepositoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_switchTo32BitsMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SwitchTo_Separator = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualGuardConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.developersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerbuilderDevelopersGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.gettingStartedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToIntegrateVisualGuardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSPNet20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wCFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wpfApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.winFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mVCApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerBuilderApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.visualGuardWebConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.contactSupportCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.backToolStripMenuItem = new System.Windows.Forms.ToolStripSplitButton();
            this.previous1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previous2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previous3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previous4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previous5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previous6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardToolStripMenuItem = new System.Windows.Forms.ToolStripSplitButton();
            this.next1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.next2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.next3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.next4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.next5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.next6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.previousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchtoolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.nextSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = false;
            this.toolStripContainer.ContentPanel.Controls.Add(this.mainUserControl);
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.LeftToolStripPanelVisible = false;
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.RightToolStripPanelVisible = false;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // mainUserControl
            // 
            resources.ApplyResources(this.mainUserControl, "mainUserControl");
            this.mainUserControl.LogViewVisible = false;
            this.mainUserControl.Name = "mainUserControl";
            this.mainUserControl.SelectNodeChanged += new Talmerex.VisualGuard.Common.UI.Nodes.UINodeEventHandler(this.OnSelectedNodeChanged);
            this.mainUserControl.LogViewVisibleChanged += new System.EventHandler(this.mainUserControl_LogViewVisibleChanged);
            this.mainUserControl.ToolStripItemRegistered += new Talmerex.VisualGuard.Common.UI.Nodes.ToolStripItemRegisteredEventHandler(this.mainUserControl_ToolStripItemRegistered);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.actionToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripSeparator,
            this.backToolStripMenuItem,
            this.forwardToolStripMenuItem,
            this.toolStripSeparator2,
            this.previousToolStripMenuItem,
            this.searchtoolStripComboBox,
            this.nextSearchToolStripMenuItem});
            this.toolStrip.Name = "toolStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRepositoryToolStripMenuItem,
            this.findToolStripMenuItem,
            this.editConfigToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshToolStripMenuItem,
            this.logViewToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItem_switchTo32BitsMode,
            this.toolStripMenuItem_SwitchTo_Separator,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // addRepositoryToolStripMenuItem
            // 
            this.addRepositoryToolStripMenuItem.Name = "addRepositoryToolStripMenuItem";
            resources.ApplyResources(this.addRepositoryToolStripMenuItem, "addRepositoryToolStripMenuItem");
            this.addRepositoryToolStripMenuItem.Click += new System.EventHandler(this.addRepositoryToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // editConfigToolStripMenuItem
            // 
            this.editConfigToolStripMenuItem.Name = "editConfigToolStripMenuItem";
            resources.ApplyResources(this.editConfigToolStripMenuItem, "editConfigToolStripMenuItem");
            this.editConfigToolStripMenuItem.Click += new System.EventHandler(this.editConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // refreshToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // logViewToolStripMenuItem
            // 
            resources.ApplyResources(this.logViewToolStripMenuItem, "logViewToolStripMenuItem");
            this.logViewToolStripMenuItem.Name = "logViewToolStripMenuItem";
            this.logViewToolStripMenuItem.Click += new System.EventHandler(this.logViewMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripMenuItem_switchTo32BitsMode
            // 
            this.toolStripMenuItem_switchTo32BitsMode.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.SwitchVersion_16x16;
            this.toolStripMenuItem_switchTo32BitsMode.Name = "toolStripMenuItem_switchTo32BitsMode";
            resources.ApplyResources(this.toolStripMenuItem_switchTo32BitsMode, "toolStripMenuItem_switchTo32BitsMode");
            this.toolStripMenuItem_switchTo32BitsMode.Click += new System.EventHandler(this.switchTo32BitsModeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_SwitchTo_Separator
            // 
            this.toolStripMenuItem_SwitchTo_Separator.Name = "toolStripMenuItem_SwitchTo_Separator";
            resources.ApplyResources(this.toolStripMenuItem_SwitchTo_Separator, "toolStripMenuItem_SwitchTo_Separator");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            resources.ApplyResources(this.actionToolStripMenuItem, "actionToolStripMenuItem");
            this.actionToolStripMenuItem.DropDownOpening += new System.EventHandler(this.actionToolStripMenuItem_DropDownOpening);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visualGuardConsoleToolStripMenuItem,
            this.developersToolStripMenuItem,
            this.powerbuilderDevelopersGuideToolStripMenuItem,
            this.toolStripMenuItem2,
            this.gettingStartedToolStripMenuItem,
            this.howToIntegrateVisualGuardToolStripMenuItem,
            this.toolStripSeparator1,
            this.visualGuardWebConsoleToolStripMenuItem,
            this.toolStripSeparator5,
            this.contactSupportCenterToolStripMenuItem,
            this.toolStripMenuItem3,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // visualGuardConsoleToolStripMenuItem
            // 
            this.visualGuardConsoleToolStripMenuItem.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.WinConsoleHelp;
            this.visualGuardConsoleToolStripMenuItem.Name = "visualGuardConsoleToolStripMenuItem";
            resources.ApplyResources(this.visualGuardConsoleToolStripMenuItem, "visualGuardConsoleToolStripMenuItem");
            this.visualGuardConsoleToolStripMenuItem.Click += new System.EventHandler(this.visualGuardConsoleToolStripMenuItem_Click);
            // 
            // developersToolStripMenuItem
            // 
            this.developersToolStripMenuItem.Name = "developersToolStripMenuItem";
            resources.ApplyResources(this.developersToolStripMenuItem, "developersToolStripMenuItem");
            this.developersToolStripMenuItem.Click += new System.EventHandler(this.developerGuideMenuItem_Click);
            // 
            // powerbuilderDevelopersGuideToolStripMenuItem
            // 
            this.powerbuilderDevelopersGuideToolStripMenuItem.Name = "powerbuilderDevelopersGuideToolStripMenuItem";
            resources.ApplyResources(this.powerbuilderDevelopersGuideToolStripMenuItem, "powerbuilderDevelopersGuideToolStripMenuItem");
            this.powerbuilderDevelopersGuideToolStripMenuItem.Click += new System.EventHandler(this.powerbuilderDevelopersGuideToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // gettingStartedToolStripMenuItem
            // 
            this.gettingStartedToolStripMenuItem.Name = "gettingStartedToolStripMenuItem";
            resources.ApplyResources(this.gettingStartedToolStripMenuItem, "gettingStartedToolStripMenuItem");
            this.gettingStartedToolStripMenuItem.Click += new System.EventHandler(this.gettingStartedMenuItem_Click);
            // 
            // howToIntegrateVisualGuardToolStripMenuItem
            // 
            this.howToIntegrateVisualGuardToolStripMenuItem.AutoToolTip = true;
            this.howToIntegrateVisualGuardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aSPNet20ToolStripMenuItem,
            this.wCFToolStripMenuItem,
            this.wpfApplicationToolStripMenuItem,
            this.winFormToolStripMenuItem,
            this.mVCApplicationToolStripMenuItem,
            this.powerBuilderApplicationToolStripMenuItem});
            this.howToIntegrateVisualGuardToolStripMenuItem.Name = "howToIntegrateVisualGuardToolStripMenuItem";
            resources.ApplyResources(this.howToIntegrateVisualGuardToolStripMenuItem, "howToIntegrateVisualGuardToolStripMenuItem");
            // 
            // aSPNet20ToolStripMenuItem
            // 
            this.aSPNet20ToolStripMenuItem.AutoToolTip = true;
            this.aSPNet20ToolStripMenuItem.Name = "aSPNet20ToolStripMenuItem";
            resources.ApplyResources(this.aSPNet20ToolStripMenuItem, "aSPNet20ToolStripMenuItem");
            this.aSPNet20ToolStripMenuItem.Click += new System.EventHandler(this.ASPNET2_0MenuItem_Click);
            // 
            // wCFToolStripMenuItem
            // 
            this.wCFToolStripMenuItem.AutoToolTip = true;
            this.wCFToolStripMenuItem.Name = "wCFToolStripMenuItem";
            resources.ApplyResources(this.wCFToolStripMenuItem, "wCFToolStripMenuItem");
            this.wCFToolStripMenuItem.Click += new System.EventHandler(this.wCFMenuItem_Click);
            // 
            // wpfApplicationToolStripMenuItem
            // 
            this.wpfApplicationToolStripMenuItem.Name = "wpfApplicationToolStripMenuItem";
            resources.ApplyResources(this.wpfApplicationToolStripMenuItem, "wpfApplicationToolStripMenuItem");
            this.wpfApplicationToolStripMenuItem.Click += new System.EventHandler(this.wpfApplicationToolStripMenuItem_Click);
            // 
            // winFormToolStripMenuItem
            // 
            this.winFormToolStripMenuItem.Name = "winFormToolStripMenuItem";
            resources.ApplyResources(this.winFormToolStripMenuItem, "winFormToolStripMenuItem");
            this.winFormToolStripMenuItem.Click += new System.EventHandler(this.WinFormMenuItem_Click);
            // 
            // mVCApplicationToolStripMenuItem
            // 
            this.mVCApplicationToolStripMenuItem.Name = "mVCApplicationToolStripMenuItem";
            resources.ApplyResources(this.mVCApplicationToolStripMenuItem, "mVCApplicationToolStripMenuItem");
            this.mVCApplicationToolStripMenuItem.Click += new System.EventHandler(this.mVCApplicationToolStripMenuItem_Click);
            // 
            // powerBuilderApplicationToolStripMenuItem
            // 
            this.powerBuilderApplicationToolStripMenuItem.Name = "powerBuilderApplicationToolStripMenuItem";
            resources.ApplyResources(this.powerBuilderApplicationToolStripMenuItem, "powerBuilderApplicationToolStripMenuItem");
            this.powerBuilderApplicationToolStripMenuItem.Click += new System.EventHandler(this.powerBuilderApplicationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // visualGuardWebConsoleToolStripMenuItem
            // 
            this.visualGuardWebConsoleToolStripMenuItem.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.VGWebHelp;
            this.visualGuardWebConsoleToolStripMenuItem.Name = "visualGuardWebConsoleToolStripMenuItem";
            resources.ApplyResources(this.visualGuardWebConsoleToolStripMenuItem, "visualGuardWebConsoleToolStripMenuItem");
            this.visualGuardWebConsoleToolStripMenuItem.Click += new System.EventHandler(this.visualGuardWebConsoleToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // contactSupportCenterToolStripMenuItem
            // 
            this.contactSupportCenterToolStripMenuItem.Image = ImageResource.Help_Contact_Technical_Support_16x16;
            this.contactSupportCenterToolStripMenuItem.Name = "contactSupportCenterToolStripMenuItem";
            resources.ApplyResources(this.contactSupportCenterToolStripMenuItem, "contactSupportCenterToolStripMenuItem");
            this.contactSupportCenterToolStripMenuItem.Click += new System.EventHandler(this.contactSupportCenterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // backToolStripMenuItem
            // 
            this.backToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previous1ToolStripMenuItem,
            this.previous2ToolStripMenuItem,
            this.previous3ToolStripMenuItem,
            this.previous4ToolStripMenuItem,
            this.previous5ToolStripMenuItem,
            this.previous6ToolStripMenuItem});
            resources.ApplyResources(this.backToolStripMenuItem, "backToolStripMenuItem");
            this.backToolStripMenuItem.Name = "backToolStripMenuItem";
            this.backToolStripMenuItem.ButtonClick += new System.EventHandler(this.backToolStripMenuItem_Click);
            this.backToolStripMenuItem.DropDownOpening += new System.EventHandler(this.historyToolStripSplitButton_DropDownOpening);
            // 
            // previous1ToolStripMenuItem
            // 
            resources.ApplyResources(this.previous1ToolStripMenuItem, "previous1ToolStripMenuItem");
            this.previous1ToolStripMenuItem.Name = "previous1ToolStripMenuItem";
            this.previous1ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // previous2ToolStripMenuItem
            // 
            resources.ApplyResources(this.previous2ToolStripMenuItem, "previous2ToolStripMenuItem");
            this.previous2ToolStripMenuItem.Name = "previous2ToolStripMenuItem";
            this.previous2ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // previous3ToolStripMenuItem
            // 
            resources.ApplyResources(this.previous3ToolStripMenuItem, "previous3ToolStripMenuItem");
            this.previous3ToolStripMenuItem.Name = "previous3ToolStripMenuItem";
            this.previous3ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // previous4ToolStripMenuItem
            // 
            resources.ApplyResources(this.previous4ToolStripMenuItem, "previous4ToolStripMenuItem");
            this.previous4ToolStripMenuItem.Name = "previous4ToolStripMenuItem";
            this.previous4ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // previous5ToolStripMenuItem
            // 
            resources.ApplyResources(this.previous5ToolStripMenuItem, "previous5ToolStripMenuItem");
            this.previous5ToolStripMenuItem.Name = "previous5ToolStripMenuItem";
            this.previous5ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // previous6ToolStripMenuItem
            // 
            resources.ApplyResources(this.previous6ToolStripMenuItem, "previous6ToolStripMenuItem");
            this.previous6ToolStripMenuItem.Name = "previous6ToolStripMenuItem";
            this.previous6ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // forwardToolStripMenuItem
            // 
            this.forwardToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.forwardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.next1ToolStripMenuItem,
            this.next2ToolStripMenuItem,
            this.next3ToolStripMenuItem,
            this.next4ToolStripMenuItem,
            this.next5ToolStripMenuItem,
            this.next6ToolStripMenuItem});
            resources.ApplyResources(this.forwardToolStripMenuItem, "forwardToolStripMenuItem");
            this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
            this.forwardToolStripMenuItem.ButtonClick += new System.EventHandler(this.forwardToolStripMenuItem_Click);
            this.forwardToolStripMenuItem.DropDownOpening += new System.EventHandler(this.historyToolStripSplitButton_DropDownOpening);
            // 
            // next1ToolStripMenuItem
            // 
            resources.ApplyResources(this.next1ToolStripMenuItem, "next1ToolStripMenuItem");
            this.next1ToolStripMenuItem.Name = "next1ToolStripMenuItem";
            this.next1ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // next2ToolStripMenuItem
            // 
            resources.ApplyResources(this.next2ToolStripMenuItem, "next2ToolStripMenuItem");
            this.next2ToolStripMenuItem.Name = "next2ToolStripMenuItem";
            this.next2ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // next3ToolStripMenuItem
            // 
            resources.ApplyResources(this.next3ToolStripMenuItem, "next3ToolStripMenuItem");
            this.next3ToolStripMenuItem.Name = "next3ToolStripMenuItem";
            this.next3ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // next4ToolStripMenuItem
            // 
            resources.ApplyResources(this.next4ToolStripMenuItem, "next4ToolStripMenuItem");
            this.next4ToolStripMenuItem.Name = "next4ToolStripMenuItem";
            this.next4ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // next5ToolStripMenuItem
            // 
            resources.ApplyResources(this.next5ToolStripMenuItem, "next5ToolStripMenuItem");
            this.next5ToolStripMenuItem.Name = "next5ToolStripMenuItem";
            this.next5ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // next6ToolStripMenuItem
            // 
            resources.ApplyResources(this.next6ToolStripMenuItem, "next6ToolStripMenuItem");
            this.next6ToolStripMenuItem.Name = "next6ToolStripMenuItem";
            this.next6ToolStripMenuItem.Click += new System.EventHandler(this.navigateItemToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // previousToolStripMenuItem
            // 
            this.previousToolStripMenuItem.AutoToolTip = true;
            this.previousToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.previousToolStripMenuItem, "previousToolStripMenuItem");
            this.previousToolStripMenuItem.Name = "previousToolStripMenuItem";
            this.previousToolStripMenuItem.Click += new System.EventHandler(this.previousToolStripMenuItem_Click);
            // 
            // searchtoolStripComboBox
            // 
            this.searchtoolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.searchtoolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.searchtoolStripComboBox.Name = "searchtoolStripComboBox";
            resources.ApplyResources(this.searchtoolStripComboBox, "searchtoolStripComboBox");
            this.searchtoolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchtoolStripComboBox_KeyDown);
            // 
            // nextSearchToolStripMenuItem
            // 
            resources.ApplyResources(this.nextSearchToolStripMenuItem, "nextSearchToolStripMenuItem");
            this.nextSearchToolStripMenuItem.Name = "nextSearchToolStripMenuItem";
            this.nextSearchToolStripMenuItem.Click += new System.EventHandler(this.nextSearchToolStripMenuItem_Click);
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            this.statusBar.SizingGrip = false;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.statusBar);
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
