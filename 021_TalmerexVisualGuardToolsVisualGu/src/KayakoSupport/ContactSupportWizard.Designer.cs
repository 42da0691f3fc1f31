namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{
    partial class ContactSupportWizard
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactSupportWizard));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.wizard = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Wizard();
            this.selectOptions_wizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.selectOptionsHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpSelectOptions = new DevExpress.XtraEditors.GroupControl();
            this.rdbtn_AccessSupportCenter = new System.Windows.Forms.RadioButton();
            this.rdbtn_SendTicket = new System.Windows.Forms.RadioButton();
            this.Login_wizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.grpLogin = new DevExpress.XtraEditors.GroupControl();
            this.grpSignup = new DevExpress.XtraEditors.GroupControl();
            this.txtConfirmPwd = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.lblConfirmpwd = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtFullName = new System.Windows.Forms.TextBox();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.pictureBox_Success = new System.Windows.Forms.PictureBox();
            this.txtEmailAddress = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.loginHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.PostTicket_wizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.grpMessageDetails = new DevExpress.XtraEditors.GroupControl();
            this.grdFiles = new DevExpress.XtraGrid.GridControl();
            this.grdViewFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonAllow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonDeny = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOpenFile = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnAttachScreenshot = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveFiles = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddFiles = new DevExpress.XtraEditors.SimpleButton();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.headerPostTicket = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.grpGeneralInformation = new DevExpress.XtraEditors.GroupControl();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboPriorty = new System.Windows.Forms.ComboBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.Finish_wizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.ProgressPage_Header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.wizard.SuspendLayout();
            this.selectOptions_wizardPage.SuspendLayout();
            this.selectOptionsHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectOptions)).BeginInit();
            this.grpSelectOptions.SuspendLayout();
            this.Login_wizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLogin)).BeginInit();
            this.grpLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSignup)).BeginInit();
            this.grpSignup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Success)).BeginInit();
            this.PostTicket_wizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpMessageDetails)).BeginInit();
            this.grpMessageDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGeneralInformation)).BeginInit();
            this.grpGeneralInformation.SuspendLayout();
            this.Finish_wizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            resources.ApplyResources(this.wizard, "wizard");
            this.wizard.Controls.Add(this.Finish_wizardPage);
            this.wizard.Controls.Add(this.PostTicket_wizardPage);
            this.wizard.Controls.Add(this.Login_wizardPage);
            this.wizard.Controls.Add(this.selectOptions_wizardPage);
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage[] {
            this.selectOptions_wizardPage,
            this.Login_wizardPage,
            this.PostTicket_wizardPage,
            this.Finish_wizardPage});
            this.wizard.CloseFromCancel += new System.ComponentModel.CancelEventHandler(this.wizard_CloseFromCancel);
            this.wizard.Load += new System.EventHandler(this.wizard_Load);
            // 
            // selectOptions_wizardPage
            // 
            resources.ApplyResources(this.selectOptions_wizardPage, "selectOptions_wizardPage");
            this.selectOptions_wizardPage.BackColor = System.Drawing.SystemColors.Control;
            this.selectOptions_wizardPage.Controls.Add(this.selectOptionsHeader);
            this.selectOptions_wizardPage.Controls.Add(this.grpSelectOptions);
            this.selectOptions_wizardPage.IsFinishPage = false;
            this.selectOptions_wizardPage.IsToSkipThisPage = false;
            this.selectOptions_wizardPage.Name = "selectOptions_wizardPage";
            this.selectOptions_wizardPage.PriorPage = null;
            // 
            // selectOptionsHeader
            // 
            resources.ApplyResources(this.selectOptionsHeader, "selectOptionsHeader");
            this.selectOptionsHeader.BackColor = System.Drawing.SystemColors.Control;
            this.selectOptionsHeader.CausesValidation = false;
            this.selectOptionsHeader.Controls.Add(this.pictureBox1);
            this.selectOptionsHeader.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.Contact_Technical_Support_48x48;
            this.selectOptionsHeader.Name = "selectOptionsHeader";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // grpSelectOptions
            // 
            resources.ApplyResources(this.grpSelectOptions, "grpSelectOptions");
            this.grpSelectOptions.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpSelectOptions.Appearance.BackColor")));
            this.grpSelectOptions.Appearance.FontSizeDelta = ((int)(resources.GetObject("grpSelectOptions.Appearance.FontSizeDelta")));
            this.grpSelectOptions.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grpSelectOptions.Appearance.FontStyleDelta")));
            this.grpSelectOptions.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grpSelectOptions.Appearance.GradientMode")));
            this.grpSelectOptions.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("grpSelectOptions.Appearance.Image")));
            this.grpSelectOptions.Appearance.Options.UseBackColor = true;
            this.grpSelectOptions.Controls.Add(this.rdbtn_AccessSupportCenter);
            this.grpSelectOptions.Controls.Add(this.rdbtn_SendTicket);
            this.grpSelectOptions.Name = "grpSelectOptions";
            // 
            // rdbtn_AccessSupportCenter
            // 
            resources.ApplyResources(this.rdbtn_AccessSupportCenter, "rdbtn_AccessSupportCenter");
            this.rdbtn_AccessSupportCenter.Name = "rdbtn_AccessSupportCenter";
            this.rdbtn_AccessSupportCenter.UseVisualStyleBackColor = true;
            // 
            // rdbtn_SendTicket
            // 
            resources.ApplyResources(this.rdbtn_SendTicket, "rdbtn_SendTicket");
            this.rdbtn_SendTicket.Checked = true;
            this.rdbtn_SendTicket.Name = "rdbtn_SendTicket";
            this.rdbtn_SendTicket.TabStop = true;
            this.rdbtn_SendTicket.UseVisualStyleBackColor = true;
            // 
            // Login_wizardPage
            // 
            resources.ApplyResources(this.Login_wizardPage, "Login_wizardPage");
            this.Login_wizardPage.BackColor = System.Drawing.SystemColors.Control;
            this.Login_wizardPage.Controls.Add(this.grpLogin);
            this.Login_wizardPage.Controls.Add(this.loginHeader);
            this.Login_wizardPage.IsFinishPage = false;
            this.Login_wizardPage.IsToSkipThisPage = false;
            this.Login_wizardPage.Name = "Login_wizardPage";
            this.Login_wizardPage.PriorPage = this.selectOptions_wizardPage;
            this.Login_wizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.Login_wizardPage_CloseFromNext);
            this.Login_wizardPage.ShowFromBack += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.Login_wizardPage_ShowFromBack);
            this.Login_wizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.Login_wizardPage_ShowFromNext);
            // 
            // grpLogin
            // 
            resources.ApplyResources(this.grpLogin, "grpLogin");
            this.grpLogin.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpLogin.Appearance.BackColor")));
            this.grpLogin.Appearance.FontSizeDelta = ((int)(resources.GetObject("grpLogin.Appearance.FontSizeDelta")));
            this.grpLogin.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grpLogin.Appearance.FontStyleDelta")));
            this.grpLogin.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grpLogin.Appearance.GradientMode")));
            this.grpLogin.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("grpLogin.Appearance.Image")));
            this.grpLogin.Appearance.Options.UseBackColor = true;
            this.grpLogin.Controls.Add(this.grpSignup);
            this.grpLogin.Controls.Add(this.picWarning);
            this.grpLogin.Controls.Add(this.pictureBox_Success);
            this.grpLogin.Controls.Add(this.txtEmailAddress);
            this.grpLogin.Controls.Add(this.lblEMail);
            this.grpLogin.Controls.Add(this.lblMessage);
            this.grpLogin.Name = "grpLogin";
            // 
            // grpSignup
            // 
            resources.ApplyResources(this.grpSignup, "grpSignup");
            this.grpSignup.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpSignup.Appearance.BackColor")));
            this.grpSignup.Appearance.FontSizeDelta = ((int)(resources.GetObject("grpSignup.Appearance.FontSizeDelta")));
            this.grpSignup.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grpSignup.Appearance.FontStyleDelta")));
            this.grpSignup.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grpSignup.Appearance.GradientMode")));
            this.grpSignup.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("grpSignup.Appearance.Image")));
            this.grpSignup.Appearance.Options.UseBackColor = true;
            this.grpSignup.Controls.Add(this.txtConfirmPwd);
            this.grpSignup.Controls.Add(this.txtUserName);
            this.grpSignup.Controls.Add(this.lblPassword);
            this.grpSignup.Controls.Add(this.txtPassword);
            this.grpSignup.Controls.Add(this.lblFullName);
            this.grpSignup.Controls.Add(this.lblConfirmpwd);
            this.grpSignup.Controls.Add(this.lblUsername);
            this.grpSignup.Controls.Add(this.txtFullName);
            this.grpSignup.Name = "grpSignup";
            // 
            // txtConfirmPwd
            // 
            resources.ApplyResources(this.txtConfirmPwd, "txtConfirmPwd");
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.UseSystemPasswordChar = true;
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblFullName
            // 
            resources.ApplyResources(this.lblFullName, "lblFullName");
            this.lblFullName.Name = "lblFullName";
            // 
            // lblConfirmpwd
            // 
            resources.ApplyResources(this.lblConfirmpwd, "lblConfirmpwd");
            this.lblConfirmpwd.Name = "lblConfirmpwd";
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.Name = "lblUsername";
            // 
            // txtFullName
            // 
            resources.ApplyResources(this.txtFullName, "txtFullName");
            this.txtFullName.Name = "txtFullName";
            // 
            // picWarning
            // 
            resources.ApplyResources(this.picWarning, "picWarning");
            this.picWarning.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.warning_16;
            this.picWarning.Name = "picWarning";
            this.picWarning.TabStop = false;
            // 
            // pictureBox_Success
            // 
            resources.ApplyResources(this.pictureBox_Success, "pictureBox_Success");
            this.pictureBox_Success.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.Accept;
            this.pictureBox_Success.Name = "pictureBox_Success";
            this.pictureBox_Success.TabStop = false;
            // 
            // txtEmailAddress
            // 
            resources.ApplyResources(this.txtEmailAddress, "txtEmailAddress");
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.TextChanged += new System.EventHandler(this.txtEmailAddress_TextChanged);
            // 
            // lblEMail
            // 
            resources.ApplyResources(this.lblEMail, "lblEMail");
            this.lblEMail.Name = "lblEMail";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Name = "lblMessage";
            // 
            // loginHeader
            // 
            resources.ApplyResources(this.loginHeader, "loginHeader");
            this.loginHeader.BackColor = System.Drawing.SystemColors.Control;
            this.loginHeader.CausesValidation = false;
            this.loginHeader.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.Login48x48;
            this.loginHeader.Name = "loginHeader";
            // 
            // PostTicket_wizardPage
            // 
            resources.ApplyResources(this.PostTicket_wizardPage, "PostTicket_wizardPage");
            this.PostTicket_wizardPage.BackColor = System.Drawing.SystemColors.Control;
            this.PostTicket_wizardPage.Controls.Add(this.grpMessageDetails);
            this.PostTicket_wizardPage.Controls.Add(this.headerPostTicket);
            this.PostTicket_wizardPage.Controls.Add(this.grpGeneralInformation);
            this.PostTicket_wizardPage.IsFinishPage = false;
            this.PostTicket_wizardPage.IsToSkipThisPage = false;
            this.PostTicket_wizardPage.Name = "PostTicket_wizardPage";
            this.PostTicket_wizardPage.PriorPage = this.Login_wizardPage;
            this.PostTicket_wizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.PostTicket_wizardPage_CloseFromNext);
            this.PostTicket_wizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.PostTicket_wizardPage_ShowFromNext);
            // 
            // grpMessageDetails
            // 
            resources.ApplyResources(this.grpMessageDetails, "grpMessageDetails");
            this.grpMessageDetails.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpMessageDetails.Appearance.BackColor")));
            this.grpMessageDetails.Appearance.FontSizeDelta = ((int)(resources.GetObject("grpMessageDetails.Appearance.FontSizeDelta")));
            this.grpMessageDetails.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grpMessageDetails.Appearance.FontStyleDelta")));
            this.grpMessageDetails.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grpMessageDetails.Appearance.GradientMode")));
            this.grpMessageDetails.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("grpMessageDetails.Appearance.Image")));
            this.grpMessageDetails.Appearance.Options.UseBackColor = true;
            this.grpMessageDetails.Controls.Add(this.grdFiles);
            this.grpMessageDetails.Controls.Add(this.btnOpenFile);
            this.grpMessageDetails.Controls.Add(this.btnAttachScreenshot);
            this.grpMessageDetails.Controls.Add(this.btnRemoveFiles);
            this.grpMessageDetails.Controls.Add(this.btnAddFiles);
            this.grpMessageDetails.Controls.Add(this.txtDescription);
            this.grpMessageDetails.Controls.Add(this.txtSubject);
            this.grpMessageDetails.Controls.Add(this.label5);
            this.grpMessageDetails.Controls.Add(this.label6);
            this.grpMessageDetails.Name = "grpMessageDetails";
            // 
            // grdFiles
            // 
            resources.ApplyResources(this.grdFiles, "grdFiles");
            // 
            // 
            // 
            this.grdFiles.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdFiles.EmbeddedNavigator.AccessibleDescription");
            this.grdFiles.EmbeddedNavigator.AccessibleName = resources.GetString("grdFiles.EmbeddedNavigator.AccessibleName");
            this.grdFiles.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdFiles.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdFiles.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdFiles.EmbeddedNavigator.Anchor")));
            this.grdFiles.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdFiles.EmbeddedNavigator.BackgroundImage")));
            this.grdFiles.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdFiles.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdFiles.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdFiles.EmbeddedNavigator.ImeMode")));
            this.grdFiles.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdFiles.EmbeddedNavigator.MaximumSize")));
            this.grdFiles.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdFiles.EmbeddedNavigator.TextLocation")));
            this.grdFiles.EmbeddedNavigator.ToolTip = resources.GetString("grdFiles.EmbeddedNavigator.ToolTip");
            this.grdFiles.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdFiles.EmbeddedNavigator.ToolTipIconType")));
            this.grdFiles.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdFiles.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode1.RelationName = "Level1";
            this.grdFiles.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdFiles.LookAndFeel.SkinName = "VS2010";
            this.grdFiles.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdFiles.MainView = this.grdViewFiles;
            this.grdFiles.Name = "grdFiles";
            this.grdFiles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonAllow,
            this.repositoryItemButtonDeny,
            this.repositoryItemImageComboBox1,
            this.repositoryItemToggleSwitch1});
            this.grdFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewFiles,
            this.gridView1});
            // 
            // grdViewFiles
            // 
            this.grdViewFiles.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewFiles.Appearance.FocusedRow.BackColor")));
            this.grdViewFiles.Appearance.FocusedRow.FontSizeDelta = ((int)(resources.GetObject("grdViewFiles.Appearance.FocusedRow.FontSizeDelta")));
            this.grdViewFiles.Appearance.FocusedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewFiles.Appearance.FocusedRow.FontStyleDelta")));
            this.grdViewFiles.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewFiles.Appearance.FocusedRow.GradientMode")));
            this.grdViewFiles.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewFiles.Appearance.FocusedRow.Image")));
            this.grdViewFiles.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdViewFiles.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewFiles.Appearance.GroupRow.BackColor")));
            this.grdViewFiles.Appearance.GroupRow.FontSizeDelta = ((int)(resources.GetObject("grdViewFiles.Appearance.GroupRow.FontSizeDelta")));
            this.grdViewFiles.Appearance.GroupRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewFiles.Appearance.GroupRow.FontStyleDelta")));
            this.grdViewFiles.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewFiles.Appearance.GroupRow.GradientMode")));
            this.grdViewFiles.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewFiles.Appearance.GroupRow.Image")));
            this.grdViewFiles.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdViewFiles.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewFiles.Appearance.HideSelectionRow.BackColor")));
            this.grdViewFiles.Appearance.HideSelectionRow.FontSizeDelta = ((int)(resources.GetObject("grdViewFiles.Appearance.HideSelectionRow.FontSizeDelta")));
            this.grdViewFiles.Appearance.HideSelectionRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewFiles.Appearance.HideSelectionRow.FontStyleDelta")));
            this.grdViewFiles.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewFiles.Appearance.HideSelectionRow.GradientMode")));
            this.grdViewFiles.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewFiles.Appearance.HideSelectionRow.Image")));
            this.grdViewFiles.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdViewFiles.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewFiles.Appearance.OddRow.BackColor")));
            this.grdViewFiles.Appearance.OddRow.FontSizeDelta = ((int)(resources.GetObject("grdViewFiles.Appearance.OddRow.FontSizeDelta")));
            this.grdViewFiles.Appearance.OddRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewFiles.Appearance.OddRow.FontStyleDelta")));
            this.grdViewFiles.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewFiles.Appearance.OddRow.GradientMode")));
            this.grdViewFiles.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewFiles.Appearance.OddRow.Image")));
            this.grdViewFiles.Appearance.OddRow.Options.UseBackColor = true;
            this.grdViewFiles.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewFiles.Appearance.SelectedRow.BackColor")));
            this.grdViewFiles.Appearance.SelectedRow.FontSizeDelta = ((int)(resources.GetObject("grdViewFiles.Appearance.SelectedRow.FontSizeDelta")));
            this.grdViewFiles.Appearance.SelectedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewFiles.Appearance.SelectedRow.FontStyleDelta")));
            this.grdViewFiles.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewFiles.Appearance.SelectedRow.GradientMode")));
            this.grdViewFiles.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewFiles.Appearance.SelectedRow.Image")));
            this.grdViewFiles.Appearance.SelectedRow.Options.UseBackColor = true;
            resources.ApplyResources(this.grdViewFiles, "grdViewFiles");
            this.grdViewFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolFileName,
            this.grdcolFilePath});
            this.grdViewFiles.GridControl = this.grdFiles;
            this.grdViewFiles.Name = "grdViewFiles";
            this.grdViewFiles.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.grdViewFiles.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewFiles.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdViewFiles.OptionsBehavior.Editable = false;
            this.grdViewFiles.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewFiles.OptionsCustomization.AllowFilter = false;
            this.grdViewFiles.OptionsFilter.AllowFilterEditor = false;
            this.grdViewFiles.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewFiles.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grdViewFiles.OptionsView.ShowGroupPanel = false;
            this.grdViewFiles.PaintStyleName = "Skin";
            this.grdViewFiles.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewFiles_FocusedRowChanged);
            this.grdViewFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewFiles_MouseMove);
            this.grdViewFiles.DoubleClick += new System.EventHandler(this.grdViewFiles_DoubleClick);
            // 
            // grdcolFileName
            // 
            resources.ApplyResources(this.grdcolFileName, "grdcolFileName");
            this.grdcolFileName.FieldName = "FileName";
            this.grdcolFileName.Name = "grdcolFileName";
            // 
            // grdcolFilePath
            // 
            resources.ApplyResources(this.grdcolFilePath, "grdcolFilePath");
            this.grdcolFilePath.FieldName = "FilePath";
            this.grdcolFilePath.Name = "grdcolFilePath";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemPictureEdit1
            // 
            resources.ApplyResources(this.repositoryItemPictureEdit1, "repositoryItemPictureEdit1");
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.AutoComplete")));
            this.repositoryItemHyperLinkEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.BeepOnError")));
            this.repositoryItemHyperLinkEdit1.Mask.EditMask = resources.GetString("repositoryItemHyperLinkEdit1.Mask.EditMask");
            this.repositoryItemHyperLinkEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemHyperLinkEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.MaskType")));
            this.repositoryItemHyperLinkEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.PlaceHolder")));
            this.repositoryItemHyperLinkEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.SaveLiteral")));
            this.repositoryItemHyperLinkEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemHyperLinkEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete")));
            this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemButtonAllow
            // 
            resources.ApplyResources(this.repositoryItemButtonAllow, "repositoryItemButtonAllow");
            editorButtonImageOptions1.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.link_symbol;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonAllow.Buttons"))), resources.GetString("repositoryItemButtonAllow.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonAllow.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons5"))), editorButtonImageOptions1)});
            this.repositoryItemButtonAllow.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonAllow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAllow.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonAllow.Mask.AutoComplete")));
            this.repositoryItemButtonAllow.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.BeepOnError")));
            this.repositoryItemButtonAllow.Mask.EditMask = resources.GetString("repositoryItemButtonAllow.Mask.EditMask");
            this.repositoryItemButtonAllow.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonAllow.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonAllow.Mask.MaskType")));
            this.repositoryItemButtonAllow.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonAllow.Mask.PlaceHolder")));
            this.repositoryItemButtonAllow.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.SaveLiteral")));
            this.repositoryItemButtonAllow.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonAllow.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonAllow.Name = "repositoryItemButtonAllow";
            this.repositoryItemButtonAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonDeny
            // 
            resources.ApplyResources(this.repositoryItemButtonDeny, "repositoryItemButtonDeny");
            editorButtonImageOptions2.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.unlink_symbol;
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonDeny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonDeny.Buttons"))), resources.GetString("repositoryItemButtonDeny.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonDeny.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons5"))), editorButtonImageOptions2)});
            this.repositoryItemButtonDeny.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonDeny.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonDeny.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonDeny.Mask.AutoComplete")));
            this.repositoryItemButtonDeny.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.BeepOnError")));
            this.repositoryItemButtonDeny.Mask.EditMask = resources.GetString("repositoryItemButtonDeny.Mask.EditMask");
            this.repositoryItemButtonDeny.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonDeny.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonDeny.Mask.MaskType")));
            this.repositoryItemButtonDeny.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonDeny.Mask.PlaceHolder")));
            this.repositoryItemButtonDeny.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.SaveLiteral")));
            this.repositoryItemButtonDeny.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonDeny.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonDeny.Name = "repositoryItemButtonDeny";
            this.repositoryItemButtonDeny.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            editorButtonImageOptions3.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.Up_16x16;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))), resources.GetString("repositoryItemImageComboBox1.Buttons1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons5"))), editorButtonImageOptions3)});
            this.repositoryItemImageComboBox1.DisplayFormat.FormatString = "{0}: [#image]{1} {2}";
            this.repositoryItemImageComboBox1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemToggleSwitch1
            // 
            resources.ApplyResources(this.repositoryItemToggleSwitch1, "repositoryItemToggleSwitch1");
            this.repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.GridControl = this.grdFiles;
            this.gridView1.Name = "gridView1";
            // 
            // btnOpenFile
            // 
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenFile.ImageOptions.Image")));
            this.btnOpenFile.ImageOptions.ImageList = this.imageList1;
            this.btnOpenFile.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Attachment16x16.png");
            this.imageList1.Images.SetKeyName(1, "Contact Technical Support-16x16.png");
            this.imageList1.Images.SetKeyName(2, "HelpSupport16x16.png");
            this.imageList1.Images.SetKeyName(3, "Open_file16x16.png");
            this.imageList1.Images.SetKeyName(4, "Screenshot16x16.png");
            this.imageList1.Images.SetKeyName(5, "remove.png");
            // 
            // btnAttachScreenshot
            // 
            resources.ApplyResources(this.btnAttachScreenshot, "btnAttachScreenshot");
            this.btnAttachScreenshot.ImageOptions.ImageIndex = 4;
            this.btnAttachScreenshot.ImageOptions.ImageList = this.imageList1;
            this.btnAttachScreenshot.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnAttachScreenshot.Name = "btnAttachScreenshot";
            this.btnAttachScreenshot.Click += new System.EventHandler(this.btnAttachScreenshot_Click);
            // 
            // btnRemoveFiles
            // 
            resources.ApplyResources(this.btnRemoveFiles, "btnRemoveFiles");
            this.btnRemoveFiles.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveFiles.ImageOptions.Image")));
            this.btnRemoveFiles.ImageOptions.ImageList = this.imageList1;
            this.btnRemoveFiles.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnRemoveFiles.Name = "btnRemoveFiles";
            this.btnRemoveFiles.Click += new System.EventHandler(this.btnRemoveFiles_Click);
            // 
            // btnAddFiles
            // 
            resources.ApplyResources(this.btnAddFiles, "btnAddFiles");
            this.btnAddFiles.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFiles.ImageOptions.Image")));
            this.btnAddFiles.ImageOptions.ImageList = this.imageList1;
            this.btnAddFiles.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // txtSubject
            // 
            resources.ApplyResources(this.txtSubject, "txtSubject");
            this.txtSubject.Name = "txtSubject";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // headerPostTicket
            // 
            resources.ApplyResources(this.headerPostTicket, "headerPostTicket");
            this.headerPostTicket.BackColor = System.Drawing.SystemColors.Control;
            this.headerPostTicket.CausesValidation = false;
            this.headerPostTicket.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.Createticket48x48;
            this.headerPostTicket.Name = "headerPostTicket";
            this.headerPostTicket.Load += new System.EventHandler(this.headerPostTicket_Load);
            // 
            // grpGeneralInformation
            // 
            resources.ApplyResources(this.grpGeneralInformation, "grpGeneralInformation");
            this.grpGeneralInformation.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpGeneralInformation.Appearance.BackColor")));
            this.grpGeneralInformation.Appearance.FontSizeDelta = ((int)(resources.GetObject("grpGeneralInformation.Appearance.FontSizeDelta")));
            this.grpGeneralInformation.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grpGeneralInformation.Appearance.FontStyleDelta")));
            this.grpGeneralInformation.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grpGeneralInformation.Appearance.GradientMode")));
            this.grpGeneralInformation.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("grpGeneralInformation.Appearance.Image")));
            this.grpGeneralInformation.Appearance.Options.UseBackColor = true;
            this.grpGeneralInformation.Controls.Add(this.cboType);
            this.grpGeneralInformation.Controls.Add(this.lblType);
            this.grpGeneralInformation.Controls.Add(this.cboPriorty);
            this.grpGeneralInformation.Controls.Add(this.lblPriority);
            this.grpGeneralInformation.Name = "grpGeneralInformation";
            // 
            // cboType
            // 
            resources.ApplyResources(this.cboType, "cboType");
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Name = "cboType";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // cboPriorty
            // 
            resources.ApplyResources(this.cboPriorty, "cboPriorty");
            this.cboPriorty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriorty.FormattingEnabled = true;
            this.cboPriorty.Name = "cboPriorty";
            // 
            // lblPriority
            // 
            resources.ApplyResources(this.lblPriority, "lblPriority");
            this.lblPriority.Name = "lblPriority";
            // 
            // Finish_wizardPage
            // 
            resources.ApplyResources(this.Finish_wizardPage, "Finish_wizardPage");
            this.Finish_wizardPage.BackColor = System.Drawing.SystemColors.Control;
            this.Finish_wizardPage.Controls.Add(this.ProgressPage_Header);
            this.Finish_wizardPage.Controls.Add(this.progressBar1);
            this.Finish_wizardPage.Controls.Add(this.lblProgress);
            this.Finish_wizardPage.IsFinishPage = false;
            this.Finish_wizardPage.IsToSkipThisPage = false;
            this.Finish_wizardPage.Name = "Finish_wizardPage";
            this.Finish_wizardPage.PriorPage = this.PostTicket_wizardPage;
            this.Finish_wizardPage.AfterShowFromNext += new System.EventHandler(this.Finish_wizardPage_AfterShowFromNext);
            // 
            // ProgressPage_Header
            // 
            resources.ApplyResources(this.ProgressPage_Header, "ProgressPage_Header");
            this.ProgressPage_Header.BackColor = System.Drawing.SystemColors.Control;
            this.ProgressPage_Header.CausesValidation = false;
            this.ProgressPage_Header.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ImageResource.SendVELog48x48;
            this.ProgressPage_Header.Name = "ProgressPage_Header";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 10;
            this.progressBar1.Name = "progressBar1";
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // ContactSupportWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactSupportWizard";
            this.wizard.ResumeLayout(false);
            this.selectOptions_wizardPage.ResumeLayout(false);
            this.selectOptionsHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectOptions)).EndInit();
            this.grpSelectOptions.ResumeLayout(false);
            this.grpSelectOptions.PerformLayout();
            this.Login_wizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpLogin)).EndInit();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSignup)).EndInit();
            this.grpSignup.ResumeLayout(false);
            this.grpSignup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Success)).EndInit();
            this.PostTicket_wizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpMessageDetails)).EndInit();
            this.grpMessageDetails.ResumeLayout(false);
            this.grpMessageDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGeneralInformation)).EndInit();
            this.grpGeneralInformation.ResumeLayout(false);
            this.grpGeneralInformation.PerformLayout();
            this.Finish_wizardPage.ResumeLayout(false);
            this.Finish_wizardPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Wizard wizard;
        private System.Windows.Forms.ImageList imageList1;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage selectOptions_wizardPage;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage PostTicket_wizardPage;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage Finish_wizardPage;
        private DevExpress.XtraEditors.GroupControl grpSelectOptions;
        private System.Windows.Forms.RadioButton rdbtn_AccessSupportCenter;
        private System.Windows.Forms.RadioButton rdbtn_SendTicket;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header selectOptionsHeader;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.GroupControl grpMessageDetails;
        private DevExpress.XtraGrid.GridControl grdFiles;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewFiles;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolFileName;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonDeny;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnOpenFile;
        private DevExpress.XtraEditors.SimpleButton btnAttachScreenshot;
        private DevExpress.XtraEditors.SimpleButton btnRemoveFiles;
        private DevExpress.XtraEditors.SimpleButton btnAddFiles;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.GroupControl grpGeneralInformation;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboPriorty;
        private System.Windows.Forms.Label lblPriority;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header headerPostTicket;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblProgress;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header ProgressPage_Header;
        private DevExpress.XtraEditors.GroupControl grpLogin;
        private System.Windows.Forms.TextBox txtConfirmPwd;
        private System.Windows.Forms.Label lblConfirmpwd;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtFullName;
        private System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.TextBox txtEmailAddress;
        private System.Windows.Forms.Label lblEMail;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header loginHeader;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage Login_wizardPage;
        private System.Windows.Forms.Label lblMessage;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolFilePath;
        private System.Windows.Forms.PictureBox pictureBox_Success;
        private System.Windows.Forms.PictureBox picWarning;
        private DevExpress.XtraEditors.GroupControl grpSignup;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUsername;
    }
}
