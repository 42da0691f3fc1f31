/*
 * Declares the state of a Windows Forms wizard for adding a repository: one group of plain values
 * such as flags, image indexes and runtime references, then the controls, wizard pages and helper
 * objects the form is built from. No method is declared here. Every field starts at its
 * initializer or at the language default (false, 0 or null) until a method of the class assigns
 * it. Because the class is partial, each of its parts reads and writes these same fields.
 */
using DevExpress.Printing.Core.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Views.Grid.Handler;
using Talmerex.PACS.Runtime;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using System;
using System.ComponentModel;
using System.Net.Mime;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public partial class AddRepositoryWizard : Form
    {
        /// <summary>
        /// With no access modifier this field is private to the class. It starts false, so any read
        /// before an assignment sees false.
        /// </summary>
        bool IsFirstRepository = false;
        #region Fields

        /// <summary>
        /// Starts at the VisualGuardUser member of UserType. The fully qualified type name and the
        /// short enum name are the same type, reached through the Users using directive.
        /// </summary>
        Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.UserType currentSelectedUserType = UserType.VisualGuardUser;

        /// <summary>
        /// Has no initializer, so it stays null until assigned. Any read before then must allow for
        /// null.
        /// </summary>
        private RootNode rootNode;

        private ConfigurationContext context;

        /// <summary>
        /// Internal rather than private, so any code in the same assembly can read or set it
        /// through a reference to the form. It starts false.
        /// </summary>
        internal bool IsRepositoryCreated = false;
        /// <summary>
        /// Starts false.
        /// </summary>
        bool isWizardOpenAutoSuggest = false;
        /// <summary>
        /// The explicit null is the same as the default for a reference field, so this line only
        /// makes the starting value visible.
        /// </summary>
        private VGRepositoryData _RepositoryData = null;
        /// <summary>
        /// This and the next five int fields default to 0. An unassigned index reads as 0, which is
        /// itself a valid position, so it cannot be told apart from a first entry chosen on
        /// purpose.
        /// </summary>
        private int fileRepositoryImageIndex;
        private int SQLServerRepositoryImageIndex;
        private int OracleRepositoryImageIndex;
        private int VGServerRepositoryImageIndex;
        private int VGIdentityServerRepositoryImageIndex;
        private int notAvailableRepositoryImageIndex;
        /// <summary>
        /// Null until assigned, like the other reference fields in this group.
        /// </summary>
        private PACSRuntime _pacsRuntime = null;
        #endregion

        #region Fields
        /// <summary>
        /// The second region reuses the name Fields. This wizard field is internal, so code in the
        /// same assembly can reach the wizard control itself. The controls that follow are private.
        /// </summary>
        internal Wizard wizard;
        private System.Windows.Forms.ListView typeListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList;
        private Header selectDirectoryHeader;
        private System.Windows.Forms.Button folderBrowserButton;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private WizardPage selectTypeWizardPage;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header selectTypeHeader;
        private WizardPage selectFileRepositoryWizardPage;
        private InfoPage infoPage;
        private WizardPage firstWizardPage;
        private WizardPage createOrSelectWizardPage;
        private Header createOrSelectHeader;
        private WizardPage createFileRepositoryWizardPage;
        private Header createFileRepositoryHeader;
        private Button creationPathButton;
        private System.Windows.Forms.TextBox creationPathTextBox;
        private Label creationPathLabel;
        private System.Windows.Forms.RadioButton createRepositoryRadioButton;
        private System.Windows.Forms.RadioButton selectRepositoryRadioButton;
        private WizardPage defineAdminWizardPage;
        private Header defineAdminHeader;
        private Label informationLabel;
        private System.Windows.Forms.TextBox repositoryNameTextBox;
        private Label repositoryNameLabel;
        private System.Windows.Forms.GroupBox defaultUserGroupBox;
        private WizardPage supportedAuthenticationModeWizardPage;
        private Label authenticationModeLabel;
        private System.Windows.Forms.ComboBox authenticationModeComboBox;
        private Header header1;
        private GroupBox groupBox1;
        private CheckBox vgAuthenticationModeCheckBox;
        private Label vgAuthenticationHelpLabel;
        private CheckBox windowsAuthenticationModeCheckBox;
        private Label windowsAuthenticationHelpLabel;
        private WizardPage selectSQLServerDatabaseWizardPage;
        private Header selectDatabaseHeader;
        private System.Windows.Forms.TextBox sqlServerNameTextBox;
        private System.Windows.Forms.Label sqlServerNameLabel;
        private TextBox sqlServerUsernameTextBox;
        private Label label6;
        /// <summary>
        /// Password inputs here use VGPasswordTextBox, while usernames and server names use plain
        /// TextBox. Code that reads them has to go through whatever members that type exposes.
        /// </summary>
        private VGPasswordTextBox sqlServerPasswordTextBox;
        private Label label7;
        private RadioButton sqlServerAuthenticationRadioButton;
        private RadioButton sqlServerWindowsAuthenticationRadioButton;
        private Label sqlServerCredentialWarningLabel;
        private System.Windows.Forms.Label sqlServerNoteLabel;
        private System.Windows.Forms.Label sqlServerDatabaseLabel;
        private System.Windows.Forms.ComboBox sqlServerDatabaseComboBox;
        private Label databaseAuthenticationModeLabel;
        private CheckBox databaseAuthenticationModeCheckBox;
        private WizardPage selectOracleDatabaseWizardPage;
        private Label oracleCredentialWarningLabel;
        private RadioButton oracleAuthenticationRadioButton;
        private RadioButton oracleWindowsAuthenticationRadioButton;
        private TextBox txtOracleServerTNSAlias;
        private Label oracleServerLabel;
        private Header selectOracleDatabaseHeader;
        private TextBox txtOracleServerSchema;
        private Label oracleSchemaLabel;
        private Label infoMasterAdminLabel;
        private Label warningLabel;
        private PictureBox warningPictureBox;
        private TextBox usernameTextBox;
        private System.Windows.Forms.Label userNameLabel;
        private VGPasswordTextBox confirmationTextBox;
        private Label confirmationLabel;
        private VGPasswordTextBox newPasswordTextBox;
        private Label newPasswordLabel;
        private WizardPage wizardSelectVGServerRepo;
        private Label lblVGServerURL;
        private Label lblPleaseSelectVGServerURL;
        private Header VGServerSelectRepositoryHeader;
        private Label lblInvalidVGServerUrl;
        private WizardPage repoCreationProgressWizard;
        private GroupBox groupBox2;
        private Label label1;
        private CheckBox checkBox1;
        private Label label3;
        private Label label4;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private Header header2;
        private WizardPage requestLicForExpressWizard;
        private Header headerRequestLic;
        private Panel pnlUpper;
        private Label label10;
        private TextBox txtLastName;
        private Label label5;
        private Label label8;
        private Label label9;
        private Label label11;
        private Label label12;
        private ComboBox countryComboBox;
        private Label label13;
        private TextBox stateTextBox;
        private TextBox phoneNumberTextBox;
        private TextBox emailTextBox;
        private TextBox companyTextBox;
        private TextBox nameTextBox;
        private Label label14;
        private Label lblNote;
        private WizardPage GenerateLicenseProgressWizard;
        private Label lblTitle_generateLic;
        private ProgressBar primaryProgressBar_GenerateLic;
        private Header header4;
        private WizardPage RepositorReadyWizard;
        private Header header5;
        private Label label15;
        private WizardPage RepoCreationStatus;
        private Label lblSecondary;
        private Label lblPrimary;
        private ProgressBar secondaryProgressBar;
        private ProgressBar primaryProgressbar;
        private Header header3;
        private PictureBox picStatusImg;
        private PictureBox picDbMode;
        private PictureBox picWindowsMode;
        private PictureBox picVGMode;
        /// <summary>
        /// Runtime, Progress and repositoryManager are non-visual objects declared among the
        /// controls. Without initializers they stay null until assigned.
        /// </summary>
        private Talmerex.VisualGuard.Security.VGSecurityRuntime Runtime;
        private Talmerex.VisualGuard.Security.Common.VGIProgressReporter Progress;
        private Talmerex.VisualGuard.Security.Repository.VGRepositoryManager repositoryManager;
        /// <summary>
        /// A BackgroundWorker raises DoWork on a thread-pool thread, so a DoWork handler must not
        /// touch these controls directly. ProgressChanged and RunWorkerCompleted are raised on the
        /// context that started the worker, which is where control updates belong.
        /// </summary>
        private BackgroundWorker _worker;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        /// <summary>
        /// This is a DevExpress TextEdit, not a WinForms TextBox like most inputs here. Its value
        /// can be read through Text or EditValue, and EditValue can be null.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtVGServerURL;
        private System.Windows.Forms.RadioButton rdbtnAdvanced;
        private System.Windows.Forms.RadioButton rdbtnBasic;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblHost;
        /// <summary>
        /// Oracle has its own username and password fields for the advanced layout, separate from
        /// the SQL Server credential fields above.
        /// </summary>
        private VGPasswordTextBox txtOraclePassword_Adv;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.TextBox txtOracleServerServiceName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtOracleUserName_Adv;
        private System.Windows.Forms.GroupBox grpSchema;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel pnlAdvancedInfo;
        private System.Windows.Forms.Panel pnlBasicInfo;
        private System.Windows.Forms.Button btnViewConnectionHelp;
        private DevExpress.XtraEditors.LabelControl lbl_OracleConnNote;
        private System.Windows.Forms.TextBox txtOracleServerPortNo;
        private System.Windows.Forms.TextBox txtOracleServerHostName;
        /// <summary>
        /// A DevExpress behavior manager attaches extra behaviors to controls without subclassing
        /// them.
        /// </summary>
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can update
        /// controls directly. Unlike a BackgroundWorker, a long handler blocks the form.
        /// </summary>
        private System.Windows.Forms.Timer _timerRequestLic;
        private System.Windows.Forms.Button btnOracleTestConnection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// These two radio buttons and the SID text box sit next to the service-name field. When
        /// both buttons share a parent container, WinForms lets only one of them be checked at a
        /// time.
        /// </summary>
        private System.Windows.Forms.RadioButton rdSID;
        private System.Windows.Forms.RadioButton rdServiceName;
        private System.Windows.Forms.TextBox txtOracleServerSID;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.LabelControl oracleSchemaInfoLabel;
        /// <summary>
        /// Several later fields keep generic designer names such as wizardPage1, textBox1 to
        /// textBox4 and label18 to label23. Only the code that uses them shows which page or input
        /// each one is.
        /// </summary>
        private WizardPage wizardPage1;
        private WizardPage selectVGIdentityServerRepo;
        private TextEdit txtVGIdentityServerURL;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label18;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// A flag that starts false. Its name suggests a guard against starting a second
        /// database-list build while one is running, but only the code that sets it can confirm
        /// that.
        /// </summary>
        private bool isAlreadyBuildingDBList = false;

        #endregion
    }
}
