/*
 * Deploys an application, a whole repository, or a chosen set of repository parameters from a
 * source RepositoryNode, either into a sibling repository or into a deployment file, through a
 * Windows Forms wizard. The caller must set Repository, directly or through ApplicationToDeploy,
 * before the form loads; that setter fills the application list and the target list. Page handlers
 * reroute the wizard by replacing e.Page, and the summary page's Next handler builds a deployment
 * delegate and runs it in a ProgressWindow. Choices are read back from the controls through
 * private properties; the last target name and file path persist in application storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views.Widget;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Columns;
using Talmerex.VisualGuard.Security;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Deployment;
using Talmerex.VisualGuard.Security.Deployment.Actions;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Action = System.Action;
using Label = System.Windows.Forms.Label;
using RepositoryParameter = Talmerex.VisualGuard.Security.Deployment.Actions.VGDeployParametersRepositoryAction.RepositoryParameter;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	/// <summary>
	/// The page list in InitializeComponent gives a default order and PriorPage links, but several
	/// page handlers set e.Page themselves, choosing the next page from GenerateFile,
	/// DeploymentType and deployApp.
	/// </summary>
	public class DeployRepositoryWizard : Form
	{
		/// <summary>
		/// Application takes the value 2 implicitly; DeploymentType's getter yields exactly one of
		/// the three members, falling back to ParametersRepository when neither of the other two
		/// radios is checked.
		/// </summary>
		private enum DeploymentTypeOption
		{
			Repository = 1,
			Application,
			ParametersRepository = 4
		}

		//---------------------------------------------------------------------

		private int TotalInformationToDeploy_Counts = 1;
		
		//---------------------------------------------------------------------

		private RepositoryNode repository;
		/// <summary>
		/// Holds the form caption as loaded from resources; the Repository setter uses it as a
		/// format string with the repository DisplayName, so the untouched template must be kept
		/// rather than reading Text again after it has been formatted.
		/// </summary>
		private string initialTitle;
		/// <summary>
		/// Header description template, formatted with the application's DisplayName each time the
		/// application options page opens from Next.
		/// </summary>
		private string initialAppOptionDescription;
		/// <summary>
		/// Label template for the upgrade check box, formatted with the source repository's
		/// MinimumSupportedRuntimeVersion when the application options page opens.
		/// </summary>
		private string initialUpgradeMinimumVersionLabel;
		private string initialFinishDescription;
		/// <summary>
		/// Application-storage key for the last deployment file path, written after the Save dialog
		/// returns OK; the constructor reads it with the same text written as a literal, so the two
		/// must stay equal.
		/// </summary>
		private const string defaultDeploymentFile = "defaultDeploymentFile";
		/// <summary>
		/// Application-storage key for the Name of the last target repository, written when the
		/// generate-or-deploy page is left in deploy mode. The Repository setter compares it with
		/// node Name exactly, while SelectTargetRepositoryOption compares it with item Text
		/// ignoring case.
		/// </summary>
		private const string lastDeployedRepository = "lastTargetRepositoryForDeployment";
		//----------------------------



		//----------------------------
		private Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ApplicationNode appToDeploy;
		/// <summary>
		/// True when the caller preset an application through ApplicationToDeploy; the Repository
		/// setter resets it to false. It makes the generate-or-deploy page skip the deployment-type
		/// page, and makes Back on the application options page return to the generate-or-deploy
		/// page.
		/// </summary>
		private bool deployApp;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hosts every page; the constructor routes the form's Accept and Cancel buttons to its
		/// Next and Cancel buttons.
		/// </summary>
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Wizard wizard;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage selectDeploymentTypeWizardPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header selectDeploymentTypeHeader;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage firstWizardPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.InfoPage infoPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage generateFileOrDeployWizardPage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton deployRepositoryRadioButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton deployApplicationRadioButton;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage applicationDeploymentOptionWizardPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage repositoryDeploymentOptionWizardPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header repositoryDeploymentOptionHeader;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header applicationDeploymentOptionsHeader;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header deployOrGenerateHeader;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.RadioButton deployInRepositoryRadioButton;
		private System.Windows.Forms.RadioButton generateFileRadioButton;
		private System.Windows.Forms.Label label11;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage lastWizardPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header lastPageHeader;
		private System.Windows.Forms.ColumnHeader repositoryNameColumnHeader;
		private System.Windows.Forms.ColumnHeader repositoryDescriptioncolumnHeader;
		private System.Windows.Forms.Label summaryLabel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.GroupBox repositoryOverwriteGroupBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton overwriteRepositoryRadioButton;
		private System.Windows.Forms.RadioButton doNotOverwriteRepositoryRadioButton;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage newVersionOptionWizardPage;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header1;
		private System.Windows.Forms.CheckBox grantNewVersionOfRolesCheckBox;
		private System.Windows.Forms.Label grantNewVersionOfRolesLabel;
		private System.Windows.Forms.CheckBox upgradeMinimumRuntimeVersionCheckBox;
		private System.Windows.Forms.Label upgradeMinimumVersionLabel;
		private System.Windows.Forms.ComboBox appOverwriteOptionComboBox;
		private System.Windows.Forms.Label appOverwitreOptionLabel;
		private System.Windows.Forms.ComboBox appDeploymentModeComboBox;
		private System.Windows.Forms.Label appDeploymentModeLabel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Panel appDeploymentModePanel;
		private System.Windows.Forms.Panel appOverwriteOptionPanel;
		private System.Windows.Forms.Panel appUpgradeMinimumVersionPanel;
		private System.Windows.Forms.Label appDeploymentModeHelpLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton deployParamRepositoryRadioButton;
		private Talmerex.VisualGuard.Common.UI.Nodes.VGListView appListView;
		private Talmerex.VisualGuard.Common.UI.Nodes.VGListView repositoryListView;
		private System.Windows.Forms.ColumnHeader appNameColumn;
		private System.Windows.Forms.ColumnHeader appDescriptionColumn;
		private System.Windows.Forms.ColumnHeader repositoryNameColumn;
		private System.Windows.Forms.ColumnHeader repositoryDescriptionColumn;
		private WizardPage repositoryDetailsDeployWizardPage;
		private RadioButton _repositoryDetailsSelectInformation;
		private RadioButton _repositoryDetailsAllInformation;
		private Header header2;
		private Label lblRepositoryInformation;
		private Label label6;
		private Label lbl_DontOverWrite;
		private Label lbl_Overwrite;
		private Label lbl_OverWrite_RecentEqual;
		private Label lbl_OverWrite_EqualVersion;
		private Label lbl_OverWrite_MoreRecent;
		private Label lblRefresh;
		private Label lblReplace;
        private TableLayoutPanel tableLayoutPanel1;
        private XtraTabControl tabcontrol;
        private XtraTabPage tbRepositoryInfo;
        private Panel panel2;
        private CheckEdit chkDeploySMTP;
        private CheckEdit chkIdentityServers;
        private CheckEdit _repositoryDetailsAdfsServerCb;
        private CheckEdit chkDeployDomains;
        private CheckEdit _repositoryDetailsModulesCb;
        private CheckEdit _repositoryDetailsPasswordPolicyCb;
        private CheckEdit _repositoryDetailsRepositoryInformationCb;
        private CheckEdit _repositoryDetailsKeyCb;
        private XtraTabPage tbUsers;
        private Panel panel3;
        private CheckEdit _repositoryDetailsUsersCb;
        private CheckEdit _repositoryDetailsProfileAttributesCb;
        private XtraTabPage tbGroups;
        private Panel panel5;
        private Panel panel6;
        private CheckEdit _repositoryDetailsGroupsCb;
        private CheckEdit _repositoryDetailsGroupProfileCb;
        private XtraTabPage tbRoles;
        private Panel panel7;
        private PictureBox pic_DeployRolesWarning;
        private CheckEdit _repositoryDetailsRoleProfileCb;
        private CheckEdit _repositoryDetailsSharedRolesCb;
        private Label lblSharedRoleDeployWarning;
        private XtraTabPage tbWorkflow;
        private Panel panel4;
        private CheckEdit chkDeployWorkflowProcesses;
        private CheckEdit chkDeployWorkflowData;
        private XtraTabPage tbMFA;
        private Panel pnlMFA;
        private CheckEdit chkDeployGlobalMFAPolicy;
        private CheckEdit chkDeployMFAConfiguration;
        private Label lblMerge;


        //-------------------------------------------------------------------------

        public DeployRepositoryWizard()
		{
			// Must run first: the lines below copy header descriptions and label text that it
			// loads from resources.
			InitializeComponent();

			// Captured as format templates before any string.Format overwrites the live text.
			initialTitle = Text;
			this.initialAppOptionDescription = this.applicationDeploymentOptionsHeader.Description;
			this.initialFinishDescription = this.lastPageHeader.Description;
			this.initialUpgradeMinimumVersionLabel = this.upgradeMinimumVersionLabel.Text;
			
           
            // Replaces the image assigned in InitializeComponent with the warning icon rescaled to
            // 16 by 16 pixels.
            Bitmap _Bitmap = new Bitmap(ImageResource.Warning.ToBitmap(),16,16);
            this.pic_DeployRolesWarning.Image = _Bitmap;
            
            // Enter and Escape then act as the wizard's Next and Cancel buttons.
            this.CancelButton = (IButtonControl)this.wizard.CancelButton;
			this.AcceptButton = (IButtonControl)this.wizard.NextButton;
			// Reuses the remembered deployment file path as the Save dialog's default; when the
			// lookup returns null the default deployment.config from InitializeComponent stays.
			string str = (string)VGApplicationStorageExtended.GetValue((Control)this, "defaultDeploymentFile");
			if (str != null)
				this.saveFileDialog.FileName = str;
			// InitializeComponent enables default action, delete action and context menu on both
			// lists; all three are switched off here for both.
			this.appListView.DefaultActionEnabled = false;
			this.appListView.DeleteActionEnabled = false;
			this.appListView.DisplayContextMenu = false;
			this.repositoryListView.DefaultActionEnabled = false;
			this.repositoryListView.DeleteActionEnabled = false;
			this.repositoryListView.DisplayContextMenu = false;
			// InitializeComponent starts this radio checked; it is cleared here and checked again
			// each time the details page opens from Next.
			this._repositoryDetailsSelectInformation.Checked = false;
			// File generation is the initial mode, so the target list starts disabled; the
			// GenerateFile setter turns it on for direct deployment.
			this.repositoryListView.Enabled = false;
		}

		//-------------------------------------------------------------------------

		private void DeployRepositoryWizard_Load(object sender, EventArgs e)
		{
			// The lists are filled only by the Repository setter and many handlers dereference
			// Repository, so loading without it is refused.
			if (this.repository == null)
				throw new InvalidOperationException("the property Repository must be set before calling the method Show");
		}

		//-------------------------------------------------------------------------

		VGApplicationOverwriteOptions ApplicationOverwriteOption
		{
			// Direct deployment ignores the combo box and returns Overwrite. File generation maps
			// the combo index in item order: 0 Never, 1 IfMoreRecentVersion, 2 IfEqualVersion, 3
			// IfRecentOrEqualVersion, 4 Overwrite; for example index 3 yields
			// IfRecentOrEqualVersion.
			get
			{
				if(!this.GenerateFile)
					return VGApplicationOverwriteOptions.Overwrite;
				else
				{
					// -1 means nothing is picked; the options page's Next handler rejects that, so
					// Never here is a fallback.
					if(this.appOverwriteOptionComboBox.SelectedIndex < 0)
						return VGApplicationOverwriteOptions.Never;
					else
						switch(this.appOverwriteOptionComboBox.SelectedIndex)
						{
							case 0:
								return VGApplicationOverwriteOptions.Never;
							case 1:
								return VGApplicationOverwriteOptions.IfMoreRecentVersion;
							case 2:
								return VGApplicationOverwriteOptions.IfEqualVersion;
							case 3:
								return VGApplicationOverwriteOptions.IfRecentOrEqualVersion;
							case 4:
								return VGApplicationOverwriteOptions.Overwrite;
							default:
								return VGApplicationOverwriteOptions.Never;
						}
				}
			}
			// Writes the same index the getter reads, so in file mode a set followed by a get
			// returns the value set. selectDeploymentTypeWizardPage_CloseFromNext and
			// ValidateApplicationAndSelectNextPage use it to preselect the combo.
			set
			{
				switch(value)
				{
					case VGApplicationOverwriteOptions.Never:
						this.appOverwriteOptionComboBox.SelectedIndex = 0;
						break;
					case VGApplicationOverwriteOptions.IfMoreRecentVersion:
						this.appOverwriteOptionComboBox.SelectedIndex = 1;
						break;
					case VGApplicationOverwriteOptions.IfEqualVersion:
						this.appOverwriteOptionComboBox.SelectedIndex = 2;
						break;
					case VGApplicationOverwriteOptions.IfRecentOrEqualVersion:
						this.appOverwriteOptionComboBox.SelectedIndex = 3;
						break;
					case VGApplicationOverwriteOptions.Overwrite:
						this.appOverwriteOptionComboBox.SelectedIndex = 4;
						break;
					default:						
						this.appOverwriteOptionComboBox.SelectedIndex = 5;
						break;
				}

			}
		}

		//-------------------------------------------------------------------------

		VGRepositoryOverwriteOptions RepositoryOverwriteOption
		{
			get
			{
				// Trace by case: direct full-repository deployment gives Overwrite; a parameters
				// deployment gives OverwriteParameters in either mode; anything else follows the
				// repository options radios, so generating a full-repository file with the default
				// do-not-overwrite radio gives Never.
				if(this.GenerateFile == false)
				{
					// The forced overwrite here is confirmed by the Yes/No prompt in
					// selectDeploymentTypeWizardPage_CloseFromNext.
					if( DeploymentType == DeploymentTypeOption.Repository)
						return VGRepositoryOverwriteOptions.Overwrite;
				}
				if (DeploymentType == DeploymentTypeOption.ParametersRepository)
					return VGRepositoryOverwriteOptions.OverwriteParameters;

        
                if (this.overwriteRepositoryRadioButton.Checked)
                {
                    return VGRepositoryOverwriteOptions.Overwrite;
                }

                if (DeploymentType == DeploymentTypeOption.ParametersRepository)
                    return VGRepositoryOverwriteOptions.OverwriteParameters;

                return VGRepositoryOverwriteOptions.Never;
			}
			// OverwriteParameters has no radio, so it disables the group box and clears both
			// radios; Never and Overwrite just check their radio and leave the group box's Enabled
			// state as it is.
			set
			{
				switch(value)
				{
					case VGRepositoryOverwriteOptions.Never:
						this.doNotOverwriteRepositoryRadioButton.Checked = true;
						break;
					case VGRepositoryOverwriteOptions.Overwrite:
						this.overwriteRepositoryRadioButton.Checked = true;
						break;
					case VGRepositoryOverwriteOptions.OverwriteParameters:
						this.repositoryOverwriteGroupBox.Enabled = false;
						this.overwriteRepositoryRadioButton.Checked = false;
						this.doNotOverwriteRepositoryRadioButton.Checked = false;
						break;
				}
			}
		}

        //-------------------------------------------------------------------------

        bool UpgradeMinimumSupportedVersion
        {
            // Read once, into VGDeploymentOptions.UpgradeMinimumSupportedRuntimeVersion, when the
            // summary page's Next runs. selectDeploymentTypeWizardPage_CloseFromNext clears it
            // when that page is passed, and later steps set it true: the full-repository and
            // parameters routes, the overwrite radio, the runtime-version prompt for applications,
            // or the user's check box in file mode.
            get { return this.upgradeMinimumRuntimeVersionCheckBox.Checked; }
            set { this.upgradeMinimumRuntimeVersionCheckBox.Checked = value; }
        }

        //-------------------------------------------------------------------------

        bool GrantNewVersionOfRolesLikeOriginal
        {
            get {
                // Cleared by ValidateApplicationAndSelectNextPage when the application has no
                // previous version.
                return this.grantNewVersionOfRolesCheckBox.Checked;
            }
            set
            {
                this.grantNewVersionOfRolesCheckBox.Checked = value;
            }
        }

        //-------------------------------------------------------------------------

        bool GenerateFile
		{
			// Setting it keeps the two mode radios opposite and enables the target list only for
			// direct deployment.
			get { return this.generateFileRadioButton.Checked; }
			set
			{
				this.generateFileRadioButton.Checked = value;
				this.deployInRepositoryRadioButton.Checked = !value;
				this.repositoryListView.Enabled = !value;
			}
		}

		//-------------------------------------------------------------------------

		RepositoryNode VGTargetRepository { get; set; }

		//-------------------------------------------------------------------------

		DeploymentTypeOption DeploymentType
		{
			// Checked in order application, then repository; with neither checked the result is
			// ParametersRepository, even when no radio at all is checked.
			get
			{
				if(this.deployApplicationRadioButton.Checked == true)
					return DeploymentTypeOption.Application;
				if (this.deployRepositoryRadioButton.Checked == true)
					return DeploymentTypeOption.Repository;
				else
					return DeploymentTypeOption.ParametersRepository;
			}
			// Sets all three radios and enables the application list only for Application. Each
			// Checked change raises OnDeploymentTypeCheckedChanged, which calls this setter again;
			// that settles because CheckedChanged fires only on an actual change.
			set
			{
				if(value == DeploymentTypeOption.Application)
				{
					this.deployApplicationRadioButton.Checked = true;
					this.deployRepositoryRadioButton.Checked = false;
					this.deployParamRepositoryRadioButton.Checked = false;
					this.appListView.Enabled = true;
				}
				else if (value == DeploymentTypeOption.Repository)
				{
					this.deployApplicationRadioButton.Checked = false;
					this.deployRepositoryRadioButton.Checked = true;
					this.deployParamRepositoryRadioButton.Checked = false;
					this.appListView.Enabled = false;
				}
				else
				{
					this.deployApplicationRadioButton.Checked = false;
					this.deployRepositoryRadioButton.Checked = false;
					this.deployParamRepositoryRadioButton.Checked = true;
					this.appListView.Enabled = false;
				}

			}
		}

		//-------------------------------------------------------------------------

		VGApplicationDeploymentMode ApplicationDeploymentMode
		{
			get
			{
				// Item order is 0 Refresh, 1 Replace, 2 Merge; no selection or any other index
				// yields Replace, so an overwrite choice of Never, which leaves the mode combo at
				// -1, reads as Replace.
				switch(this.appDeploymentModeComboBox.SelectedIndex)
				{
					case 0:						
						return VGApplicationDeploymentMode.Refresh;
					case 2:
						return VGApplicationDeploymentMode.Merge;
					case 1:
					default:
						return VGApplicationDeploymentMode.Replace;
				}
			}
			// Refresh and Merge get their own index; Replace and any other value select index 1.
			set
			{
				switch(value)
				{
					case VGApplicationDeploymentMode.Refresh:						
						this.appDeploymentModeComboBox.SelectedIndex = 0;
						break;
					case VGApplicationDeploymentMode.Merge:
						this.appDeploymentModeComboBox.SelectedIndex = 2;
						break;
					default:
						this.appDeploymentModeComboBox.SelectedIndex = 1;
						break;
				}
			}
		}

		//-------------------------------------------------------------------------

		internal Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ApplicationNode ApplicationToDeploy
		{
			get { return appToDeploy; }
			set
			{
				// The Repository setter adds only visible applications to appListView, so the
				// search below could not find a hidden one.
				if (value == null || value.IsVisible == false) throw new ArgumentException("the application must be not null and visible", "ApplicationToDeploy");
				// Reassigning the same node changes nothing, including the caption and list
				// selection.
				if (ApplicationToDeploy == value) return;
				// Must run before deployApp is set: the Repository setter rebuilds appListView
				// from the new repository and resets deployApp to false.
				if (this.Repository != value.Repository)
					this.Repository = value.Repository;
				// Clearing the selection runs appListView_SelectedIndexChanged, which nulls
				// appToDeploy; setting DeploymentType may select the first item, and that handler
				// writes appToDeploy again, so the field is assigned only after both.
				this.appListView.SelectedItems.Clear();
				this.DeploymentType = DeploymentTypeOption.Application;
				this.appToDeploy = value;
				this.deployApp = true;				
				// Overrides the caption the Repository setter formatted.
				this.Text = SR.ApplicationDeploymentWizardCaption(value.DisplayName);				
								
				// Matches list items by node reference; MultiSelect is off, so selecting the match
				// replaces any earlier selection and runs the selection handler again.
				foreach (VGListViewItem item in this.appListView.Items)
				{
					if (item.Node == value)
					{
						item.Selected = true;
						return;
					}
				}
				// Reached when value is not among the visible application nodes of the repository
				// now listed.
				throw new InvalidOperationException("unable to find the specified application in the list");
			}
		}

		//-------------------------------------------------------------------------

		public RepositoryNode Repository
		{
			get { return this.repository; }
			set
			{
				// null is rejected; assigning the current repository returns at once, keeping both
				// lists, their selection and deployApp.
				if (value == null) throw new ArgumentNullException("Repository cannot be null", "Repository");
				if (value == this.repository) return;
				this.repository = value;
				// Formats initialTitle, not Text, so repeated assignments never format an already
				// formatted caption.
				this.Text = string.Format(this.initialTitle, this.repository.DisplayName);
				// A new source drops any preset application; ApplicationToDeploy sets the flag
				// again after calling this setter.
				this.deployApp = false;
				this.appListView.Items.Clear();
				// Lists only visible applications, in the order the repository enumerates them.
				foreach (ApplicationNode appNode in this.repository.ApplicationNodes)
				{
					if (appNode.IsVisible)
					{
						var lvItem = UINodeFactory.CreateListViewItem(appNode);
						this.appListView.Items.Add(lvItem);
					}
				}

				this.repositoryListView.Items.Clear();
				// The remembered target is preselected only in deploy mode; in file mode, the
				// initial mode, the list is filled without selection and
				// SelectTargetRepositoryOption selects later when the mode changes.
				bool isInTargetRepositoryMode = this.deployInRepositoryRadioButton.Checked;
				string selectedRepositoryName = VGApplicationStorage.GetStringValue(lastDeployedRepository);
				// foreach casts every child of the parent to RepositoryNode, so any other node
				// type there throws InvalidCastException; the source itself and hidden
				// repositories are left out.
				foreach (RepositoryNode repositoryNode in this.repository.Parent.Nodes)
				{
					if (repositoryNode.IsVisible && repositoryNode != value)
					{
						var lvItem = UINodeFactory.CreateListViewItem(repositoryNode);
						this.repositoryListView.Items.Add(lvItem);
						// Exact, case-sensitive match on Name; clearing selectedRepositoryName
						// after the first match keeps a later node with the same name from taking
						// the selection.
						if (isInTargetRepositoryMode && repositoryNode.Name == selectedRepositoryName)
						{
							lvItem.Selected = true;
							lvItem.EnsureVisible();
							selectedRepositoryName = null;
						}
					}
				}
				// When nothing matched, the first listed repository becomes the default target.
				if (isInTargetRepositoryMode && this.repositoryListView.Items.Count > 0 && this.repositoryListView.SelectedItems.Count == 0)
				{
					this.repositoryListView.Items[0].Selected = true;
				}
			}
		}

		//-------------------------------------------------------------------------

		private void generateFileOrDeployWizardPage_ShowFromNext (object sender, PageEventArgs e)
		{
			// Scrolls the current target into view when the page is reached with Next.
			if (this.repositoryListView.SelectedItems.Count > 0)
			{
				this.repositoryListView.SelectedItems[0].EnsureVisible ();
			}
		}

		//-------------------------------------------------------------------------

		private void generateFileOrDeployWizardPage_CloseFromNext (object sender, PageEventArgs e)
		{
			// With displayError true, ValidateDeployOrGenerate copies the list selection into
			// VGTargetRepository and may prompt to connect or reconnect it; a false result keeps
			// the wizard on this page.
			if (!this.ValidateDeployOrGenerate (true))
			{
				e.Cancel = true;
				return;
			}
			// Only direct deployment has a target to remember; VGTargetRepository is non-null here
			// because validation passed.
			if (!this.GenerateFile)
			{
				VGApplicationStorage.SetValue(lastDeployedRepository, this.VGTargetRepository.Name);
			}
			WizardPage nextPage;
			// Route: a preset application in deploy mode goes through the version and conflict
			// checks, a preset application in file mode goes straight to its options page, and
			// without a preset the deployment-type page follows.
			if (this.deployApp)
			{
				if (!this.GenerateFile)
				{
					nextPage = this.ValidateApplicationAndSelectNextPage ();
				}
				else
				{
					nextPage = this.applicationDeploymentOptionWizardPage;
				}
			}
			else
			{
				nextPage = this.selectDeploymentTypeWizardPage;
			}
			// ValidateApplicationAndSelectNextPage returns null only after the user answers No to
			// one of its prompts, so the wizard stays put.
			if (nextPage == null)
			{
				e.Cancel = true;
				return;
			}
			e.Page = nextPage;
		}

		//-------------------------------------------------------------------------

		private void OnDeployOrGenerateChanged (object sender, EventArgs e)
		{
			// Wired only to deployInRepositoryRadioButton, whose Checked flips whenever the user
			// picks either mode, so it covers both radios; reapplying GenerateFile syncs the other
			// radio and the list's Enabled state.
			this.GenerateFile = this.generateFileRadioButton.Checked;
			// Then preselects the remembered target in deploy mode, or clears the selection and
			// VGTargetRepository in file mode.
			this.SelectTargetRepositoryOption ();
		}

		//-------------------------------------------------------------------------

		private void repositoryListView_SelectedIndexChanged (object sender, EventArgs e)
		{
			this.SelectTargetRepositoryOption ();
		}

		//-------------------------------------------------------------------------

		private void selectDeploymentTypeWizardPage_CloseFromNext (object sender, PageEventArgs e)
		{
			// ValidateDeploymentType fails only for Application with no application selected.
			if (!this.ValidateDeploymentType (true))
			{
				e.Cancel = true;
				return;
			}
			// Resets choices before routing so each pass starts from Never, Replace and no
			// upgrade. Setting these moves the two combo boxes to index 0 and 1, which runs their
			// SelectedIndexChanged handlers; index 0 on the overwrite combo disables the mode
			// combo until another choice is made.
			this.ApplicationOverwriteOption = VGApplicationOverwriteOptions.Never;
			this.ApplicationDeploymentMode = VGApplicationDeploymentMode.Replace;
			this.UpgradeMinimumSupportedVersion = false;
			
			// File generation needs no target, so each type goes straight to its options page;
			// only the parameters route turns on the runtime-version upgrade here.
			if (this.GenerateFile)
			{
				switch (this.DeploymentType)
				{
					case DeploymentTypeOption.Application:
						e.Page = this.applicationDeploymentOptionWizardPage;
						break;
					case DeploymentTypeOption.Repository:
						e.Page = this.repositoryDeploymentOptionWizardPage;
						break;
					case DeploymentTypeOption.ParametersRepository:
						this.UpgradeMinimumSupportedVersion = true;
						e.Page = this.repositoryDetailsDeployWizardPage;
						break;
				}
				return;
			}
			// Direct application deployment runs the version and conflict checks, which may
			// prompt; a null page means the user declined.
			if (this.DeploymentType == DeploymentTypeOption.Application)
			{
				WizardPage nextPage = this.ValidateApplicationAndSelectNextPage ();
				if (nextPage == null)
				{
					e.Cancel = true;
					return;
				}
				e.Page = nextPage;
				return;
			}
			if (this.DeploymentType == DeploymentTypeOption.Repository)
			{
				// The default button is No; after Yes, a direct full-repository deployment skips
				// the options page, overwrites as RepositoryOverwriteOption returns, and upgrades
				// the minimum runtime version.
				if (MessageBox.Show (this, SR.RepositoryOverwriteConfirmation (this.VGTargetRepository.DisplayName), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
				
				this.UpgradeMinimumSupportedVersion = true;
				e.Page = this.lastWizardPage;
				return;
			}
			// Parameters deployment upgrades the minimum runtime version and continues to the
			// details page.
			if (this.DeploymentType == DeploymentTypeOption.ParametersRepository)
			{
				this.UpgradeMinimumSupportedVersion = true;
				e.Page = this.repositoryDetailsDeployWizardPage;
				return;
			}			
			MessageBox.Show("No good option", "Internal error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		//-------------------------------------------------------------------------

		private void selectDeploymentTypeWizardPage_AfterShowFromNext (object sender, EventArgs e)
		{
			// Enables Next silently from the current selection each time the page is shown from
			// Next.
			this.wizard.NextEnabled = this.ValidateDeploymentType (false);
		}

		//-------------------------------------------------------------------------

		private void OnDeploymentTypeCheckedChanged (object sender, EventArgs e)
		{
			// Raised by all three radios, including the one being unchecked, so one user click can
			// run it twice. Choosing Application focuses the list and selects the first
			// application when there is one.
			if (this.deployApplicationRadioButton.Checked)
			{
				this.DeploymentType = DeploymentTypeOption.Application;
				if (this.appListView.Items.Count > 0)
				{
					this.appListView.Select ();
					this.appListView.Items[0].Selected = true;
				}
			}
			else
			{
				// Clearing the selection runs appListView_SelectedIndexChanged, which nulls
				// appToDeploy.
				this.appListView.SelectedItems.Clear ();
				if(this.deployRepositoryRadioButton.Checked)
					this.DeploymentType = DeploymentTypeOption.Repository;
				else
					this.DeploymentType = DeploymentTypeOption.ParametersRepository;

            }
			// Next is enabled unless Application is chosen without a selected application.
			this.wizard.NextEnabled = this.ValidateDeploymentType (false);
		}

		//-------------------------------------------------------------------------

		private void appListView_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Writes the field directly, bypassing the ApplicationToDeploy setter with its checks
			// and list rebuilding. Items come from UINodeFactory.CreateListViewItem and are cast
			// to ApplicationListViewItem, so that factory must produce that type for application
			// nodes.
			if (this.appListView.SelectedItems.Count == 0)
			{
				this.appToDeploy = null;
			}
			else
			{
				this.appToDeploy = ((ApplicationListViewItem)this.appListView.SelectedItems[0]).Application;				
			}
			this.wizard.NextEnabled = this.ValidateDeploymentType (false);
		}

		//-------------------------------------------------------------------------

		private void applicationDeploymentOptionWizardPage_ShowFromNext (object sender, PageEventArgs e)
		{
			// Clears any highlight left from an earlier visit; the combo handlers highlight again
			// on the next selection.
			this.lbl_DontOverWrite.ForeColor = SystemColors.ControlText;
			this.lbl_OverWrite_MoreRecent.ForeColor = SystemColors.ControlText;
			this.lbl_OverWrite_EqualVersion.ForeColor = SystemColors.ControlText;
			this.lbl_OverWrite_RecentEqual.ForeColor = SystemColors.ControlText;
			this.lbl_Overwrite.ForeColor = SystemColors.ControlText;
			this.lblRefresh.ForeColor = SystemColors.ControlText;
			this.lblReplace.ForeColor = SystemColors.ControlText;
			this.lblMerge.ForeColor = SystemColors.ControlText;

			// The overwrite and upgrade panels are editable only when generating a file; in direct
			// deployment the overwrite index shown was chosen by
			// ValidateApplicationAndSelectNextPage.
			this.appOverwriteOptionPanel.Enabled = this.GenerateFile;
			this.appUpgradeMinimumVersionPanel.Enabled = this.GenerateFile;
			if (this.GenerateFile)
			{
				// Clearing forces an explicit choice, which CloseFromNext enforces; it also runs
				// the combo handler, whose -1 case re-enables the mode combo.
				this.appOverwriteOptionComboBox.SelectedIndex = -1;
			}
			// The mode combo is cleared in both modes, so direct deployment also needs a mode
			// unless the overwrite index is 0.
			this.appDeploymentModeComboBox.SelectedIndex = -1;
			// ApplicationToDeploy is non-null on each route here: either a preset application or
			// one that passed ValidateDeploymentType.
			this.applicationDeploymentOptionsHeader.Description = string.Format(this.initialAppOptionDescription, this.ApplicationToDeploy.DisplayName);
			this.upgradeMinimumVersionLabel.Text = string.Format(this.initialUpgradeMinimumVersionLabel, this.Repository.MinimumSupportedRuntimeVersion);
		}

		//-------------------------------------------------------------------------

		private void applicationDeploymentOptionWizardPage_CloseFromNext (object sender, PageEventArgs e)
		{
			// An overwrite choice is required before the mode is checked.
			if (this.appOverwriteOptionComboBox.SelectedIndex < 0)
			{
				MessageBox.Show (this, SR.AppOverwriteOptionRequired, this.Text);
				e.Cancel = true;
				return;
			}
			// The mode is required except for index 0 (Never), where the combo is disabled:
			// overwrite index 1 with mode -1 is rejected, while overwrite 0 with mode -1 passes
			// and later reads as Replace.
			if (this.appDeploymentModeComboBox.SelectedIndex < 0 && this.appOverwriteOptionComboBox.SelectedIndex != 0)
			{
				MessageBox.Show (this, SR.AppDeploymentModeRequired, this.Text);
				e.Cancel = true;
				return;
			}
			// Goes straight to the summary page, past newVersionOptionWizardPage in the page list.
			e.Page = this.lastWizardPage;
		}

		//-------------------------------------------------------------------------

		private void applicationDeploymentOptionWizardPage_CloseFromBack (object sender, PageEventArgs e)
		{
			// Back returns to the page that led here, overriding the PriorPage from
			// InitializeComponent, which points at the repository options page.
			e.Page = this.deployApp ? this.generateFileOrDeployWizardPage : (WizardPage)selectDeploymentTypeWizardPage;
		}

		//-------------------------------------------------------------------------

		private void appOverwitreOptionComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Resets the five overwrite labels, then highlights the one matching the new index and
			// uses its text as the combo's tooltip.
			this.lbl_DontOverWrite.ForeColor = SystemColors.ControlText;
			this.lbl_OverWrite_MoreRecent.ForeColor = SystemColors.ControlText;
			this.lbl_OverWrite_EqualVersion.ForeColor = SystemColors.ControlText;
			this.lbl_OverWrite_RecentEqual.ForeColor = SystemColors.ControlText;
			this.lbl_Overwrite.ForeColor = SystemColors.ControlText;

			// Re-enabled for every index, then disabled again for index 0.
			this.appDeploymentModeComboBox.Enabled = true;
			string toolTipText = string.Empty;
			switch (this.appOverwriteOptionComboBox.SelectedIndex)
			{
				// Never: the mode selection is cleared and locked, matching the Next check that
				// waives the mode for index 0.
				case 0:					
					this.appDeploymentModeComboBox.SelectedIndex = -1;
					appDeploymentModeComboBox.Enabled = false;
					this.lbl_DontOverWrite.ForeColor = System.Drawing.SystemColors.HotTrack;
					toolTipText = this.lbl_DontOverWrite.Text;
					break;
				case 1:
					this.lbl_OverWrite_MoreRecent.ForeColor = System.Drawing.SystemColors.HotTrack;
					toolTipText = this.lbl_OverWrite_MoreRecent.Text;
					break;
				case 2:
					this.lbl_OverWrite_EqualVersion.ForeColor = System.Drawing.SystemColors.HotTrack;
					toolTipText = this.lbl_OverWrite_EqualVersion.Text;
					break;
				case 3:
					this.lbl_OverWrite_RecentEqual.ForeColor = System.Drawing.SystemColors.HotTrack;
					toolTipText = this.lbl_OverWrite_RecentEqual.Text;
					break;
				case 4:
					this.lbl_Overwrite.ForeColor = System.Drawing.SystemColors.HotTrack;
					toolTipText = this.lbl_Overwrite.Text;
					break;
                // -1 leaves no label highlighted and an empty tooltip, which replaces the tooltip
                // set in InitializeComponent.
                default:
                    toolTipText = string.Empty;
                    break;
            }
			this.toolTip.SetToolTip(this.appOverwriteOptionComboBox, toolTipText);
		}

		//-------------------------------------------------------------------------

		private void repositoryDeploymentOptionWizardPage_CloseFromNext (object sender, PageEventArgs e)
		{
			// Choosing to overwrite also upgrades the minimum runtime version; either way the
			// summary page follows.
			if(this.overwriteRepositoryRadioButton.Checked)
            {
                this.UpgradeMinimumSupportedVersion = true;		
            }
            e.Page = this.lastWizardPage;
        }

		//-------------------------------------------------------------------------

		private void repositoryDeploymentOptionWizardPage_AfterShowFromNext (object sender, PageEventArgs e)
		{
			e.Page = this.lastWizardPage;
        }

        //------------------------------------------------------------------------

        private void repositoryDetailsDeployWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {                                                           
            // Cleared on every visit and enabled only when the source repository's license allows
            // key deployment. When it was checked, this change also lowers
            // TotalInformationToDeploy_Counts through InformationToDeploy_Checked.
            this._repositoryDetailsKeyCb.Checked = false;
            this._repositoryDetailsKeyCb.Enabled = this.repository.License.AllowDeployKey;            

            // In file mode VGTargetRepository is normally null, so the source repository's type is
            // tested instead.
            RepositoryNode targetRepository = this.VGTargetRepository;

            if (this.GenerateFile && (null == targetRepository))
                targetRepository = this.repository;

            // Repositories whose type name is the literal "File" get no all-information option.
            if( targetRepository.RepositoryTypeName == "File")
            {
                _repositoryDetailsAllInformation.Enabled = false;
                _repositoryDetailsAllInformation.Checked = false;
                _repositoryDetailsSelectInformation.Checked = true;
            }

            // Select is checked on every visit, so an earlier All choice does not carry over.
            _repositoryDetailsSelectInformation.Checked = true;
           
        }

        //-------------------------------------------------------------------------

        private void repositoryDetailsDeployWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            // All asks for confirmation; any answer but Yes keeps the wizard on this page.
            if (this._repositoryDetailsAllInformation.Checked)
            {
                if (MessageBox.Show(ResourceFiles.RepositoryResources.DeployAllRepositoryInfoConfirmation, this._repositoryDetailsAllInformation.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // At least one of the 18 detail boxes must be checked; with none, an error is
                // shown and the page is cancelled.
                if
                (
                    !this._repositoryDetailsAdfsServerCb.Checked
                &&  !this._repositoryDetailsKeyCb.Checked
                 && !this._repositoryDetailsRepositoryInformationCb.Checked
                 && !this._repositoryDetailsPasswordPolicyCb.Checked
                 && !this._repositoryDetailsModulesCb.Checked
                 && !this._repositoryDetailsUsersCb.Checked
                 && !this._repositoryDetailsGroupsCb.Checked
                 && !this._repositoryDetailsProfileAttributesCb.Checked
                 && !this._repositoryDetailsSharedRolesCb.Checked
                 && !this._repositoryDetailsGroupProfileCb.Checked
                 && !this._repositoryDetailsRoleProfileCb.Checked
                 && !this.chkDeployDomains.Checked
                 && !(this.chkDeploySMTP.Checked)
                 && !this.chkDeployWorkflowProcesses.Checked
                 && !this.chkDeployWorkflowData.Checked
                 && !this.chkIdentityServers.Checked
                 && !chkDeployMFAConfiguration.Checked
                 && !chkDeployGlobalMFAPolicy.Checked
                 )
                {

                    MessageBox.Show(SR.DeployRepositorySelectOption, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }



                RepositoryNode targetRepository = this.VGTargetRepository;

                if (this.GenerateFile && (null == targetRepository))
                    targetRepository = this.repository;
                // For a file-type repository, or the source when generating without a target, the
                // counter triggers a Yes/No warning: it starts at 1 and each checked box adds 1,
                // so one checked box already gives 2; No cancels.
                if (targetRepository.RepositoryTypeName == "File")
                {
                    if (TotalInformationToDeploy_Counts >= 2)
                    {
                        if (MessageBox.Show(SR.FileRepositoryDeployWarning, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            e.Cancel = true;
                    }
                }
            }
        }

        private void _repositoryDetailsSelectInformation_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the flags passed to the parameters deployment calls. All yields
        /// RepositoryParameter.All; otherwise each checked box ORs in its flags. Example: Users and
        /// PasswordPolicy checked gives Users | MinimumRequestInterval.
        /// </summary>
        private RepositoryParameter RepositorySelectedParameters
        {
            get
            {
                // 0 is the empty flag set; it stays 0 when nothing is checked, which the details
                // page's Next check rejects.
                RepositoryParameter returnResults = 0;

                if (this._repositoryDetailsAllInformation.Checked)
                {
                    returnResults = RepositoryParameter.All;
                }
                else
                {
                    if (this._repositoryDetailsAdfsServerCb.Checked)
                    {
                        // Plain assignment is enough here because this is the first flag added.
                        returnResults = RepositoryParameter.AdfsServer;
                    }
                    if (this._repositoryDetailsKeyCb.Checked)
                    {
                        returnResults |= RepositoryParameter.Key;
                    }
                    if (this._repositoryDetailsRepositoryInformationCb.Checked)
                    {
                        // This box also adds MinimumRequestInterval and Key, so Key is included
                        // even when the key box is unchecked or disabled.
                        returnResults |= RepositoryParameter.RepositoryInformation |
                            RepositoryParameter.MinimumRequestInterval |
                            RepositoryParameter.Key;
                    }
                    if (this._repositoryDetailsPasswordPolicyCb.Checked)
                    {
                        returnResults |= RepositoryParameter.MinimumRequestInterval; ;
                    }
                    if (this._repositoryDetailsModulesCb.Checked)
                    {
                        returnResults |= RepositoryParameter.Modules;
                    }
                    if (this._repositoryDetailsUsersCb.Checked)
                    {
                        returnResults |= RepositoryParameter.Users;
                    }
                    if (this._repositoryDetailsGroupsCb.Checked)
                    {
                        returnResults |= RepositoryParameter.Groups;
                    }
                    if (this._repositoryDetailsProfileAttributesCb.Checked)
                    {
                        returnResults |= RepositoryParameter.ProfileAttributes;
                    }
                    if (this._repositoryDetailsSharedRolesCb.Checked)
                    {
                        returnResults |= RepositoryParameter.SharedRoles;
                    }
                    if (this._repositoryDetailsGroupProfileCb.Checked)
                    {
                        returnResults |= RepositoryParameter.GroupProfile;
                    }
                    if (this._repositoryDetailsRoleProfileCb.Checked)
                    {
                        returnResults |= RepositoryParameter.RoleProfile;
                    }
                    if (this.chkDeployDomains.Checked)
                    {
                        returnResults |= RepositoryParameter.Domains;
                    }
                    if (this.chkDeploySMTP.Checked)
                    {
                        returnResults |= RepositoryParameter.SMTP;
                    }
                    if (this.chkDeployWorkflowProcesses.Checked)
                    {
                        returnResults |= RepositoryParameter.WorkflowProcesses;
                    }
                    if (this.chkDeployWorkflowData.Checked)
                    {
                        returnResults |= RepositoryParameter.WorkflowData;
                    }
                    if (this.chkIdentityServers.Checked)
                    {
                        returnResults |= RepositoryParameter.IdentityServers;
                    }
                    // The two MFA boxes map to PBSecurityGlobalSettings and PBSecurityAgentConfig
                    // respectively.
                    if (chkDeployGlobalMFAPolicy.Checked)
                     returnResults |= RepositoryParameter.PBSecurityGlobalSettings;
                    if (chkDeployMFAConfiguration.Checked)
                        returnResults |= RepositoryParameter.PBSecurityAgentConfig;

                }

                return returnResults;
            }
        }

        private void DeployRepositoryWizard_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the deployment help topic through the source repository's help.
            this.Repository.ShowHelp(this, "HowToDeployRepository.htm");
        }


		//-------------------------------------------------------------------------

		private void lastWizardPage_ShowFromNext (object sender, PageEventArgs e)
		{
			// Sets the header and summary for each mode and type; summaries name the application
			// or source repository, and in deploy mode the target as well.
			if (this.GenerateFile)
			{
				this.lastPageHeader.Description = SR.LastPageHeaderDescriptionForGenerateFile;
				if (this.DeploymentType == DeploymentTypeOption.Application)
				{
					this.summaryLabel.Text = SR.GenerateFileSummaryForApplication(this.ApplicationToDeploy.DisplayName);
				}
                else if (this.DeploymentType == DeploymentTypeOption.Repository)
                {
                    this.summaryLabel.Text = SR.GenerateFileSummaryForRepository(this.Repository.DisplayName);
                }
                else if (this.DeploymentType == DeploymentTypeOption.ParametersRepository)
                {
                    this.summaryLabel.Text = SR.GenerateFileSummaryForParametersRepository(this.Repository.DisplayName);
                }
                else
				{
					this.summaryLabel.Text = "Invalid argument";
					throw new Exception("Invalid argument (DeploymentTypeOption)");
				}
            }
			else
			{
				if (DeploymentType == DeploymentTypeOption.Application)
				{
					this.lastPageHeader.Description = SR.LastPageHeaderDescriptionForAppDeployment;
					this.summaryLabel.Text = SR.DeploymentSummaryForApplication(this.ApplicationToDeploy.DisplayName, this.VGTargetRepository.DisplayName);
				}
				else if (DeploymentType == DeploymentTypeOption.Repository)
				{
					this.lastPageHeader.Description = SR.LastPageHeaderDescriptionForRepositoryDeployment;
					// The repository summary passes target then source, while the parameters
					// summary passes source then target; each order must match its resource
					// string's placeholders.
					this.summaryLabel.Text = SR.DeploymentSummaryForRepository(this.VGTargetRepository.DisplayName, this.Repository.DisplayName);
				}
				else if (DeploymentType == DeploymentTypeOption.ParametersRepository)
				{
					this.lastPageHeader.Description = SR.LastPageHeaderDescriptionForParametersRepositoryDeployment;
					this.summaryLabel.Text = SR.DeploymentSummaryForParametersRepository(this.Repository.DisplayName, this.VGTargetRepository.DisplayName);
				}
                else
                {
                    this.summaryLabel.Text = "Invalid argument";
                    throw new Exception("Invalid argument (DeploymentTypeOption)");
                }
            }
		}

        //-------------------------------------------------------------------------

        private void lastWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            // Options are fixed here, before any delegate runs, from the upgrade flag set along
            // the wizard's route.
            var vgDeployOption = new VGDeploymentOptions {UpgradeMinimumSupportedRuntimeVersion = this.UpgradeMinimumSupportedVersion};


            if (this.GenerateFile)
            {
                try
                {
                    VGArgumentValidation.CheckForNullReference(this.saveFileDialog, "saveFileDialog");

                    // Cancelling the Save dialog keeps the wizard on the summary page.
                    if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {

                        if (!this.GenerateFile)
                        {
                            VGArgumentValidation.CheckForNullReference(this.VGTargetRepository, "TargetRepository");
                            VGArgumentValidation.CheckForNullReference(this.VGTargetRepository, "TargetRepository.Node");
                            this.VGTargetRepository.RefreshUI();
                            this.Refresh();
                        }
                        VGArgumentValidation.CheckForNullReference(DeployRepositoryWizard.defaultDeploymentFile, DeployRepositoryWizard.defaultDeploymentFile);
                        VGArgumentValidation.CheckForNullReference(this.saveFileDialog.FileName, "this.saveFileDialog.FileName");
                        // The chosen path becomes the default for the next run; it is stored
                        // before the file is written, so a failed run still remembers it.
                        VGApplicationStorageExtended.SetValue(this, DeployRepositoryWizard.defaultDeploymentFile, this.saveFileDialog.FileName);

                        try
                        {
                            Exception exception = null;

                            using (new WaitCursor())
                            {
                                // Each case builds a delegate; the out argument writes the
                                // captured local exception, which is read after the progress
                                // window closes. For applications the overwrite option and mode
                                // are copied into locals first, whereas repository options and
                                // parameter flags are read from the controls when the delegate
                                // runs.
                                Func<bool> action = null;
                                string operationCaption = string.Empty;

                                switch (this.DeploymentType)
                                {
                                    case DeploymentTypeOption.Repository:

                                        action = delegate { return this.Repository.Runtime.Deployment.CreateDeployFileForFullRepository(this.saveFileDialog.FileName, this.RepositoryOverwriteOption, vgDeployOption, out exception); };
                                        operationCaption = SR.ErrorInRepositoryDeployment;
                                        break;

                                    case DeploymentTypeOption.Application:
                                        var appOverwriteOptions = this.ApplicationOverwriteOption;
                                        var deploymode = this.ApplicationDeploymentMode;
                                        // appToDeploy is non-null on this route because the
                                        // deployment-type check or a preset application guaranteed
                                        // it.
                                        action = delegate { return this.Repository.Runtime.Deployment.CreateDeployFileForApplication(this.saveFileDialog.FileName, this.appToDeploy.objVGApplication, appOverwriteOptions, deploymode, vgDeployOption, out exception); };
                                        operationCaption = SR.ErrorInApplicationDeployment;
                                        break;

                                    case DeploymentTypeOption.ParametersRepository:
                                        action = delegate { return this.Repository.Runtime.Deployment.CreateDeployFileForRepositoryParameter(this.saveFileDialog.FileName, this.RepositorySelectedParameters, this.RepositoryOverwriteOption, vgDeployOption, out exception); };
                                        operationCaption = SR.ErrorInRepositoryDeployment;
                                        break;
                                }

                                bool success;
                                // The window receives the deployment's ProgressReporter and the
                                // delegate; success is read from its result property after
                                // ShowDialog returns.
                                using (ProgressWindow pw = new ProgressWindow(this.Repository.Runtime.Deployment.ProgressReporter, action))
                                {
                                    pw.ShowDialog();
                                    success = pw.result;
                                }


                                if (success)
                                {
                                    // On success, opens the folder holding the file in Explorer;
                                    // failures to start Explorer are only traced and do not cancel
                                    // the finished run.
                                    if (System.IO.File.Exists(this.saveFileDialog.FileName))
                                    {
                                        string targetFolder = Path.GetDirectoryName(this.saveFileDialog.FileName);
                                        if (Directory.Exists(targetFolder))
                                        {
                                            try
                                            {
                                                System.Diagnostics.Process.Start("explorer.exe", "\"" + targetFolder + "\"");
                                            } catch (Exception ex)
                                            {
                                                VGTrace.TraceException(ex);
                                            }
                                        }
                                    }
                                }

                                // Failure shows the captured exception with the operation caption
                                // and cancels, leaving the wizard open on the summary page for
                                // another attempt.
                                if (!success)
                                {
                                    new UnhandledExceptionForm(exception, true)
                                    {
                                        MessageText = operationCaption,
                                        Text = exception.Message
                                    }.ShowDialog();
                                    e.Cancel = true;
                                    return;
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            // A TargetInvocationException is unwrapped so the report shows the
                            // inner cause.
                            if (ex is TargetInvocationException && ex.InnerException != null)
                            {
                                ex = ex.InnerException;
                            }
                            new UnhandledExceptionForm(ex, true)
                            {
                                AllowsToQuit = false,
                                MessageText = SR.UnableToSaveDeploymentFile(ex.Message)
                            }.ShowDialog(this);
                            e.Cancel = true;
                            return;
                        }
                        // Closes the wizard only after the file was written successfully.
                        this.Close();
                    }
                    else
                    {
                        e.Cancel = true;
                    }

                    
                }

                catch (Exception ex)
                {
                    // Same unwrapping and report as the inner handler, with a code appended to the
                    // message so reports from this outer handler differ.
                    if(ex is TargetInvocationException && ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }
                    new UnhandledExceptionForm(ex, true)
                    {
                        AllowsToQuit = false,
                        MessageText = SR.UnableToSaveDeploymentFile(ex.Message) + " Code:1023"
                    }.ShowDialog (this);
                                        e.Cancel = true;
                    return;
                }
            }
            else
            {
                try
                {
                    // Direct deployment follows the same pattern, passing the target repository's
                    // Runtime instead of a file path.
                    using (new WaitCursor())
                    {
                        Func<bool> action = null;
                        string operationCaption = string.Empty;

                        Exception exception = null;

                        switch (this.DeploymentType)
                        {
                            case DeploymentTypeOption.Repository:
                                // VGTargetRepository is non-null here because
                                // ValidateDeployOrGenerate passed when the generate-or-deploy page
                                // was left.
                                action = delegate { return this.Repository.Runtime.Deployment.DeployFullRepository(this.VGTargetRepository.Runtime, this.RepositoryOverwriteOption, vgDeployOption, out exception); };
                                operationCaption = SR.ErrorInRepositoryDeployment;
                                break;

                            case DeploymentTypeOption.Application:
                                var appOverwriteOptions = this.ApplicationOverwriteOption;
                                var deploymode = this.ApplicationDeploymentMode;

                                action = delegate { return this.Repository.Runtime.Deployment.DeployApplication(this.VGTargetRepository.Runtime, this.appToDeploy.objVGApplication, appOverwriteOptions, deploymode, vgDeployOption, out exception); };
                                operationCaption = SR.ErrorInApplicationDeployment;
                                break;

                            case DeploymentTypeOption.ParametersRepository:
                                action = delegate { return this.Repository.Runtime.Deployment.DeployRepositoryParameter(this.VGTargetRepository.Runtime, this.RepositorySelectedParameters, this.RepositoryOverwriteOption, vgDeployOption, out exception); };
                                operationCaption = SR.ErrorInRepositoryDeployment;

                                break;
                        }
                        bool success;
                        using (ProgressWindow pw = new ProgressWindow(this.Repository.Runtime.Deployment.ProgressReporter, action))
                        {

                            pw.ShowDialog();
                            success = pw.result;
                        }

                        // Failure keeps the wizard open; the target is not disconnected or
                        // refreshed on this path.
                        if (success == false)
                        {

                            new UnhandledExceptionForm(exception, true)
                            {
                                MessageText = operationCaption,
                                Text = exception.Message
                            }.ShowDialog();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }
                    new UnhandledExceptionForm(ex, true)
                    {
                        AllowsToQuit = false,
                        MessageText = SR.UnableToDeploy(ex.Message)
                    }.ShowDialog (this);
                    e.Cancel = true;
                    return;
                }


                // After success the target is disconnected if connected and its UI refreshed, and
                // the source is made the default repository again, as ValidateDeployOrGenerate
                // also does after connecting the target.
                using (new WaitCursor())
                {
                    if (this.VGTargetRepository.IsConnected)
                    {
                        this.VGTargetRepository.DisconnectRepository();
                    }
                    this.VGTargetRepository.RefreshUI();
                    this.Repository.SetRepositoryAsDefault();
                }
                this.Close();
            }
        }

        //-------------------------------------------------------------------------

        private void SelectTargetRepositoryOption ()
		{
			// Deploy mode selects the remembered target by case-insensitive match on item Text and
			// focuses the list; with no selection the target is cleared. The chosen node reaches
			// VGTargetRepository later, in ValidateDeployOrGenerate.
			if (this.deployInRepositoryRadioButton.Checked)
			{
				string selectedRepositoryName = VGApplicationStorage.GetStringValue(DeployRepositoryWizard.lastDeployedRepository);
				foreach (VGListViewItem lvItem in repositoryListView.Items)
				{
					// The first match is selected, scrolled into view, and ends the loop.
					if (selectedRepositoryName != null && lvItem.Text.ToLower () == selectedRepositoryName.ToLower ())
					{
						lvItem.Selected = true;
						lvItem.EnsureVisible ();
						selectedRepositoryName = null;
						break;
					}
				}
				this.repositoryListView.Select ();
				this.repositoryListView.Focus ();
				if (this.repositoryListView.SelectedItems.Count == 0)
				{
					this.VGTargetRepository = null;
					return;
				}
				var selectedNode = ((VGListViewItem)this.repositoryListView.SelectedItems[0]).Node as RepositoryNode;
			}
			else
			{
				// File mode has no target, so selection and VGTargetRepository are cleared.
				this.repositoryListView.SelectedItems.Clear ();
				this.VGTargetRepository = null;
			}
		}

		//-------------------------------------------------------------------------

		private bool ValidateDeploymentType (bool displayError)
		{
			// Only Application has a requirement; displayError false gives the silent check used
			// to toggle Next.
			if (this.DeploymentType == DeploymentTypeOption.Application && ApplicationToDeploy == null)
			{
				if (displayError)
				{
					MessageBox.Show (this, SR.ApplicationIsRequired, this.Text);
				}
				return false;
			}
			return true;
		}

		//-------------------------------------------------------------------------

		private bool ValidateDeployOrGenerate (bool displayError)
		{
			// File generation needs no target and passes.
			if (!this.GenerateFile)
			{
				// Copies the selected item into VGTargetRepository; with no selection the previous
				// value is kept and may be null.
				if (this.repositoryListView.SelectedItems.Count > 0)
				{
					VGListViewItem selectedNode = this.repositoryListView.SelectedItems[0] as VGListViewItem;
					// The cast holds because the Repository setter fills this list only from
					// RepositoryNode children.
					this.VGTargetRepository = (RepositoryNode)selectedNode.Node;
				}
				if (VGTargetRepository == null)
				{
					if (displayError)
					{
						MessageBox.Show (this, SR.TargetRepositoryIsRequired, this.Text);
					}
					return false;
				}

				// Loops until the target is connected as master admin or the user declines. Trace:
				// not connected and Yes connects, still disconnected returns false; connected but
				// not master admin asks to reconnect, Yes disconnects and reconnects and loops
				// again, No returns false. With displayError false nothing is asked, so any target
				// not already connected as master admin fails.
				while (true)
				{
					if (!this.VGTargetRepository.IsConnected)
					{
						if (displayError && MessageBox.Show (this, SR.TargetRepositoryNotConnected, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{
							// Repaints the form and the source repository's UI after the message
							// box, before the blocking connect under a wait cursor.
							this.Refresh();
                                                
							this.Repository.RefreshUI();
							using (new WaitCursor())
							{
								this.VGTargetRepository.ConnectRepository();
								if (this.VGTargetRepository.IsConnected)
								{
									// A successful connect makes the source repository the default
									// again.
									this.Repository.SetRepositoryAsDefault();
								}
							}
						}
						if (!this.VGTargetRepository.IsConnected)
						{
							return false;
						}
					}

					if (this.VGTargetRepository.IsConnectedAsMasterAdmin)
					{
						return true;
					}
					if (!displayError || MessageBox.Show (this, SR.TargetRepositoryNotConnectedAsMasterAdmin, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
					{
						break;
					}
					this.VGTargetRepository.DisconnectRepository();
					this.VGTargetRepository.ConnectRepository();
				}
				return false;
			}
			
			return true;
		}

		//-------------------------------------------------------------------------

		private WizardPage ValidateApplicationAndSelectNextPage ()
		{
			// are target repository and source repository compatible

			if (this.Repository.MinimumSupportedRuntimeVersion > this.VGTargetRepository.objVGRepository.MinimumSupportedRuntimeVersion)
			{

				// Reached when the source needs a newer minimum runtime than the target; the
				// default No returns null so the caller cancels, and Yes turns on the upgrade.
				if (MessageBox.Show (this, SR.MinimumSupportedRuntimeVersionUpgraded(this.Repository.MinimumSupportedRuntimeVersion), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return null;
				}
				this.UpgradeMinimumSupportedVersion = true;
			}

			// Looks the application up on the target by Id; any exception is swallowed and treated
			// as not found.
			VGApplication targetApp = null;
			try
			{
                targetApp = this.VGTargetRepository.Runtime.Application.GetApplication(this.ApplicationToDeploy.Id);
			}
			catch
			{
			}


			if (null != targetApp)
			{
				string message;
				// Preselects the overwrite combo from the version comparison: target older than
				// source gives IfMoreRecentVersion, equal gives IfEqualVersion, target newer gives
				// Overwrite. In direct deployment the getter still returns Overwrite, so these
				// values decide what the disabled combo shows and that a mode must then be chosen.
				if (targetApp.Version < this.ApplicationToDeploy.Version)
				{
					message = SR.TargetApplicationExistsWithOlderVersion (this.ApplicationToDeploy.DisplayName, targetApp.Version, this.ApplicationToDeploy.Version);
					ApplicationOverwriteOption = VGApplicationOverwriteOptions.IfMoreRecentVersion;
				}
				else
				{
					if (targetApp.Version == this.ApplicationToDeploy.Version)
					{
						message = SR.TargetApplicationExistsWithSameVersion(this.ApplicationToDeploy.DisplayName, targetApp.Version);
						ApplicationOverwriteOption = VGApplicationOverwriteOptions.IfEqualVersion;
					}
					else
					{
						message = SR.TargetApplicationExistsWithMoreRecentVersion(this.ApplicationToDeploy.DisplayName, targetApp.Version, this.ApplicationToDeploy.Version);
						ApplicationOverwriteOption = VGApplicationOverwriteOptions.Overwrite;
					}
				}
				// The default button is No, which returns null; Yes leads to the options page to
				// pick a deployment mode.
				if (MessageBox.Show (this, message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.No)
				{
					return null;
				}

				return this.applicationDeploymentOptionWizardPage;
			}
			else
			{
				// Not on the target: the combo is set to Overwrite and the wizard goes straight to
				// the summary page, past the options page.
				ApplicationOverwriteOption = VGApplicationOverwriteOptions.Overwrite;

				// do not grant new version
				if (this.ApplicationToDeploy.PreviousVersionId == Guid.Empty)
				{
					// No previous version, so the grant option is turned off.
					this.GrantNewVersionOfRolesLikeOriginal = false;
				}
				else
				{
					// Lookup failures are traced; each branch here still returns the summary page.
					try
					{
						VGApplication parentApp = this.VGTargetRepository.Runtime.Application.GetApplication(ApplicationToDeploy.Id);
						if (null != parentApp)
						{
							return lastWizardPage;
						}
					}
					catch (Exception ex)
					{
						VGTrace.TraceException (ex);
					}
				}
				return this.lastWizardPage;
			}
		}
		//-------------------------------------------------------------------------

		private void newVersionOptionWizardPage_CloseFromNext(object sender, PageEventArgs e)
		{
			// Leaving this page leads to the summary page.
			e.Page = this.lastWizardPage;
		}

        //------------------------------------------------------------------------

        private void InformationToDeploy_Checked(object sender, EventArgs e)
        {
            // Shared CheckedChanged handler for the 18 detail boxes; it keeps
            // TotalInformationToDeploy_Counts, which the details page's Next check reads for
            // file-type repositories.
            if (sender == null)
                throw new InvalidOperationException("chkbox is null");

            CheckEdit chkbox = sender as CheckEdit;

            if (sender is CheckEdit == false || chkbox == null)
                throw new InvalidOperationException("chkbox is null");

            // Each change adds or removes 1, so programmatic changes such as clearing the key box
            // on page entry count too. Example: starting at 1, checking Users and Groups gives 3,
            // then unchecking Users gives 2.
            if (chkbox.Checked == true)
                TotalInformationToDeploy_Counts += 1;
            else
                TotalInformationToDeploy_Counts -= 1;
        }

        //-------------------------------------------------------------------------

        private void appDeploymentModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Highlights the label for index 0 Refresh, 1 Replace or 2 Merge, the same order
			// ApplicationDeploymentMode uses; -1 leaves all three plain.
			this.lblRefresh.ForeColor = SystemColors.ControlText;
			this.lblReplace.ForeColor = SystemColors.ControlText;
			this.lblMerge.ForeColor = SystemColors.ControlText;

			switch (this.appDeploymentModeComboBox.SelectedIndex)
			{

				case 0:
					this.lblRefresh.ForeColor = System.Drawing.SystemColors.HotTrack;
					break;
				case 1:
					this.lblReplace.ForeColor = System.Drawing.SystemColors.HotTrack;
					break;
				case 2:
					this.lblMerge.ForeColor = System.Drawing.SystemColors.HotTrack;
					break;
			}
		}


		//-----------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// components holds the tooltip created in InitializeComponent; disposing the container
			// releases it with the form.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}


		//-------------------------------------------------------------------------

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeployRepositoryWizard));
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.appDeploymentModeComboBox = new System.Windows.Forms.ComboBox();
			this.appOverwriteOptionComboBox = new System.Windows.Forms.ComboBox();
			this.wizard = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Wizard();
			this.applicationDeploymentOptionWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
			this.applicationDeploymentOptionsHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.appDeploymentModePanel = new System.Windows.Forms.Panel();
			this.lblMerge = new System.Windows.Forms.Label();
			this.lblRefresh = new System.Windows.Forms.Label();
			this.lblReplace = new System.Windows.Forms.Label();
			this.appDeploymentModeHelpLabel = new System.Windows.Forms.Label();
			this.appDeploymentModeLabel = new System.Windows.Forms.Label();
			this.appOverwriteOptionPanel = new System.Windows.Forms.Panel();
			this.lbl_Overwrite = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lbl_OverWrite_RecentEqual = new System.Windows.Forms.Label();
			this.lbl_OverWrite_EqualVersion = new System.Windows.Forms.Label();
			this.appOverwitreOptionLabel = new System.Windows.Forms.Label();
			this.lbl_OverWrite_MoreRecent = new System.Windows.Forms.Label();
			this.lbl_DontOverWrite = new System.Windows.Forms.Label();
			this.appUpgradeMinimumVersionPanel = new System.Windows.Forms.Panel();
			this.upgradeMinimumRuntimeVersionCheckBox = new System.Windows.Forms.CheckBox();
			this.upgradeMinimumVersionLabel = new System.Windows.Forms.Label();
			this.repositoryDeploymentOptionWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
			this.repositoryOverwriteGroupBox = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.overwriteRepositoryRadioButton = new System.Windows.Forms.RadioButton();
			this.doNotOverwriteRepositoryRadioButton = new System.Windows.Forms.RadioButton();
			this.repositoryDeploymentOptionHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.selectDeploymentTypeWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
			this.appListView = new Talmerex.VisualGuard.Common.UI.Nodes.VGListView();
			this.appNameColumn = new System.Windows.Forms.ColumnHeader();
			this.appDescriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.label5 = new System.Windows.Forms.Label();
			this.deployParamRepositoryRadioButton = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.deployApplicationRadioButton = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.deployRepositoryRadioButton = new System.Windows.Forms.RadioButton();
			this.selectDeploymentTypeHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.generateFileOrDeployWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
			this.repositoryListView = new Talmerex.VisualGuard.Common.UI.Nodes.VGListView();
			this.repositoryNameColumn = new System.Windows.Forms.ColumnHeader();
			this.repositoryDescriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.deployInRepositoryRadioButton = new System.Windows.Forms.RadioButton();
			this.generateFileRadioButton = new System.Windows.Forms.RadioButton();
			this.deployOrGenerateHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.firstWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
			this.infoPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.InfoPage();
			this.lastWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
			this.summaryLabel = new System.Windows.Forms.Label();
			this.lastPageHeader = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.repositoryDetailsDeployWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tabcontrol = new DevExpress.XtraTab.XtraTabControl();
			this.tbRepositoryInfo = new DevExpress.XtraTab.XtraTabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkDeploySMTP = new DevExpress.XtraEditors.CheckEdit();
			this.chkIdentityServers = new DevExpress.XtraEditors.CheckEdit();
			this._repositoryDetailsAdfsServerCb = new DevExpress.XtraEditors.CheckEdit();
			this.chkDeployDomains = new DevExpress.XtraEditors.CheckEdit();
			this._repositoryDetailsModulesCb = new DevExpress.XtraEditors.CheckEdit();
			this._repositoryDetailsPasswordPolicyCb = new DevExpress.XtraEditors.CheckEdit();
			this._repositoryDetailsRepositoryInformationCb = new DevExpress.XtraEditors.CheckEdit();
			this._repositoryDetailsKeyCb = new DevExpress.XtraEditors.CheckEdit();
			this.tbUsers = new DevExpress.XtraTab.XtraTabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this._repositoryDetailsUsersCb = new DevExpress.XtraEditors.CheckEdit();
			this._repositoryDetailsProfileAttributesCb = new DevExpress.XtraEditors.CheckEdit();
			this.tbMFA = new DevExpress.XtraTab.XtraTabPage();
			this.pnlMFA = new System.Windows.Forms.Panel();
			this.chkDeployMFAConfiguration = new DevExpress.XtraEditors.CheckEdit();
			this.chkDeployGlobalMFAPolicy = new DevExpress.XtraEditors.CheckEdit();
			this.tbGroups = new DevExpress.XtraTab.XtraTabPage();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this._repositoryDetailsGroupsCb = new DevExpress.XtraEditors.CheckEdit();
			this._repositoryDetailsGroupProfileCb = new DevExpress.XtraEditors.CheckEdit();
			this.tbRoles = new DevExpress.XtraTab.XtraTabPage();
			this.panel7 = new System.Windows.Forms.Panel();
			this.pic_DeployRolesWarning = new System.Windows.Forms.PictureBox();
			this._repositoryDetailsRoleProfileCb = new DevExpress.XtraEditors.CheckEdit();
			this._repositoryDetailsSharedRolesCb = new DevExpress.XtraEditors.CheckEdit();
			this.lblSharedRoleDeployWarning = new System.Windows.Forms.Label();
			this.tbWorkflow = new DevExpress.XtraTab.XtraTabPage();
			this.panel4 = new System.Windows.Forms.Panel();
			this.chkDeployWorkflowProcesses = new DevExpress.XtraEditors.CheckEdit();
			this.chkDeployWorkflowData = new DevExpress.XtraEditors.CheckEdit();
			this.lblRepositoryInformation = new System.Windows.Forms.Label();
			this._repositoryDetailsSelectInformation = new System.Windows.Forms.RadioButton();
			this._repositoryDetailsAllInformation = new System.Windows.Forms.RadioButton();
			this.header2 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.newVersionOptionWizardPage = new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage();
			this.grantNewVersionOfRolesCheckBox = new System.Windows.Forms.CheckBox();
			this.header1 = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.grantNewVersionOfRolesLabel = new System.Windows.Forms.Label();
			this.repositoryNameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.repositoryDescriptioncolumnHeader = new System.Windows.Forms.ColumnHeader();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.wizard.SuspendLayout();
			this.applicationDeploymentOptionWizardPage.SuspendLayout();
			this.appDeploymentModePanel.SuspendLayout();
			this.appOverwriteOptionPanel.SuspendLayout();
			this.appUpgradeMinimumVersionPanel.SuspendLayout();
			this.repositoryDeploymentOptionWizardPage.SuspendLayout();
			this.repositoryOverwriteGroupBox.SuspendLayout();
			this.selectDeploymentTypeWizardPage.SuspendLayout();
			this.generateFileOrDeployWizardPage.SuspendLayout();
			this.firstWizardPage.SuspendLayout();
			this.lastWizardPage.SuspendLayout();
			this.repositoryDetailsDeployWizardPage.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabcontrol)).BeginInit();
			this.tabcontrol.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkDeploySMTP.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIdentityServers.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsAdfsServerCb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeployDomains.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsModulesCb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsPasswordPolicyCb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsRepositoryInformationCb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsKeyCb.Properties)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsUsersCb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsProfileAttributesCb.Properties)).BeginInit();
			this.pnlMFA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkDeployMFAConfiguration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeployGlobalMFAPolicy.Properties)).BeginInit();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsGroupsCb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsGroupProfileCb.Properties)).BeginInit();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_DeployRolesWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsRoleProfileCb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsSharedRolesCb.Properties)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkDeployWorkflowProcesses.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeployWorkflowData.Properties)).BeginInit();
			this.newVersionOptionWizardPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "config";
			this.saveFileDialog.FileName = "deployment.config";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// appDeploymentModeComboBox
			// 
			resources.ApplyResources(this.appDeploymentModeComboBox, "appDeploymentModeComboBox");
			this.appDeploymentModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.appDeploymentModeComboBox.DropDownWidth = 500;
			this.appDeploymentModeComboBox.FormattingEnabled = true;
			this.appDeploymentModeComboBox.Items.AddRange(new object[] {
            resources.GetString("appDeploymentModeComboBox.Items"),
            resources.GetString("appDeploymentModeComboBox.Items1"),
            resources.GetString("appDeploymentModeComboBox.Items2")});
			this.appDeploymentModeComboBox.Name = "appDeploymentModeComboBox";
			this.toolTip.SetToolTip(this.appDeploymentModeComboBox, resources.GetString("appDeploymentModeComboBox.ToolTip"));
			this.appDeploymentModeComboBox.SelectedIndexChanged += new System.EventHandler(this.appDeploymentModeComboBox_SelectedIndexChanged);
			// 
			// appOverwriteOptionComboBox
			// 
			resources.ApplyResources(this.appOverwriteOptionComboBox, "appOverwriteOptionComboBox");
			this.appOverwriteOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.appOverwriteOptionComboBox.DropDownWidth = 500;
			this.appOverwriteOptionComboBox.FormattingEnabled = true;
			this.appOverwriteOptionComboBox.Items.AddRange(new object[] {
            resources.GetString("appOverwriteOptionComboBox.Items"),
            resources.GetString("appOverwriteOptionComboBox.Items1"),
            resources.GetString("appOverwriteOptionComboBox.Items2"),
            resources.GetString("appOverwriteOptionComboBox.Items3"),
            resources.GetString("appOverwriteOptionComboBox.Items4")});
			this.appOverwriteOptionComboBox.Name = "appOverwriteOptionComboBox";
			this.toolTip.SetToolTip(this.appOverwriteOptionComboBox, resources.GetString("appOverwriteOptionComboBox.ToolTip"));
			this.appOverwriteOptionComboBox.SelectedIndexChanged += new System.EventHandler(this.appOverwitreOptionComboBox_SelectedIndexChanged);
			// 
			// wizard
			// 
			this.wizard.Controls.Add(this.applicationDeploymentOptionWizardPage);
			this.wizard.Controls.Add(this.repositoryDeploymentOptionWizardPage);
			this.wizard.Controls.Add(this.selectDeploymentTypeWizardPage);
			this.wizard.Controls.Add(this.generateFileOrDeployWizardPage);
			this.wizard.Controls.Add(this.firstWizardPage);
			this.wizard.Controls.Add(this.lastWizardPage);
			this.wizard.Controls.Add(this.repositoryDetailsDeployWizardPage);
			this.wizard.Controls.Add(this.newVersionOptionWizardPage);
			resources.ApplyResources(this.wizard, "wizard");
			this.wizard.Name = "wizard";
			this.wizard.Pages.AddRange(new Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage[] {
            this.firstWizardPage,
            this.generateFileOrDeployWizardPage,
            this.selectDeploymentTypeWizardPage,
            this.repositoryDeploymentOptionWizardPage,
            this.applicationDeploymentOptionWizardPage,
            this.newVersionOptionWizardPage,
            this.repositoryDetailsDeployWizardPage,
            this.lastWizardPage});
			// 
			// applicationDeploymentOptionWizardPage
			// 
			this.applicationDeploymentOptionWizardPage.Controls.Add(this.applicationDeploymentOptionsHeader);
			this.applicationDeploymentOptionWizardPage.Controls.Add(this.appDeploymentModePanel);
			this.applicationDeploymentOptionWizardPage.Controls.Add(this.appOverwriteOptionPanel);
			this.applicationDeploymentOptionWizardPage.Controls.Add(this.appUpgradeMinimumVersionPanel);
			resources.ApplyResources(this.applicationDeploymentOptionWizardPage, "applicationDeploymentOptionWizardPage");
			this.applicationDeploymentOptionWizardPage.IsFinishPage = false;
			this.applicationDeploymentOptionWizardPage.IsToSkipThisPage = false;
			this.applicationDeploymentOptionWizardPage.Name = "applicationDeploymentOptionWizardPage";
			this.applicationDeploymentOptionWizardPage.PriorPage = this.repositoryDeploymentOptionWizardPage;
			this.applicationDeploymentOptionWizardPage.CloseFromBack += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.applicationDeploymentOptionWizardPage_CloseFromBack);
			this.applicationDeploymentOptionWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.applicationDeploymentOptionWizardPage_CloseFromNext);
			this.applicationDeploymentOptionWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.applicationDeploymentOptionWizardPage_ShowFromNext);
			// 
			// applicationDeploymentOptionsHeader
			// 
			this.applicationDeploymentOptionsHeader.BackColor = System.Drawing.SystemColors.Control;
			this.applicationDeploymentOptionsHeader.CausesValidation = false;
			resources.ApplyResources(this.applicationDeploymentOptionsHeader, "applicationDeploymentOptionsHeader");
			this.applicationDeploymentOptionsHeader.Image = ImageResource.DeployRepositoryWizardHeader;
			this.applicationDeploymentOptionsHeader.Name = "applicationDeploymentOptionsHeader";
			// 
			// appDeploymentModePanel
			// 
			resources.ApplyResources(this.appDeploymentModePanel, "appDeploymentModePanel");
			this.appDeploymentModePanel.Controls.Add(this.lblMerge);
			this.appDeploymentModePanel.Controls.Add(this.lblRefresh);
			this.appDeploymentModePanel.Controls.Add(this.lblReplace);
			this.appDeploymentModePanel.Controls.Add(this.appDeploymentModeHelpLabel);
			this.appDeploymentModePanel.Controls.Add(this.appDeploymentModeComboBox);
			this.appDeploymentModePanel.Controls.Add(this.appDeploymentModeLabel);
			this.appDeploymentModePanel.Name = "appDeploymentModePanel";
			// 
			// lblMerge
			// 
			resources.ApplyResources(this.lblMerge, "lblMerge");
			this.lblMerge.Name = "lblMerge";
			// 
			// lblRefresh
			// 
			resources.ApplyResources(this.lblRefresh, "lblRefresh");
			this.lblRefresh.Name = "lblRefresh";
			// 
			// lblReplace
			// 
			resources.ApplyResources(this.lblReplace, "lblReplace");
			this.lblReplace.Name = "lblReplace";
			// 
			// appDeploymentModeHelpLabel
			// 
			resources.ApplyResources(this.appDeploymentModeHelpLabel, "appDeploymentModeHelpLabel");
			this.appDeploymentModeHelpLabel.Name = "appDeploymentModeHelpLabel";
			// 
			// appDeploymentModeLabel
			// 
			resources.ApplyResources(this.appDeploymentModeLabel, "appDeploymentModeLabel");
			this.appDeploymentModeLabel.Name = "appDeploymentModeLabel";
			// 
			// appOverwriteOptionPanel
			// 
			resources.ApplyResources(this.appOverwriteOptionPanel, "appOverwriteOptionPanel");
			this.appOverwriteOptionPanel.Controls.Add(this.lbl_Overwrite);
			this.appOverwriteOptionPanel.Controls.Add(this.label6);
			this.appOverwriteOptionPanel.Controls.Add(this.lbl_OverWrite_RecentEqual);
			this.appOverwriteOptionPanel.Controls.Add(this.appOverwriteOptionComboBox);
			this.appOverwriteOptionPanel.Controls.Add(this.lbl_OverWrite_EqualVersion);
			this.appOverwriteOptionPanel.Controls.Add(this.appOverwitreOptionLabel);
			this.appOverwriteOptionPanel.Controls.Add(this.lbl_OverWrite_MoreRecent);
			this.appOverwriteOptionPanel.Controls.Add(this.lbl_DontOverWrite);
			this.appOverwriteOptionPanel.Name = "appOverwriteOptionPanel";
			// 
			// lbl_Overwrite
			// 
			resources.ApplyResources(this.lbl_Overwrite, "lbl_Overwrite");
			this.lbl_Overwrite.Name = "lbl_Overwrite";

			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// lbl_OverWrite_RecentEqual
			// 
			resources.ApplyResources(this.lbl_OverWrite_RecentEqual, "lbl_OverWrite_RecentEqual");
			this.lbl_OverWrite_RecentEqual.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_OverWrite_RecentEqual.Name = "lbl_OverWrite_RecentEqual";
			// 
			// lbl_OverWrite_EqualVersion
			// 
			resources.ApplyResources(this.lbl_OverWrite_EqualVersion, "lbl_OverWrite_EqualVersion");
			this.lbl_OverWrite_EqualVersion.Name = "lbl_OverWrite_EqualVersion";

			// 
			// appOverwitreOptionLabel
			// 
			resources.ApplyResources(this.appOverwitreOptionLabel, "appOverwitreOptionLabel");
			this.appOverwitreOptionLabel.Name = "appOverwitreOptionLabel";

			// 
			// lbl_OverWrite_MoreRecent
			// 
			resources.ApplyResources(this.lbl_OverWrite_MoreRecent, "lbl_OverWrite_MoreRecent");
			this.lbl_OverWrite_MoreRecent.Name = "lbl_OverWrite_MoreRecent";			
			// 
			// lbl_DontOverWrite
			// 
			resources.ApplyResources(this.lbl_DontOverWrite, "lbl_DontOverWrite");
			this.lbl_DontOverWrite.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lbl_DontOverWrite.Name = "lbl_DontOverWrite";

			// 
			// appUpgradeMinimumVersionPanel
			// 
			resources.ApplyResources(this.appUpgradeMinimumVersionPanel, "appUpgradeMinimumVersionPanel");
			this.appUpgradeMinimumVersionPanel.Controls.Add(this.upgradeMinimumRuntimeVersionCheckBox);
			this.appUpgradeMinimumVersionPanel.Controls.Add(this.upgradeMinimumVersionLabel);
			this.appUpgradeMinimumVersionPanel.Name = "appUpgradeMinimumVersionPanel";
			// 
			// upgradeMinimumRuntimeVersionCheckBox
			// 
			resources.ApplyResources(this.upgradeMinimumRuntimeVersionCheckBox, "upgradeMinimumRuntimeVersionCheckBox");
			this.upgradeMinimumRuntimeVersionCheckBox.Name = "upgradeMinimumRuntimeVersionCheckBox";
			this.upgradeMinimumRuntimeVersionCheckBox.UseVisualStyleBackColor = true;
			// 
			// upgradeMinimumVersionLabel
			// 
			resources.ApplyResources(this.upgradeMinimumVersionLabel, "upgradeMinimumVersionLabel");
			this.upgradeMinimumVersionLabel.Name = "upgradeMinimumVersionLabel";
			// 
			// repositoryDeploymentOptionWizardPage
			// 
			this.repositoryDeploymentOptionWizardPage.Controls.Add(this.repositoryOverwriteGroupBox);
			this.repositoryDeploymentOptionWizardPage.Controls.Add(this.repositoryDeploymentOptionHeader);
			resources.ApplyResources(this.repositoryDeploymentOptionWizardPage, "repositoryDeploymentOptionWizardPage");
			this.repositoryDeploymentOptionWizardPage.IsFinishPage = false;
			this.repositoryDeploymentOptionWizardPage.IsToSkipThisPage = false;
			this.repositoryDeploymentOptionWizardPage.Name = "repositoryDeploymentOptionWizardPage";
			this.repositoryDeploymentOptionWizardPage.PriorPage = this.selectDeploymentTypeWizardPage;
			this.repositoryDeploymentOptionWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.repositoryDeploymentOptionWizardPage_CloseFromNext);
			// 
			// repositoryOverwriteGroupBox
			// 
			this.repositoryOverwriteGroupBox.Controls.Add(this.label4);
			this.repositoryOverwriteGroupBox.Controls.Add(this.label3);
			this.repositoryOverwriteGroupBox.Controls.Add(this.overwriteRepositoryRadioButton);
			this.repositoryOverwriteGroupBox.Controls.Add(this.doNotOverwriteRepositoryRadioButton);
			resources.ApplyResources(this.repositoryOverwriteGroupBox, "repositoryOverwriteGroupBox");
			this.repositoryOverwriteGroupBox.Name = "repositoryOverwriteGroupBox";
			this.repositoryOverwriteGroupBox.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// overwriteRepositoryRadioButton
			// 
			resources.ApplyResources(this.overwriteRepositoryRadioButton, "overwriteRepositoryRadioButton");
			this.overwriteRepositoryRadioButton.Name = "overwriteRepositoryRadioButton";
			this.overwriteRepositoryRadioButton.UseVisualStyleBackColor = true;
			// 
			// doNotOverwriteRepositoryRadioButton
			// 
			resources.ApplyResources(this.doNotOverwriteRepositoryRadioButton, "doNotOverwriteRepositoryRadioButton");
			this.doNotOverwriteRepositoryRadioButton.Checked = true;
			this.doNotOverwriteRepositoryRadioButton.Name = "doNotOverwriteRepositoryRadioButton";
			this.doNotOverwriteRepositoryRadioButton.TabStop = true;
			this.doNotOverwriteRepositoryRadioButton.UseVisualStyleBackColor = true;
			// 
			// repositoryDeploymentOptionHeader
			// 
			this.repositoryDeploymentOptionHeader.BackColor = System.Drawing.SystemColors.Control;
			this.repositoryDeploymentOptionHeader.CausesValidation = false;
			resources.ApplyResources(this.repositoryDeploymentOptionHeader, "repositoryDeploymentOptionHeader");
			this.repositoryDeploymentOptionHeader.Image = ImageResource.DeployRepositoryWizardHeader;
			this.repositoryDeploymentOptionHeader.Name = "repositoryDeploymentOptionHeader";
			// 
			// selectDeploymentTypeWizardPage
			// 
			this.selectDeploymentTypeWizardPage.Controls.Add(this.appListView);
			this.selectDeploymentTypeWizardPage.Controls.Add(this.label5);
			this.selectDeploymentTypeWizardPage.Controls.Add(this.deployParamRepositoryRadioButton);
			this.selectDeploymentTypeWizardPage.Controls.Add(this.label2);
			this.selectDeploymentTypeWizardPage.Controls.Add(this.deployApplicationRadioButton);
			this.selectDeploymentTypeWizardPage.Controls.Add(this.label1);
			this.selectDeploymentTypeWizardPage.Controls.Add(this.deployRepositoryRadioButton);
			this.selectDeploymentTypeWizardPage.Controls.Add(this.selectDeploymentTypeHeader);
			resources.ApplyResources(this.selectDeploymentTypeWizardPage, "selectDeploymentTypeWizardPage");
			this.selectDeploymentTypeWizardPage.IsFinishPage = false;
			this.selectDeploymentTypeWizardPage.IsToSkipThisPage = false;
			this.selectDeploymentTypeWizardPage.Name = "selectDeploymentTypeWizardPage";
			this.selectDeploymentTypeWizardPage.PriorPage = this.generateFileOrDeployWizardPage;
			this.selectDeploymentTypeWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.selectDeploymentTypeWizardPage_CloseFromNext);
			this.selectDeploymentTypeWizardPage.AfterShowFromNext += new System.EventHandler(this.selectDeploymentTypeWizardPage_AfterShowFromNext);
			// 
			// appListView
			// 
			resources.ApplyResources(this.appListView, "appListView");
			this.appListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.appNameColumn,
            this.appDescriptionColumn});
			this.appListView.DefaultActionEnabled = true;
			this.appListView.DeleteActionEnabled = true;
			this.appListView.DisplayContextMenu = true;
			this.appListView.FullRowSelect = true;
			this.appListView.HideSelection = false;
			this.appListView.MultiSelect = false;
			this.appListView.Name = "appListView";
			this.appListView.ParentNode = null;
			this.appListView.UseCompatibleStateImageBehavior = false;
			this.appListView.View = System.Windows.Forms.View.Details;
			this.appListView.SelectedIndexChanged += new System.EventHandler(this.appListView_SelectedIndexChanged);
			// 
			// appNameColumn
			// 
			resources.ApplyResources(this.appNameColumn, "appNameColumn");
			// 
			// appDescriptionColumn
			// 
			resources.ApplyResources(this.appDescriptionColumn, "appDescriptionColumn");
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// deployParamRepositoryRadioButton
			// 
			resources.ApplyResources(this.deployParamRepositoryRadioButton, "deployParamRepositoryRadioButton");
			this.deployParamRepositoryRadioButton.Name = "deployParamRepositoryRadioButton";
			this.deployParamRepositoryRadioButton.UseVisualStyleBackColor = true;
			this.deployParamRepositoryRadioButton.CheckedChanged += new System.EventHandler(this.OnDeploymentTypeCheckedChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// deployApplicationRadioButton
			// 
			resources.ApplyResources(this.deployApplicationRadioButton, "deployApplicationRadioButton");
			this.deployApplicationRadioButton.Checked = true;
			this.deployApplicationRadioButton.Name = "deployApplicationRadioButton";
			this.deployApplicationRadioButton.TabStop = true;
			this.deployApplicationRadioButton.UseVisualStyleBackColor = true;
			this.deployApplicationRadioButton.CheckedChanged += new System.EventHandler(this.OnDeploymentTypeCheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// deployRepositoryRadioButton
			// 
			resources.ApplyResources(this.deployRepositoryRadioButton, "deployRepositoryRadioButton");
			this.deployRepositoryRadioButton.Name = "deployRepositoryRadioButton";
			this.deployRepositoryRadioButton.UseVisualStyleBackColor = true;
			this.deployRepositoryRadioButton.CheckedChanged += new System.EventHandler(this.OnDeploymentTypeCheckedChanged);
			// 
			// selectDeploymentTypeHeader
			// 
			this.selectDeploymentTypeHeader.BackColor = System.Drawing.SystemColors.Control;
			this.selectDeploymentTypeHeader.CausesValidation = false;
			resources.ApplyResources(this.selectDeploymentTypeHeader, "selectDeploymentTypeHeader");
			this.selectDeploymentTypeHeader.Image = ImageResource.DeployRepositoryWizardHeader;
			this.selectDeploymentTypeHeader.Name = "selectDeploymentTypeHeader";
			// 
			// generateFileOrDeployWizardPage
			// 
			this.generateFileOrDeployWizardPage.Controls.Add(this.repositoryListView);
			this.generateFileOrDeployWizardPage.Controls.Add(this.label11);
			this.generateFileOrDeployWizardPage.Controls.Add(this.label10);
			this.generateFileOrDeployWizardPage.Controls.Add(this.deployInRepositoryRadioButton);
			this.generateFileOrDeployWizardPage.Controls.Add(this.generateFileRadioButton);
			this.generateFileOrDeployWizardPage.Controls.Add(this.deployOrGenerateHeader);
			resources.ApplyResources(this.generateFileOrDeployWizardPage, "generateFileOrDeployWizardPage");
			this.generateFileOrDeployWizardPage.IsFinishPage = false;
			this.generateFileOrDeployWizardPage.IsToSkipThisPage = false;
			this.generateFileOrDeployWizardPage.Name = "generateFileOrDeployWizardPage";
			this.generateFileOrDeployWizardPage.PriorPage = this.firstWizardPage;
			this.generateFileOrDeployWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.generateFileOrDeployWizardPage_CloseFromNext);
			this.generateFileOrDeployWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.generateFileOrDeployWizardPage_ShowFromNext);
			// 
			// repositoryListView
			// 
			resources.ApplyResources(this.repositoryListView, "repositoryListView");
			this.repositoryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.repositoryNameColumn,
            this.repositoryDescriptionColumn});
			this.repositoryListView.DefaultActionEnabled = true;
			this.repositoryListView.DeleteActionEnabled = true;
			this.repositoryListView.DisplayContextMenu = true;
			this.repositoryListView.FullRowSelect = true;
			this.repositoryListView.HideSelection = false;
			this.repositoryListView.MultiSelect = false;
			this.repositoryListView.Name = "repositoryListView";
			this.repositoryListView.ParentNode = null;
			this.repositoryListView.UseCompatibleStateImageBehavior = false;
			this.repositoryListView.View = System.Windows.Forms.View.Details;
			// 
			// repositoryNameColumn
			// 
			resources.ApplyResources(this.repositoryNameColumn, "repositoryNameColumn");
			// 
			// repositoryDescriptionColumn
			// 
			resources.ApplyResources(this.repositoryDescriptionColumn, "repositoryDescriptionColumn");
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// deployInRepositoryRadioButton
			// 
			resources.ApplyResources(this.deployInRepositoryRadioButton, "deployInRepositoryRadioButton");
			this.deployInRepositoryRadioButton.Name = "deployInRepositoryRadioButton";
			this.deployInRepositoryRadioButton.UseVisualStyleBackColor = true;
			this.deployInRepositoryRadioButton.CheckedChanged += new System.EventHandler(this.OnDeployOrGenerateChanged);
			// 
			// generateFileRadioButton
			// 
			resources.ApplyResources(this.generateFileRadioButton, "generateFileRadioButton");
			this.generateFileRadioButton.Checked = true;
			this.generateFileRadioButton.Name = "generateFileRadioButton";
			this.generateFileRadioButton.TabStop = true;
			this.generateFileRadioButton.UseVisualStyleBackColor = true;
			// 
			// deployOrGenerateHeader
			// 
			this.deployOrGenerateHeader.BackColor = System.Drawing.SystemColors.Control;
			this.deployOrGenerateHeader.CausesValidation = false;
			resources.ApplyResources(this.deployOrGenerateHeader, "deployOrGenerateHeader");
			this.deployOrGenerateHeader.Image = ImageResource.DeployRepositoryWizardHeader;
			this.deployOrGenerateHeader.Name = "deployOrGenerateHeader";
			// 
			// firstWizardPage
			// 
			this.firstWizardPage.Controls.Add(this.infoPage);
			resources.ApplyResources(this.firstWizardPage, "firstWizardPage");
			this.firstWizardPage.IsFinishPage = false;
			this.firstWizardPage.IsToSkipThisPage = false;
			this.firstWizardPage.Name = "firstWizardPage";
			this.firstWizardPage.PriorPage = null;
			// 
			// infoPage
			// 
			this.infoPage.BackColor = System.Drawing.Color.White;

			resources.ApplyResources(this.infoPage, "infoPage");
			this.infoPage.Name = "infoPage";
			// 
			// lastWizardPage
			// 
			this.lastWizardPage.Controls.Add(this.summaryLabel);
			this.lastWizardPage.Controls.Add(this.lastPageHeader);
			resources.ApplyResources(this.lastWizardPage, "lastWizardPage");
			this.lastWizardPage.IsFinishPage = true;
			this.lastWizardPage.IsToSkipThisPage = false;
			this.lastWizardPage.Name = "lastWizardPage";
			this.lastWizardPage.PriorPage = this.repositoryDetailsDeployWizardPage;
			this.lastWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.lastWizardPage_CloseFromNext);
			this.lastWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.lastWizardPage_ShowFromNext);
			// 
			// summaryLabel
			// 
			resources.ApplyResources(this.summaryLabel, "summaryLabel");
			this.summaryLabel.Name = "summaryLabel";
			// 
			// lastPageHeader
			// 
			this.lastPageHeader.BackColor = System.Drawing.SystemColors.Control;
			this.lastPageHeader.CausesValidation = false;
			resources.ApplyResources(this.lastPageHeader, "lastPageHeader");
			this.lastPageHeader.Image = ImageResource.DeployRepositoryWizardHeader;
			this.lastPageHeader.Name = "lastPageHeader";
			// 
			// repositoryDetailsDeployWizardPage
			// 
			this.repositoryDetailsDeployWizardPage.Controls.Add(this.tableLayoutPanel1);
			this.repositoryDetailsDeployWizardPage.Controls.Add(this.lblRepositoryInformation);
			this.repositoryDetailsDeployWizardPage.Controls.Add(this._repositoryDetailsSelectInformation);
			this.repositoryDetailsDeployWizardPage.Controls.Add(this._repositoryDetailsAllInformation);
			this.repositoryDetailsDeployWizardPage.Controls.Add(this.header2);
			resources.ApplyResources(this.repositoryDetailsDeployWizardPage, "repositoryDetailsDeployWizardPage");
			this.repositoryDetailsDeployWizardPage.IsFinishPage = false;
			this.repositoryDetailsDeployWizardPage.IsToSkipThisPage = false;
			this.repositoryDetailsDeployWizardPage.Name = "repositoryDetailsDeployWizardPage";
			this.repositoryDetailsDeployWizardPage.PriorPage = this.newVersionOptionWizardPage;
			this.repositoryDetailsDeployWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.repositoryDetailsDeployWizardPage_CloseFromNext);
			this.repositoryDetailsDeployWizardPage.ShowFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.repositoryDetailsDeployWizardPage_ShowFromNext);
			// 
			// tableLayoutPanel1
			//             
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.tabcontrol, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tabcontrol
			// 
			this.tabcontrol.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tabcontrol.Appearance.BackColor")));
			this.tabcontrol.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.tabcontrol, "tabcontrol");
			this.tabcontrol.Name = "tabcontrol";
			this.tabcontrol.SelectedTabPage = this.tbRepositoryInfo;
			this.tabcontrol.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbRepositoryInfo,
            this.tbUsers,
			this.tbMFA,
			this.tbGroups,
            this.tbRoles,
            this.tbWorkflow});
			// 
			// tbRepositoryInfo
			// 
			this.tbRepositoryInfo.Controls.Add(this.panel2);
			this.tbRepositoryInfo.ImageOptions.Image = ImageResource.SQLServerRepositoryNode;
			this.tbRepositoryInfo.Name = "tbRepositoryInfo";
			resources.ApplyResources(this.tbRepositoryInfo, "tbRepositoryInfo");
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.Controls.Add(this.chkDeploySMTP);
			this.panel2.Controls.Add(this.chkIdentityServers);
			this.panel2.Controls.Add(this._repositoryDetailsAdfsServerCb);
			this.panel2.Controls.Add(this.chkDeployDomains);
			this.panel2.Controls.Add(this._repositoryDetailsModulesCb);
			this.panel2.Controls.Add(this._repositoryDetailsPasswordPolicyCb);
			this.panel2.Controls.Add(this._repositoryDetailsRepositoryInformationCb);
			this.panel2.Controls.Add(this._repositoryDetailsKeyCb);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// chkDeploySMTP
			// 
			resources.ApplyResources(this.chkDeploySMTP, "chkDeploySMTP");
			this.chkDeploySMTP.Name = "chkDeploySMTP";
			this.chkDeploySMTP.Properties.Caption = resources.GetString("chkDeploySMTP.Properties.Caption");
			this.chkDeploySMTP.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// chkIdentityServers
			// 
			resources.ApplyResources(this.chkIdentityServers, "chkIdentityServers");
			this.chkIdentityServers.Name = "chkIdentityServers";
			this.chkIdentityServers.Properties.Caption = resources.GetString("chkIdentityServers.Properties.Caption");
			this.chkIdentityServers.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// _repositoryDetailsAdfsServerCb
			// 
			resources.ApplyResources(this._repositoryDetailsAdfsServerCb, "_repositoryDetailsAdfsServerCb");
			this._repositoryDetailsAdfsServerCb.Name = "_repositoryDetailsAdfsServerCb";
			this._repositoryDetailsAdfsServerCb.Properties.Caption = resources.GetString("_repositoryDetailsAdfsServerCb.Properties.Caption");
			this._repositoryDetailsAdfsServerCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// chkDeployDomains
			// 
			resources.ApplyResources(this.chkDeployDomains, "chkDeployDomains");
			this.chkDeployDomains.Name = "chkDeployDomains";
			this.chkDeployDomains.Properties.Caption = resources.GetString("chkDeployDomains.Properties.Caption");
			this.chkDeployDomains.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// _repositoryDetailsModulesCb
			// 
			resources.ApplyResources(this._repositoryDetailsModulesCb, "_repositoryDetailsModulesCb");
			this._repositoryDetailsModulesCb.Name = "_repositoryDetailsModulesCb";
			this._repositoryDetailsModulesCb.Properties.Caption = resources.GetString("_repositoryDetailsModulesCb.Properties.Caption");
			this._repositoryDetailsModulesCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// _repositoryDetailsPasswordPolicyCb
			// 
			resources.ApplyResources(this._repositoryDetailsPasswordPolicyCb, "_repositoryDetailsPasswordPolicyCb");
			this._repositoryDetailsPasswordPolicyCb.Name = "_repositoryDetailsPasswordPolicyCb";
			this._repositoryDetailsPasswordPolicyCb.Properties.Caption = resources.GetString("_repositoryDetailsPasswordPolicyCb.Properties.Caption");
			this._repositoryDetailsPasswordPolicyCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// _repositoryDetailsRepositoryInformationCb
			// 
			resources.ApplyResources(this._repositoryDetailsRepositoryInformationCb, "_repositoryDetailsRepositoryInformationCb");
			this._repositoryDetailsRepositoryInformationCb.Name = "_repositoryDetailsRepositoryInformationCb";
			this._repositoryDetailsRepositoryInformationCb.Properties.Caption = resources.GetString("_repositoryDetailsRepositoryInformationCb.Properties.Caption");
			this._repositoryDetailsRepositoryInformationCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// _repositoryDetailsKeyCb
			// 
			resources.ApplyResources(this._repositoryDetailsKeyCb, "_repositoryDetailsKeyCb");
			this._repositoryDetailsKeyCb.Name = "_repositoryDetailsKeyCb";
			this._repositoryDetailsKeyCb.Properties.Caption = resources.GetString("_repositoryDetailsKeyCb.Properties.Caption");
			this._repositoryDetailsKeyCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// tbUsers
			// 
			this.tbUsers.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tbUsers.Appearance.PageClient.BackColor")));
			this.tbUsers.Appearance.PageClient.Options.UseBackColor = true;
			this.tbUsers.Controls.Add(this.panel3);
			this.tbUsers.ImageOptions.Image = Properties.Resources.VGUserNode;
			this.tbUsers.Name = "tbUsers";
			resources.ApplyResources(this.tbUsers, "tbUsers");
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.Control;
			this.panel3.Controls.Add(this._repositoryDetailsUsersCb);
			this.panel3.Controls.Add(this._repositoryDetailsProfileAttributesCb);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// _repositoryDetailsUsersCb
			// 
			resources.ApplyResources(this._repositoryDetailsUsersCb, "_repositoryDetailsUsersCb");
			this._repositoryDetailsUsersCb.Name = "_repositoryDetailsUsersCb";
			this._repositoryDetailsUsersCb.Properties.Caption = resources.GetString("_repositoryDetailsUsersCb.Properties.Caption");
			this._repositoryDetailsUsersCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// _repositoryDetailsProfileAttributesCb
			// 
			resources.ApplyResources(this._repositoryDetailsProfileAttributesCb, "_repositoryDetailsProfileAttributesCb");
			this._repositoryDetailsProfileAttributesCb.Name = "_repositoryDetailsProfileAttributesCb";
			this._repositoryDetailsProfileAttributesCb.Properties.Caption = resources.GetString("_repositoryDetailsProfileAttributesCb.Properties.Caption");
			this._repositoryDetailsProfileAttributesCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			//
			// tbMFA
			// 
			this.tbMFA.Controls.Add(this.pnlMFA);
			this.tbMFA.ImageOptions.Image = ImageResource.mfa_account_admin_16;
			this.tbMFA.Name = "tbMFA";
			resources.ApplyResources(this.tbMFA, "tbMFA");
			// 
			// pnlMFA
			// 
			this.pnlMFA.BackColor = System.Drawing.SystemColors.Control;
			this.pnlMFA.Controls.Add(this.chkDeployMFAConfiguration);
			this.pnlMFA.Controls.Add(this.chkDeployGlobalMFAPolicy);
			resources.ApplyResources(this.pnlMFA, "pnlMFA");
			this.pnlMFA.Name = "pnlMFA";
			// 
			// chkDeployMFAConfiguration
			// 
			resources.ApplyResources(this.chkDeployMFAConfiguration, "chkDeployMFAConfiguration");
			this.chkDeployMFAConfiguration.Name = "chkDeployMFAConfiguration";
			this.chkDeployMFAConfiguration.Properties.Caption = resources.GetString("chkDeployMFAConfiguration.Properties.Caption");
			this.chkDeployMFAConfiguration.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// chkDeployGlobalMFAPolicy
			// 
			resources.ApplyResources(this.chkDeployGlobalMFAPolicy, "chkDeployGlobalMFAPolicy");
			this.chkDeployGlobalMFAPolicy.Name = "chkDeployGlobalMFAPolicy";
			this.chkDeployGlobalMFAPolicy.Properties.Caption = resources.GetString("chkDeployGlobalMFAPolicy.Properties.Caption");
			this.chkDeployGlobalMFAPolicy.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// tbGroups
			// 
			this.tbGroups.Controls.Add(this.panel5);
			this.tbGroups.ImageOptions.Image = ImageResource.ViewGrantedUsers_16x16;
			this.tbGroups.Name = "tbGroups";
			resources.ApplyResources(this.tbGroups, "tbGroups");
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			this.panel5.Controls.Add(this.panel6);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.SystemColors.Control;
			this.panel6.Controls.Add(this._repositoryDetailsGroupsCb);
			this.panel6.Controls.Add(this._repositoryDetailsGroupProfileCb);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// _repositoryDetailsGroupsCb
			// 
			resources.ApplyResources(this._repositoryDetailsGroupsCb, "_repositoryDetailsGroupsCb");
			this._repositoryDetailsGroupsCb.Name = "_repositoryDetailsGroupsCb";
			this._repositoryDetailsGroupsCb.Properties.Caption = resources.GetString("_repositoryDetailsGroupsCb.Properties.Caption");
			this._repositoryDetailsGroupsCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// _repositoryDetailsGroupProfileCb
			// 
			resources.ApplyResources(this._repositoryDetailsGroupProfileCb, "_repositoryDetailsGroupProfileCb");
			this._repositoryDetailsGroupProfileCb.Name = "_repositoryDetailsGroupProfileCb";
			this._repositoryDetailsGroupProfileCb.Properties.Caption = resources.GetString("_repositoryDetailsGroupProfileCb.Properties.Caption");
			this._repositoryDetailsGroupProfileCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// tbRoles
			// 
			this.tbRoles.Controls.Add(this.panel7);
			this.tbRoles.ImageOptions.Image = Properties.Resources.RoleNode;
			this.tbRoles.Name = "tbRoles";
			resources.ApplyResources(this.tbRoles, "tbRoles");
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.SystemColors.Control;
			this.panel7.Controls.Add(this.pic_DeployRolesWarning);
			this.panel7.Controls.Add(this._repositoryDetailsRoleProfileCb);
			this.panel7.Controls.Add(this._repositoryDetailsSharedRolesCb);
			this.panel7.Controls.Add(this.lblSharedRoleDeployWarning);
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Name = "panel7";
			// 
			// pic_DeployRolesWarning
			// 
			this.pic_DeployRolesWarning.Image = ImageResource.warning_16;
			resources.ApplyResources(this.pic_DeployRolesWarning, "pic_DeployRolesWarning");
			this.pic_DeployRolesWarning.Name = "pic_DeployRolesWarning";
			this.pic_DeployRolesWarning.TabStop = false;
			// 
			// _repositoryDetailsRoleProfileCb
			// 
			resources.ApplyResources(this._repositoryDetailsRoleProfileCb, "_repositoryDetailsRoleProfileCb");
			this._repositoryDetailsRoleProfileCb.Name = "_repositoryDetailsRoleProfileCb";
			this._repositoryDetailsRoleProfileCb.Properties.Caption = resources.GetString("_repositoryDetailsRoleProfileCb.Properties.Caption");
			this._repositoryDetailsRoleProfileCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// _repositoryDetailsSharedRolesCb
			// 
			resources.ApplyResources(this._repositoryDetailsSharedRolesCb, "_repositoryDetailsSharedRolesCb");
			this._repositoryDetailsSharedRolesCb.Name = "_repositoryDetailsSharedRolesCb";
			this._repositoryDetailsSharedRolesCb.Properties.AutoWidth = true;
			this._repositoryDetailsSharedRolesCb.Properties.Caption = resources.GetString("_repositoryDetailsSharedRolesCb.Properties.Caption");
			this._repositoryDetailsSharedRolesCb.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// lblSharedRoleDeployWarning
			// 
			resources.ApplyResources(this.lblSharedRoleDeployWarning, "lblSharedRoleDeployWarning");
			this.lblSharedRoleDeployWarning.Name = "lblSharedRoleDeployWarning";
			// 
			// tbWorkflow
			// 
			this.tbWorkflow.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tbWorkflow.Appearance.PageClient.BackColor")));
			this.tbWorkflow.Appearance.PageClient.Options.UseBackColor = true;
			this.tbWorkflow.Controls.Add(this.panel4);
			this.tbWorkflow.ImageOptions.Image = ImageResource._411_next_16;
			this.tbWorkflow.Name = "tbWorkflow";
			resources.ApplyResources(this.tbWorkflow, "tbWorkflow");
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Control;
			this.panel4.Controls.Add(this.chkDeployWorkflowProcesses);
			this.panel4.Controls.Add(this.chkDeployWorkflowData);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// chkDeployWorkflowProcesses
			// 
			resources.ApplyResources(this.chkDeployWorkflowProcesses, "chkDeployWorkflowProcesses");
			this.chkDeployWorkflowProcesses.Name = "chkDeployWorkflowProcesses";
			this.chkDeployWorkflowProcesses.Properties.Caption = resources.GetString("chkDeployWorkflowProcesses.Properties.Caption");
			this.chkDeployWorkflowProcesses.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// chkDeployWorkflowData
			// 
			resources.ApplyResources(this.chkDeployWorkflowData, "chkDeployWorkflowData");
			this.chkDeployWorkflowData.Name = "chkDeployWorkflowData";
			this.chkDeployWorkflowData.Properties.Caption = resources.GetString("chkDeployWorkflowData.Properties.Caption");
			this.chkDeployWorkflowData.CheckedChanged += new System.EventHandler(this.InformationToDeploy_Checked);
			// 
			// lblRepositoryInformation
			// 
			resources.ApplyResources(this.lblRepositoryInformation, "lblRepositoryInformation");
			this.lblRepositoryInformation.Name = "lblRepositoryInformation";
			// 
			// _repositoryDetailsSelectInformation
			// 
			resources.ApplyResources(this._repositoryDetailsSelectInformation, "_repositoryDetailsSelectInformation");
			this._repositoryDetailsSelectInformation.Checked = true;
			this._repositoryDetailsSelectInformation.Name = "_repositoryDetailsSelectInformation";
			this._repositoryDetailsSelectInformation.TabStop = true;
			this._repositoryDetailsSelectInformation.UseVisualStyleBackColor = true;
			this._repositoryDetailsSelectInformation.CheckedChanged += new System.EventHandler(this._repositoryDetailsSelectInformation_CheckedChanged);
			// 
			// _repositoryDetailsAllInformation
			// 
			resources.ApplyResources(this._repositoryDetailsAllInformation, "_repositoryDetailsAllInformation");
			this._repositoryDetailsAllInformation.Name = "_repositoryDetailsAllInformation";
			this._repositoryDetailsAllInformation.UseVisualStyleBackColor = true;
			// 
			// header2
			// 
			this.header2.BackColor = System.Drawing.SystemColors.Control;
			this.header2.CausesValidation = false;
			resources.ApplyResources(this.header2, "header2");
			this.header2.Image = ImageResource.DeployRepositoryWizardHeader;
			this.header2.Name = "header2";
			// 
			// newVersionOptionWizardPage
			// 
			this.newVersionOptionWizardPage.Controls.Add(this.grantNewVersionOfRolesCheckBox);
			this.newVersionOptionWizardPage.Controls.Add(this.header1);
			this.newVersionOptionWizardPage.Controls.Add(this.grantNewVersionOfRolesLabel);
			resources.ApplyResources(this.newVersionOptionWizardPage, "newVersionOptionWizardPage");
			this.newVersionOptionWizardPage.IsFinishPage = false;
			this.newVersionOptionWizardPage.IsToSkipThisPage = false;
			this.newVersionOptionWizardPage.Name = "newVersionOptionWizardPage";
			this.newVersionOptionWizardPage.PriorPage = this.applicationDeploymentOptionWizardPage;
			this.newVersionOptionWizardPage.CloseFromNext += new Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventHandler(this.newVersionOptionWizardPage_CloseFromNext);
			// 
			// grantNewVersionOfRolesCheckBox
			// 
			resources.ApplyResources(this.grantNewVersionOfRolesCheckBox, "grantNewVersionOfRolesCheckBox");
			this.grantNewVersionOfRolesCheckBox.Name = "grantNewVersionOfRolesCheckBox";
			this.grantNewVersionOfRolesCheckBox.UseVisualStyleBackColor = true;
			// 
			// header1
			// 
			this.header1.BackColor = System.Drawing.SystemColors.Control;
			this.header1.CausesValidation = false;
			resources.ApplyResources(this.header1, "header1");
			this.header1.Image = ImageResource.DeployRepositoryWizardHeader;
			this.header1.Name = "header1";
			// 
			// grantNewVersionOfRolesLabel
			// 
			resources.ApplyResources(this.grantNewVersionOfRolesLabel, "grantNewVersionOfRolesLabel");
			this.grantNewVersionOfRolesLabel.Name = "grantNewVersionOfRolesLabel";
			// 
			// repositoryNameColumnHeader
			// 
			resources.ApplyResources(this.repositoryNameColumnHeader, "repositoryNameColumnHeader");
			// 
			// repositoryDescriptioncolumnHeader
			// 
			resources.ApplyResources(this.repositoryDescriptioncolumnHeader, "repositoryDescriptioncolumnHeader");
			// 
			// nameColumnHeader
			// 
			resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
			// 
			// descriptionColumnHeader
			// 
			resources.ApplyResources(this.descriptionColumnHeader, "descriptionColumnHeader");
			// 
			// DeployRepositoryWizard
			// 
			resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizard);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeployRepositoryWizard";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DeployRepositoryWizard_HelpButtonClicked);
			this.Load += new System.EventHandler(this.DeployRepositoryWizard_Load);
			this.wizard.ResumeLayout(false);
			this.applicationDeploymentOptionWizardPage.ResumeLayout(false);
			this.appDeploymentModePanel.ResumeLayout(false);
			this.appDeploymentModePanel.PerformLayout();
			this.appOverwriteOptionPanel.ResumeLayout(false);
			this.appOverwriteOptionPanel.PerformLayout();
			this.appUpgradeMinimumVersionPanel.ResumeLayout(false);
			this.appUpgradeMinimumVersionPanel.PerformLayout();
			this.repositoryDeploymentOptionWizardPage.ResumeLayout(false);
			this.repositoryOverwriteGroupBox.ResumeLayout(false);
			this.repositoryOverwriteGroupBox.PerformLayout();
			this.selectDeploymentTypeWizardPage.ResumeLayout(false);
			this.selectDeploymentTypeWizardPage.PerformLayout();
			this.generateFileOrDeployWizardPage.ResumeLayout(false);
			this.generateFileOrDeployWizardPage.PerformLayout();
			this.firstWizardPage.ResumeLayout(false);
			this.lastWizardPage.ResumeLayout(false);
			this.repositoryDetailsDeployWizardPage.ResumeLayout(false);
			this.repositoryDetailsDeployWizardPage.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabcontrol)).EndInit();
			this.tabcontrol.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkDeploySMTP.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIdentityServers.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsAdfsServerCb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeployDomains.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsModulesCb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsPasswordPolicyCb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsRepositoryInformationCb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsKeyCb.Properties)).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsUsersCb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsProfileAttributesCb.Properties)).EndInit();
			this.pnlMFA.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkDeployMFAConfiguration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeployGlobalMFAPolicy.Properties)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsGroupsCb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsGroupProfileCb.Properties)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_DeployRolesWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsRoleProfileCb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryDetailsSharedRolesCb.Properties)).EndInit();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkDeployWorkflowProcesses.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeployWorkflowData.Properties)).EndInit();
			this.newVersionOptionWizardPage.ResumeLayout(false);
			this.newVersionOptionWizardPage.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
