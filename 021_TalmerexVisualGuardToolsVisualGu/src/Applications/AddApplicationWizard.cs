/*
 * Runs a Windows Forms wizard that gathers what is needed to register a new application in a
 * repository. The first page picks an application type. The type radio buttons share one
 * CheckedChanged handler, which marks pages as skipped so that only one branch follows: a
 * PowerBuilder project page, a plain name page, or the integration confirmation and assembly path
 * pages. The CloseFromNext handlers check each page and set e.Cancel to stop navigation on bad
 * input. Checking the assembly path also runs the repository's runtime integration check and fills
 * in the application name, the assembly full name label and the script language. The public
 * properties expose the results once the dialog closes.
 */
#pragma warning disable 1591

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    using System;
    using System.Collections.Generic;
    using System.Text;
	using System.IO;
	using System.Windows.Forms;
	using System.Diagnostics;
	using Talmerex.VisualGuard.Security.Action.Design;
	using Talmerex.VisualGuard.Security.Action.Design.Wizard;
	using Talmerex.VisualGuard.Common.UI;
	using Talmerex.VisualGuard.Security.App;
	using Talmerex.VisualGuard.Security.AssemblySystem;
	using Talmerex.VisualGuard.Security.Scripting;
	using Talmerex.VisualGuard.Security.Common;
	using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
    using Talmerex.VisualGuard.Security;
    using System.Reflection;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public class AddApplicationWizard : Form
	{
		/// <summary>
		/// Name reported through ApplicationName. It is set by assembly path validation, by the
		/// neutral name page or by the PowerBuilder page, depending on the branch taken.
		/// </summary>
		private String applicationName;
		/// <summary>
		/// Supplies the license, the integration checker manager and the minimum runtime version
		/// used during validation; cleared in Dispose.
		/// </summary>
		private RepositoryNode _repository;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Wizard wizard;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header SelectAssemblyHeader;
		private System.Windows.Forms.Label assemblyOrDirLabel;
		private System.Windows.Forms.TextBox assemblyPathTextBox;
		private System.Windows.Forms.Button pathButton;
		private System.Windows.Forms.Label assemblyFullNameLabel;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage wizardPage;
		private System.Windows.Forms.Label scriptLanguageLabel;
		private System.Windows.Forms.ComboBox scriptLanguageComboBox;
		private System.Windows.Forms.Label label2;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage selectTypeWizardPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header selectTypeHeader;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton ASPNET20RadioButton;
		private System.Windows.Forms.RadioButton ASPNet11RadioButton;
		private System.Windows.Forms.RadioButton winFormRadioButton;
		/// <summary>
		/// Last path that passed the integration check. A later validation of the same path,
		/// compared case-insensitively, returns success without checking again.
		/// </summary>
		private String currentPath;
		private System.Windows.Forms.LinkLabel howToLinkLabel;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.RadioButton ASPNET20WAPRadioButton;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage defaultOptionWizardPage;
		private System.Windows.Forms.CheckBox anonymousSessionCheckBox;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header defaultOptionHeader;
		private System.Windows.Forms.CheckBox defaultRoleCheckBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblGenerateConfigMessage;
		private System.Windows.Forms.CheckBox generateSettingsCheckBox;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage confirmIntegrationWizardPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header1;
		private System.Windows.Forms.RadioButton notIntegratedRadioButton;
		private System.Windows.Forms.RadioButton integratedRadioButton;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton NeutralApplicationRadioButton;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage wizardPageNeutralApplication;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header headerNeutralApplication;
		private System.Windows.Forms.TextBox txtApplicationName;
		private System.Windows.Forms.Label lblApplicationName;
		private System.Windows.Forms.RadioButton powerBuilderApp_rdBtn;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage wizardPagePBApplication;
		private System.Windows.Forms.TextBox txtPBTPath;
		private System.Windows.Forms.Button btnSelectPBTPath;
		private System.Windows.Forms.Label lblSelectPBT;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header headerPBApplication;
		private System.Windows.Forms.Label lblPleaseSelectPBT;
		private System.Windows.Forms.RadioButton netCoreConsoleRadiobtn;
		private System.Windows.Forms.RadioButton aspnetCoreRadiobtn;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Generated once per wizard instance and only read afterwards, through ApplicationId.
		/// </summary>
		private Guid _applicationId = Guid.NewGuid ();

		public AddApplicationWizard (RepositoryNode repository)
		{
			InitializeComponent();

			// The PowerBuilder option can be chosen only when the repository license allows it.
			powerBuilderApp_rdBtn.Enabled = repository.License.AllowPowerBuilder;
			// Puts the caret in the name box when the neutral application page receives focus.
			wizardPageNeutralApplication.GotFocus += new EventHandler (wizardPageNeutralApplication_GotFocus);

			//Add events for handling ApplicationType changes using AddApplicationWizard page
			winFormRadioButton.CheckedChanged += new EventHandler (winFormRadioButton_CheckedChanged);
			// All type buttons share one handler, because it reads the checked state of the whole
			// group rather than the sender.
			ASPNet11RadioButton.CheckedChanged += new EventHandler (winFormRadioButton_CheckedChanged);
			ASPNET20RadioButton.CheckedChanged += new EventHandler (winFormRadioButton_CheckedChanged);
			ASPNET20WAPRadioButton.CheckedChanged += new EventHandler (winFormRadioButton_CheckedChanged);
			NeutralApplicationRadioButton.CheckedChanged += new EventHandler (winFormRadioButton_CheckedChanged);
			powerBuilderApp_rdBtn.CheckedChanged += new EventHandler (winFormRadioButton_CheckedChanged);
            netCoreConsoleRadiobtn.CheckedChanged += new EventHandler(winFormRadioButton_CheckedChanged);

			// Add supported script languages.
			scriptLanguageComboBox.Items.AddRange (Talmerex.VisualGuard.Security.Scripting.VGScripting.GetSupportedLanguageList ());

			// Escape cancels the wizard and Enter advances it, through the wizard's own buttons.
			this.CancelButton = this.wizard.CancelButton;
			this.AcceptButton = this.wizard.NextButton;

			ASPNET20RadioButton.Enabled = true;
			// Must be set before any path validation runs, because IsValidAssemblyPath
			// dereferences it.
			_repository = repository;
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				// Drops the repository reference so the disposed form does not keep it reachable.
				_repository = null;

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The page order is selectType, PB, Neutral, confirmIntegration, wizardPage,
		/// defaultOption, and the PriorPage links follow the same chain. The neutral type, the
		/// integration "not integrated" answer, generate settings and default role all start
		/// checked, and defaultOptionWizardPage is the finish page.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (AddApplicationWizard));
            this.helpProvider = new System.Windows.Forms.HelpProvider ();
            this.wizard = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Wizard ();
            this.wizardPagePBApplication = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage ();
            this.lblPleaseSelectPBT = new System.Windows.Forms.Label ();
            this.txtPBTPath = new System.Windows.Forms.TextBox ();
            this.btnSelectPBTPath = new System.Windows.Forms.Button ();
            this.lblSelectPBT = new System.Windows.Forms.Label ();
            this.headerPBApplication = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header ();
            this.selectTypeWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage ();
            this.groupBox1 = new System.Windows.Forms.GroupBox ();
            this.aspnetCoreRadiobtn = new System.Windows.Forms.RadioButton ();
            this.netCoreConsoleRadiobtn = new System.Windows.Forms.RadioButton ();
            this.powerBuilderApp_rdBtn = new System.Windows.Forms.RadioButton ();
            this.winFormRadioButton = new System.Windows.Forms.RadioButton ();
            this.NeutralApplicationRadioButton = new System.Windows.Forms.RadioButton ();
            this.ASPNET20WAPRadioButton = new System.Windows.Forms.RadioButton ();
            this.ASPNET20RadioButton = new System.Windows.Forms.RadioButton ();
            this.ASPNet11RadioButton = new System.Windows.Forms.RadioButton ();
            this.selectTypeHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header ();
            this.wizardPageNeutralApplication = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage ();
            this.headerNeutralApplication = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header ();
            this.txtApplicationName = new System.Windows.Forms.TextBox ();
            this.lblApplicationName = new System.Windows.Forms.Label ();
            this.confirmIntegrationWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage ();
            this.label5 = new System.Windows.Forms.Label ();
            this.notIntegratedRadioButton = new System.Windows.Forms.RadioButton ();
            this.integratedRadioButton = new System.Windows.Forms.RadioButton ();
            this.header1 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header ();
            this.wizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage ();
            this.assemblyPathTextBox = new System.Windows.Forms.TextBox ();
            this.howToLinkLabel = new System.Windows.Forms.LinkLabel ();
            this.label2 = new System.Windows.Forms.Label ();
            this.scriptLanguageLabel = new System.Windows.Forms.Label ();
            this.scriptLanguageComboBox = new System.Windows.Forms.ComboBox ();
            this.assemblyFullNameLabel = new System.Windows.Forms.Label ();
            this.pathButton = new System.Windows.Forms.Button ();
            this.assemblyOrDirLabel = new System.Windows.Forms.Label ();
            this.SelectAssemblyHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header ();
            this.defaultOptionWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage ();
            this.label4 = new System.Windows.Forms.Label ();
            this.label1 = new System.Windows.Forms.Label ();
            this.lblGenerateConfigMessage = new System.Windows.Forms.Label ();
            this.generateSettingsCheckBox = new System.Windows.Forms.CheckBox ();
            this.defaultRoleCheckBox = new System.Windows.Forms.CheckBox ();
            this.anonymousSessionCheckBox = new System.Windows.Forms.CheckBox ();
            this.defaultOptionHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header ();
            this.wizard.SuspendLayout ();
            this.wizardPagePBApplication.SuspendLayout ();
            this.selectTypeWizardPage.SuspendLayout ();
            this.groupBox1.SuspendLayout ();
            this.wizardPageNeutralApplication.SuspendLayout ();
            this.confirmIntegrationWizardPage.SuspendLayout ();
            this.wizardPage.SuspendLayout ();
            this.defaultOptionWizardPage.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // helpProvider
            // 
            resources.ApplyResources (this.helpProvider, "helpProvider");
            // 
            // wizard
            // 
            resources.ApplyResources (this.wizard, "wizard");
            this.wizard.Controls.Add (this.wizardPagePBApplication);
            this.wizard.Controls.Add (this.selectTypeWizardPage);
            this.wizard.Controls.Add (this.defaultOptionWizardPage);
            this.wizard.Controls.Add (this.wizardPage);
            this.wizard.Controls.Add (this.confirmIntegrationWizardPage);
            this.wizard.Controls.Add (this.wizardPageNeutralApplication);
            this.helpProvider.SetHelpKeyword (this.wizard, resources.GetString ("wizard.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.wizard, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("wizard.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.wizard, resources.GetString ("wizard.HelpString"));
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange (new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage[] {
            this.selectTypeWizardPage,
            this.wizardPagePBApplication,
            this.wizardPageNeutralApplication,
            this.confirmIntegrationWizardPage,
            this.wizardPage,
            this.defaultOptionWizardPage});
            this.helpProvider.SetShowHelp (this.wizard, ((bool) (resources.GetObject ("wizard.ShowHelp"))));
            // 
            // wizardPagePBApplication
            // 
            resources.ApplyResources (this.wizardPagePBApplication, "wizardPagePBApplication");
            this.wizardPagePBApplication.Controls.Add (this.lblPleaseSelectPBT);
            this.wizardPagePBApplication.Controls.Add (this.txtPBTPath);
            this.wizardPagePBApplication.Controls.Add (this.btnSelectPBTPath);
            this.wizardPagePBApplication.Controls.Add (this.lblSelectPBT);
            this.wizardPagePBApplication.Controls.Add (this.headerPBApplication);
            this.helpProvider.SetHelpKeyword (this.wizardPagePBApplication, resources.GetString ("wizardPagePBApplication.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.wizardPagePBApplication, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("wizardPagePBApplication.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.wizardPagePBApplication, resources.GetString ("wizardPagePBApplication.HelpString"));
            this.wizardPagePBApplication.IsFinishPage = false;
            this.wizardPagePBApplication.IsToSkipThisPage = false;
            this.wizardPagePBApplication.Name = "wizardPagePBApplication";
            this.wizardPagePBApplication.PriorPage = this.selectTypeWizardPage;
            this.helpProvider.SetShowHelp (this.wizardPagePBApplication, ((bool) (resources.GetObject ("wizardPagePBApplication.ShowHelp"))));
            this.wizardPagePBApplication.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler (this.wizardPagePBApplication_CloseFromNext);
            // 
            // lblPleaseSelectPBT
            // 
            resources.ApplyResources (this.lblPleaseSelectPBT, "lblPleaseSelectPBT");
            this.helpProvider.SetHelpKeyword (this.lblPleaseSelectPBT, resources.GetString ("lblPleaseSelectPBT.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.lblPleaseSelectPBT, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("lblPleaseSelectPBT.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.lblPleaseSelectPBT, resources.GetString ("lblPleaseSelectPBT.HelpString"));
            this.lblPleaseSelectPBT.Name = "lblPleaseSelectPBT";
            this.helpProvider.SetShowHelp (this.lblPleaseSelectPBT, ((bool) (resources.GetObject ("lblPleaseSelectPBT.ShowHelp"))));
            // 
            // txtPBTPath
            // 
            resources.ApplyResources (this.txtPBTPath, "txtPBTPath");
            this.helpProvider.SetHelpKeyword (this.txtPBTPath, resources.GetString ("txtPBTPath.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.txtPBTPath, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("txtPBTPath.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.txtPBTPath, resources.GetString ("txtPBTPath.HelpString"));
            this.txtPBTPath.Name = "txtPBTPath";
            this.helpProvider.SetShowHelp (this.txtPBTPath, ((bool) (resources.GetObject ("txtPBTPath.ShowHelp"))));
            // 
            // btnSelectPBTPath
            // 
            resources.ApplyResources (this.btnSelectPBTPath, "btnSelectPBTPath");
            this.helpProvider.SetHelpKeyword (this.btnSelectPBTPath, resources.GetString ("btnSelectPBTPath.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.btnSelectPBTPath, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("btnSelectPBTPath.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.btnSelectPBTPath, resources.GetString ("btnSelectPBTPath.HelpString"));
            this.btnSelectPBTPath.Name = "btnSelectPBTPath";
            this.helpProvider.SetShowHelp (this.btnSelectPBTPath, ((bool) (resources.GetObject ("btnSelectPBTPath.ShowHelp"))));
            this.btnSelectPBTPath.Click += new System.EventHandler (this.btnSelectPBTPath_Click);
            // 
            // lblSelectPBT
            // 
            resources.ApplyResources (this.lblSelectPBT, "lblSelectPBT");
            this.helpProvider.SetHelpKeyword (this.lblSelectPBT, resources.GetString ("lblSelectPBT.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.lblSelectPBT, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("lblSelectPBT.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.lblSelectPBT, resources.GetString ("lblSelectPBT.HelpString"));
            this.lblSelectPBT.Name = "lblSelectPBT";
            this.helpProvider.SetShowHelp (this.lblSelectPBT, ((bool) (resources.GetObject ("lblSelectPBT.ShowHelp"))));
            // 
            // headerPBApplication
            // 
            resources.ApplyResources (this.headerPBApplication, "headerPBApplication");
            this.headerPBApplication.BackColor = System.Drawing.SystemColors.Control;
            this.headerPBApplication.CausesValidation = false;
            this.helpProvider.SetHelpKeyword (this.headerPBApplication, resources.GetString ("headerPBApplication.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.headerPBApplication, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("headerPBApplication.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.headerPBApplication, resources.GetString ("headerPBApplication.HelpString"));
            this.headerPBApplication.Name = "headerPBApplication";
            this.helpProvider.SetShowHelp (this.headerPBApplication, ((bool) (resources.GetObject ("headerPBApplication.ShowHelp"))));
            // 
            // selectTypeWizardPage
            // 
            resources.ApplyResources (this.selectTypeWizardPage, "selectTypeWizardPage");
            this.selectTypeWizardPage.Controls.Add (this.groupBox1);
            this.selectTypeWizardPage.Controls.Add (this.selectTypeHeader);
            this.helpProvider.SetHelpKeyword (this.selectTypeWizardPage, resources.GetString ("selectTypeWizardPage.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.selectTypeWizardPage, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("selectTypeWizardPage.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.selectTypeWizardPage, resources.GetString ("selectTypeWizardPage.HelpString"));
            this.selectTypeWizardPage.IsFinishPage = false;
            this.selectTypeWizardPage.IsToSkipThisPage = false;
            this.selectTypeWizardPage.Name = "selectTypeWizardPage";
            this.selectTypeWizardPage.PriorPage = null;
            this.helpProvider.SetShowHelp (this.selectTypeWizardPage, ((bool) (resources.GetObject ("selectTypeWizardPage.ShowHelp"))));
            // 
            // groupBox1
            // 
            resources.ApplyResources (this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add (this.aspnetCoreRadiobtn);
            this.groupBox1.Controls.Add (this.netCoreConsoleRadiobtn);
            this.groupBox1.Controls.Add (this.powerBuilderApp_rdBtn);
            this.groupBox1.Controls.Add (this.winFormRadioButton);
            this.groupBox1.Controls.Add (this.NeutralApplicationRadioButton);
            this.groupBox1.Controls.Add (this.ASPNET20WAPRadioButton);
            this.groupBox1.Controls.Add (this.ASPNET20RadioButton);
            this.groupBox1.Controls.Add (this.ASPNet11RadioButton);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider.SetHelpKeyword (this.groupBox1, resources.GetString ("groupBox1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.groupBox1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("groupBox1.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.groupBox1, resources.GetString ("groupBox1.HelpString"));
            this.groupBox1.Name = "groupBox1";
            this.helpProvider.SetShowHelp (this.groupBox1, ((bool) (resources.GetObject ("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // aspnetCoreRadiobtn
            // 
            resources.ApplyResources (this.aspnetCoreRadiobtn, "aspnetCoreRadiobtn");
            this.helpProvider.SetHelpKeyword (this.aspnetCoreRadiobtn, resources.GetString ("aspnetCoreRadiobtn.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.aspnetCoreRadiobtn, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("aspnetCoreRadiobtn.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.aspnetCoreRadiobtn, resources.GetString ("aspnetCoreRadiobtn.HelpString"));
            this.aspnetCoreRadiobtn.Name = "aspnetCoreRadiobtn";
            this.helpProvider.SetShowHelp (this.aspnetCoreRadiobtn, ((bool) (resources.GetObject ("aspnetCoreRadiobtn.ShowHelp"))));
            this.aspnetCoreRadiobtn.UseVisualStyleBackColor = true;
            // 
            // netCoreConsoleRadiobtn
            // 
            resources.ApplyResources (this.netCoreConsoleRadiobtn, "netCoreConsoleRadiobtn");
            this.helpProvider.SetHelpKeyword (this.netCoreConsoleRadiobtn, resources.GetString ("netCoreConsoleRadiobtn.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.netCoreConsoleRadiobtn, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("netCoreConsoleRadiobtn.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.netCoreConsoleRadiobtn, resources.GetString ("netCoreConsoleRadiobtn.HelpString"));
            this.netCoreConsoleRadiobtn.Name = "netCoreConsoleRadiobtn";
            this.helpProvider.SetShowHelp (this.netCoreConsoleRadiobtn, ((bool) (resources.GetObject ("netCoreConsoleRadiobtn.ShowHelp"))));
            this.netCoreConsoleRadiobtn.UseVisualStyleBackColor = true;
            // 
            // powerBuilderApp_rdBtn
            // 
            resources.ApplyResources (this.powerBuilderApp_rdBtn, "powerBuilderApp_rdBtn");
            this.helpProvider.SetHelpKeyword (this.powerBuilderApp_rdBtn, resources.GetString ("powerBuilderApp_rdBtn.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.powerBuilderApp_rdBtn, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("powerBuilderApp_rdBtn.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.powerBuilderApp_rdBtn, resources.GetString ("powerBuilderApp_rdBtn.HelpString"));
            this.powerBuilderApp_rdBtn.Name = "powerBuilderApp_rdBtn";
            this.helpProvider.SetShowHelp (this.powerBuilderApp_rdBtn, ((bool) (resources.GetObject ("powerBuilderApp_rdBtn.ShowHelp"))));
            this.powerBuilderApp_rdBtn.UseVisualStyleBackColor = true;
            // 
            // winFormRadioButton
            // 
            resources.ApplyResources (this.winFormRadioButton, "winFormRadioButton");
            this.helpProvider.SetHelpKeyword (this.winFormRadioButton, resources.GetString ("winFormRadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.winFormRadioButton, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("winFormRadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.winFormRadioButton, resources.GetString ("winFormRadioButton.HelpString"));
            this.winFormRadioButton.Name = "winFormRadioButton";
            this.helpProvider.SetShowHelp (this.winFormRadioButton, ((bool) (resources.GetObject ("winFormRadioButton.ShowHelp"))));
            this.winFormRadioButton.UseVisualStyleBackColor = true;
            // 
            // NeutralApplicationRadioButton
            // 
            resources.ApplyResources (this.NeutralApplicationRadioButton, "NeutralApplicationRadioButton");
            this.NeutralApplicationRadioButton.Checked = true;
            this.helpProvider.SetHelpKeyword (this.NeutralApplicationRadioButton, resources.GetString ("NeutralApplicationRadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.NeutralApplicationRadioButton, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("NeutralApplicationRadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.NeutralApplicationRadioButton, resources.GetString ("NeutralApplicationRadioButton.HelpString"));
            this.NeutralApplicationRadioButton.Name = "NeutralApplicationRadioButton";
            this.helpProvider.SetShowHelp (this.NeutralApplicationRadioButton, ((bool) (resources.GetObject ("NeutralApplicationRadioButton.ShowHelp"))));
            this.NeutralApplicationRadioButton.TabStop = true;
            this.NeutralApplicationRadioButton.UseVisualStyleBackColor = true;
            // 
            // ASPNET20WAPRadioButton
            // 
            resources.ApplyResources (this.ASPNET20WAPRadioButton, "ASPNET20WAPRadioButton");
            this.helpProvider.SetHelpKeyword (this.ASPNET20WAPRadioButton, resources.GetString ("ASPNET20WAPRadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.ASPNET20WAPRadioButton, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("ASPNET20WAPRadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.ASPNET20WAPRadioButton, resources.GetString ("ASPNET20WAPRadioButton.HelpString"));
            this.ASPNET20WAPRadioButton.Name = "ASPNET20WAPRadioButton";
            this.helpProvider.SetShowHelp (this.ASPNET20WAPRadioButton, ((bool) (resources.GetObject ("ASPNET20WAPRadioButton.ShowHelp"))));
            this.ASPNET20WAPRadioButton.UseVisualStyleBackColor = true;
            // 
            // ASPNET20RadioButton
            // 
            resources.ApplyResources (this.ASPNET20RadioButton, "ASPNET20RadioButton");
            this.helpProvider.SetHelpKeyword (this.ASPNET20RadioButton, resources.GetString ("ASPNET20RadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.ASPNET20RadioButton, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("ASPNET20RadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.ASPNET20RadioButton, resources.GetString ("ASPNET20RadioButton.HelpString"));
            this.ASPNET20RadioButton.Name = "ASPNET20RadioButton";
            this.helpProvider.SetShowHelp (this.ASPNET20RadioButton, ((bool) (resources.GetObject ("ASPNET20RadioButton.ShowHelp"))));
            this.ASPNET20RadioButton.UseVisualStyleBackColor = true;
            // 
            // ASPNet11RadioButton
            // 
            resources.ApplyResources (this.ASPNet11RadioButton, "ASPNet11RadioButton");
            this.helpProvider.SetHelpKeyword (this.ASPNet11RadioButton, resources.GetString ("ASPNet11RadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.ASPNet11RadioButton, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("ASPNet11RadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.ASPNet11RadioButton, resources.GetString ("ASPNet11RadioButton.HelpString"));
            this.ASPNet11RadioButton.Name = "ASPNet11RadioButton";
            this.helpProvider.SetShowHelp (this.ASPNet11RadioButton, ((bool) (resources.GetObject ("ASPNet11RadioButton.ShowHelp"))));
            this.ASPNet11RadioButton.UseVisualStyleBackColor = true;
            // 
            // selectTypeHeader
            // 
            resources.ApplyResources (this.selectTypeHeader, "selectTypeHeader");
            this.selectTypeHeader.BackColor = System.Drawing.SystemColors.Control;
            this.selectTypeHeader.CausesValidation = false;
            this.helpProvider.SetHelpKeyword (this.selectTypeHeader, resources.GetString ("selectTypeHeader.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.selectTypeHeader, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("selectTypeHeader.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.selectTypeHeader, resources.GetString ("selectTypeHeader.HelpString"));
            this.selectTypeHeader.Name = "selectTypeHeader";
            this.helpProvider.SetShowHelp (this.selectTypeHeader, ((bool) (resources.GetObject ("selectTypeHeader.ShowHelp"))));
            // 
            // wizardPageNeutralApplication
            // 
            resources.ApplyResources (this.wizardPageNeutralApplication, "wizardPageNeutralApplication");
            this.wizardPageNeutralApplication.Controls.Add (this.headerNeutralApplication);
            this.wizardPageNeutralApplication.Controls.Add (this.txtApplicationName);
            this.wizardPageNeutralApplication.Controls.Add (this.lblApplicationName);
            this.helpProvider.SetHelpKeyword (this.wizardPageNeutralApplication, resources.GetString ("wizardPageNeutralApplication.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.wizardPageNeutralApplication, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("wizardPageNeutralApplication.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.wizardPageNeutralApplication, resources.GetString ("wizardPageNeutralApplication.HelpString"));
            this.wizardPageNeutralApplication.IsFinishPage = false;
            this.wizardPageNeutralApplication.IsToSkipThisPage = false;
            this.wizardPageNeutralApplication.Name = "wizardPageNeutralApplication";
            this.wizardPageNeutralApplication.PriorPage = this.wizardPagePBApplication;
            this.helpProvider.SetShowHelp (this.wizardPageNeutralApplication, ((bool) (resources.GetObject ("wizardPageNeutralApplication.ShowHelp"))));
            this.wizardPageNeutralApplication.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler (this.wizardPageNeutralApplication_CloseFromNext);
            // 
            // headerNeutralApplication
            // 
            resources.ApplyResources (this.headerNeutralApplication, "headerNeutralApplication");
            this.headerNeutralApplication.BackColor = System.Drawing.SystemColors.Control;
            this.headerNeutralApplication.CausesValidation = false;
            this.helpProvider.SetHelpKeyword (this.headerNeutralApplication, resources.GetString ("headerNeutralApplication.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.headerNeutralApplication, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("headerNeutralApplication.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.headerNeutralApplication, resources.GetString ("headerNeutralApplication.HelpString"));
            this.headerNeutralApplication.Name = "headerNeutralApplication";
            this.helpProvider.SetShowHelp (this.headerNeutralApplication, ((bool) (resources.GetObject ("headerNeutralApplication.ShowHelp"))));
            // 
            // txtApplicationName
            // 
            resources.ApplyResources (this.txtApplicationName, "txtApplicationName");
            this.helpProvider.SetHelpKeyword (this.txtApplicationName, resources.GetString ("txtApplicationName.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.txtApplicationName, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("txtApplicationName.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.txtApplicationName, resources.GetString ("txtApplicationName.HelpString"));
            this.txtApplicationName.Name = "txtApplicationName";
            this.helpProvider.SetShowHelp (this.txtApplicationName, ((bool) (resources.GetObject ("txtApplicationName.ShowHelp"))));
            // 
            // lblApplicationName
            // 
            resources.ApplyResources (this.lblApplicationName, "lblApplicationName");
            this.helpProvider.SetHelpKeyword (this.lblApplicationName, resources.GetString ("lblApplicationName.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.lblApplicationName, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("lblApplicationName.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.lblApplicationName, resources.GetString ("lblApplicationName.HelpString"));
            this.lblApplicationName.Name = "lblApplicationName";
            this.helpProvider.SetShowHelp (this.lblApplicationName, ((bool) (resources.GetObject ("lblApplicationName.ShowHelp"))));
            // 
            // confirmIntegrationWizardPage
            // 
            resources.ApplyResources (this.confirmIntegrationWizardPage, "confirmIntegrationWizardPage");
            this.confirmIntegrationWizardPage.Controls.Add (this.label5);
            this.confirmIntegrationWizardPage.Controls.Add (this.notIntegratedRadioButton);
            this.confirmIntegrationWizardPage.Controls.Add (this.integratedRadioButton);
            this.confirmIntegrationWizardPage.Controls.Add (this.header1);
            this.helpProvider.SetHelpKeyword (this.confirmIntegrationWizardPage, resources.GetString ("confirmIntegrationWizardPage.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.confirmIntegrationWizardPage, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("confirmIntegrationWizardPage.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.confirmIntegrationWizardPage, resources.GetString ("confirmIntegrationWizardPage.HelpString"));
            this.confirmIntegrationWizardPage.IsFinishPage = false;
            this.confirmIntegrationWizardPage.IsToSkipThisPage = false;
            this.confirmIntegrationWizardPage.Name = "confirmIntegrationWizardPage";
            this.confirmIntegrationWizardPage.PriorPage = this.wizardPageNeutralApplication;
            this.helpProvider.SetShowHelp (this.confirmIntegrationWizardPage, ((bool) (resources.GetObject ("confirmIntegrationWizardPage.ShowHelp"))));
            this.confirmIntegrationWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler (this.confirmIntegrationWizardPage_CloseFromNext);
            // 
            // label5
            // 
            resources.ApplyResources (this.label5, "label5");
            this.helpProvider.SetHelpKeyword (this.label5, resources.GetString ("label5.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.label5, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("label5.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.label5, resources.GetString ("label5.HelpString"));
            this.label5.Name = "label5";
            this.helpProvider.SetShowHelp (this.label5, ((bool) (resources.GetObject ("label5.ShowHelp"))));
            // 
            // notIntegratedRadioButton
            // 
            resources.ApplyResources (this.notIntegratedRadioButton, "notIntegratedRadioButton");
            this.notIntegratedRadioButton.Checked = true;
            this.helpProvider.SetHelpKeyword (this.notIntegratedRadioButton, resources.GetString ("notIntegratedRadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.notIntegratedRadioButton, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("notIntegratedRadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.notIntegratedRadioButton, resources.GetString ("notIntegratedRadioButton.HelpString"));
            this.notIntegratedRadioButton.Name = "notIntegratedRadioButton";
            this.helpProvider.SetShowHelp (this.notIntegratedRadioButton, ((bool) (resources.GetObject ("notIntegratedRadioButton.ShowHelp"))));
            this.notIntegratedRadioButton.TabStop = true;
            this.notIntegratedRadioButton.UseVisualStyleBackColor = true;
            // 
            // integratedRadioButton
            // 
            resources.ApplyResources (this.integratedRadioButton, "integratedRadioButton");
            this.helpProvider.SetHelpKeyword (this.integratedRadioButton, resources.GetString ("integratedRadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.integratedRadioButton, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("integratedRadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.integratedRadioButton, resources.GetString ("integratedRadioButton.HelpString"));
            this.integratedRadioButton.Name = "integratedRadioButton";
            this.helpProvider.SetShowHelp (this.integratedRadioButton, ((bool) (resources.GetObject ("integratedRadioButton.ShowHelp"))));
            this.integratedRadioButton.UseVisualStyleBackColor = true;
            // 
            // header1
            // 
            resources.ApplyResources (this.header1, "header1");
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.helpProvider.SetHelpKeyword (this.header1, resources.GetString ("header1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.header1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("header1.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.header1, resources.GetString ("header1.HelpString"));
            this.header1.Name = "header1";
            this.helpProvider.SetShowHelp (this.header1, ((bool) (resources.GetObject ("header1.ShowHelp"))));
            // 
            // wizardPage
            // 
            resources.ApplyResources (this.wizardPage, "wizardPage");
            this.wizardPage.Controls.Add (this.assemblyPathTextBox);
            this.wizardPage.Controls.Add (this.howToLinkLabel);
            this.wizardPage.Controls.Add (this.label2);
            this.wizardPage.Controls.Add (this.scriptLanguageLabel);
            this.wizardPage.Controls.Add (this.scriptLanguageComboBox);
            this.wizardPage.Controls.Add (this.assemblyFullNameLabel);
            this.wizardPage.Controls.Add (this.pathButton);
            this.wizardPage.Controls.Add (this.assemblyOrDirLabel);
            this.wizardPage.Controls.Add (this.SelectAssemblyHeader);
            this.helpProvider.SetHelpKeyword (this.wizardPage, resources.GetString ("wizardPage.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.wizardPage, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("wizardPage.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.wizardPage, resources.GetString ("wizardPage.HelpString"));
            this.wizardPage.IsFinishPage = false;
            this.wizardPage.IsToSkipThisPage = false;
            this.wizardPage.Name = "wizardPage";
            this.wizardPage.PriorPage = this.confirmIntegrationWizardPage;
            this.helpProvider.SetShowHelp (this.wizardPage, ((bool) (resources.GetObject ("wizardPage.ShowHelp"))));
            this.wizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler (this.wizardPage_CloseFromNext);
            this.wizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler (this.wizardPage_ShowFromNext);
            // 
            // assemblyPathTextBox
            // 
            resources.ApplyResources (this.assemblyPathTextBox, "assemblyPathTextBox");
            this.helpProvider.SetHelpKeyword (this.assemblyPathTextBox, resources.GetString ("assemblyPathTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.assemblyPathTextBox, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("assemblyPathTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.assemblyPathTextBox, resources.GetString ("assemblyPathTextBox.HelpString"));
            this.assemblyPathTextBox.Name = "assemblyPathTextBox";
            this.helpProvider.SetShowHelp (this.assemblyPathTextBox, ((bool) (resources.GetObject ("assemblyPathTextBox.ShowHelp"))));
            this.assemblyPathTextBox.Leave += new System.EventHandler (this.assemblyPathTextBox_Leave);
            // 
            // howToLinkLabel
            // 
            resources.ApplyResources (this.howToLinkLabel, "howToLinkLabel");
            this.helpProvider.SetHelpKeyword (this.howToLinkLabel, resources.GetString ("howToLinkLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.howToLinkLabel, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("howToLinkLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.howToLinkLabel, resources.GetString ("howToLinkLabel.HelpString"));
            this.howToLinkLabel.Name = "howToLinkLabel";
            this.helpProvider.SetShowHelp (this.howToLinkLabel, ((bool) (resources.GetObject ("howToLinkLabel.ShowHelp"))));
            this.howToLinkLabel.TabStop = true;
            this.howToLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler (this.howToLinkLabel_LinkClicked);
            // 
            // label2
            // 
            resources.ApplyResources (this.label2, "label2");
            this.helpProvider.SetHelpKeyword (this.label2, resources.GetString ("label2.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.label2, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("label2.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.label2, resources.GetString ("label2.HelpString"));
            this.label2.Name = "label2";
            this.helpProvider.SetShowHelp (this.label2, ((bool) (resources.GetObject ("label2.ShowHelp"))));
            // 
            // scriptLanguageLabel
            // 
            resources.ApplyResources (this.scriptLanguageLabel, "scriptLanguageLabel");
            this.scriptLanguageLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider.SetHelpKeyword (this.scriptLanguageLabel, resources.GetString ("scriptLanguageLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.scriptLanguageLabel, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("scriptLanguageLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.scriptLanguageLabel, resources.GetString ("scriptLanguageLabel.HelpString"));
            this.scriptLanguageLabel.Name = "scriptLanguageLabel";
            this.helpProvider.SetShowHelp (this.scriptLanguageLabel, ((bool) (resources.GetObject ("scriptLanguageLabel.ShowHelp"))));
            // 
            // scriptLanguageComboBox
            // 
            resources.ApplyResources (this.scriptLanguageComboBox, "scriptLanguageComboBox");
            this.scriptLanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.helpProvider.SetHelpKeyword (this.scriptLanguageComboBox, resources.GetString ("scriptLanguageComboBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.scriptLanguageComboBox, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("scriptLanguageComboBox.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.scriptLanguageComboBox, resources.GetString ("scriptLanguageComboBox.HelpString"));
            this.scriptLanguageComboBox.Name = "scriptLanguageComboBox";
            this.helpProvider.SetShowHelp (this.scriptLanguageComboBox, ((bool) (resources.GetObject ("scriptLanguageComboBox.ShowHelp"))));
            this.scriptLanguageComboBox.Sorted = true;
            // 
            // assemblyFullNameLabel
            // 
            resources.ApplyResources (this.assemblyFullNameLabel, "assemblyFullNameLabel");
            this.helpProvider.SetHelpKeyword (this.assemblyFullNameLabel, resources.GetString ("assemblyFullNameLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.assemblyFullNameLabel, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("assemblyFullNameLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.assemblyFullNameLabel, resources.GetString ("assemblyFullNameLabel.HelpString"));
            this.assemblyFullNameLabel.Name = "assemblyFullNameLabel";
            this.helpProvider.SetShowHelp (this.assemblyFullNameLabel, ((bool) (resources.GetObject ("assemblyFullNameLabel.ShowHelp"))));
            // 
            // pathButton
            // 
            resources.ApplyResources (this.pathButton, "pathButton");
            this.helpProvider.SetHelpKeyword (this.pathButton, resources.GetString ("pathButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.pathButton, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("pathButton.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.pathButton, resources.GetString ("pathButton.HelpString"));
            this.pathButton.Name = "pathButton";
            this.helpProvider.SetShowHelp (this.pathButton, ((bool) (resources.GetObject ("pathButton.ShowHelp"))));
            this.pathButton.Click += new System.EventHandler (this.pathButton_Click);
            // 
            // assemblyOrDirLabel
            // 
            resources.ApplyResources (this.assemblyOrDirLabel, "assemblyOrDirLabel");
            this.helpProvider.SetHelpKeyword (this.assemblyOrDirLabel, resources.GetString ("assemblyOrDirLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.assemblyOrDirLabel, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("assemblyOrDirLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.assemblyOrDirLabel, resources.GetString ("assemblyOrDirLabel.HelpString"));
            this.assemblyOrDirLabel.Name = "assemblyOrDirLabel";
            this.helpProvider.SetShowHelp (this.assemblyOrDirLabel, ((bool) (resources.GetObject ("assemblyOrDirLabel.ShowHelp"))));
            // 
            // SelectAssemblyHeader
            // 
            resources.ApplyResources (this.SelectAssemblyHeader, "SelectAssemblyHeader");
            this.SelectAssemblyHeader.BackColor = System.Drawing.SystemColors.Control;
            this.SelectAssemblyHeader.CausesValidation = false;
            this.helpProvider.SetHelpKeyword (this.SelectAssemblyHeader, resources.GetString ("SelectAssemblyHeader.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.SelectAssemblyHeader, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("SelectAssemblyHeader.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.SelectAssemblyHeader, resources.GetString ("SelectAssemblyHeader.HelpString"));
            this.SelectAssemblyHeader.Name = "SelectAssemblyHeader";
            this.helpProvider.SetShowHelp (this.SelectAssemblyHeader, ((bool) (resources.GetObject ("SelectAssemblyHeader.ShowHelp"))));
            // 
            // defaultOptionWizardPage
            // 
            resources.ApplyResources (this.defaultOptionWizardPage, "defaultOptionWizardPage");
            this.defaultOptionWizardPage.Controls.Add (this.label4);
            this.defaultOptionWizardPage.Controls.Add (this.label1);
            this.defaultOptionWizardPage.Controls.Add (this.lblGenerateConfigMessage);
            this.defaultOptionWizardPage.Controls.Add (this.generateSettingsCheckBox);
            this.defaultOptionWizardPage.Controls.Add (this.defaultRoleCheckBox);
            this.defaultOptionWizardPage.Controls.Add (this.anonymousSessionCheckBox);
            this.defaultOptionWizardPage.Controls.Add (this.defaultOptionHeader);
            this.helpProvider.SetHelpKeyword (this.defaultOptionWizardPage, resources.GetString ("defaultOptionWizardPage.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.defaultOptionWizardPage, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("defaultOptionWizardPage.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.defaultOptionWizardPage, resources.GetString ("defaultOptionWizardPage.HelpString"));
            this.defaultOptionWizardPage.IsFinishPage = true;
            this.defaultOptionWizardPage.IsToSkipThisPage = false;
            this.defaultOptionWizardPage.Name = "defaultOptionWizardPage";
            this.defaultOptionWizardPage.PriorPage = this.wizardPage;
            this.helpProvider.SetShowHelp (this.defaultOptionWizardPage, ((bool) (resources.GetObject ("defaultOptionWizardPage.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources (this.label4, "label4");
            this.helpProvider.SetHelpKeyword (this.label4, resources.GetString ("label4.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.label4, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("label4.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.label4, resources.GetString ("label4.HelpString"));
            this.label4.Name = "label4";
            this.helpProvider.SetShowHelp (this.label4, ((bool) (resources.GetObject ("label4.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources (this.label1, "label1");
            this.helpProvider.SetHelpKeyword (this.label1, resources.GetString ("label1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.label1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("label1.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.label1, resources.GetString ("label1.HelpString"));
            this.label1.Name = "label1";
            this.helpProvider.SetShowHelp (this.label1, ((bool) (resources.GetObject ("label1.ShowHelp"))));
            // 
            // lblGenerateConfigMessage
            // 
            resources.ApplyResources (this.lblGenerateConfigMessage, "lblGenerateConfigMessage");
            this.helpProvider.SetHelpKeyword (this.lblGenerateConfigMessage, resources.GetString ("lblGenerateConfigMessage.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.lblGenerateConfigMessage, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("lblGenerateConfigMessage.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.lblGenerateConfigMessage, resources.GetString ("lblGenerateConfigMessage.HelpString"));
            this.lblGenerateConfigMessage.Name = "lblGenerateConfigMessage";
            this.helpProvider.SetShowHelp (this.lblGenerateConfigMessage, ((bool) (resources.GetObject ("lblGenerateConfigMessage.ShowHelp"))));
            // 
            // generateSettingsCheckBox
            // 
            resources.ApplyResources (this.generateSettingsCheckBox, "generateSettingsCheckBox");
            this.generateSettingsCheckBox.Checked = true;
            this.generateSettingsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword (this.generateSettingsCheckBox, resources.GetString ("generateSettingsCheckBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.generateSettingsCheckBox, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("generateSettingsCheckBox.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.generateSettingsCheckBox, resources.GetString ("generateSettingsCheckBox.HelpString"));
            this.generateSettingsCheckBox.Name = "generateSettingsCheckBox";
            this.helpProvider.SetShowHelp (this.generateSettingsCheckBox, ((bool) (resources.GetObject ("generateSettingsCheckBox.ShowHelp"))));
            // 
            // defaultRoleCheckBox
            // 
            resources.ApplyResources (this.defaultRoleCheckBox, "defaultRoleCheckBox");
            this.defaultRoleCheckBox.Checked = true;
            this.defaultRoleCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword (this.defaultRoleCheckBox, resources.GetString ("defaultRoleCheckBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.defaultRoleCheckBox, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("defaultRoleCheckBox.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.defaultRoleCheckBox, resources.GetString ("defaultRoleCheckBox.HelpString"));
            this.defaultRoleCheckBox.Name = "defaultRoleCheckBox";
            this.helpProvider.SetShowHelp (this.defaultRoleCheckBox, ((bool) (resources.GetObject ("defaultRoleCheckBox.ShowHelp"))));
            this.defaultRoleCheckBox.UseVisualStyleBackColor = true;
            // 
            // anonymousSessionCheckBox
            // 
            resources.ApplyResources (this.anonymousSessionCheckBox, "anonymousSessionCheckBox");
            this.helpProvider.SetHelpKeyword (this.anonymousSessionCheckBox, resources.GetString ("anonymousSessionCheckBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.anonymousSessionCheckBox, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("anonymousSessionCheckBox.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.anonymousSessionCheckBox, resources.GetString ("anonymousSessionCheckBox.HelpString"));
            this.anonymousSessionCheckBox.Name = "anonymousSessionCheckBox";
            this.helpProvider.SetShowHelp (this.anonymousSessionCheckBox, ((bool) (resources.GetObject ("anonymousSessionCheckBox.ShowHelp"))));
            this.anonymousSessionCheckBox.UseVisualStyleBackColor = true;
            // 
            // defaultOptionHeader
            // 
            resources.ApplyResources (this.defaultOptionHeader, "defaultOptionHeader");
            this.defaultOptionHeader.BackColor = System.Drawing.SystemColors.Control;
            this.defaultOptionHeader.CausesValidation = false;
            this.helpProvider.SetHelpKeyword (this.defaultOptionHeader, resources.GetString ("defaultOptionHeader.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this.defaultOptionHeader, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("defaultOptionHeader.HelpNavigator"))));
            this.helpProvider.SetHelpString (this.defaultOptionHeader, resources.GetString ("defaultOptionHeader.HelpString"));
            this.defaultOptionHeader.Name = "defaultOptionHeader";
            this.helpProvider.SetShowHelp (this.defaultOptionHeader, ((bool) (resources.GetObject ("defaultOptionHeader.ShowHelp"))));
            // 
            // AddApplicationWizard
            // 
            resources.ApplyResources (this, "$this");
            this.Controls.Add (this.wizard);
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword (this, resources.GetString ("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator (this, ((System.Windows.Forms.HelpNavigator) (resources.GetObject ("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString (this, resources.GetString ("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddApplicationWizard";
            this.helpProvider.SetShowHelp (this, ((bool) (resources.GetObject ("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler (this.AddApplicationWizard_Closing);
            this.Load += new System.EventHandler (this.AddApplicationWizard_Load);
            this.wizard.ResumeLayout (false);
            this.wizardPagePBApplication.ResumeLayout (false);
            this.wizardPagePBApplication.PerformLayout ();
            this.selectTypeWizardPage.ResumeLayout (false);
            this.groupBox1.ResumeLayout (false);
            this.groupBox1.PerformLayout ();
            this.wizardPageNeutralApplication.ResumeLayout (false);
            this.wizardPageNeutralApplication.PerformLayout ();
            this.confirmIntegrationWizardPage.ResumeLayout (false);
            this.confirmIntegrationWizardPage.PerformLayout ();
            this.wizardPage.ResumeLayout (false);
            this.wizardPage.PerformLayout ();
            this.defaultOptionWizardPage.ResumeLayout (false);
            this.defaultOptionWizardPage.PerformLayout ();
            this.ResumeLayout (false);
        }
		#endregion

		/// <summary>
		/// Opens the secured assembly editor seeded with the typed path and the current type, then
		/// validates whatever path it returns.
		/// </summary>
		private void pathButton_Click (object sender, System.EventArgs e)
		{
			SecuredAssembly securedAssembly = (new SecuredAssemblyPropertyEditor ()).EditValue(
				null, 
				null,  
				new SecuredAssembly (assemblyPathTextBox.Text, ApplicationType)) as SecuredAssembly;

			// Repaints the form after the modal editor closes.
			this.Refresh ();

			// A null result or an empty path means the user backed out, so the text box keeps its
			// previous value.
			if (securedAssembly == null || securedAssembly.Path.Length == 0)
			{
				return;
			}
			assemblyPathTextBox.Text = securedAssembly.Path;
			// A non-empty result is an exception message from the integration check. String.Empty
			// means a message was already shown, so nothing more is displayed.
			String errorMessage = IsValidAssemblyPath (securedAssembly.Path);
			if (errorMessage != null && errorMessage.Length > 0)
			{
				// ASP.NET 2.0 applications are chosen as a directory, so the message uses
				// application-path wording instead of assembly wording.
				if (ApplicationType == VGApplicationType.AspDotnet20)
				{
					MessageBox.Show (this, SR.ApplicationPathIsInvalidWithoutCont (errorMessage), this.Text);
				}
				else
				{
					MessageBox.Show (this, SR.AssemblyPathIsInvalidWithoutCont (errorMessage), this.Text);
				}
			}
		}

		/// <summary>
		/// Returns null on success, String.Empty after showing its own message and focusing the
		/// path box, or an exception message that the caller must display. For example, a missing
		/// file gives String.Empty, and a failed integration check gives the exception's Message.
		/// </summary>
		private String IsValidAssemblyPath (String path) {

			if (path.Trim ().Length == 0)
			{
				if (ApplicationType == VGApplicationType.AspDotnet20)
				{
					MessageBox.Show (this, SR.ApplicationPathCannotBeEmpty);
				}
				else
				{
					MessageBox.Show (this, SR.AssemblyPathCannotBeEmpty);
				}
				assemblyPathTextBox.Focus ();
				return String.Empty;
			}

			// ASP.NET 2.0 expects an existing directory; every other type expects an existing
			// file.
			if (ApplicationType == VGApplicationType.AspDotnet20)
			{
				if (!Directory.Exists (path.Trim ()))
				{
					MessageBox.Show (this, SR.InvalidDirectoryPath (path));
					assemblyPathTextBox.Focus ();
					return String.Empty;
				}
			}
			else if (!File.Exists (path.Trim ()))
			{
				MessageBox.Show (this, SR.FileNotFound (path));
				assemblyPathTextBox.Focus ();
				return String.Empty;
			}

			// If the assembly didn't change, everything is ok
			if (String.Compare (currentPath, path, true) == 0) {
				return null;
			}

			try
			{
				// Wait cursor
				using (new WaitCursor ())
				{
					// Resets the name and the label first, so a failed check leaves the default
					// name and a blank label.
					this.applicationName = SR.DefaultNewApplicationName;
					this.assemblyFullNameLabel.Text = String.Empty;

					// The checker is chosen for this path, type and framework. The check below is
					// made against the repository's minimum runtime version, and any exception it
					// throws goes to the catch block.
					VGIRuntimeIntegrationChecker vgAssembly = _repository.AssemblyVGRuntimeIntegrationCheckerManager.GetVGRuntimerIntegrationChecker (path, ApplicationType, FrameworkType);
					vgAssembly.CheckRuntimeIntegration (path, ApplicationType, FrameworkType, _repository.MinimumSupportedRuntimeVersion, true);

					if (ApplicationType == VGApplicationType.AspDotnet20)
					{
						// The directory name becomes the application name; for example,
						// C:\Sites\Shop gives "Shop".
						this.applicationName = Path.GetFileName (path);
						this.assemblyFullNameLabel.Text = String.Empty;
					}
					else
					{
						try {
							// If the assembly name cannot be read, the exception is swallowed,
							// leaving the default name and a blank label while the check still
							// passes.
							AssemblyName assemblyName = AssemblyName.GetAssemblyName (path);
							this.assemblyFullNameLabel.Text = assemblyName.FullName;
							this.applicationName = assemblyName.Name;
						} catch (Exception) { }
					}

					assemblyPathTextBox.Text = path;
					// The language detected from the assembly preselects the script language box.
					VGLanguages language = vgAssembly.GetAssemblyLanguage (path, ApplicationType, FrameworkType);
					scriptLanguageComboBox.Text = VGScripting.ConvertLanguageToString (language);
					// Recorded only after every step succeeded, so a failed path is checked again
					// on the next attempt.
					currentPath = path;
				}
			}
			catch (Exception e)
			{
				VGTrace.TraceException (e);
				assemblyPathTextBox.Focus ();
				// Traced and returned as text so the caller can ask whether to continue anyway.
				return e.Message;
			}
			
			return null;
		}

		// false if bad language
		private bool IsValidLanguage (String language) {

			// Shows its own message and focuses the combo box before returning false, so the
			// caller only has to cancel.
			if (language == null || language.Length == 0)
			{
				MessageBox.Show (this, SR.LanguageCannotBeEmpty);
				scriptLanguageComboBox.Focus ();
				return false;
			}

			try
			{
				// Called only for its exception: text that cannot be converted to a language is
				// rejected with the exception's message.
				VGScripting.ConvertLanguageFromString (language);
			}
			catch (Exception e)
			{
				MessageBox.Show (this, e.Message);
				scriptLanguageComboBox.Focus ();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Blocks leaving the assembly page unless the path passes validation, or the user accepts
		/// an invalid one, and the language is valid.
		/// </summary>
		private void wizardPage_CloseFromNext (object sender, PageEventArgs e)
		{
			String errorMessage = this.IsValidAssemblyPath (assemblyPathTextBox.Text);
			if (errorMessage != null && errorMessage.Length > 0)
			{
				DialogResult result = DialogResult.None;

				if (ApplicationType == VGApplicationType.AspDotnet20)
				{
					// No is the default button, so pressing Enter keeps the user on the page.
					result = MessageBox.Show (this, 
						SR.ApplicationPathIsInvalid (errorMessage),
						this.Text,
						MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question, 
						MessageBoxDefaultButton.Button2);
				}
				else
				{
					result = MessageBox.Show (this, 
						SR.AssemblyPathIsInvalid (errorMessage), 
						this.Text, 
						MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question, 
						MessageBoxDefaultButton.Button2);
				}
				if (result == DialogResult.Yes)
				{
					// Answering Yes clears the error and lets the wizard continue with the path as
					// typed.
					errorMessage = null;
				}
			}

			// String.Empty, meaning a message was already shown, skips the Yes/No prompt but still
			// cancels here because it is not null.
			if (errorMessage != null || 
				! this.IsValidLanguage(this.scriptLanguageComboBox.Text))
			{
				e.Cancel = true;
			}

			// Stores the language as the default even when navigation was cancelled above.
			VGApplicationStorage.SetValue ("Application.DefaultScriptLanguage", this.scriptLanguageComboBox.Text);
		}

		private void AddApplicationWizard_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		public String AssemblyPath
		{
			get
			{
				// Unless the dialog ended with OK, callers get an empty path regardless of what
				// was typed.
				if (this.DialogResult != DialogResult.OK)
				{
					return "";
				}
				return this.assemblyPathTextBox.Text;
			}
			set {
				// Also used by the PowerBuilder page to pass the project file path out through the
				// same property.
				this.assemblyPathTextBox.Text = value;
			}
		}

		public String ApplicationName
		{
			get
			{
				return this.applicationName;
			}
		}
		
		public VGLanguages Language
		{
			get
			{
				return VGScripting.ConvertLanguageFromString (this.scriptLanguageComboBox.Text);
			}
		}

		public bool GenerateSettings
		{
			get
			{
				return this.generateSettingsCheckBox.Checked;
			}
		}

		public bool AllowAnonymousSession
		{
			get
			{
				return this.anonymousSessionCheckBox.Checked;
			}
		}

		public bool EnableDefaultRole
		{
			get
			{
				return this.defaultRoleCheckBox.Checked;
			}
		}

		/// <summary>
		/// The first checked button in this chain decides the result. The WinForms button and the
		/// case where none is checked both fall through to WinForms.
		/// </summary>
		public VGApplicationType ApplicationType
		{
			get
			{
				VGApplicationType returnedType = VGApplicationType.WinForms;

				if (this.ASPNET20RadioButton.Checked)
				{
					returnedType = VGApplicationType.AspDotnet20;
				}
				else if (this.ASPNet11RadioButton.Checked)
				{
					returnedType = VGApplicationType.AspDotnet11;
				}
				else if (this.ASPNET20WAPRadioButton.Checked)
				{
					returnedType = VGApplicationType.AspDotnet20WAP;
				}
				else if (this.netCoreConsoleRadiobtn.Checked)
				{
					returnedType = VGApplicationType.NetCoreConsoleApp;
				}
				else if (this.aspnetCoreRadiobtn.Checked)
				{
					returnedType = VGApplicationType.AspNetCoreWebApp;
				}
				else if (this.NeutralApplicationRadioButton.Checked)
				{
					returnedType = VGApplicationType.Neutral;
				}
				else if (this.powerBuilderApp_rdBtn.Checked)
				{
					returnedType = VGApplicationType.AutomationPowerBuilder;
				}
				else
				{
					returnedType = VGApplicationType.WinForms;
				}

				return returnedType;
			}
		}

		/// <summary>
		/// ASP.NET choices and the fallback map to DotNet2_0, Neutral and PowerBuilder to VGN, and
		/// both .NET Core choices to DotNet_Core.
		/// </summary>
		public VGApplicationFrameworkType FrameworkType
		{
			get
			{
				VGApplicationFrameworkType  returnedType= VGApplicationFrameworkType.DotNet2_0;

				if (this.ASPNET20RadioButton.Checked)
				{
					returnedType = VGApplicationFrameworkType.DotNet2_0;
				}
				else if (this.ASPNet11RadioButton.Checked)
				{
					returnedType = VGApplicationFrameworkType.DotNet2_0;
				}
				else if (this.ASPNET20WAPRadioButton.Checked)
				{
					returnedType = VGApplicationFrameworkType.DotNet2_0;
				}
				else if (this.NeutralApplicationRadioButton.Checked)
				{
					returnedType = VGApplicationFrameworkType.VGN;
				}
				else if (this.powerBuilderApp_rdBtn.Checked)
				{
					returnedType = VGApplicationFrameworkType.VGN;
				}
                else if (this.netCoreConsoleRadiobtn.Checked)
                {
                    returnedType = VGApplicationFrameworkType.DotNet_Core;
                }
                else if (this.aspnetCoreRadiobtn.Checked)
                {
                    returnedType = VGApplicationFrameworkType.DotNet_Core;
                }
                else
				{
					returnedType = VGApplicationFrameworkType.DotNet2_0;
				}

				return returnedType;
			}
		}

		/// <summary>
		/// Adjusts the assembly page header and path label to the chosen type before it is shown.
		/// Only ASP.NET 2.0 switches the label to an application path.
		/// </summary>
		private void wizardPage_ShowFromNext (object sender, PageEventArgs e)
		{
			switch (this.ApplicationType) {
			case VGApplicationType.AspDotnet20:
				SelectAssemblyHeader.Title = SR.SelectAssemblyHeaderTitleForASPNET20;
				SelectAssemblyHeader.Description = SR.SelectAssemblyHeaderDescriptionForASPNET20;
				assemblyOrDirLabel.Text = SR.ApplicationPathLabel;
				break;
				
			case VGApplicationType.AspDotnet11:
				SelectAssemblyHeader.Title = SR.SelectAssemblyHeaderTitleForASPNET11;
				SelectAssemblyHeader.Description = SR.SelectAssemblyHeaderDescriptionForASPNET11;
				assemblyOrDirLabel.Text = SR.AssemblyPathLabel;
				break;

			case VGApplicationType.AspDotnet20WAP:
				SelectAssemblyHeader.Title = SR.SelectAssemblyHeaderTitleForASPNET20WAP;
				SelectAssemblyHeader.Description = SR.SelectAssemblyHeaderDescriptionForASPNET20WAP;
				assemblyOrDirLabel.Text = SR.AssemblyPathLabel;
				break;

			case VGApplicationType.Neutral:
				SelectAssemblyHeader.Title = SR.SelectAssemblyHeaderTitleForWinform;
				SelectAssemblyHeader.Description = SR.SelectAssemblyHeaderDescriptionForWinform;
				assemblyOrDirLabel.Text = SR.AssemblyPathLabel;
				break;

            case VGApplicationType.NetCoreConsoleApp:
            case VGApplicationType.AspNetCoreWebApp:
                SelectAssemblyHeader.Title = SR.SelectAssemblyHeaderTitleForWinform;
                SelectAssemblyHeader.Description = SR.SelectAssemblyHeaderDescriptionForWinform;
                assemblyOrDirLabel.Text = SR.AssemblyPathLabel;
                break;

            default:
				SelectAssemblyHeader.Title = SR.SelectAssemblyHeaderTitleForWinform;
				SelectAssemblyHeader.Description = SR.SelectAssemblyHeaderDescriptionForWinform;
				assemblyOrDirLabel.Text = SR.AssemblyPathLabel;
				break;

			}
		}


		private void AddApplicationWizard_Load(object sender, EventArgs e)
		{
			// Gives initial focus to the WinForms type option when the form loads.
			this.winFormRadioButton.Select ();
		}

		public Guid ApplicationId
		{
			get
			{
				return _applicationId;
			}
		}

		private void howToLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.ShowHelpForIntegration(this.ApplicationType);
		}

		/// <summary>
		/// Opens the help link that matches the selected type; any type without its own case gets
		/// the default link. BrowseUrl rethrows failures, and they are shown in the exception form
		/// instead of escaping the click handler.
		/// </summary>
		private void ShowHelpForIntegration(VGApplicationType type) {
			try
			{
				switch (this.ApplicationType)
				{
				case VGApplicationType.AspDotnet11:
					this.BrowseUrl (SR.RelativeVGWebConsoleHelpUrl);
					break;

				case VGApplicationType.AspDotnet20:
				case VGApplicationType.AspDotnet20WAP:
					this.BrowseUrl (SR.RelativeASPDOTNETUrl);
					break;

				case VGApplicationType.WinForms:
					this.BrowseUrl (SR.RelativeWinFormUrl);
					break;
                case VGApplicationType.AspNetCoreWebApp:
                    this.BrowseUrl(SR.RelativeDotNetCoreWebLink);
                    break;
                default:
					this.BrowseUrl (SR.DefaultApplicationLink);
					break;
				}
			} catch (Exception ex)
			{
				UnhandledExceptionForm.ShowException (this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
			}
		}

		private void confirmIntegrationWizardPage_CloseFromNext(object sender, PageEventArgs e)
		{
			// Choosing "not integrated" never lets the wizard advance. The user may open the
			// integration help first.
			if (this.notIntegratedRadioButton.Checked)
			{
				if (MessageBox.Show (this, SR.SeeHelpAboutIntegration, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					this.ShowHelpForIntegration (this.ApplicationType);
				}
				e.Cancel = true;
			}
		}

		/// <summary>
		/// CheckedChanged fires for the button losing its check and for the one gaining it. The
		/// outcome depends only on the current group state, so the repeated call gives the same
		/// page layout. Neutral keeps only the name page, PowerBuilder keeps only the project page,
		/// and every other type keeps the integration and assembly pages.
		/// </summary>
		private void winFormRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.NeutralApplicationRadioButton.Checked)
			{
				this.confirmIntegrationWizardPage.IsToSkipThisPage = true;
				this.wizardPage.IsToSkipThisPage = true;
				this.wizardPagePBApplication.IsToSkipThisPage = true;
				this.wizardPageNeutralApplication.IsToSkipThisPage = false;

				// Neutral and PowerBuilder applications cannot generate settings, so the option is
				// turned off and hidden.
				this.generateSettingsCheckBox.Checked = false;
				this.generateSettingsCheckBox.Visible = false;
				this.lblGenerateConfigMessage.Visible = false;
			}
			else if (this.powerBuilderApp_rdBtn.Checked)
			{
				this.confirmIntegrationWizardPage.IsToSkipThisPage = true;
				this.wizardPage.IsToSkipThisPage = true;
				this.wizardPageNeutralApplication.IsToSkipThisPage = true;
				this.wizardPagePBApplication.IsToSkipThisPage = false;

				this.generateSettingsCheckBox.Checked = false;
				this.generateSettingsCheckBox.Visible = false;
				this.lblGenerateConfigMessage.Visible = false;
			}
			else
			{
				this.wizardPagePBApplication.IsToSkipThisPage = true;
				this.wizardPageNeutralApplication.IsToSkipThisPage = true;

				this.confirmIntegrationWizardPage.IsToSkipThisPage = false;
				this.wizardPage.IsToSkipThisPage = false;

				// Returning to an assembly-based type shows the option again and checks it again,
				// discarding any earlier unchecking.
				this.generateSettingsCheckBox.Visible = true;
				this.generateSettingsCheckBox.Checked = true;
				this.lblGenerateConfigMessage.Visible=true;

			}
		}

		private void wizardPageNeutralApplication_GotFocus(object sender, EventArgs e)
		{
			this.txtApplicationName.Select ();
		}

		private void wizardPageNeutralApplication_CloseFromNext(object sender, PageEventArgs e)
		{
			// A name made only of whitespace counts as empty and blocks navigation.
			if (this.txtApplicationName.Text.Trim () == String.Empty)
			{
				MessageBox.Show(SR.ApplicationIsRequired);
				e.Cancel = true;
			}
			// Stored trimmed; on a cancelled attempt it is overwritten when the page is closed
			// again.
			this.applicationName = this.txtApplicationName.Text.Trim ();
		}

		/// <summary>
		/// Gets the selected PBT Path.
		/// </summary>
		/// <value>The power builder PBT path.</value>
		internal string PowerBuilderPBTPath { get; private set; }

		/// <summary>
		/// Gets the selected PBG Extension.
		/// </summary>
		/// <value>The power builder project file extension.</value>
		internal string PowerBuilderPBExtension { get; private set; }

		private void btnSelectPBTPath_Click(object sender, EventArgs e)
		{
			// Only one project file is accepted; the filter offers .pbt and .pbproj together or
			// separately.
			var fileDialog = new OpenFileDialog();
			fileDialog.Filter = "Project File (*.pbt;*.pbproj)|*.pbt;*.pbproj|PBT (*.pbt)|*.pbt|PBProj (*.pbproj)|*.pbproj";
			fileDialog.Multiselect = false;
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					if (!File.Exists(fileDialog.FileName))
					{
						MessageBox.Show(SR.FileNotFound(fileDialog.FileName));
						return;
					}
					txtPBTPath.Text = fileDialog.FileName;
					this.PowerBuilderPBTPath = fileDialog.FileName;

					// Lower-cased so that, for example, "App.PBT" still matches ".pbt".
					PowerBuilderPBExtension = Path.GetExtension(this.PowerBuilderPBTPath.Trim()).ToLower();

					if (PowerBuilderPBExtension != ".pbt" && PowerBuilderPBExtension != ".pbproj")
					{
						// The warning does not clear the path stored above.
						MessageBox.Show(SR.OnlyPbtAndPbprojFilesAllow);
					}
				}
				catch (Exception ex)
				{
					// Failures are traced only; the user sees no message.
					VGTrace.TraceException(ex);
				}
			}
		}

		private void wizardPagePBApplication_CloseFromNext(object sender, PageEventArgs e)
		{
			// Advancing requires a project file chosen through the browse button; typing into the
			// text box does not set this property.
			if (String.IsNullOrEmpty(PowerBuilderPBTPath))
			{
				MessageBox.Show(this.lblSelectPBT.Text, SR.AssemblySelectionCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
				return;
			}

			// Select Application Name from Power Builder PBT Path.
			this.applicationName = this.GetPBApplicationName(this.PowerBuilderPBTPath);

			// Set Assembly File Path
			AssemblyPath = this.PowerBuilderPBTPath;

			// Skip next page and go to default option page.
			e.Page = defaultOptionWizardPage;
		}

		/// <summary>
		/// Takes the last backslash-separated segment and cuts it at its first dot; for example,
		/// C:\proj\app.v2.pbt gives "app". A segment that starts with a dot is kept whole, because
		/// the index must be greater than zero.
		/// </summary>
		private string GetPBApplicationName(string strPBTPath)
		{
			string strApplicationName = "";

			string[] lstFilePath = PowerBuilderPBTPath.Split(new char[1] {'\\'}, StringSplitOptions.RemoveEmptyEntries);

			if (lstFilePath.Length > 0)
			{
				strApplicationName = lstFilePath[lstFilePath.Length - 1];

				int intIndex = strApplicationName.IndexOf('.');

				if (intIndex > 0 && strApplicationName.Length > 0)
				{
					strApplicationName = strApplicationName.Substring(0, intIndex);
				}
			}

			return strApplicationName;
		}

		private void assemblyPathTextBox_Leave(object sender, EventArgs e)
		{
			// Trimming on leave keeps stray spaces out of the path compared against currentPath
			// and passed to validation.
			if (!String.IsNullOrEmpty(assemblyPathTextBox.Text))
			{
				assemblyPathTextBox.Text = assemblyPathTextBox.Text.Trim();
			}
		}

		internal void BrowseUrl(string url)
		{
			try
			{
				// Shell execution hands the URL to the system's default handler for it.
				Process.Start(new ProcessStartInfo(url)
				{
					UseShellExecute = true,
					Verb = "open"
				});
			}
			catch (Exception ex)
			{
				VGTrace.TraceException (ex);
				// Rethrown after tracing so the caller can decide how to report the failure.
				throw ex;
			}
		}
	}
}
