/*
 * Defines the shared base for console tree nodes that stand for a repository, and exposes its
 * settings, license details and password policy as property-grid entries. Most getters read either
 * the node's VGRepository data object or the VGSecurityRuntime returned by Runtime. Setters
 * usually skip unchanged values, write the new value, and persist it through UpdateRepository or
 * Runtime.Repository. Some setters also prompt the user, reload data or flag application nodes for
 * config regeneration. Runtime is built lazily, rebuilt when its principal is gone, and published
 * as the console-wide current runtime on every read. Permission flags gate what the node offers,
 * and two of them also switch designer verbs on or off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Talmerex.KayakoRestApi;
using Talmerex.PACS.Runtime;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGRuntimeIntegrationChecker;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Version = System.Version;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	public abstract partial class RepositoryNode : SRNode, IContainerFolder
	{


        /// <summary>
        /// Each concrete repository node supplies its own type name; the base class keeps no value
        /// for it.
        /// </summary>
        internal abstract string RepositoryTypeName
        {
            get;
        }

        internal abstract string HeaderImageName
        {
            get;
        }

        /// <summary>
        /// Each concrete repository kind returns its own set of types; the base class never fills
        /// this list.
        /// </summary>
        public abstract Type[] GetConfigurationIncludedType();

        /// <summary>
        /// The returned bool reports the outcome of the concrete node's upgrade for the given
        /// action.
        /// </summary>
        protected abstract bool UpgradeRepository(VGRepositoryUpgradeAction upgradeAction);

        /// <summary>
        /// The last search criteria are kept on the node, so they last as long as this repository
        /// node does.
        /// </summary>
        internal LastUserSearchValues objLastUserSearchedValues = new LastUserSearchValues();
        internal LastGroupSearchValues objLastGroupSearchedValues = new LastGroupSearchValues();

        //map the RepoId ; LastExpandedApp
        internal const string LastAuthenticationModeKey = "LastAuthenticationModeKey";
        /// <summary>
        /// GetKeyFor_LastExpandedApps_ViewPermissions combines this constant with a repository id,
        /// so each repository gets its own setting key.
        /// </summary>
        internal const string LastExpandedApps_ViewPermissions = "LastExpandedApps_ViewPermissions";
        internal const string LastCustomAuthenticationModeKey = "LastCustomAuthenticationModeKey";
        /// <summary>
        /// The settings prefixes build on each other one digit at a time: ProfileAttributePrefix
        /// "51" starts with SetttingPrefix "5", and UserProfileAttributePrefix "511" starts with
        /// "51".
        /// </summary>
        internal const string MonitoringPrefix = "0";
        internal const string ApplicationPrefix = "4";
        internal const string SetttingPrefix = "5";
        internal const string ProfileAttributePrefix = "51";
        internal const string UserProfileAttributePrefix = "511";
        internal const string GroupProfileAttributePrefix = "512";
        internal const string RoleProfileAttributePrefix = "513";
        internal const string ModuleNodePrefix = "52";
        internal const string AdfsNodePrefix = "53";
        internal const string WebportalNodePrefix = "54";
        internal const string EncryptionPrefix = "55";
        internal const string SMTPPrefix = "56";
        internal const string DomainsPrefix = "57";
        internal const string IdentityServersPrefix = "58";
        internal const string MiscPrefix = "59";

        /// <summary>
        /// Builds "{repoId};LastExpandedApps_ViewPermissions"; for a repoId of "abc" the key is
        /// "abc;LastExpandedApps_ViewPermissions".
        /// </summary>
        private string GetKeyFor_LastExpandedApps_ViewPermissions(string repoId)
        {
            return string.Format("{0};{1}", repoId, LastExpandedApps_ViewPermissions);
        }


        private VGApplicationLoaderManager _assemblyLoaderManager = null;
		/// <summary>
		/// The loader manager is created on first access and the same instance is reused
		/// afterwards.
		/// </summary>
		internal VGApplicationLoaderManager AssemblyLoaderManager
		{
			get
			{
				if (this._assemblyLoaderManager == null)
				{
					this._assemblyLoaderManager = new VGApplicationLoaderManager();
				}
				return this._assemblyLoaderManager;
			}
		}

		private VGRuntimeIntegrationCheckerManager _assemblyRuntimeIntegrationCheckerManager = null;
		/// <summary>
		/// Created lazily like AssemblyLoaderManager; one instance per repository node.
		/// </summary>
		internal VGRuntimeIntegrationCheckerManager AssemblyVGRuntimeIntegrationCheckerManager
		{
			get
			{
				if (this._assemblyRuntimeIntegrationCheckerManager == null)
				{
					this._assemblyRuntimeIntegrationCheckerManager = new VGRuntimeIntegrationCheckerManager();
				}
				return this._assemblyRuntimeIntegrationCheckerManager;
			}
		}

		/// <summary>
		/// These designer verbs are toggled by permission setters such as CanEditPasswordPolicy and
		/// CanEditMFAPasswordPolicy, so they must be assigned before those setters run.
		/// </summary>
		private Talmerex.VisualGuard.Common.UI.Nodes.NodeDesignerVerb RequestKeyVerb;
		private Talmerex.VisualGuard.Common.UI.Nodes.NodeDesignerVerb CancelRequestKeyVerb;
		private Talmerex.VisualGuard.Common.UI.Nodes.NodeDesignerVerb GetKeyVerb;
		private Talmerex.VisualGuard.Common.UI.Nodes.NodeDesignerVerb EditPasswordPolicyVerb;
		private Talmerex.VisualGuard.Common.UI.Nodes.NodeDesignerVerb RefreshMFALicenseVerb;
		private Talmerex.VisualGuard.Common.UI.Nodes.NodeDesignerVerb EditMFAPolicyVerb;

		public event Talmerex.VisualGuard.Common.UI.Nodes.NodeChangedEventHandler Connected;
		public event Talmerex.VisualGuard.Common.UI.Nodes.NodeChangedEventHandler Disconnected;
		public event Talmerex.VisualGuard.Common.UI.Nodes.NodeChangedEventHandler Connecting;
		public event Talmerex.VisualGuard.Common.UI.Nodes.NodeChangedEventHandler Disconnecting;

		private bool _IsConnected;
		private bool _IsRenamable = false;
        internal bool IsDeleted = false;
        private Talmerex.VisualGuard.Security.VGSecurityRuntime _Runtime;
		private bool _CanEditPasswordPolicy;
		private bool _CanReadEventLog;
		private Talmerex.VisualGuard.Security.License.VGLicenseRequestInfo _LicenseRequestInfo;
		private Talmerex.VisualGuard.Security.Repository.Configuration.VGRepositoryData _RepositoryConfigurationData;

		private ConsoleModuleHelper vgConsoleModuleHelper = null;

		/// <summary>
		/// The helper is built from whatever Runtime returns at its first access. Reading it can
		/// therefore create the runtime and also set the console's current runtime.
		/// </summary>
		private ConsoleModuleHelper VGConsoleModuleHelper
		{
			get
			{
				if (this.vgConsoleModuleHelper == null)
				{
					this.vgConsoleModuleHelper = new ConsoleModuleHelper(this.Runtime);
				}
				return this.vgConsoleModuleHelper;
			}
		}

		/// <summary>
		/// Returns a new list on each read, so callers can change it without touching Nodes. It
		/// holds lock(this), the same lock the RepositoryName setter takes, and keeps only
		/// ApplicationNode children in tree order.
		/// </summary>
		internal List<ApplicationNode> ApplicationNodes
		{
			get
			{
				lock (this)
				{
					List<ApplicationNode> listAppNodes = new List<ApplicationNode>();
					foreach (Node node in Nodes)
					{
						if (node is ApplicationNode)
						{
							listAppNodes.Add((ApplicationNode)node);
						}
					}

					return listAppNodes;
				}
			}
		}

		/// <summary>
		/// Every read has a side effect: VGConsoleRuntimeProvider.CurrentRuntime is set to this
		/// node's runtime. With several repository nodes, the one whose Runtime was read last
		/// becomes the current runtime.
		/// </summary>
		internal VGSecurityRuntime Runtime
		{
			get
			{
				// In some cases, the IsConnected is not reset correctly. We need to check the security runtime principal to react properly.
				if (this._Runtime == null || this._Runtime.Principal == null)
				{
					// A missing principal is treated like a missing runtime, so CreateRuntime
					// builds a fresh one instead of reusing a disconnected instance.
					this._Runtime = this.CreateRuntime();
				}

				// Set the static current runtime object.
				VGConsoleRuntimeProvider.CurrentRuntime = this._Runtime;

				return this._Runtime;
			}
			private set
			{
				this._Runtime = value;
			}
		}

		/// <summary>
		/// Reads go through Runtime, so reading the license can also rebuild the runtime and set
		/// the current runtime.
		/// </summary>
		internal Talmerex.VisualGuard.Security.Repository.License.VGLicense License
		{
			get
			{
				return Runtime.Licence;
			}
		}

		/// <summary>
		/// Most properties below read this object without a null check, so it must be assigned
		/// before the property grid shows the node.
		/// </summary>
		internal Talmerex.VisualGuard.Security.Membership.VGRepository objVGRepository { get; set; }

		[SRPropertyAttribute("ComputerIdPropertyName", Description = "ComputerIdPropertyDescription", SortPrefix = 4, Category = "LicenseCategoryName")]
		public Guid ComputerId
		{
			get
			{
				return this.objVGRepository.ComputerId;
			}
		}

		private VGAuthenticationMode _required;

		[SRPropertyAttribute("SupportedAuthenticationModesPropertyName",
			Description = "SupportedAuthenticationModesPropertyDescription", SortPrefix = 15, Category = "RepositorySettingsCategoryName"), Editor(typeof(SupportedAuthenticationModesEditor), typeof(UITypeEditor))]
		public SupportedAuthenticationModes SupportedAuthenticationModes
		{
			get
			{
                // The allowed mask starts from a base set that depends on the concrete node type,
                // then adds license-driven modes. For a file repository, only
                // MembershipCredential, DynamicCredential and DynamicTokenCertificateCredential
                // come from the base set, and CustomCredential is never added.
                VGAuthenticationMode allowedModes = VGAuthenticationMode.NoAuthentication;
                VGAuthenticationMode requiredModes = VGAuthenticationMode.NoAuthentication;
                // The modes already in use are stored in _required and passed on as required
                // modes, so the editor sees which modes are currently in use.
                _required = this.Runtime.Membership.GetAllAuthenticationModeUsed();
                requiredModes = _required;
                if (this is Database.DatabaseRepositoryNode)
                {
                    allowedModes = VGAuthenticationMode.MembershipCredential
                     | VGAuthenticationMode.DynamicCredential
                     | VGAuthenticationMode.DynamicTokenCertificateCredential
                     | VGAuthenticationMode.VGTokenCredential;
                }
                else
                {
                    allowedModes = VGAuthenticationMode.MembershipCredential
                     | VGAuthenticationMode.DynamicCredential
                     | VGAuthenticationMode.DynamicTokenCertificateCredential;

                    // Outside database repositories, only a VGServer repository node adds
                    // VGTokenCredential to the allowed set.
                    if (this is VGServer.VGServerRepositoryNode)
                    {
                        allowedModes |= VGAuthenticationMode.VGTokenCredential;
                    }
                }

                // Custom authentication needs both a non-file repository and the
                // AllowCustomAuthentication key flag.
                if (!(this is File.FileRepositoryNode) && Runtime.Administration.Key.AllowCustomAuthentication)
                    allowedModes |= VGAuthenticationMode.CustomCredential;

				// The Windows accounts and federated modes depend only on key flags, whatever the
				// repository type.
				if(Runtime.Administration.Key.AllowsWindowsAccountsCredential)
				  allowedModes |= VGAuthenticationMode.WindowsAccountsCredential;
				
                if(Runtime.Administration.Key.AllowFederatedSystem)
				  allowedModes |= VGAuthenticationMode.FederatedAuthentication;


                // The wrapper holds three masks: what is allowed, what is currently chosen on the
                // repository, and what is required.
                return new SupportedAuthenticationModes(this, allowedModes, objVGRepository.SupportedAuthenticationModes,requiredModes);
            }
			set
			{
				// Only the Modes mask is compared, so assigning a wrapper with the same modes does
				// not persist anything.
				if (value.Modes == this.objVGRepository.SupportedAuthenticationModes)
					return;

				this.objVGRepository.SupportedAuthenticationModes = value.Modes;
				this.UpdateRepository();
				// A changed mode set makes every application under this repository regenerate its
				// configuration.
				foreach (ApplicationNode appNode in ApplicationNodes)
				{
					appNode.MustRegenerateConfig();
				}
			}
		}

        [SRPropertyAttribute("RepositoryMigrationPropertyName",
        Description = "RepositoryMigrationPropertyDescription", SortPrefix = 16, Category = "RepositorySettingsCategoryName")]
        public string RepositoryMigrationCode
        {
            get
            {
                return this.objVGRepository.MigrationCode;
            }
            set
            {
                // A value that is empty or only whitespace is rejected with a warning, and the
                // stored code stays unchanged.
                if(value.Trim() != null && value.Trim() != string.Empty)
                {
                    // The equality check uses the untrimmed value, while the emptiness check uses
                    // the trimmed one.
                    if (this.objVGRepository.MigrationCode == value)
                        return;

                    this.objVGRepository.MigrationCode = value;
                    this.UpdateRepository();
                }
                else
                {
                    this.ShowMessage(SR.RepositoryMigrationCodeIsNull,SR.RepositoryMigrationCodeIsNull, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
          
            }
        }

        [Browsable(false),
        SRPropertyAttribute("LogEnabledPropertyName",
            Description = "LogEnabledPropertyDescription", SortPrefix = 17, Category = "RepositorySettingsCategoryName")
        ]
		public virtual bool LogEnabled
		{
			get
			{
                if (IsDisposed)
                    return false;
                if (this.objVGRepository == null)
                    return false;
                return this.objVGRepository.LogEnabled;
			}
			set
			{
				if (this.objVGRepository.LogEnabled == value)
					return;

				this.objVGRepository.LogEnabled = value;
				this.UpdateRepository();
			}
		}

		[Browsable(false),
		SRPropertyAttribute("UseUpdateMethodPropertyName",
			Description = "UseUpdateMethodPropertyDescription", SortPrefix = 18, Category = "RepositorySettingsCategoryName")
		]
		public virtual bool UseUpdateMethod
		{
			get
			{
				if (IsDisposed)
					return false;

                if (!IsConnected)
                    return false;

				return this.objVGRepository.UseUpdateMethod;
			}
			set
			{
				if (this.objVGRepository.UseUpdateMethod == value)
					return;

				this.objVGRepository.UseUpdateMethod = value;
				this.UpdateRepository();
			}
		}

		[SRPropertyAttribute("TokenDurationPropertyName",
			Description = "TokenDurationPropertyDescription", SortPrefix = 19, Category = "RepositorySettingsCategoryName")]
		public TimeSpan TokenDuration
		{
			get
			{
				return this.objVGRepository.TokenDuration;
			}
			set
			{
				// The minimum is five minutes: 00:04:59 shows an error box and is not stored,
				// while 00:05:00 is accepted.
				if (value < new TimeSpan(0, 5, 0))
				{ 
					MessageBox.Show(SR.TokenDurationConstraint,
						SR.TokenDurationPropertyName,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (value == this.objVGRepository.TokenDuration)
					return;

				this.objVGRepository.TokenDuration = value;
				// Persists through the runtime's repository service directly, not through this
				// node's UpdateRepository.
				this.Runtime.Repository.UpdateRepository(this.objVGRepository);

			}
		}

		[SRPropertyAttribute("CacheDurationPropertyName",
			Description = "CacheDurationPropertyDescription", SortPrefix = 20, Category = "RepositorySettingsCategoryName")]
		public TimeSpan CacheDuration
		{
			get
			{
				return this.objVGRepository.CacheDuration;
			}
			set
			{
				if (value == this.objVGRepository.CacheDuration)
					return;

				this.objVGRepository.CacheDuration = value;
				this.Runtime.Repository.UpdateRepository(this.objVGRepository);
				// After saving, the user is warned that all configuration files must be
				// regenerated; the regeneration itself is not started here.
				this.ShowMessage(SR.MustRegenerateAllConfigFiles, this.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning); ;

			}
		}

		[SRPropertyAttribute("GroupFriendlyInfoTitle"
			, Description = "GroupFriendlyInfoDescription", SortPrefix = 21, Category = "RepositorySettingsCategoryName"),
		TypeConverter(typeof(GroupFriendlyNameEnumTypeConverter))
		]
		public VGGroupFriendlyType GroupFriendlyName
		{
			get
			{
                // With no GroupDisplayInfo on the repository, the default enum value is reported.
                if(objVGRepository.GroupDisplayInfo != null)
				   return this.objVGRepository.GroupDisplayInfo.GroupFriendlyType;
                else
                { 
                    return default(VGGroupFriendlyType);
                }
			}
			set
			{
                // Unlike the other setters, this one does not skip an unchanged value. The
                // selection goes through the runtime, then GetRepository(true) runs.
                Runtime.Repository.UpdateGroupFriendlySelection(value);
                this.GetRepository(true);
			}
		}

		[SRPropertyAttribute("IsAllowedMultiUserProfilePropertyName",
			Description = "IsAllowedMultiUserProfilePropertyDescription", SortPrefix = 22, Category = "RepositorySettingsCategoryName")]
		public bool IsAllowedMultiUserProfile
		{
			get
			{
				return objVGRepository.IsAllowedMultiUserProfile;
			}
			set
			{
				if (value == this.objVGRepository.IsAllowedMultiUserProfile)
					return;

				// Confirmation is only asked when turning the option off while it is currently on.
				// Turning it on needs no confirmation.
				if (!value)
				{
					if (this.objVGRepository.IsAllowedMultiUserProfile == true)
					{
						DeleteNodeConfirmationForm objDeleteForm = new DeleteNodeConfirmationForm();
						objDeleteForm.Text = SR.IsAllowedMultiUserProfileConfirmationCaption;
						objDeleteForm.WarningMessage = SR.IsAllowedMultiUserProfileConfirmationDesc;

						DialogResult result = objDeleteForm.ShowDialog();
						// Any result other than OK leaves the setting as it was and nothing is
						// persisted.
						if (result != DialogResult.OK)
						{
							return;
						}
					}
				}

                this.objVGRepository.IsAllowedMultiUserProfile = value;

				this.Runtime.Repository.UpdateRepository(this.objVGRepository);

			}
		}

		[SRPropertyAttribute("RequiresUniqueEmailPropertyName",
			Description = "RequiresUniqueEmailPropertyDescription", SortPrefix = 23, Category = "RepositorySettingsCategoryName")]
		public bool RequiresUniqueEmail
		{
			get
			{
                return Runtime.PasswordPolicy.RequiresUniqueEmail;
			}
			set
			{
                if (value == Runtime.PasswordPolicy.RequiresUniqueEmail)
					return;

                // The warning box has only an OK button, so enabling the option always proceeds
                // after the user sees it.
                if(value)
                    MessageBox.Show(SR.RequireUniqueEmailWarning, SR.RequireUniqueEmailCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Password-policy settings are written on Runtime.PasswordPolicy and saved with
				// its Update call, not through the repository object. GetRepository(true) then
				// runs.
				Runtime.PasswordPolicy.RequiresUniqueEmail = value;
				Runtime.PasswordPolicy.Update();
				GetRepository(true);
			}
		}

		[SRPropertyAttribute("EndOfLicensePropertyName",
			Description = "EndOfLicensePropertyDescription", SortPrefix = 15, Category = "LicenseCategoryName")]
		public string EndOfLicense
		{
			get
			{
				// The displayed end is one minute before the stored end, so an end at midnight
				// shows as 23:59 of the previous day.
				if(License.IsLicenseExpirable)
				  return License.EndOfLicense.AddMinutes(-1).ToString("f");
				else
				 return SR.NeverExpire;
			}
		}

		[SRPropertyAttribute("MaxUserNumberPropertyName",
			Description = "MaxUserNumberPropertyDescription", SortPrefix = 20, Category = "LicenseCategoryName")]
		public string MaxUserNumber
		{
			get
			{
                // An unlimited license reports SR.Unlimited. So does a limited license whose
                // MaxUsers is exactly 16000000; any other count is shown as a number.
                if (License.IsLicenseLimited(UtcNow))
                {
                    int maxUser = License.MaxUsers(UtcNow);
                    if(maxUser == 16000000)
                    {
                        return SR.Unlimited;
                    }
                    else
                        return maxUser.ToString();
                }
                return SR.Unlimited;
                    
            }
		}

		[SRPropertyAttribute("LastModificationPropertyName",
			Description = "LastModificationPropertyDescription", SortPrefix = 95)]
		public virtual DateTime LastModification
		{
			get
			{
				// DateTime.MaxValue is returned when the node is disposed or has no repository
				// data.
				if (this.IsDisposed || this.objVGRepository == null)
					return DateTime.MaxValue;

				// The stored timestamp goes through ConvertTimeStampToLocalTime before display.
				return this.ConvertTimeStampToLocalTime(this.objVGRepository.LastModification);
			}
		}

		[SRPropertyAttribute("RequiresQuestionAndAnswerPropertyName",
			 Description = "RequiresQuestionAndAnswerPropertyDescription", SortPrefix = 15, Category = "MemberShipCategoryName")]
		public bool RequiresQuestionAndAnswer
		{
			get
			{
                return Runtime.PasswordPolicy.RequiresQuestionAndAnswer;
			}
			set
			{
				if (value == Runtime.PasswordPolicy.RequiresQuestionAndAnswer)
					return;

				Runtime.PasswordPolicy.RequiresQuestionAndAnswer = value;
				Runtime.PasswordPolicy.Update();
				GetRepository(true);
			}
		}

		[SRPropertyAttribute("EnablePasswordResetPropertyName",
			Description = "EnablePasswordResetPropertyDescription", SortPrefix = 20, Category = "MemberShipCategoryName")]public bool EnablePasswordReset
		{
			get
			{
                return Runtime.PasswordPolicy.EnablePasswordReset;
			}
			set
			{
				if (value == Runtime.PasswordPolicy.EnablePasswordReset)
					return;

                Runtime.PasswordPolicy.EnablePasswordReset = value;
				Runtime.PasswordPolicy.Update();
				GetRepository(true);
			}
		}

		/// <summary>
		/// The getter returns null when repository data is absent.
		/// </summary>
		internal VGLicenseRequestInfo LicenseRequestInfo
		{
            get
            {
                if(objVGRepository != null)
                return objVGRepository.LicenseRequestInfo;
                return null;
            }
			set
			{
				// The setter replaces the whole objVGRepository with the object returned by the
				// update. The property grid is then refreshed so every displayed value reflects
				// the new data.
				this.objVGRepository = this.Runtime.Repository.UpdateLicenseRequestInfo(value);
                RefreshProperties(true);
			}
		}

        /// <summary>
        /// Wraps DateTime.UtcNow; the license checks here pass it as the moment to evaluate.
        /// </summary>
        internal DateTime UtcNow
        {
            get
            {
                return DateTime.UtcNow;
            }
        }

        private bool _canPerformMaintenance;
		/// <summary>
		/// The stored flag is combined with IsConnectedAsMasterAdmin on each read, so setting it to
		/// true has no visible effect until the user is connected as master administrator.
		/// </summary>
		internal bool CanPerformMaintenance
		{
			get
			{
				// repository can be re-organized only if user is connected as master administrator
				return _canPerformMaintenance && this.IsConnectedAsMasterAdmin;
			}
			set
			{
				_canPerformMaintenance = value;
			}
		}

		/// <summary>
		/// The stored flag only counts while the node is connected; when disconnected this returns
		/// false even if the flag was set.
		/// </summary>
		internal bool CanReadEventLog
		{
			get
			{
				return _CanReadEventLog && this.IsConnected;
			}
			set
			{
				_CanReadEventLog = value;
			}
		}

		internal bool CanAddFederatedUser { get; set; }

		internal bool CanAddADFSServer { get; set; }

		internal bool CanReadADFSServer { get; set; }

        internal bool CanReadWebPortal { get; set; }

		internal bool CanReadApplication { get; set; }

		internal bool CanAddApplication { get; set; }

		internal bool CanCreateSharedRole { get; set; }

		internal bool CanAddNewModule { get; set; }

		/// <summary>
		/// True only when the id equals one of two fixed GUIDs written in the code.
		/// </summary>
		internal bool IsSampleFileRepoId(Guid sampleRepositoryId)
		{
			return (sampleRepositoryId == new Guid("fd1c3cda-9052-4e8f-8a30-9629fae94a58") || sampleRepositoryId == new Guid("3e217ce3-d0c9-4c39-984b-533fb4d55ac8"));
		}

		/// <summary>
		/// Compares this node's Id with the two fixed sample ids.
		/// </summary>
		internal bool IsSampleRepository
		{
			get { return this.IsSampleFileRepoId(this.Id); }
		}

		internal bool CanCreateUser { get; set; }

        private Talmerex.VisualGuard.Security.VGSecurityRuntime _defaultRuntime = null;

        private object _lockRuntimeClone = new object();

		internal Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.UserFolderNode UserFolder
		{
			get;
			private set;
		}

		internal Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.SharedRoleFolderNode SharedRoleFolder
		{
			get;
			private set;
		}

		internal Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.GroupFolderNode GroupFolder
		{
			get;
			private set;
		}

		internal PACSRuntime PacsRuntime;

		private VGEditor repositoryEditor;

		private bool isRepositoryDisconnectedDueToConnectionIssue;
		private bool blnMigrationNeeded;
		private bool blnMigrationCompletedSuccessfully;
		private string repositoryMigrationCode;


		internal MonitoringNode MonitoringNode
		{
			get;
			private set;
		}

		internal SettingsNode SettingsNode
		{
			get;
			private set;
		}

		private bool isDisconnecting;

		[SRPropertyAttribute("LicenseInformation",
			Description = "LicenseInformation", SortPrefix = 100, Category = "LicenseCategoryName")]
		public string KeyInformation
		{
			// Builds one text line per license feature flag that is true, as "Name=True, ";
			// features that are false are left out.
			get
			{
				StringBuilder strBuilder = new StringBuilder();

				//Credential mode
				bool allowWebConsole = this.License.AllowWebConsole;
				bool allowWindowsAccounts = this.License.AllowsWindowsAccounts;
				bool allowWindowsGroup = this.License.AllowsWindowsGroups;
				bool allowVGUser = this.License.AllowVGUser;
              
				
				//Deployment 
				bool allowDeployment = this.License.AllowDeploy;
				bool allowDeploymentKey = this.License.AllowDeployKey;

				// ADFS
				bool allowAdfs = this.License.AllowAdfsSystem;
				bool allowSqlAdvancedFeatures = this.License.AllowSqlAdvancedFeature;
                bool allowWebPortal = this.License.AllowWebPortal;

                // Envrionment
                bool allowDeveloppment = this.License.AllowDevelopmentEnvironment;

                // Dynamic
                bool allowDynamicPermission = this.License.AllowDynamicPermission;

                // Logging
                bool allowLogging = this.License.AllowAuditing;

				// Reporting
				bool allowReporting = this.License.AllowReporting;
				
				// VGGroup
				bool allowVGGroup = License.AllowVGGroup;

				// VGModules
				bool allowVGModules = License.AllowVGModule;

				// In-House Repository
				bool allowInHouseRepository = License.AllowPublicVGServer;

				// Private Repository
				bool allowPrivateVisualGuardRepository = License.AllowPrivateVGServer;

				// User Profile
				bool allowUserProfile = License.AllowUserProfile;

				// Module Id
				bool allowModuleIdentity = License.AllowVGModuleIdentity;

				// WebSSO
				bool allowWebSSO = License.AllowWebSSO;

				// PowerBuilder Support
				bool allowPowerBuilder = License.AllowPowerBuilder;
				// Identity server Support
				bool allowIdServer = License.AllowVGIdentityServer;

				// The license end date is shown in the long date format, unlike EndOfLicense,
				// which takes one minute off.
				strBuilder.AppendLine(String.Format("End Date={0}, ", License.EndOfLicense.ToLongDateString()));
				int maximumNoOfUser = License.MaxUsers(this.UtcNow);
				// A maximum of exactly 16000000 users prints SR.Unlimited. Any other count uses N0
				// grouping, so 1500 prints as "1,500" with a comma group separator.
				string maximumNoOfuserString = maximumNoOfUser == 16000000 ? SR.Unlimited : string.Format("{0:N0}", maximumNoOfUser);
				maximumNoOfuserString = string.Format("Maximum No. of Users={0},", maximumNoOfuserString);                
				
				strBuilder.AppendLine(maximumNoOfuserString);

				Int32 maximumNoOfApplications = License.SerialNumberMaxApplication;
				// Int32.MaxValue applications is treated as unlimited; any other count is
				// formatted like the user count.
				string maximumNoOfApplicationsString = maximumNoOfApplications == Int32.MaxValue ? SR.Unlimited : string.Format("{0:N0}", maximumNoOfApplications);
				maximumNoOfApplicationsString = string.Format("Maximum No. of Applications={0},", maximumNoOfApplicationsString);
				strBuilder.AppendLine(maximumNoOfApplicationsString);

				if (allowPrivateVisualGuardRepository)
				{
					strBuilder.AppendLine(String.Format("Allow VGServer={0}, ", allowPrivateVisualGuardRepository.ToString()));
				}

				if (allowWebConsole)
				{
					strBuilder.AppendLine(String.Format("Allow WebConsole={0}, ", allowWebConsole.ToString()));
				}
				if (allowWindowsAccounts)
				{
					strBuilder.AppendLine(String.Format("Allow WindowsAccount={0}, ", allowWindowsAccounts.ToString()));
				}
				if (allowWindowsGroup)
				{
					strBuilder.AppendLine(String.Format("Allow WindowsGroup={0}, ", allowWindowsGroup.ToString()));
				}
				if (allowVGUser)
				{
					strBuilder.AppendLine(String.Format("Allow VGUser={0}, ", allowVGUser.ToString()));
				}
				if (allowDeployment)
				{
					strBuilder.AppendLine(String.Format("Allow Deploy={0}, ", allowDeployment.ToString()));
				}
				if (allowDeploymentKey)
				{
					strBuilder.AppendLine(String.Format("Allow Deploy Key={0}, ", allowDeploymentKey.ToString()));
				}
				if (allowAdfs)
				{
					strBuilder.AppendLine(String.Format("Allow Adfs System={0}, ", allowAdfs.ToString()));
				}
				if (allowSqlAdvancedFeatures)
				{
					strBuilder.AppendLine(String.Format("Allow Sql AdvancedFeaturers={0}, ", allowSqlAdvancedFeatures.ToString()));
				}
                if (allowWebPortal)
                {
                    strBuilder.AppendLine(String.Format("Allow Web Portal={0}, ", allowWebPortal.ToString()));
                }
                if (allowDeveloppment)
                {
                    strBuilder.AppendLine(String.Format("Allow Development Environment ={0}, ", allowDeveloppment.ToString()));
                }

                if (allowDynamicPermission)
                {
                    strBuilder.AppendLine(String.Format("Allow Dynamic Permission={0}, ", allowDynamicPermission.ToString()));
                }

                if (allowLogging)
                {
                    strBuilder.AppendLine(String.Format("Allow Auditing={0}, ", allowLogging.ToString()));
                }
					if (allowReporting)
				{
					strBuilder.AppendLine(String.Format("Allow Reporting={0}, ", allowReporting.ToString()));
                }

				if (allowVGGroup)
				{
					strBuilder.AppendLine(String.Format("Allow VGGroup={0}, ", allowVGGroup.ToString()));
				}

				if (allowVGModules)
				{
					strBuilder.AppendLine(String.Format("Allow VGModule={0}, ", allowVGModules.ToString()));
				}

				if (allowInHouseRepository)
				{
					strBuilder.AppendLine(String.Format("Allow PublicVGServer={0}, ", allowInHouseRepository.ToString()));
				}

				if (allowPrivateVisualGuardRepository)
				{
					strBuilder.AppendLine(String.Format("Allow PrivateVGServer={0}, ", allowPrivateVisualGuardRepository.ToString()));
				}

                if (allowUserProfile)
				{
					strBuilder.AppendLine(String.Format("Allow User Profile={0}, ", allowUserProfile.ToString()));
				}

                if (allowModuleIdentity)
				{
					strBuilder.AppendLine(String.Format("Allow VG Identity Module={0}, ", allowModuleIdentity.ToString()));
				}
				if (allowWebSSO)
				{
					strBuilder.AppendLine(String.Format("Allow WebSSO={0}, ", allowWebSSO.ToString()));
				}
                if (allowPowerBuilder)
                {
                    strBuilder.AppendLine(String.Format("Allow PowerBuilder={0}, ", allowPowerBuilder.ToString()));
                }
				if (allowIdServer)
				{
					strBuilder.AppendLine(String.Format("Allow IdentityServer={0}, ", allowIdServer.ToString()));
				}
				// Check MFA License if exists to show some information
				var mfaLicense = this.Runtime.MFALicence;
				// MFA details appear only when an MFA license exists and its status is valid.
				// Otherwise a single notice line is added instead.
				if (mfaLicense != null && mfaLicense.Status == Talmerex.VisualGuard.Security.Repository.License.VGMFALicense.VGMFALicenseStatus.valid)
				{
					if (mfaLicense.AllowEmail)
					{
						strBuilder.AppendLine(String.Format("MFA Allow Email={0}, ", mfaLicense.AllowEmail.ToString()));
					}
					if (mfaLicense.AllowSMS)
					{
						strBuilder.AppendLine(String.Format("MFA Allow SMS={0}, ", mfaLicense.AllowSMS.ToString()));
					}
					strBuilder.AppendLine(String.Format("MFA End of License ={0}, ", mfaLicense.EndOfLicense.ToString()));
					strBuilder.AppendLine(String.Format("MFA License={0}, ", mfaLicense.SerialNumber));
                    strBuilder.AppendLine(String.Format("MFA Encryption Key ={0}, ", mfaLicense.EncryptionKeyDisplay));
                }
				else
				{
					strBuilder.AppendLine("MFA License is not available or expired");
				}

				// The trimmed length points at the last non-whitespace character, so only the
				// final comma is removed and the line break after it stays. For example, "...Key
				// =X, \r\n" ends up as "...Key =X \r\n". After the no-MFA notice, which has no
				// comma, nothing is removed.
				if (strBuilder.ToString().Trim().EndsWith(","))
				{
					strBuilder = strBuilder.Remove(strBuilder.ToString().Trim().Length - 1, 1);
				}
				return strBuilder.ToString();
			}
		}

		[SRPropertyAttribute("LicenseTypePropertyName",
								Description = "LicenseTypePropertyDescription", SortPrefix = 10, Category = "LicenseCategoryName"),
		TypeConverter(typeof(LicenseTypeConverter))]
		private Talmerex.VisualGuard.Security.Repository.License.VGLicenseType LicenseType
		{
			get
			{
				return License.SerialNumberLicenseType;
			}
		}

		[ReadOnlyAttribute(true)]
		public virtual bool IsConnected
		{
			// Only this class can change the connection state; outside code only reads it.
			get { return this._IsConnected; }
			private set { this._IsConnected = value; }
		}

		[Browsable(false)]
		internal virtual bool IsConnectedAsMasterAdmin
		{ get; private set; }

		[SRPropertyAttribute("PasswordPolicyInformationPropertyName",
			 Description = "PasswordPolicyInformationPropertyDescription", SortPrefix = 22, Category = "MemberShipCategoryName")]
		public string PasswordPolicyInformation
		{
			get
			{
				// The text is built each time from the current Runtime's password policy.
				return Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.PasswordPolicyInformation.GetPasswordPolicyMessage(Runtime);
			}
		}

        [Browsable(false)]
        internal virtual Version MinimumSupportedRuntimeVersion
        {
            // Returns the minimum supported version of the security runtime corresponding to the entities supported.
            get
            {
                // Reads the repository data without a null check, so it needs objVGRepository to
                // be set.
                return this.objVGRepository.MinimumSupportedRuntimeVersion;
            }
        }

        [SRPropertyAttribute("DefaultRepositoryNameDescriptionPropertyName",
            Description = "DefaultRepositoryNameDescriptionPropertyDrescription", SortPrefix = 10)]
        public virtual string RepositoryName
        {
            get
            {
                return this.objVGRepository.RepositoryName;
            }
            set
            {
                // Takes the same lock(this) that ApplicationNodes holds while it copies the child
                // list.
                lock (this)
                {
                    // Names that are empty or only whitespace are refused with a warning, and the
                    // current name stays unchanged.
                    if(value.Trim() != null && value.Trim() != string.Empty)
                    {
                        if (this.objVGRepository.RepositoryName == value)
                            return;

                        this.objVGRepository.RepositoryName = value;
                        this.UpdateRepository();
                    }
                    else
                    {
                        this.ShowMessage(SR.RepositoryNameNull,SR.RepositoryNameNull, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                   
                }
            }
        }

        bool _canEditMFAPasswordPolicy;
        private string _mfaSerialNumber;
        /// <summary>
        /// The setter always updates EditMFAPolicyVerb.Enabled, even when the value does not
        /// change, so that verb must already exist.
        /// </summary>
        internal bool CanEditMFAPasswordPolicy
        {
            get
            {
                return this._canEditMFAPasswordPolicy;
            }
            set
            {
                this._canEditMFAPasswordPolicy = value;
                this.EditMFAPolicyVerb.Enabled = value;
            }
        }
        


        [Browsable(false)]
		internal virtual bool CanEditPasswordPolicy
		{
			get
			{
				return _CanEditPasswordPolicy;
			}
			set
			{
				if (value == this._CanEditPasswordPolicy)
					return;

				this._CanEditPasswordPolicy = value;
				EditPasswordPolicyVerb.Enabled = this.CanEditPasswordPolicy;
			}
		}

        /// <summary>
        /// Hidden from the property grid; it is a plain flag with no link to the connection state,
        /// unlike CanReadEventLog.
        /// </summary>
        [Browsable(false)]
        internal virtual bool CanDeployRepository { get; set; }

        [Browsable(false)]
        internal virtual bool CanImportDeployFile { get; set; }
    }
}
