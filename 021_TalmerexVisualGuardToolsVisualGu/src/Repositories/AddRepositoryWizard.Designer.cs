using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public partial class AddRepositoryWizard : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRepositoryWizard));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.wizard = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Wizard();
            this.selectVGIdentityServerRepo = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.label23 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtVGIdentityServerURL = new DevExpress.XtraEditors.TextEdit();
            this.header7 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.label19 = new System.Windows.Forms.Label();
            this.wizardPage1 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.RepositorReadyWizard = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.label15 = new System.Windows.Forms.Label();
            this.picStatusImg = new System.Windows.Forms.PictureBox();
            this.header5 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.GenerateLicenseProgressWizard = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.lblTitle_generateLic = new System.Windows.Forms.Label();
            this.primaryProgressBar_GenerateLic = new System.Windows.Forms.ProgressBar();
            this.header4 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.requestLicForExpressWizard = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.pnlUpper = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.countryComboBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.stateTextBox = new System.Windows.Forms.TextBox();
            this.phoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.companyTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.headerRequestLic = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.RepoCreationStatus = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.lblSecondary = new System.Windows.Forms.Label();
            this.lblPrimary = new System.Windows.Forms.Label();
            this.header3 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.secondaryProgressBar = new System.Windows.Forms.ProgressBar();
            this.primaryProgressbar = new System.Windows.Forms.ProgressBar();
            this.defineAdminWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.repositoryNameTextBox = new System.Windows.Forms.TextBox();
            this.repositoryNameLabel = new System.Windows.Forms.Label();
            this.defaultUserGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.newPasswordLabel = new System.Windows.Forms.Label();
            this.infoMasterAdminLabel = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.warningPictureBox = new System.Windows.Forms.PictureBox();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.confirmationTextBox = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
            this.newPasswordTextBox = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
            this.authenticationModeLabel = new System.Windows.Forms.Label();
            this.authenticationModeComboBox = new System.Windows.Forms.ComboBox();
            this.defineAdminHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.supportedAuthenticationModeWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picDbMode = new System.Windows.Forms.PictureBox();
            this.picWindowsMode = new System.Windows.Forms.PictureBox();
            this.picVGMode = new System.Windows.Forms.PictureBox();
            this.databaseAuthenticationModeLabel = new System.Windows.Forms.Label();
            this.databaseAuthenticationModeCheckBox = new System.Windows.Forms.CheckBox();
            this.windowsAuthenticationHelpLabel = new System.Windows.Forms.Label();
            this.vgAuthenticationHelpLabel = new System.Windows.Forms.Label();
            this.windowsAuthenticationModeCheckBox = new System.Windows.Forms.CheckBox();
            this.vgAuthenticationModeCheckBox = new System.Windows.Forms.CheckBox();
            this.header1 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.createFileRepositoryWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.creationPathTextBox = new System.Windows.Forms.TextBox();
            this.informationLabel = new System.Windows.Forms.Label();
            this.creationPathButton = new System.Windows.Forms.Button();
            this.creationPathLabel = new System.Windows.Forms.Label();
            this.createFileRepositoryHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.wizardSelectVGServerRepo = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.txtVGServerURL = new DevExpress.XtraEditors.TextEdit();
            this.lblInvalidVGServerUrl = new System.Windows.Forms.Label();
            this.VGServerSelectRepositoryHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.lblPleaseSelectVGServerURL = new System.Windows.Forms.Label();
            this.lblVGServerURL = new System.Windows.Forms.Label();
            this.selectFileRepositoryWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.folderBrowserButton = new System.Windows.Forms.Button();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.selectDirectoryHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.selectOracleDatabaseWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnViewConnectionHelp = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtOraclePassword_Adv = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.oracleAuthenticationRadioButton = new System.Windows.Forms.RadioButton();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtOracleUserName_Adv = new System.Windows.Forms.TextBox();
            this.oracleWindowsAuthenticationRadioButton = new System.Windows.Forms.RadioButton();
            this.pnlBasicInfo = new System.Windows.Forms.Panel();
            this.txtOracleServerTNSAlias = new System.Windows.Forms.TextBox();
            this.oracleServerLabel = new System.Windows.Forms.Label();
            this.pnlAdvancedInfo = new System.Windows.Forms.Panel();
            this.rdSID = new System.Windows.Forms.RadioButton();
            this.rdServiceName = new System.Windows.Forms.RadioButton();
            this.txtOracleServerSID = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtOracleServerPortNo = new System.Windows.Forms.TextBox();
            this.txtOracleServerServiceName = new System.Windows.Forms.TextBox();
            this.txtOracleServerHostName = new System.Windows.Forms.TextBox();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.lblHost = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.btnOracleTestConnection = new System.Windows.Forms.Button();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.lbl_OracleConnNote = new DevExpress.XtraEditors.LabelControl();
            this.grpSchema = new System.Windows.Forms.GroupBox();
            this.oracleSchemaInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.oracleCredentialWarningLabel = new System.Windows.Forms.Label();
            this.oracleSchemaLabel = new System.Windows.Forms.Label();
            this.txtOracleServerSchema = new System.Windows.Forms.TextBox();
            this.rdbtnAdvanced = new System.Windows.Forms.RadioButton();
            this.rdbtnBasic = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.selectOracleDatabaseHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.selectSQLServerDatabaseWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.sqlServerUsernameTextBox = new System.Windows.Forms.TextBox();
            this.sqlServerDatabaseComboBox = new System.Windows.Forms.ComboBox();
            this.sqlServerCredentialWarningLabel = new System.Windows.Forms.Label();
            this.sqlServerNoteLabel = new System.Windows.Forms.Label();
            this.sqlServerDatabaseLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.sqlServerAuthenticationRadioButton = new System.Windows.Forms.RadioButton();
            this.sqlServerWindowsAuthenticationRadioButton = new System.Windows.Forms.RadioButton();
            this.sqlServerNameTextBox = new System.Windows.Forms.TextBox();
            this.sqlServerNameLabel = new System.Windows.Forms.Label();
            this.selectDatabaseHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.sqlServerPasswordTextBox = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
            this.selectTypeWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.typeListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.selectTypeHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.createOrSelectWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.createRepositoryRadioButton = new System.Windows.Forms.RadioButton();
            this.selectRepositoryRadioButton = new System.Windows.Forms.RadioButton();
            this.createOrSelectHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.firstWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.infoPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.InfoPage();
            this.repoCreationProgressWizard = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.header2 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.wizard.SuspendLayout();
            this.selectVGIdentityServerRepo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVGIdentityServerURL.Properties)).BeginInit();
            this.RepositorReadyWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusImg)).BeginInit();
            this.GenerateLicenseProgressWizard.SuspendLayout();
            this.requestLicForExpressWizard.SuspendLayout();
            this.pnlUpper.SuspendLayout();
            this.RepoCreationStatus.SuspendLayout();
            this.defineAdminWizardPage.SuspendLayout();
            this.defaultUserGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            this.supportedAuthenticationModeWizardPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDbMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWindowsMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVGMode)).BeginInit();
            this.createFileRepositoryWizardPage.SuspendLayout();
            this.wizardSelectVGServerRepo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVGServerURL.Properties)).BeginInit();
            this.selectFileRepositoryWizardPage.SuspendLayout();
            this.selectOracleDatabaseWizardPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBasicInfo.SuspendLayout();
            this.pnlAdvancedInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.grpSchema.SuspendLayout();
            this.selectSQLServerDatabaseWizardPage.SuspendLayout();
            this.selectTypeWizardPage.SuspendLayout();
            this.createOrSelectWizardPage.SuspendLayout();
            this.firstWizardPage.SuspendLayout();
            this.repoCreationProgressWizard.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.selectTypeWizardPage);
            this.wizard.Controls.Add(this.selectSQLServerDatabaseWizardPage);
            this.wizard.Controls.Add(this.createOrSelectWizardPage);
            this.wizard.Controls.Add(this.firstWizardPage);
            this.wizard.Controls.Add(this.selectVGIdentityServerRepo);
            this.wizard.Controls.Add(this.repoCreationProgressWizard);
            this.wizard.Controls.Add(this.wizardPage1);
            this.wizard.Controls.Add(this.RepositorReadyWizard);
            this.wizard.Controls.Add(this.GenerateLicenseProgressWizard);
            this.wizard.Controls.Add(this.requestLicForExpressWizard);
            this.wizard.Controls.Add(this.RepoCreationStatus);
            this.wizard.Controls.Add(this.defineAdminWizardPage);
            this.wizard.Controls.Add(this.supportedAuthenticationModeWizardPage);
            this.wizard.Controls.Add(this.createFileRepositoryWizardPage);
            this.wizard.Controls.Add(this.wizardSelectVGServerRepo);
            this.wizard.Controls.Add(this.selectFileRepositoryWizardPage);
            this.wizard.Controls.Add(this.selectOracleDatabaseWizardPage);
            resources.ApplyResources(this.wizard, "wizard");
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage[] {
            this.firstWizardPage,
            this.createOrSelectWizardPage,
            this.selectTypeWizardPage,
            this.selectSQLServerDatabaseWizardPage,
            this.selectOracleDatabaseWizardPage,
            this.selectFileRepositoryWizardPage,
            this.wizardSelectVGServerRepo,
            this.createFileRepositoryWizardPage,
            this.supportedAuthenticationModeWizardPage,
            this.defineAdminWizardPage,
            this.RepoCreationStatus,
            this.requestLicForExpressWizard,
            this.GenerateLicenseProgressWizard,
            this.RepositorReadyWizard,
            this.wizardPage1,
            this.selectVGIdentityServerRepo});
            // 
            // selectVGIdentityServerRepo
            // 
            this.selectVGIdentityServerRepo.Controls.Add(this.label23);
            this.selectVGIdentityServerRepo.Controls.Add(this.label18);
            this.selectVGIdentityServerRepo.Controls.Add(this.textBox4);
            this.selectVGIdentityServerRepo.Controls.Add(this.textBox3);
            this.selectVGIdentityServerRepo.Controls.Add(this.textBox2);
            this.selectVGIdentityServerRepo.Controls.Add(this.label22);
            this.selectVGIdentityServerRepo.Controls.Add(this.label21);
            this.selectVGIdentityServerRepo.Controls.Add(this.textBox1);
            this.selectVGIdentityServerRepo.Controls.Add(this.label20);
            this.selectVGIdentityServerRepo.Controls.Add(this.txtVGIdentityServerURL);
            this.selectVGIdentityServerRepo.Controls.Add(this.header7);
            this.selectVGIdentityServerRepo.Controls.Add(this.label19);
            resources.ApplyResources(this.selectVGIdentityServerRepo, "selectVGIdentityServerRepo");
            this.selectVGIdentityServerRepo.IsFinishPage = true;
            this.selectVGIdentityServerRepo.IsToSkipThisPage = false;
            this.selectVGIdentityServerRepo.Name = "selectVGIdentityServerRepo";
            this.selectVGIdentityServerRepo.PriorPage = this.wizardPage1;
            this.selectVGIdentityServerRepo.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectVGIdentityServerRepo_CloseFromNext);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txtVGIdentityServerURL
            // 
            resources.ApplyResources(this.txtVGIdentityServerURL, "txtVGIdentityServerURL");
            this.txtVGIdentityServerURL.Name = "txtVGIdentityServerURL";
            this.txtVGIdentityServerURL.Properties.NullText = resources.GetString("txtVGIdentityServerURL.Properties.NullText");
            // 
            // header7
            // 
            this.header7.BackColor = System.Drawing.SystemColors.Control;
            this.header7.CausesValidation = false;
            resources.ApplyResources(this.header7, "header7");
            this.header7.Name = "header7";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // wizardPage1
            // 
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.IsToSkipThisPage = false;
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.PriorPage = this.RepositorReadyWizard;
            // 
            // RepositorReadyWizard
            // 
            this.RepositorReadyWizard.Controls.Add(this.label15);
            this.RepositorReadyWizard.Controls.Add(this.picStatusImg);
            this.RepositorReadyWizard.Controls.Add(this.header5);
            resources.ApplyResources(this.RepositorReadyWizard, "RepositorReadyWizard");
            this.RepositorReadyWizard.IsFinishPage = true;
            this.RepositorReadyWizard.IsToSkipThisPage = false;
            this.RepositorReadyWizard.Name = "RepositorReadyWizard";
            this.RepositorReadyWizard.PriorPage = this.GenerateLicenseProgressWizard;
            this.RepositorReadyWizard.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.RepositorReadyWizard_CloseFromNext);
            this.RepositorReadyWizard.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.RepositorReadyWizard_ShowFromNext);
            this.RepositorReadyWizard.AfterShowFromNext += new System.EventHandler(this.RepositorReadyWizard_AfterShowFromNext);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // picStatusImg
            // 
            this.picStatusImg.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.check_mark_2_128;
            resources.ApplyResources(this.picStatusImg, "picStatusImg");
            this.picStatusImg.Name = "picStatusImg";
            this.picStatusImg.TabStop = false;
            // 
            // header5
            // 
            this.header5.BackColor = System.Drawing.SystemColors.Control;
            this.header5.CausesValidation = false;
            resources.ApplyResources(this.header5, "header5");
            this.header5.Name = "header5";
            // 
            // GenerateLicenseProgressWizard
            // 
            this.GenerateLicenseProgressWizard.Controls.Add(this.lblTitle_generateLic);
            this.GenerateLicenseProgressWizard.Controls.Add(this.primaryProgressBar_GenerateLic);
            this.GenerateLicenseProgressWizard.Controls.Add(this.header4);
            resources.ApplyResources(this.GenerateLicenseProgressWizard, "GenerateLicenseProgressWizard");
            this.GenerateLicenseProgressWizard.IsFinishPage = false;
            this.GenerateLicenseProgressWizard.IsToSkipThisPage = false;
            this.GenerateLicenseProgressWizard.Name = "GenerateLicenseProgressWizard";
            this.GenerateLicenseProgressWizard.PriorPage = this.requestLicForExpressWizard;
            this.GenerateLicenseProgressWizard.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.GenerateLicenseProgressWizard_CloseFromNext);
            this.GenerateLicenseProgressWizard.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.GenerateLicenseProgressWizard_ShowFromNext);
            this.GenerateLicenseProgressWizard.AfterShowFromNext += new System.EventHandler(this.GenerateLicenseProgressWizard_AfterShowFromNext);
            // 
            // lblTitle_generateLic
            // 
            resources.ApplyResources(this.lblTitle_generateLic, "lblTitle_generateLic");
            this.lblTitle_generateLic.Name = "lblTitle_generateLic";
            // 
            // primaryProgressBar_GenerateLic
            // 
            resources.ApplyResources(this.primaryProgressBar_GenerateLic, "primaryProgressBar_GenerateLic");
            this.primaryProgressBar_GenerateLic.Name = "primaryProgressBar_GenerateLic";
            // 
            // header4
            // 
            this.header4.BackColor = System.Drawing.SystemColors.Control;
            this.header4.CausesValidation = false;
            resources.ApplyResources(this.header4, "header4");
            this.header4.Name = "header4";
            // 
            // requestLicForExpressWizard
            // 
            this.requestLicForExpressWizard.Controls.Add(this.pnlUpper);
            this.requestLicForExpressWizard.Controls.Add(this.headerRequestLic);
            resources.ApplyResources(this.requestLicForExpressWizard, "requestLicForExpressWizard");
            this.requestLicForExpressWizard.IsFinishPage = false;
            this.requestLicForExpressWizard.IsToSkipThisPage = false;
            this.requestLicForExpressWizard.Name = "requestLicForExpressWizard";
            this.requestLicForExpressWizard.PriorPage = this.RepoCreationStatus;
            this.requestLicForExpressWizard.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.requestLicForExpressWizard_CloseFromNext);
            this.requestLicForExpressWizard.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.requestLicForExpressWizard_ShowFromNext);
            // 
            // pnlUpper
            // 
            this.pnlUpper.Controls.Add(this.label14);
            this.pnlUpper.Controls.Add(this.lblNote);
            this.pnlUpper.Controls.Add(this.label10);
            this.pnlUpper.Controls.Add(this.txtLastName);
            this.pnlUpper.Controls.Add(this.label5);
            this.pnlUpper.Controls.Add(this.label8);
            this.pnlUpper.Controls.Add(this.label9);
            this.pnlUpper.Controls.Add(this.label11);
            this.pnlUpper.Controls.Add(this.label12);
            this.pnlUpper.Controls.Add(this.countryComboBox);
            this.pnlUpper.Controls.Add(this.label13);
            this.pnlUpper.Controls.Add(this.stateTextBox);
            this.pnlUpper.Controls.Add(this.phoneNumberTextBox);
            this.pnlUpper.Controls.Add(this.emailTextBox);
            this.pnlUpper.Controls.Add(this.companyTextBox);
            this.pnlUpper.Controls.Add(this.nameTextBox);
            resources.ApplyResources(this.pnlUpper, "pnlUpper");
            this.pnlUpper.Name = "pnlUpper";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtLastName
            // 
            this.txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.Name = "txtLastName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // countryComboBox
            // 
            this.countryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countryComboBox.DropDownWidth = 200;
            resources.ApplyResources(this.countryComboBox, "countryComboBox");
            this.countryComboBox.FormattingEnabled = true;
            this.countryComboBox.Name = "countryComboBox";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // stateTextBox
            // 
            resources.ApplyResources(this.stateTextBox, "stateTextBox");
            this.stateTextBox.Name = "stateTextBox";
            // 
            // phoneNumberTextBox
            // 
            resources.ApplyResources(this.phoneNumberTextBox, "phoneNumberTextBox");
            this.phoneNumberTextBox.Name = "phoneNumberTextBox";
            // 
            // emailTextBox
            // 
            resources.ApplyResources(this.emailTextBox, "emailTextBox");
            this.emailTextBox.Name = "emailTextBox";
            // 
            // companyTextBox
            // 
            this.companyTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.companyTextBox, "companyTextBox");
            this.companyTextBox.Name = "companyTextBox";
            // 
            // nameTextBox
            // 
            this.nameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            // 
            // headerRequestLic
            // 
            this.headerRequestLic.BackColor = System.Drawing.SystemColors.Control;
            this.headerRequestLic.CausesValidation = false;
            resources.ApplyResources(this.headerRequestLic, "headerRequestLic");
            this.headerRequestLic.Name = "headerRequestLic";
            // 
            // RepoCreationStatus
            // 
            this.RepoCreationStatus.Controls.Add(this.lblSecondary);
            this.RepoCreationStatus.Controls.Add(this.lblPrimary);
            this.RepoCreationStatus.Controls.Add(this.header3);
            this.RepoCreationStatus.Controls.Add(this.secondaryProgressBar);
            this.RepoCreationStatus.Controls.Add(this.primaryProgressbar);
            resources.ApplyResources(this.RepoCreationStatus, "RepoCreationStatus");
            this.RepoCreationStatus.IsFinishPage = false;
            this.RepoCreationStatus.IsToSkipThisPage = false;
            this.RepoCreationStatus.Name = "RepoCreationStatus";
            this.RepoCreationStatus.PriorPage = this.defineAdminWizardPage;
            this.RepoCreationStatus.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.repoCreationStatusWizardPage_CloseFromNext);
            this.RepoCreationStatus.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.repoCreationStatusWizardPage_ShowFromNext);
            this.RepoCreationStatus.AfterShowFromNext += new System.EventHandler(this.RepoCreationStatus_AfterShowFromNext);
            // 
            // lblSecondary
            // 
            resources.ApplyResources(this.lblSecondary, "lblSecondary");
            this.lblSecondary.Name = "lblSecondary";
            // 
            // lblPrimary
            // 
            resources.ApplyResources(this.lblPrimary, "lblPrimary");
            this.lblPrimary.Name = "lblPrimary";
            // 
            // header3
            // 
            this.header3.BackColor = System.Drawing.SystemColors.Control;
            this.header3.CausesValidation = false;
            resources.ApplyResources(this.header3, "header3");
            this.header3.Name = "header3";
            // 
            // secondaryProgressBar
            // 
            resources.ApplyResources(this.secondaryProgressBar, "secondaryProgressBar");
            this.secondaryProgressBar.Name = "secondaryProgressBar";
            // 
            // primaryProgressbar
            // 
            resources.ApplyResources(this.primaryProgressbar, "primaryProgressbar");
            this.primaryProgressbar.Name = "primaryProgressbar";
            // 
            // defineAdminWizardPage
            // 
            this.defineAdminWizardPage.Controls.Add(this.repositoryNameTextBox);
            this.defineAdminWizardPage.Controls.Add(this.repositoryNameLabel);
            this.defineAdminWizardPage.Controls.Add(this.defaultUserGroupBox);
            this.defineAdminWizardPage.Controls.Add(this.defineAdminHeader);
            resources.ApplyResources(this.defineAdminWizardPage, "defineAdminWizardPage");
            this.defineAdminWizardPage.IsFinishPage = false;
            this.defineAdminWizardPage.IsToSkipThisPage = false;
            this.defineAdminWizardPage.Name = "defineAdminWizardPage";
            this.defineAdminWizardPage.PriorPage = this.supportedAuthenticationModeWizardPage;
            this.defineAdminWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.defineAdminWizardPage_CloseFromNext);
            this.defineAdminWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.defineAdminWizardPage_ShowFromNext);
            // 
            // repositoryNameTextBox
            // 
            resources.ApplyResources(this.repositoryNameTextBox, "repositoryNameTextBox");
            this.repositoryNameTextBox.Name = "repositoryNameTextBox";
            this.repositoryNameTextBox.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // repositoryNameLabel
            // 
            this.repositoryNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.repositoryNameLabel, "repositoryNameLabel");
            this.repositoryNameLabel.Name = "repositoryNameLabel";
            // 
            // defaultUserGroupBox
            // 
            this.defaultUserGroupBox.Controls.Add(this.pictureBox2);
            this.defaultUserGroupBox.Controls.Add(this.pictureBox3);
            this.defaultUserGroupBox.Controls.Add(this.pictureBox4);
            this.defaultUserGroupBox.Controls.Add(this.confirmationLabel);
            this.defaultUserGroupBox.Controls.Add(this.newPasswordLabel);
            this.defaultUserGroupBox.Controls.Add(this.infoMasterAdminLabel);
            this.defaultUserGroupBox.Controls.Add(this.warningLabel);
            this.defaultUserGroupBox.Controls.Add(this.warningPictureBox);
            this.defaultUserGroupBox.Controls.Add(this.usernameTextBox);
            this.defaultUserGroupBox.Controls.Add(this.userNameLabel);
            this.defaultUserGroupBox.Controls.Add(this.confirmationTextBox);
            this.defaultUserGroupBox.Controls.Add(this.newPasswordTextBox);
            this.defaultUserGroupBox.Controls.Add(this.authenticationModeLabel);
            this.defaultUserGroupBox.Controls.Add(this.authenticationModeComboBox);
            this.defaultUserGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.defaultUserGroupBox, "defaultUserGroupBox");
            this.defaultUserGroupBox.Name = "defaultUserGroupBox";
            this.defaultUserGroupBox.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.databaseaccountnode1;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.windowsaccountnode1;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.VGUserNode;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // confirmationLabel
            // 
            this.confirmationLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.confirmationLabel, "confirmationLabel");
            this.confirmationLabel.Name = "confirmationLabel";
            // 
            // newPasswordLabel
            // 
            this.newPasswordLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.newPasswordLabel, "newPasswordLabel");
            this.newPasswordLabel.Name = "newPasswordLabel";
            // 
            // infoMasterAdminLabel
            // 
            resources.ApplyResources(this.infoMasterAdminLabel, "infoMasterAdminLabel");
            this.infoMasterAdminLabel.Name = "infoMasterAdminLabel";
            // 
            // warningLabel
            // 
            resources.ApplyResources(this.warningLabel, "warningLabel");
            this.warningLabel.Name = "warningLabel";
            // 
            // warningPictureBox
            // 
            resources.ApplyResources(this.warningPictureBox, "warningPictureBox");
            this.warningPictureBox.Name = "warningPictureBox";
            this.warningPictureBox.TabStop = false;
            // 
            // usernameTextBox
            // 
            resources.ApplyResources(this.usernameTextBox, "usernameTextBox");
            this.usernameTextBox.Name = "usernameTextBox";
            // 
            // userNameLabel
            // 
            this.userNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.userNameLabel, "userNameLabel");
            this.userNameLabel.Name = "userNameLabel";
            // 
            // confirmationTextBox
            // 
            resources.ApplyResources(this.confirmationTextBox, "confirmationTextBox");
            this.confirmationTextBox.Name = "confirmationTextBox";
            this.confirmationTextBox.UseSystemPasswordChar = true;
            // 
            // newPasswordTextBox
            // 
            resources.ApplyResources(this.newPasswordTextBox, "newPasswordTextBox");
            this.newPasswordTextBox.Name = "newPasswordTextBox";
            this.newPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // authenticationModeLabel
            // 
            this.authenticationModeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.authenticationModeLabel, "authenticationModeLabel");
            this.authenticationModeLabel.Name = "authenticationModeLabel";
            // 
            // authenticationModeComboBox
            // 
            this.authenticationModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.authenticationModeComboBox, "authenticationModeComboBox");
            this.authenticationModeComboBox.FormattingEnabled = true;
            this.authenticationModeComboBox.Name = "authenticationModeComboBox";
            this.authenticationModeComboBox.SelectedIndexChanged += new System.EventHandler(this.authenticationModeComboBox_SelectedIndexChanged);
            // 
            // defineAdminHeader
            // 
            this.defineAdminHeader.BackColor = System.Drawing.SystemColors.Control;
            this.defineAdminHeader.CausesValidation = false;
            resources.ApplyResources(this.defineAdminHeader, "defineAdminHeader");
            this.defineAdminHeader.Name = "defineAdminHeader";
            // 
            // supportedAuthenticationModeWizardPage
            // 
            this.supportedAuthenticationModeWizardPage.Controls.Add(this.groupBox1);
            this.supportedAuthenticationModeWizardPage.Controls.Add(this.header1);
            resources.ApplyResources(this.supportedAuthenticationModeWizardPage, "supportedAuthenticationModeWizardPage");
            this.supportedAuthenticationModeWizardPage.IsFinishPage = false;
            this.supportedAuthenticationModeWizardPage.IsToSkipThisPage = false;
            this.supportedAuthenticationModeWizardPage.Name = "supportedAuthenticationModeWizardPage";
            this.supportedAuthenticationModeWizardPage.PriorPage = this.createFileRepositoryWizardPage;
            this.supportedAuthenticationModeWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.supportedAuthenticationModeWizardPage_CloseFromNext);
            this.supportedAuthenticationModeWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.supportedAuthenticationModeWizardPage_ShowFromNext);
            this.supportedAuthenticationModeWizardPage.AfterShowFromNext += new System.EventHandler(this.supportedAuthenticationModeWizardPage_AfterShowFromNext);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.picDbMode);
            this.groupBox1.Controls.Add(this.picWindowsMode);
            this.groupBox1.Controls.Add(this.picVGMode);
            this.groupBox1.Controls.Add(this.databaseAuthenticationModeLabel);
            this.groupBox1.Controls.Add(this.databaseAuthenticationModeCheckBox);
            this.groupBox1.Controls.Add(this.windowsAuthenticationHelpLabel);
            this.groupBox1.Controls.Add(this.vgAuthenticationHelpLabel);
            this.groupBox1.Controls.Add(this.windowsAuthenticationModeCheckBox);
            this.groupBox1.Controls.Add(this.vgAuthenticationModeCheckBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // picDbMode
            // 
            this.picDbMode.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.databaseaccountnode1;
            resources.ApplyResources(this.picDbMode, "picDbMode");
            this.picDbMode.Name = "picDbMode";
            this.picDbMode.TabStop = false;
            // 
            // picWindowsMode
            // 
            this.picWindowsMode.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.windowsaccountnode1;
            resources.ApplyResources(this.picWindowsMode, "picWindowsMode");
            this.picWindowsMode.Name = "picWindowsMode";
            this.picWindowsMode.TabStop = false;
            // 
            // picVGMode
            // 
            this.picVGMode.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.VGUserNode;
            resources.ApplyResources(this.picVGMode, "picVGMode");
            this.picVGMode.Name = "picVGMode";
            this.picVGMode.TabStop = false;
            // 
            // databaseAuthenticationModeLabel
            // 
            resources.ApplyResources(this.databaseAuthenticationModeLabel, "databaseAuthenticationModeLabel");
            this.databaseAuthenticationModeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.databaseAuthenticationModeLabel.Name = "databaseAuthenticationModeLabel";
            // 
            // databaseAuthenticationModeCheckBox
            // 
            resources.ApplyResources(this.databaseAuthenticationModeCheckBox, "databaseAuthenticationModeCheckBox");
            this.databaseAuthenticationModeCheckBox.Name = "databaseAuthenticationModeCheckBox";
            this.databaseAuthenticationModeCheckBox.UseVisualStyleBackColor = true;
            this.databaseAuthenticationModeCheckBox.CheckedChanged += new System.EventHandler(this.vgAuthenticationModeCheckBox_CheckedChanged);
            // 
            // windowsAuthenticationHelpLabel
            // 
            this.windowsAuthenticationHelpLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.windowsAuthenticationHelpLabel, "windowsAuthenticationHelpLabel");
            this.windowsAuthenticationHelpLabel.Name = "windowsAuthenticationHelpLabel";
            // 
            // vgAuthenticationHelpLabel
            // 
            this.vgAuthenticationHelpLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.vgAuthenticationHelpLabel, "vgAuthenticationHelpLabel");
            this.vgAuthenticationHelpLabel.Name = "vgAuthenticationHelpLabel";
            // 
            // windowsAuthenticationModeCheckBox
            // 
            resources.ApplyResources(this.windowsAuthenticationModeCheckBox, "windowsAuthenticationModeCheckBox");
            this.windowsAuthenticationModeCheckBox.Name = "windowsAuthenticationModeCheckBox";
            this.windowsAuthenticationModeCheckBox.UseVisualStyleBackColor = true;
            this.windowsAuthenticationModeCheckBox.CheckedChanged += new System.EventHandler(this.vgAuthenticationModeCheckBox_CheckedChanged);
            // 
            // vgAuthenticationModeCheckBox
            // 
            resources.ApplyResources(this.vgAuthenticationModeCheckBox, "vgAuthenticationModeCheckBox");
            this.vgAuthenticationModeCheckBox.Name = "vgAuthenticationModeCheckBox";
            this.vgAuthenticationModeCheckBox.UseVisualStyleBackColor = true;
            this.vgAuthenticationModeCheckBox.CheckedChanged += new System.EventHandler(this.vgAuthenticationModeCheckBox_CheckedChanged);
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            resources.ApplyResources(this.header1, "header1");
            this.header1.Name = "header1";
            // 
            // createFileRepositoryWizardPage
            // 
            this.createFileRepositoryWizardPage.Controls.Add(this.creationPathTextBox);
            this.createFileRepositoryWizardPage.Controls.Add(this.informationLabel);
            this.createFileRepositoryWizardPage.Controls.Add(this.creationPathButton);
            this.createFileRepositoryWizardPage.Controls.Add(this.creationPathLabel);
            this.createFileRepositoryWizardPage.Controls.Add(this.createFileRepositoryHeader);
            resources.ApplyResources(this.createFileRepositoryWizardPage, "createFileRepositoryWizardPage");
            this.createFileRepositoryWizardPage.IsFinishPage = false;
            this.createFileRepositoryWizardPage.IsToSkipThisPage = false;
            this.createFileRepositoryWizardPage.Name = "createFileRepositoryWizardPage";
            this.createFileRepositoryWizardPage.PriorPage = this.wizardSelectVGServerRepo;
            this.createFileRepositoryWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.createFileRepositoryWizardPage_CloseFromNext);
            this.createFileRepositoryWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.createFileRepositoryWizardPage_ShowFromNext);
            // 
            // creationPathTextBox
            // 
            resources.ApplyResources(this.creationPathTextBox, "creationPathTextBox");
            this.creationPathTextBox.Name = "creationPathTextBox";
            // 
            // informationLabel
            // 
            this.informationLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.informationLabel, "informationLabel");
            this.informationLabel.Name = "informationLabel";
            // 
            // creationPathButton
            // 
            resources.ApplyResources(this.creationPathButton, "creationPathButton");
            this.creationPathButton.Name = "creationPathButton";
            this.creationPathButton.Click += new System.EventHandler(this.creationPathButton_Click);
            // 
            // creationPathLabel
            // 
            this.creationPathLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.creationPathLabel, "creationPathLabel");
            this.creationPathLabel.Name = "creationPathLabel";
            // 
            // createFileRepositoryHeader
            // 
            this.createFileRepositoryHeader.BackColor = System.Drawing.SystemColors.Control;
            this.createFileRepositoryHeader.CausesValidation = false;
            resources.ApplyResources(this.createFileRepositoryHeader, "createFileRepositoryHeader");
            this.createFileRepositoryHeader.Name = "createFileRepositoryHeader";
            // 
            // wizardSelectVGServerRepo
            // 
            this.wizardSelectVGServerRepo.Controls.Add(this.txtVGServerURL);
            this.wizardSelectVGServerRepo.Controls.Add(this.lblInvalidVGServerUrl);
            this.wizardSelectVGServerRepo.Controls.Add(this.VGServerSelectRepositoryHeader);
            this.wizardSelectVGServerRepo.Controls.Add(this.lblPleaseSelectVGServerURL);
            this.wizardSelectVGServerRepo.Controls.Add(this.lblVGServerURL);
            resources.ApplyResources(this.wizardSelectVGServerRepo, "wizardSelectVGServerRepo");
            this.wizardSelectVGServerRepo.IsFinishPage = true;
            this.wizardSelectVGServerRepo.IsToSkipThisPage = false;
            this.wizardSelectVGServerRepo.Name = "wizardSelectVGServerRepo";
            this.wizardSelectVGServerRepo.PriorPage = this.selectFileRepositoryWizardPage;
            this.wizardSelectVGServerRepo.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.wizardSelectVGServerRepo_CloseFromNext);
            // 
            // txtVGServerURL
            // 
            resources.ApplyResources(this.txtVGServerURL, "txtVGServerURL");
            this.txtVGServerURL.Name = "txtVGServerURL";
            this.txtVGServerURL.Properties.NullText = resources.GetString("txtVGServerURL.Properties.NullText");
            // 
            // lblInvalidVGServerUrl
            // 
            resources.ApplyResources(this.lblInvalidVGServerUrl, "lblInvalidVGServerUrl");
            this.lblInvalidVGServerUrl.Name = "lblInvalidVGServerUrl";
            // 
            // VGServerSelectRepositoryHeader
            // 
            this.VGServerSelectRepositoryHeader.BackColor = System.Drawing.SystemColors.Control;
            this.VGServerSelectRepositoryHeader.CausesValidation = false;
            resources.ApplyResources(this.VGServerSelectRepositoryHeader, "VGServerSelectRepositoryHeader");
            this.VGServerSelectRepositoryHeader.Name = "VGServerSelectRepositoryHeader";
            // 
            // lblPleaseSelectVGServerURL
            // 
            resources.ApplyResources(this.lblPleaseSelectVGServerURL, "lblPleaseSelectVGServerURL");
            this.lblPleaseSelectVGServerURL.Name = "lblPleaseSelectVGServerURL";
            // 
            // lblVGServerURL
            // 
            resources.ApplyResources(this.lblVGServerURL, "lblVGServerURL");
            this.lblVGServerURL.Name = "lblVGServerURL";
            // 
            // selectFileRepositoryWizardPage
            // 
            this.selectFileRepositoryWizardPage.Controls.Add(this.folderBrowserButton);
            this.selectFileRepositoryWizardPage.Controls.Add(this.pathTextBox);
            this.selectFileRepositoryWizardPage.Controls.Add(this.pathLabel);
            this.selectFileRepositoryWizardPage.Controls.Add(this.selectDirectoryHeader);
            resources.ApplyResources(this.selectFileRepositoryWizardPage, "selectFileRepositoryWizardPage");
            this.selectFileRepositoryWizardPage.IsFinishPage = true;
            this.selectFileRepositoryWizardPage.IsToSkipThisPage = false;
            this.selectFileRepositoryWizardPage.Name = "selectFileRepositoryWizardPage";
            this.selectFileRepositoryWizardPage.PriorPage = this.selectOracleDatabaseWizardPage;
            this.selectFileRepositoryWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectFileRepositoryWizardPage_CloseFromNext);
            this.selectFileRepositoryWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectFileRepositoryWizardPage_ShowFromNext);
            // 
            // folderBrowserButton
            // 
            resources.ApplyResources(this.folderBrowserButton, "folderBrowserButton");
            this.folderBrowserButton.Name = "folderBrowserButton";
            this.folderBrowserButton.Click += new System.EventHandler(this.folderBrowserButton_Click);
            // 
            // pathTextBox
            // 
            resources.ApplyResources(this.pathTextBox, "pathTextBox");
            this.pathTextBox.Name = "pathTextBox";
            // 
            // pathLabel
            // 
            this.pathLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.pathLabel, "pathLabel");
            this.pathLabel.Name = "pathLabel";
            // 
            // selectDirectoryHeader
            // 
            this.selectDirectoryHeader.BackColor = System.Drawing.SystemColors.Control;
            this.selectDirectoryHeader.CausesValidation = false;
            resources.ApplyResources(this.selectDirectoryHeader, "selectDirectoryHeader");
            this.selectDirectoryHeader.Name = "selectDirectoryHeader";
            // 
            // selectOracleDatabaseWizardPage
            // 
            this.selectOracleDatabaseWizardPage.Controls.Add(this.groupBox4);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.pnlBasicInfo);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.pnlAdvancedInfo);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.btnOracleTestConnection);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.pictureEdit1);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.lbl_OracleConnNote);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.grpSchema);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.rdbtnAdvanced);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.rdbtnBasic);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.label16);
            this.selectOracleDatabaseWizardPage.Controls.Add(this.selectOracleDatabaseHeader);
            resources.ApplyResources(this.selectOracleDatabaseWizardPage, "selectOracleDatabaseWizardPage");
            this.selectOracleDatabaseWizardPage.IsFinishPage = false;
            this.selectOracleDatabaseWizardPage.IsToSkipThisPage = false;
            this.selectOracleDatabaseWizardPage.Name = "selectOracleDatabaseWizardPage";
            this.selectOracleDatabaseWizardPage.PriorPage = this.selectSQLServerDatabaseWizardPage;
            this.selectOracleDatabaseWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectOracleDatabaseWizardPage_CloseFromNext);
            this.selectOracleDatabaseWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectOracleDatabaseWizardPage_ShowFromNext);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnViewConnectionHelp);
            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnViewConnectionHelp
            // 
            resources.ApplyResources(this.btnViewConnectionHelp, "btnViewConnectionHelp");
            this.btnViewConnectionHelp.Name = "btnViewConnectionHelp";
            this.btnViewConnectionHelp.UseVisualStyleBackColor = true;
            this.btnViewConnectionHelp.Click += new System.EventHandler(this.btnViewConnectionHelp_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtOraclePassword_Adv);
            this.panel1.Controls.Add(this.lblUsername);
            this.panel1.Controls.Add(this.oracleAuthenticationRadioButton);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.txtOracleUserName_Adv);
            this.panel1.Controls.Add(this.oracleWindowsAuthenticationRadioButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtOraclePassword_Adv
            // 
            resources.ApplyResources(this.txtOraclePassword_Adv, "txtOraclePassword_Adv");
            this.txtOraclePassword_Adv.Name = "txtOraclePassword_Adv";
            this.txtOraclePassword_Adv.UseSystemPasswordChar = true;
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUsername.Name = "lblUsername";
            // 
            // oracleAuthenticationRadioButton
            // 
            resources.ApplyResources(this.oracleAuthenticationRadioButton, "oracleAuthenticationRadioButton");
            this.oracleAuthenticationRadioButton.Checked = true;
            this.oracleAuthenticationRadioButton.Name = "oracleAuthenticationRadioButton";
            this.oracleAuthenticationRadioButton.TabStop = true;
            this.oracleAuthenticationRadioButton.UseVisualStyleBackColor = true;
            this.oracleAuthenticationRadioButton.CheckedChanged += new System.EventHandler(this.OnOracleAuthenticationChanged);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPassword.Name = "lblPassword";
            // 
            // txtOracleUserName_Adv
            // 
            resources.ApplyResources(this.txtOracleUserName_Adv, "txtOracleUserName_Adv");
            this.txtOracleUserName_Adv.Name = "txtOracleUserName_Adv";
            // 
            // oracleWindowsAuthenticationRadioButton
            // 
            resources.ApplyResources(this.oracleWindowsAuthenticationRadioButton, "oracleWindowsAuthenticationRadioButton");
            this.oracleWindowsAuthenticationRadioButton.Name = "oracleWindowsAuthenticationRadioButton";
            this.oracleWindowsAuthenticationRadioButton.UseVisualStyleBackColor = true;
            this.oracleWindowsAuthenticationRadioButton.CheckedChanged += new System.EventHandler(this.OnOracleAuthenticationChanged);
            // 
            // pnlBasicInfo
            // 
            this.pnlBasicInfo.Controls.Add(this.txtOracleServerTNSAlias);
            this.pnlBasicInfo.Controls.Add(this.oracleServerLabel);
            resources.ApplyResources(this.pnlBasicInfo, "pnlBasicInfo");
            this.pnlBasicInfo.Name = "pnlBasicInfo";
            // 
            // txtOracleServerTNSAlias
            // 
            resources.ApplyResources(this.txtOracleServerTNSAlias, "txtOracleServerTNSAlias");
            this.txtOracleServerTNSAlias.Name = "txtOracleServerTNSAlias";
            // 
            // oracleServerLabel
            // 
            this.oracleServerLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.oracleServerLabel, "oracleServerLabel");
            this.oracleServerLabel.Name = "oracleServerLabel";
            // 
            // pnlAdvancedInfo
            // 
            this.pnlAdvancedInfo.Controls.Add(this.rdSID);
            this.pnlAdvancedInfo.Controls.Add(this.rdServiceName);
            this.pnlAdvancedInfo.Controls.Add(this.txtOracleServerSID);
            this.pnlAdvancedInfo.Controls.Add(this.label17);
            this.pnlAdvancedInfo.Controls.Add(this.txtOracleServerPortNo);
            this.pnlAdvancedInfo.Controls.Add(this.txtOracleServerServiceName);
            this.pnlAdvancedInfo.Controls.Add(this.txtOracleServerHostName);
            this.pnlAdvancedInfo.Controls.Add(this.lblServiceName);
            this.pnlAdvancedInfo.Controls.Add(this.lblHost);
            this.pnlAdvancedInfo.Controls.Add(this.lblPort);
            resources.ApplyResources(this.pnlAdvancedInfo, "pnlAdvancedInfo");
            this.pnlAdvancedInfo.Name = "pnlAdvancedInfo";
            // 
            // rdSID
            // 
            resources.ApplyResources(this.rdSID, "rdSID");
            this.rdSID.Name = "rdSID";
            this.rdSID.UseVisualStyleBackColor = true;
            this.rdSID.CheckedChanged += new System.EventHandler(this.rdServiceName_CheckedChanged);
            // 
            // rdServiceName
            // 
            resources.ApplyResources(this.rdServiceName, "rdServiceName");
            this.rdServiceName.Checked = true;
            this.rdServiceName.Name = "rdServiceName";
            this.rdServiceName.TabStop = true;
            this.rdServiceName.UseVisualStyleBackColor = true;
            this.rdServiceName.CheckedChanged += new System.EventHandler(this.rdServiceName_CheckedChanged);
            // 
            // txtOracleServerSID
            // 
            resources.ApplyResources(this.txtOracleServerSID, "txtOracleServerSID");
            this.txtOracleServerSID.Name = "txtOracleServerSID";
            // 
            // label17
            // 
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txtOracleServerPortNo
            // 
            resources.ApplyResources(this.txtOracleServerPortNo, "txtOracleServerPortNo");
            this.txtOracleServerPortNo.Name = "txtOracleServerPortNo";
            // 
            // txtOracleServerServiceName
            // 
            resources.ApplyResources(this.txtOracleServerServiceName, "txtOracleServerServiceName");
            this.txtOracleServerServiceName.Name = "txtOracleServerServiceName";
            // 
            // txtOracleServerHostName
            // 
            resources.ApplyResources(this.txtOracleServerHostName, "txtOracleServerHostName");
            this.txtOracleServerHostName.Name = "txtOracleServerHostName";
            // 
            // lblServiceName
            // 
            this.lblServiceName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblServiceName, "lblServiceName");
            this.lblServiceName.Name = "lblServiceName";
            // 
            // lblHost
            // 
            this.lblHost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblHost, "lblHost");
            this.lblHost.Name = "lblHost";
            // 
            // lblPort
            // 
            this.lblPort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            // 
            // btnOracleTestConnection
            // 
            this.btnOracleTestConnection.Image = ImageResource.connect;
            resources.ApplyResources(this.btnOracleTestConnection, "btnOracleTestConnection");
            this.btnOracleTestConnection.Name = "btnOracleTestConnection";
            this.btnOracleTestConnection.UseVisualStyleBackColor = true;
            this.btnOracleTestConnection.Click += new System.EventHandler(this.btnOracleTestConnection_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.EditValue = ImageResource.information_frame;
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // lbl_OracleConnNote
            // 
            this.lbl_OracleConnNote.AllowHtmlString = true;
            this.lbl_OracleConnNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_OracleConnNote.Appearance.Font")));
            this.lbl_OracleConnNote.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_OracleConnNote, "lbl_OracleConnNote");
            this.lbl_OracleConnNote.Name = "lbl_OracleConnNote";
            // 
            // grpSchema
            // 
            this.grpSchema.Controls.Add(this.oracleSchemaInfoLabel);
            this.grpSchema.Controls.Add(this.oracleCredentialWarningLabel);
            this.grpSchema.Controls.Add(this.oracleSchemaLabel);
            this.grpSchema.Controls.Add(this.txtOracleServerSchema);
            resources.ApplyResources(this.grpSchema, "grpSchema");
            this.grpSchema.Name = "grpSchema";
            this.grpSchema.TabStop = false;
            // 
            // oracleSchemaInfoLabel
            // 
            this.oracleSchemaInfoLabel.AllowHtmlString = true;
            resources.ApplyResources(this.oracleSchemaInfoLabel, "oracleSchemaInfoLabel");
            this.oracleSchemaInfoLabel.Name = "oracleSchemaInfoLabel";
            // 
            // oracleCredentialWarningLabel
            // 
            this.oracleCredentialWarningLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.oracleCredentialWarningLabel, "oracleCredentialWarningLabel");
            this.oracleCredentialWarningLabel.Name = "oracleCredentialWarningLabel";
            this.oracleCredentialWarningLabel.UseMnemonic = false;
            // 
            // oracleSchemaLabel
            // 
            resources.ApplyResources(this.oracleSchemaLabel, "oracleSchemaLabel");
            this.oracleSchemaLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.oracleSchemaLabel.Name = "oracleSchemaLabel";
            // 
            // txtOracleServerSchema
            // 
            resources.ApplyResources(this.txtOracleServerSchema, "txtOracleServerSchema");
            this.txtOracleServerSchema.Name = "txtOracleServerSchema";
            this.txtOracleServerSchema.Leave += new System.EventHandler(this.oracleSchemaTextBox_Leave);
            // 
            // rdbtnAdvanced
            // 
            resources.ApplyResources(this.rdbtnAdvanced, "rdbtnAdvanced");
            this.rdbtnAdvanced.Name = "rdbtnAdvanced";
            this.rdbtnAdvanced.TabStop = true;
            this.rdbtnAdvanced.UseVisualStyleBackColor = true;
            this.rdbtnAdvanced.CheckedChanged += new System.EventHandler(this.rdAdvanced_CheckedChanged);
            // 
            // rdbtnBasic
            // 
            resources.ApplyResources(this.rdbtnBasic, "rdbtnBasic");
            this.rdbtnBasic.Checked = true;
            this.rdbtnBasic.Name = "rdbtnBasic";
            this.rdbtnBasic.TabStop = true;
            this.rdbtnBasic.UseVisualStyleBackColor = true;
            this.rdbtnBasic.CheckedChanged += new System.EventHandler(this.rdAdvanced_CheckedChanged);
            // 
            // label16
            // 
            this.label16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // selectOracleDatabaseHeader
            // 
            this.selectOracleDatabaseHeader.BackColor = System.Drawing.SystemColors.Control;
            this.selectOracleDatabaseHeader.CausesValidation = false;
            resources.ApplyResources(this.selectOracleDatabaseHeader, "selectOracleDatabaseHeader");
            this.selectOracleDatabaseHeader.Name = "selectOracleDatabaseHeader";
            // 
            // selectSQLServerDatabaseWizardPage
            // 
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerUsernameTextBox);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerDatabaseComboBox);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerCredentialWarningLabel);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerNoteLabel);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerDatabaseLabel);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.label6);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.label7);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerAuthenticationRadioButton);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerWindowsAuthenticationRadioButton);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerNameTextBox);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerNameLabel);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.selectDatabaseHeader);
            this.selectSQLServerDatabaseWizardPage.Controls.Add(this.sqlServerPasswordTextBox);
            resources.ApplyResources(this.selectSQLServerDatabaseWizardPage, "selectSQLServerDatabaseWizardPage");
            this.selectSQLServerDatabaseWizardPage.IsFinishPage = false;
            this.selectSQLServerDatabaseWizardPage.IsToSkipThisPage = false;
            this.selectSQLServerDatabaseWizardPage.Name = "selectSQLServerDatabaseWizardPage";
            this.selectSQLServerDatabaseWizardPage.PriorPage = this.selectTypeWizardPage;
            this.selectSQLServerDatabaseWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectSQLServerDatabaseWizardPage_CloseFromNext);
            this.selectSQLServerDatabaseWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectSQLServerDatabaseWizardPage_ShowFromNext);
            // 
            // sqlServerUsernameTextBox
            // 
            resources.ApplyResources(this.sqlServerUsernameTextBox, "sqlServerUsernameTextBox");
            this.sqlServerUsernameTextBox.Name = "sqlServerUsernameTextBox";
            this.sqlServerUsernameTextBox.ReadOnly = true;
            this.sqlServerUsernameTextBox.TextChanged += new System.EventHandler(this.OnSQLServerLoginInfoTextChanged);
            // 
            // sqlServerDatabaseComboBox
            // 
            this.sqlServerDatabaseComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sqlServerDatabaseComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.sqlServerDatabaseComboBox, "sqlServerDatabaseComboBox");
            this.sqlServerDatabaseComboBox.FormattingEnabled = true;
            this.sqlServerDatabaseComboBox.Name = "sqlServerDatabaseComboBox";
            this.sqlServerDatabaseComboBox.DropDown += new System.EventHandler(this.sqlServerDatabaseComboBox_DropDown);
            this.sqlServerDatabaseComboBox.Enter += new System.EventHandler(this.sqlServerDatabaseComboBox_Enter);
            this.sqlServerDatabaseComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sqlServerDatabaseComboBox_KeyDown);
            // 
            // sqlServerCredentialWarningLabel
            // 
            this.sqlServerCredentialWarningLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.sqlServerCredentialWarningLabel, "sqlServerCredentialWarningLabel");
            this.sqlServerCredentialWarningLabel.Name = "sqlServerCredentialWarningLabel";
            this.sqlServerCredentialWarningLabel.UseMnemonic = false;
            // 
            // sqlServerNoteLabel
            // 
            resources.ApplyResources(this.sqlServerNoteLabel, "sqlServerNoteLabel");
            this.sqlServerNoteLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sqlServerNoteLabel.Name = "sqlServerNoteLabel";
            // 
            // sqlServerDatabaseLabel
            // 
            resources.ApplyResources(this.sqlServerDatabaseLabel, "sqlServerDatabaseLabel");
            this.sqlServerDatabaseLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sqlServerDatabaseLabel.Name = "sqlServerDatabaseLabel";
            // 
            // label6
            // 
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // sqlServerAuthenticationRadioButton
            // 
            resources.ApplyResources(this.sqlServerAuthenticationRadioButton, "sqlServerAuthenticationRadioButton");
            this.sqlServerAuthenticationRadioButton.Name = "sqlServerAuthenticationRadioButton";
            this.sqlServerAuthenticationRadioButton.UseVisualStyleBackColor = true;
            this.sqlServerAuthenticationRadioButton.CheckedChanged += new System.EventHandler(this.OnSQLServerAuthenticationChanged);
            // 
            // sqlServerWindowsAuthenticationRadioButton
            // 
            resources.ApplyResources(this.sqlServerWindowsAuthenticationRadioButton, "sqlServerWindowsAuthenticationRadioButton");
            this.sqlServerWindowsAuthenticationRadioButton.Checked = true;
            this.sqlServerWindowsAuthenticationRadioButton.Name = "sqlServerWindowsAuthenticationRadioButton";
            this.sqlServerWindowsAuthenticationRadioButton.TabStop = true;
            this.sqlServerWindowsAuthenticationRadioButton.UseVisualStyleBackColor = true;
            this.sqlServerWindowsAuthenticationRadioButton.CheckedChanged += new System.EventHandler(this.OnSQLServerAuthenticationChanged);
            // 
            // sqlServerNameTextBox
            // 
            resources.ApplyResources(this.sqlServerNameTextBox, "sqlServerNameTextBox");
            this.sqlServerNameTextBox.Name = "sqlServerNameTextBox";
            this.sqlServerNameTextBox.TextChanged += new System.EventHandler(this.OnSQLServerLoginInfoTextChanged);
            // 
            // sqlServerNameLabel
            // 
            resources.ApplyResources(this.sqlServerNameLabel, "sqlServerNameLabel");
            this.sqlServerNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sqlServerNameLabel.Name = "sqlServerNameLabel";
            // 
            // selectDatabaseHeader
            // 
            this.selectDatabaseHeader.BackColor = System.Drawing.SystemColors.Control;
            this.selectDatabaseHeader.CausesValidation = false;
            resources.ApplyResources(this.selectDatabaseHeader, "selectDatabaseHeader");
            this.selectDatabaseHeader.Name = "selectDatabaseHeader";
            // 
            // sqlServerPasswordTextBox
            // 
            resources.ApplyResources(this.sqlServerPasswordTextBox, "sqlServerPasswordTextBox");
            this.sqlServerPasswordTextBox.Name = "sqlServerPasswordTextBox";
            this.sqlServerPasswordTextBox.ReadOnly = true;
            this.sqlServerPasswordTextBox.UseSystemPasswordChar = true;
            this.sqlServerPasswordTextBox.TextChanged += new System.EventHandler(this.OnSQLServerLoginInfoTextChanged);
            // 
            // selectTypeWizardPage
            // 
            this.selectTypeWizardPage.Controls.Add(this.typeListView);
            this.selectTypeWizardPage.Controls.Add(this.label2);
            this.selectTypeWizardPage.Controls.Add(this.selectTypeHeader);
            resources.ApplyResources(this.selectTypeWizardPage, "selectTypeWizardPage");
            this.selectTypeWizardPage.IsFinishPage = false;
            this.selectTypeWizardPage.IsToSkipThisPage = false;
            this.selectTypeWizardPage.Name = "selectTypeWizardPage";
            this.selectTypeWizardPage.PriorPage = this.createOrSelectWizardPage;
            this.selectTypeWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectTypeWizardPage_CloseFromNext);
            this.selectTypeWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectTypeWizardPage_ShowFromNext);
            // 
            // typeListView
            // 
            resources.ApplyResources(this.typeListView, "typeListView");
            this.typeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.typeListView.FullRowSelect = true;
            this.typeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.typeListView.HideSelection = false;
            this.typeListView.MultiSelect = false;
            this.typeListView.Name = "typeListView";
            this.typeListView.SmallImageList = this.imageList;
            this.typeListView.UseCompatibleStateImageBehavior = false;
            this.typeListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // selectTypeHeader
            // 
            this.selectTypeHeader.BackColor = System.Drawing.SystemColors.Control;
            this.selectTypeHeader.CausesValidation = false;
            resources.ApplyResources(this.selectTypeHeader, "selectTypeHeader");
            this.selectTypeHeader.Name = "selectTypeHeader";
            // 
            // createOrSelectWizardPage
            // 
            this.createOrSelectWizardPage.Controls.Add(this.createRepositoryRadioButton);
            this.createOrSelectWizardPage.Controls.Add(this.selectRepositoryRadioButton);
            this.createOrSelectWizardPage.Controls.Add(this.createOrSelectHeader);
            resources.ApplyResources(this.createOrSelectWizardPage, "createOrSelectWizardPage");
            this.createOrSelectWizardPage.IsFinishPage = false;
            this.createOrSelectWizardPage.IsToSkipThisPage = false;
            this.createOrSelectWizardPage.Name = "createOrSelectWizardPage";
            this.createOrSelectWizardPage.PriorPage = this.firstWizardPage;
            // 
            // createRepositoryRadioButton
            // 
            this.createRepositoryRadioButton.Checked = true;
            resources.ApplyResources(this.createRepositoryRadioButton, "createRepositoryRadioButton");
            this.createRepositoryRadioButton.Name = "createRepositoryRadioButton";
            this.createRepositoryRadioButton.TabStop = true;
            // 
            // selectRepositoryRadioButton
            // 
            resources.ApplyResources(this.selectRepositoryRadioButton, "selectRepositoryRadioButton");
            this.selectRepositoryRadioButton.Name = "selectRepositoryRadioButton";
            // 
            // createOrSelectHeader
            // 
            this.createOrSelectHeader.BackColor = System.Drawing.SystemColors.Control;
            this.createOrSelectHeader.CausesValidation = false;
            resources.ApplyResources(this.createOrSelectHeader, "createOrSelectHeader");
            this.createOrSelectHeader.Name = "createOrSelectHeader";
            // 
            // firstWizardPage
            // 
            this.firstWizardPage.Controls.Add(this.infoPage);
            resources.ApplyResources(this.firstWizardPage, "firstWizardPage");
            this.firstWizardPage.IsFinishPage = false;
            this.firstWizardPage.IsToSkipThisPage = false;
            this.firstWizardPage.Name = "firstWizardPage";
            this.firstWizardPage.PriorPage = null;
            this.firstWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.firstWizardPage_CloseFromNext);
            // 
            // infoPage
            // 
            this.infoPage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.infoPage, "infoPage");
            this.infoPage.Name = "infoPage";
            // 
            // repoCreationProgressWizard
            // 
            this.repoCreationProgressWizard.Controls.Add(this.groupBox2);
            this.repoCreationProgressWizard.Controls.Add(this.header2);
            resources.ApplyResources(this.repoCreationProgressWizard, "repoCreationProgressWizard");
            this.repoCreationProgressWizard.IsFinishPage = false;
            this.repoCreationProgressWizard.IsToSkipThisPage = false;
            this.repoCreationProgressWizard.Name = "repoCreationProgressWizard";
            this.repoCreationProgressWizard.PriorPage = this.defineAdminWizardPage;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // header2
            // 
            this.header2.BackColor = System.Drawing.SystemColors.Control;
            this.header2.CausesValidation = false;
            resources.ApplyResources(this.header2, "header2");
            this.header2.Name = "header2";
            // 
            // AddRepositoryWizard
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.wizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "AddRepositoryWizard";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.wizard.ResumeLayout(false);
            this.selectVGIdentityServerRepo.ResumeLayout(false);
            this.selectVGIdentityServerRepo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVGIdentityServerURL.Properties)).EndInit();
            this.RepositorReadyWizard.ResumeLayout(false);
            this.RepositorReadyWizard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusImg)).EndInit();
            this.GenerateLicenseProgressWizard.ResumeLayout(false);
            this.GenerateLicenseProgressWizard.PerformLayout();
            this.requestLicForExpressWizard.ResumeLayout(false);
            this.pnlUpper.ResumeLayout(false);
            this.pnlUpper.PerformLayout();
            this.RepoCreationStatus.ResumeLayout(false);
            this.RepoCreationStatus.PerformLayout();
            this.defineAdminWizardPage.ResumeLayout(false);
            this.defineAdminWizardPage.PerformLayout();
            this.defaultUserGroupBox.ResumeLayout(false);
            this.defaultUserGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            this.supportedAuthenticationModeWizardPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDbMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWindowsMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVGMode)).EndInit();
            this.createFileRepositoryWizardPage.ResumeLayout(false);
            this.createFileRepositoryWizardPage.PerformLayout();
            this.wizardSelectVGServerRepo.ResumeLayout(false);
            this.wizardSelectVGServerRepo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVGServerURL.Properties)).EndInit();
            this.selectFileRepositoryWizardPage.ResumeLayout(false);
            this.selectFileRepositoryWizardPage.PerformLayout();
            this.selectOracleDatabaseWizardPage.ResumeLayout(false);
            this.selectOracleDatabaseWizardPage.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBasicInfo.ResumeLayout(false);
            this.pnlBasicInfo.PerformLayout();
            this.pnlAdvancedInfo.ResumeLayout(false);
            this.pnlAdvancedInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.grpSchema.ResumeLayout(false);
            this.grpSchema.PerformLayout();
            this.selectSQLServerDatabaseWizardPage.ResumeLayout(false);
            this.selectSQLServerDatabaseWizardPage.PerformLayout();
            this.selectTypeWizardPage.ResumeLayout(false);
            this.createOrSelectWizardPage.ResumeLayout(false);
            this.firstWizardPage.ResumeLayout(false);
            this.repoCreationProgressWizard.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
