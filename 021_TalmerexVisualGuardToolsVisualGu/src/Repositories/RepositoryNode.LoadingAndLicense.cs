/*
 * Manages a repository node in the administration console tree: it loads the node's child folders,
 * works out what the signed-in administrator may do, and checks the repository licence. Several
 * flags shared across the class are set by InitializeAuthorizationVariables, including
 * CanCreateUser, IsReadOnly, IsConnectedAsMasterAdmin, IsPrintable and CanAddFederatedUser. The
 * add-user menu, the property grid rules, documentation output and the licence verbs all read
 * those flags. The cached objVGRepository supplies licence and authentication-mode data and is
 * written back through UpdateRepository during Save. Role choices made while creating a user are
 * merged into one set and granted in a single call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Drawing;
using System.Globalization;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.PACS.Runtime;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.License;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Security.IdentityModule;
using Diagnostics = System.Diagnostics;
using Talmerex.VisualGuard.Security.Module;
using VGTools = Talmerex.VisualGuard.Security.Tools;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	public abstract partial class RepositoryNode: SRNode, IContainerFolder
	{
        /// <summary>
        /// Builds the fixed list of add-user menu items, and enables each one from CanCreateUser
        /// combined with the authentication-mode flags the repository supports. As a side effect it
        /// stores the MFA result in CanAddMFAUser. Custom identity-module items go after the two
        /// Windows-account items and before the database-account item, and only when the node is
        /// connected and the AuthenticationModule flag is set.
        /// </summary>
        internal List<NodeMenuItem> GetMenuItemsToAddUsers()
        {
			List<NodeMenuItem> lstNodeMenuItem = new List<NodeMenuItem>();

            // A flag counts as supported only when its bit is set in the mask. The same bitwise
            // test is used for every mode below.
            bool allowCreateUserAction = CanCreateUser && (this.SupportedAuthenticationModes.Modes & VGAuthenticationMode.ExternalRepository) == VGAuthenticationMode.ExternalRepository;

            // Stays false unless the node is connected and an MFA licence object exists whose
            // encryption key is not the empty Guid.
            bool isMFALicence = false;
            if (IsConnected && Runtime.MFALicence != null)
            {
                try
                {
                    isMFALicence = Runtime.MFALicence.EncryptionKey != Guid.Empty;
                }
                catch (Exception ex)
                {
                    // A failure while reading the licence is only traced, so the MFA item is then
                    // shown disabled instead of the menu failing to build.
                    VGTrace.TraceException(ex);
                }               
            }

            CanAddMFAUser = CanCreateUser && isMFALicence && ((this.SupportedAuthenticationModes.Modes & VGAuthenticationMode.MFA) == VGAuthenticationMode.MFA);

            // Windows or Active Directory organizational-unit support enables both Windows-account
            // items below. The federated-user item uses the CanAddFederatedUser property instead,
            // which also needs at least one ADFS server.
            bool canAddFederatedUser = CanCreateUser && ((this.SupportedAuthenticationModes.Modes & VGAuthenticationMode.Windows) == VGAuthenticationMode.Windows || (this.SupportedAuthenticationModes.Modes & VGAuthenticationMode.ActiveDirectoryInternetOrganizationalUnit) == VGAuthenticationMode.ActiveDirectoryInternetOrganizationalUnit);

			// Shortcut keys are Ctrl+U, Ctrl+M, Ctrl+F, Ctrl+W, Alt+W and later Ctrl+D. Every item
			// uses InsertionPoint.First and is created even when disabled, so the menu layout
			// stays the same and only the enabled state changes.
			lstNodeMenuItem.Add(new NodeMenuItem(SR.AddUserMenuText, RepositoryActionCommands.AddUserAction.ToString(), this, (Keys.U | Keys.Control), SR.AddUserStatusBarText, InsertionPoint.First, allowCreateUserAction, NamedImage.CreateImage(new Bitmap(ImageResource.VGUserNode.ToBitmap()), "VGUserNode")));			
			lstNodeMenuItem.Add(new NodeMenuItem(RepositoryResources.CreatePasswordlessUserMenuText, RepositoryActionCommands.AddMFAUserAction.ToString(), this, (Keys.M | Keys.Control), RepositoryResources.CreatePasswordlessUserStatusBarText, InsertionPoint.First, CanAddMFAUser, NamedImage.CreateImage(new Bitmap(ImageResource.mfa_account_161.ToBitmap()), "MFAUserNode")));
            lstNodeMenuItem.Add(new NodeMenuItem(SR.AddNewFederatedUserMenuText, RepositoryActionCommands.AddFederatedUserAction.ToString(), this, (Keys.F | Keys.Control), SR.AddNewFederatedUserStatusBarText, InsertionPoint.First, CanAddFederatedUser, NamedImage.CreateImage(new Bitmap(ImageResource.FederatedUserNode.ToBitmap()), "FederatedUserNode")));
			lstNodeMenuItem.Add(new NodeMenuItem(SR.AddWindowsAccountMenuText, RepositoryActionCommands.AddWindowsAccountAction.ToString(), this, (Keys.W | Keys.Control), SR.AddWindowsAccountStatusBarText, InsertionPoint.First, canAddFederatedUser, NamedImage.CreateImage(new Bitmap(ImageResource.WindowsAccountNode.ToBitmap()), "WindowsAccountNode")));
            lstNodeMenuItem.Add(new NodeMenuItem(RepositoryResources.CreateWindowsAccountMenuText, RepositoryActionCommands.CreateWindowsAccountAction.ToString(), this, (Keys.W | Keys.Alt), RepositoryResources.CreateWindowsAccountStatusBarText, InsertionPoint.First, canAddFederatedUser, NamedImage.CreateImage(new Bitmap(ImageResource.WindowsAccountNode.ToBitmap()), "WindowsAccountNode")));

			if ((IsConnected) && ((this.SupportedAuthenticationModes.Modes & VGAuthenticationMode.AuthenticationModule) == VGAuthenticationMode.AuthenticationModule))
				foreach (NodeMenuItem objNodeMenuItem in GetCustomIdentityModuleMenuItems())
					lstNodeMenuItem.Add(objNodeMenuItem);
            // This item reads the supported modes from objVGRepository directly, not from the
            // node's SupportedAuthenticationModes wrapper used above.
            lstNodeMenuItem.Add(new NodeMenuItem(SR.AddDatabaseAccountMenuText,RepositoryActionCommands.AddDatabaseUserAction.ToString(), this,(Keys.D| Keys.Control), SR.AddDatabaseAccountStatusBarText,InsertionPoint.First, CanCreateUser && (objVGRepository.SupportedAuthenticationModes & VGAuthenticationMode.Database) == VGAuthenticationMode.Database, DatabaseRepositoryNode.DatabaseAccountCreateImage));
			return lstNodeMenuItem;
        }

		/// <summary>
		/// Returns one menu item per loaded identity module that provides a WinForms user-creator
		/// editor. If no current user is signed in, the list is empty.
		/// </summary>
		private List<NodeMenuItem> GetCustomIdentityModuleMenuItems()
		{
			List<NodeMenuItem> lstNodeMenuItem = new List<NodeMenuItem>();
            if (Runtime.Membership.GetUser() != null)
            {
                // Each module is handled inside its own try block, so a module that throws is
                // skipped and the rest still get their items.
                foreach (VGIdentityModule module in VGConsoleModuleHelper.LoadIdentityModules(true))
                {
                    try
                    {
                        bool allowCreateUserCustomUserAction = false;
                        // Modules without the WinForms creator interface, or whose editor is null,
                        // add nothing.
                        if (module is VGIIdentityModuleUserCreatorEditorUIWinProvider)
                        {
                            VGIIdentityModuleUserCreatorEditorUIWinProvider winProvider = (VGIIdentityModuleUserCreatorEditorUIWinProvider)module;
                            string menuText = String.Format("Add {0} User", module.ModuleName);
                            var editor = winProvider.GetUserCreatorEditorForWinForm();
                            if (editor != null)
                            {
                                NamedImage namedImg = NamedImage.CreateImage(new Bitmap(editor.GetFormIcon().ToBitmap()), menuText);
                                // The command joins the action name and the module name with a
                                // semicolon, so whoever handles the command can tell which module
                                // should create the user.
                                string command = RepositoryActionCommands.AddCustomUserAction.ToString() + ";" + module.Name;
                                // Custom-user creation also needs the licence to allow modules, on
                                // top of the CanCreateUser flag.
                                allowCreateUserCustomUserAction = CanCreateUser && Runtime.Licence.AllowVGModule;
                                // A direct cast, so a module that does not implement the
                                // create-user interface throws here and is skipped by the catch
                                // below.
                                VGIIdentityModuleCreateUser handler = (VGIIdentityModuleCreateUser)module;
                                Talmerex.VisualGuard.Security.Common.Keys keyToAdd = handler.GetCreateUserShortcutKeys();
                                // The module's key value is mapped to a WinForms Keys value by its
                                // name. A name that Keys does not define makes Enum.Parse throw,
                                // and the module is skipped.
                                Keys keys = (Keys)Enum.Parse(typeof(Keys), keyToAdd.ToString());
                                NodeMenuItem nodeMenu = new NodeMenuItem(menuText, command, this, keys, handler.GetCreateUserStatusBarMessage(), InsertionPoint.First, allowCreateUserCustomUserAction, namedImg);
                                lstNodeMenuItem.Add(nodeMenu);
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
			return lstNodeMenuItem;
		}

        /// <summary>
        /// Saves only when the node has a parent: it copies the display name into the configuration
        /// data, pushes objVGRepository to storage and then saves the parent. The change event is
        /// raised either way, including for a node without a parent.
        /// </summary>
        public override void Save()
        {
            string repositoryName;

            if (Parent != null)
            {
                RepositoryConfigurationData.Name = this.Name;

                repositoryName = RepositoryConfigurationData.Name;

                // The trailing-number handling runs only when a "(" appears after the first
                // character, more than three characters before the end, and the name ends with
                // ")".
                int repositoryNameIndice = repositoryName.LastIndexOf("(");
                if (repositoryNameIndice > 0 && repositoryNameIndice < repositoryName.Length - 3)
                {
                    if (repositoryName.Substring(repositoryName.Length - 1) == ")")
                    {
                        // Suppose that last value, between parentheses, is number
                        int numberToIndice = -1;
                        try
                        {
                            // If the text cannot be parsed, numberToIndice stays at -1 and the
                            // name is left as it is.
                            numberToIndice = Int32.Parse(repositoryName.Substring(repositoryNameIndice + 2, repositoryName.Length - (repositoryNameIndice + 2)), NumberStyles.Integer, CultureInfo.CurrentUICulture.NumberFormat);
                        }
                        catch (FormatException)
                        {
                            // Noting to do
                        }
                        if (numberToIndice > 0)
                        {
                            repositoryName = repositoryName.Substring(0, repositoryNameIndice);
                        }
                    }
                }
                // The repository is written before the parent saves, so the parent's save follows
                // the updated repository data.
                UpdateRepository();
                Parent.Save();
            }
            this.OnChanged(new NodeChangedEventArgs(NodeChangedAction.REMOTE_CHANGE, this, this.Parent, true));
        }

		/// <summary>
		/// Creates the editor lazily on first request and then reuses the same instance. Once the
		/// node is disposed it returns null.
		/// </summary>
		public override VGEditor GetEditor()
		{
            if (this.IsDisposed)
                return null;
            if (repositoryEditor == null)
                repositoryEditor = new RepositoryEditor(this);
			return repositoryEditor;
		}

        /// <summary>
        /// Applies read-only and visibility rules on top of the base descriptor setup, so it has to
        /// run after the base call.
        /// </summary>
        protected override void SetPropertyDescriptor(SRPropertyDescriptor prop)
        {
            base.SetPropertyDescriptor(prop);
			// For a non writable repository, we have to make some properties ReadOnly.
			if (IsReadOnly && !prop.IsReadOnly)
			{
				if (prop.Name == "RequiresQuestionAndAnswer")
				{
					prop.SetReadOnly(true);
				}
				if (prop.Name == "RequiresUniqueEmail")
				{
					prop.SetReadOnly(true);
				}
				if (prop.Name == "EnablePasswordReset")
				{
					prop.SetReadOnly(true);
				}
				if (prop.Name == "SerialNumber")
				{
					// #375749 : SerialNumber is updatable for MasterAdministrator
					prop.SetReadOnly(true);
				}
				if (prop.Name == "UseUpdateMethod")
				{
					prop.SetReadOnly(true);
				}
				if (prop.Name == "AllowsToRenameUser")
				{
					prop.SetReadOnly(true);
				}
				if (prop.Name == "SupportedAuthenticationModes")
				{
					prop.SetReadOnly(true);
				}
				if (prop.Name == "RepositoryName")
				{
					prop.SetReadOnly(true);
				}
				if (prop.Name == "LogEnabled")
				{
					prop.SetReadOnly(true);
				}
				if (prop.Name == "GroupDisplayInformation")
				{
					// #375749 : GroupDisplayInformation is updatable for MasterAdministrator
					prop.SetReadOnly(true);
				}
				if (prop.Name == "CacheDuration")
				{
					// #375749 : CacheDuration is updatable for MasterAdministrator
					prop.SetReadOnly(true);
				}
			}
			// #375749 : CacheDuration is updatable for MasterAdministrator
			if (prop.Name == "CacheDuration" &&
				IsConnectedAsMasterAdmin == true)
			{
				prop.SetReadOnly(false);
			}
			// #375749 : GroupDisplayInformation is updatable for MasterAdministrator
			if (prop.Name == "GroupDisplayInformation" &&
				IsConnectedAsMasterAdmin == true)
			{
				prop.SetReadOnly(false);
			}
			// #375749 : SerialNumber is updatable for MasterAdministrator
			if (prop.Name == "SerialNumber" &&
				IsConnectedAsMasterAdmin == true)
			{
				prop.SetReadOnly(false);
			}
			// For anyone who is not a master administrator, the migration code is hidden from the
			// grid rather than made read-only.
			if (prop.Name == "RepositoryMigrationCode" &&
				IsConnectedAsMasterAdmin == false)
			{
				prop.SetBrowsable(false);
			}
        }

        /// <summary>
        /// Does nothing unless IsPrintable is set. When it runs, it always adds the
        /// new-page-per-chapter option to whatever options the caller passed.
        /// </summary>
        public override void GenerateDocumentationUsingAPI(string filepath, VGTools.Documentation.iTextSharp.PageSize Pagesize, VGTools.Documentation.VGDocumentationItem DocumentationOptions)
        {
            if (IsPrintable)
            {
                DocumentationOptions |= VGTools.Documentation.VGDocumentationItem.StartEachChapterOnANewPage;
                CommonUIHelperFunctions.GenerateDocumentation(this.Runtime, filepath, Pagesize, DocumentationOptions);
            }
        }

        /// <summary>
        /// Returns false as soon as one user has an empty email, or an email already seen earlier;
        /// otherwise it returns true. An empty user collection yields true. Duplicates are found
        /// with the list's default string equality, so emails that differ only in case are treated
        /// as distinct.
        /// </summary>
        private bool CheckAllEmailsAreUnique()
        {
			List<string> lstEmails = new List<string>();
			VGMembershipUserCollection objVGMembershipUserCollection;

			objVGMembershipUserCollection = Runtime.Membership.GetAllUsers();
            foreach (VGMembershipUser objVGMembershipUser in objVGMembershipUserCollection)
            {
                if ((objVGMembershipUser.Email == String.Empty) ||
                    (objVGMembershipUser.Email.Length == 0) ||
                    (lstEmails.Contains(objVGMembershipUser.Email)))
                {
                    return false;
                }
                lstEmails.Add(objVGMembershipUser.Email);
            }

            return true;
        }

        #region Manage License Key
        /// <summary>
        /// Runs once the node is connected. Depending on the licence it either ends the session
        /// (express edition) or shows at most one warning. It can also lock some features and
        /// request a licence key. Last, it collects a key that is ready for a pending request.
        /// Expiry and the user limits are measured against the storage's own clock, not the local
        /// machine time.
        /// </summary>
        private void CheckRepositoryLicense()
        {
            DateTime StorageTime = Runtime.Repository.GetStorageTime();
            int LicenseMaxUsers = objVGRepository.LicenseMaxUsers;
            VGLicenseType licenseType = objVGRepository.LicenseType;
            bool isLicenseExpired = StorageTime >= objVGRepository.LicenseExpirationDate;
            int NumberOfUsers = Runtime.Membership.Count;
            bool isEval = License.IsEval(StorageTime);

            // For a Teacher repository, we do not check the license
            if (licenseType == VGLicenseType.Teacher && IsSampleRepository)
            {
                return;
            }
            // Express edition with a Teacher licence on a non-sample repository: if no key request
            // exists yet, the user must request one now. Declining, or a request that fails,
            // disconnects the node and returns early.
            if (CommonUIHelperFunctions.IsVGExpressEdition && !IsSampleRepository && LicenseType == VGLicenseType.Teacher)
            {
                if (LicenseRequestInfo == null || LicenseRequestInfo.Status == VGLicenseRequestInfo.RequestStatus.NotRequested)
                {
                    bool askToQuit = true;
                    if (MessageBox.Show(SR.DoYouWantToRequestExpressLic, SR.RequestExpressEditionTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        if (RequestLicenseKey())
                        {
                            askToQuit = false;
                        }
                    }
                    if (askToQuit)
                    {
                        DisconnectRepository();
                        return;
                    }
                }
            }
            else
            {
                // L'interface VG Console d'administration vérifie aussi les informations de version de licence. La signature de la valeur du champ VGClientDevelopmentVersion de la licence est contrôlée.
                // En cas de licence invalide, un message s'affiche au moment de la connexion à un référentiel. Lors de la création d'un nouveau référentiel, le message s'affiche directement.
                if (licenseType == VGLicenseType.NoLicence)
                {
                    ShowMessage(SR.InvalidLicenseData(SR.VisualGuardSupportEmail));
                }
                else if (!License.IsLicenseVersionValid)
                {
                    ShowMessage(SR.InvalidLicenseVersion, SR.InvalidLicenseVersionReason);
                }
                else if (isLicenseExpired)
                {
                    ShowMessage(SR.LicenseExpired);
                }
                else if (License.IsLicenseExpirable && License.EndOfLicense.Subtract(StorageTime).Days < 20)
                {
                    int DaysBeforeExpiration = License.EndOfLicense.Subtract(StorageTime).Days;
                    string Message = (DaysBeforeExpiration == 0) ? SR.LicenseWillExpireToday : SR.LicenseWillExpire(DaysBeforeExpiration);
                    ShowMessage(Message);
                }
                else if (License.IsLicenseLimited(StorageTime))
                {
                    if (LicenseMaxUsers < NumberOfUsers)
                    {
                        ShowMessage(SR.NumberOfUserExceedsMaxUser((NumberOfUsers - LicenseMaxUsers)));
                    }
                    else if (LicenseMaxUsers == NumberOfUsers)
                    {
                        ShowMessage(SR.MaxUserHasBeenReached(LicenseMaxUsers));
                    }
                    else if (!isEval && ((LicenseMaxUsers < 10 && LicenseMaxUsers - NumberOfUsers == 1) || LicenseMaxUsers - NumberOfUsers < 3))
                    {
                        ShowMessage(SR.MaxUserWillBeReached(NumberOfUsers, LicenseMaxUsers), DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if ((licenseType == VGLicenseType.NoLicence || LicenseMaxUsers < NumberOfUsers) || (isLicenseExpired) || !License.IsLicenseVersionValid)
                {
                    // When this branch is reached, password-policy editing, deployment and
                    // shared-role creation are switched off on top of the flags set at connection.
                    CanEditPasswordPolicy = false;
                    CanDeployRepository = false;
                    CanCreateSharedRole = false;

                    if (IsConnectedAsMasterAdmin)
                    {
                        // A new request is offered only when a request record exists and is not
                        // already waiting for its key.
                        if (LicenseRequestInfo != null && LicenseRequestInfo.Status != VGLicenseRequestInfo.RequestStatus.WaitingKey)
                        {
                            if (MessageBox.Show(SR.DoYouWantToRequestNewLic, SR.RequestLicenseKeyMenuText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                RequestLicenseKey();
                            }
                        }
                    }
                }
                // A master administrator on a Teacher licence with no request made yet gets a key
                // request without being asked.
                if (licenseType == VGLicenseType.Teacher && IsConnectedAsMasterAdmin)
                {
                    if (LicenseRequestInfo == null || LicenseRequestInfo.Status == VGLicenseRequestInfo.RequestStatus.NotRequested)
                    {
                        RequestLicenseKey();
                    }
                }
            }

            // En début de connexion, nous vérifions si une clé est en cours de délivrance.
            // Nous vérifions également que l'utilisateur est Master Administrateur La 
            // requête de vérification peut prendre du temps.
            string requestId = string.Empty;
            if (objVGRepository.LicenseRequestInfo != null)
            {
                requestId = objVGRepository.LicenseRequestInfo.RequestId;
            }
            // The pending-request lookup needs a request id, a master administrator and an
            // internet connection. Any failure in the remote status call is swallowed, so
            // connecting goes ahead without the key.
            if (!string.IsNullOrEmpty(requestId) && IsConnectedAsMasterAdmin && PacsRuntime.HasInternetConnection())
            {
				try
				{
					if (PacsRuntime.GetStatusByRequestIdentifier(requestId) == Talmerex.PACS.Runtime.Model.KeyStatus.KeyAvailable)
					{
						GetLicenseKey();
					}
				}
				catch(Exception )
				{
				}
            }

        }
        #endregion

        /// <summary>
        /// Order matters here: child nodes must exist before the UI is refreshed and before node
        /// references are resolved against them.
        /// </summary>
        private void LoadRepository()
        {
            this.LoadRepositoryContent();
            this.RefreshUI();
            this.ResolveNodeReferences();
        }
        
        /// <summary>
        /// Adds the child nodes in a fixed order while a wait cursor is shown: monitoring (only
        /// when the administrator may access it), groups, shared roles, users, one node per
        /// application, and settings last.
        /// </summary>
        private void LoadRepositoryContent()
        {
			using (new WaitCursor())
			{
				// #660711
				if (Runtime.Administration.CanAccessMonitoringFeature())
				{
						MonitoringNode = new MonitoringNode(this);
						this.AddNode(MonitoringNode, false);
				}
			
				GroupFolder = new GroupFolderNode(this, Runtime);
				this.AddNode(GroupFolder, false);

				SharedRoleFolder = new SharedRoleFolderNode(this, Runtime);
				this.AddNode(SharedRoleFolder, false);

				UserFolder = new UserFolderNode(Runtime);
				this.AddNode(UserFolder, false);

				foreach (VGApplication objVGApplication in Runtime.Application.GetAllApplications())
				{
					ApplicationNode application = ApplicationNode.Create(this, objVGApplication, "4");

					this.AddNode(application, false);
				}
						
				SettingsNode = new SettingsNode(this);
				this.AddNode(SettingsNode, false);
			}
        }

        /// <summary>
        /// Sets every permission flag from the runtime's administration checks. While
        /// disconnecting, not connected, or without a principal, it turns everything off and marks
        /// the node read-only, so the menus and property rules built from these flags then offer
        /// nothing.
        /// </summary>
        private void InitializeAuthorizationVariables()
        {
			if (isDisconnecting == true ||
				Runtime.Principal == null ||
				Runtime == null || !IsConnected)
			{
				CanPerformMaintenance = false;
				// #470843
				CanAddNewModule = false;
				// #546150
				CanEditMFAPasswordPolicy = false;

				IsConnectedAsMasterAdmin = false;
				IsRenamable = false;
				IsReadOnly = true;
				CanEditPasswordPolicy = false;
				CanDeployRepository = false;
				IsDeletable = false;
				CanAddApplication = false;
				CanCreateSharedRole = false;
				CanCreateUser = false;
				CanReadEventLog = false;
				CanReadADFSServer = false;
				CanReadWebPortal = false;
				CanAddFederatedUser = false;
				CanAddADFSServer = false;
				CanImportDeployFile = false;
			}
			else
			{
				//CanPerformMaintenance n'est pas permis lorsque le référentiel est en mode distant
				CanPerformMaintenance = Runtime.ConnectionType == VGConnectionType.Local;
				CanImportDeployFile = Runtime.Administration.CanImportDeployement();

				// #470843
				CanAddNewModule = Runtime.Administration.CanAddModule();
				IsConnectedAsMasterAdmin = Runtime.Principal.IsInRole(VGRoleId.MasterAdministratorRole.RoleId);
				IsPrintable = Runtime.Administration.CanGenerateDocumentation();
				bool canUpdateRepository = Runtime.Administration.CanUpdateRepository();
				IsRenamable = canUpdateRepository;
				// Renaming and writability both come from the same update permission, so the two
				// always agree.
				IsReadOnly = !canUpdateRepository;
				CanEditPasswordPolicy = Runtime.Administration.CanUpdatePasswordPolicy();
				CanDeployRepository = Runtime.Administration.CanDeployRepository();
				IsDeletable = Runtime.Administration.CanDeleteRepository();
				CanAddApplication = Runtime.Administration.CanCreateAndReadApplication();
				// #546150
				CanEditMFAPasswordPolicy = Runtime.Administration.CanUpdateMFAPolicy();

				//328881
				CanReadADFSServer = Runtime.Administration.CanReadAdfsServer();
				CanReadWebPortal = Runtime.Administration.WebPortal.CanReadWebPortal();
				CanAddADFSServer = Runtime.Administration.CanCreateAdfsServer();

				#region check for CreatorList
				// 376124 : #CreateUserAction
				// the checkbox will enabled if the connected user can do one of this actions : CreateUser, CreateUserWithGroup

				CanCreateSharedRole = Runtime.Administration.CanCreateSharedRoles();
				// A user can be created with the direct right, or with the right to create a user
				// inside a group together with the right to read groups.
				CanCreateUser = Runtime.Administration.CanCreateUser() ||
								(Runtime.Administration.CanCreateUserWithGroup() &&
								 Runtime.Administration.CanReadGroup());

				#endregion

				// For event logs
				// Check if there is one application for which the administrator can read logs
				foreach (ApplicationNode currentApp in this.ApplicationNodes)
				{
					if ((currentApp != null) && (Runtime.Administration.CanReadEventLog(currentApp.objVGApplication)))
					{
						CanReadEventLog = true;
						break;
					}
				}

				//CanAddFederatedUser is enabled when CanCreateUser is enabled and CanReadADFSServer is enabled and there is at least one ADFSServer defined
				if (CanCreateUser && CanReadADFSServer)
				{
					CanAddFederatedUser = Runtime.AdfsServers.GetAllAdfsServer().Count > 0;
				}
				else
				{
					CanAddFederatedUser = false;
				}
			}
        }

        private void UpdateRepository()
        {
            Runtime.Repository.UpdateRepository(this.objVGRepository);
        }

        /// <summary>
        /// Returns the cached repository. When the argument is true, it first reloads the
        /// repository from the runtime and replaces the cache.
        /// </summary>
        private VGRepository GetRepository(bool IsRefreshedRepository)
        {
            if (IsRefreshedRepository)
                this.objVGRepository = Runtime.Repository.GetCurrentRepository();
            return this.objVGRepository;
        }

        /// <summary>
        /// Disconnected: removes all three licence-key verbs. Connected with a request waiting for
        /// its key: shows get-key and cancel but not request. Connected otherwise: shows only
        /// request. The verbs are enabled only for a master administrator, and properties are
        /// refreshed at the end so the change becomes visible.
        /// </summary>
        private void ChangeRequestLicenseVerbs()
        {
            if (!IsConnected)
            {
                if (Verbs.Contains(RequestKeyVerb))
                {
                    this.RemoveVerb(this.RequestKeyVerb);
                }
                if (Verbs.Contains(GetKeyVerb))
                {
                    this.RemoveVerb(this.GetKeyVerb);
                }
                if (Verbs.Contains(CancelRequestKeyVerb))
                {
                    this.RemoveVerb(this.CancelRequestKeyVerb);
                }
            }
            else
            {
                VGLicenseRequestInfo licRequest = this.LicenseRequestInfo;
				RequestKeyVerb.Enabled = IsConnectedAsMasterAdmin;
				GetKeyVerb.Enabled = IsConnectedAsMasterAdmin;
				CancelRequestKeyVerb.Enabled = IsConnectedAsMasterAdmin;
                if (licRequest != null && licRequest.Status == VGLicenseRequestInfo.RequestStatus.WaitingKey)
                {
                    if (Verbs.Contains(RequestKeyVerb))
                    {
                        this.RemoveVerb(this.RequestKeyVerb);
                    }
                    if (!Verbs.Contains(GetKeyVerb))
                    {
                        this.AddVerb(this.GetKeyVerb);
                    }
                    if (!Verbs.Contains(CancelRequestKeyVerb))
                    {
                        this.AddVerb(this.CancelRequestKeyVerb);
                    }
                }
                else
                {
                    if (!Verbs.Contains(RequestKeyVerb))
                    {
                        this.AddVerb(this.RequestKeyVerb);
                    }
                    if (Verbs.Contains(GetKeyVerb))
                    {
                        this.RemoveVerb(this.GetKeyVerb);
                    }
                    if (Verbs.Contains(CancelRequestKeyVerb))
                    {
                        this.RemoveVerb(this.CancelRequestKeyVerb);
                    }
                }
            }
            this.RefreshProperties();
        }

		/// <summary>
		/// Keeps the last mode only if it is among the supported flags. Adfs also needs at least
		/// one configured server. Otherwise the result is None.
		/// </summary>
		private VGAuthenticationMode GetLastSelectedAuthenticationMode(VGAuthenticationMode _LastMode, VGAuthenticationMode _SupportedAuthModes)
		{
			VGAuthenticationMode newMode = VGAuthenticationMode.None;

			// For example, with Windows and Adfs supported and Adfs as the last mode, the result
			// is None when no ADFS server is configured. A last mode of None passes this bit test
			// with an all-clear mask and still ends as None.
			if ((_SupportedAuthModes & _LastMode) == _LastMode)
			{
				// VGAuthenticationMode.AuthenticationModule is always autorzed.
				if (_LastMode == VGAuthenticationMode.AuthenticationModule)
				{
					newMode = _LastMode;
				}
				else if (_LastMode == VGAuthenticationMode.Adfs)
				{
					// #328881
					if (Runtime.AdfsServers.GetAllAdfsServer().Count > 0)
					{
						newMode = _LastMode;
					}
					else
					{
						newMode = VGAuthenticationMode.None;
					}
				}
				else
				{
					newMode = _LastMode;
				}
			}
			else
			{
				newMode = VGAuthenticationMode.None;
			}

			return newMode;
		}

		/// <summary>
		/// Ignores the repository's settings and always returns the All mask.
		/// </summary>
		private VGAuthenticationMode SelectAuthenticationModeFromSupported()
		{
			return VGAuthenticationMode.All;
		}
		
		//Enregistrement des roles apres la creation d'un user dans le repertoire
		internal void SaveSelectedRolesForUser(VGMembershipUser newUser, VGUserRoles objVGUserRoles)
		{

			// Apply appRolesToGrant-appRolesToRevoke App roles to user
			foreach (RoleEntity objChoosedApplicationRole in objVGUserRoles.lstApplicationRolesToGrantRevoke.Values)
			{
				switch (objChoosedApplicationRole.objRoleStatus)
				{
					case RoleStatus.Granted:
						if (!objVGUserRoles.lstSelectedRolesForUser.ContainsKey(objChoosedApplicationRole.objVGRole.RoleId.AppId.ToString() + objChoosedApplicationRole.objVGRole.RoleId.RoleId.ToString()))
						{
							objVGUserRoles.lstSelectedRolesForUser.Add(objChoosedApplicationRole.objVGRole.RoleId.AppId.ToString() + objChoosedApplicationRole.objVGRole.RoleId.RoleId.ToString(), objChoosedApplicationRole.objVGRole);
						}
						break;
					case RoleStatus.Revoked:
						if (objVGUserRoles.lstSelectedRolesForUser.ContainsKey(objChoosedApplicationRole.objVGRole.RoleId.AppId.ToString() + objChoosedApplicationRole.objVGRole.RoleId.RoleId.ToString()))
						{
							objVGUserRoles.lstSelectedRolesForUser.Remove(objChoosedApplicationRole.objVGRole.RoleId.AppId.ToString() + objChoosedApplicationRole.objVGRole.RoleId.RoleId.ToString());
						}
						break;
				}
			}
			// Apply sharedRolesToGrant-sharedRolesToRevoke Shared roles to user
			foreach (RoleEntity objChoosedSharedRole in objVGUserRoles.lstSharedRolesToGrantRevoke.Values)
			{
				switch (objChoosedSharedRole.objRoleStatus)
				{
					case RoleStatus.Granted:
						if (!objVGUserRoles.lstSelectedRolesForUser.ContainsKey(objChoosedSharedRole.objVGRole.RoleId.AppId.ToString() + objChoosedSharedRole.objVGRole.RoleId.RoleId.ToString()))
						{
							objVGUserRoles.lstSelectedRolesForUser.Add(objChoosedSharedRole.objVGRole.RoleId.AppId.ToString() + objChoosedSharedRole.objVGRole.RoleId.RoleId.ToString(), objChoosedSharedRole.objVGRole);
						}
						break;
					case RoleStatus.Revoked:
						if (objVGUserRoles.lstSelectedRolesForUser.ContainsKey(objChoosedSharedRole.objVGRole.RoleId.AppId.ToString() + objChoosedSharedRole.objVGRole.RoleId.RoleId.ToString()))
						{
							objVGUserRoles.lstSelectedRolesForUser.Remove(objChoosedSharedRole.objVGRole.RoleId.AppId.ToString() + objChoosedSharedRole.objVGRole.RoleId.RoleId.ToString());
						}
						break;
				}
			}
			//lstSelectedRolesForUser contient tous les roles a affecter a cet utilisateur
			if (objVGUserRoles.lstSelectedRolesForUser.Count > 0)
			{
				Runtime.Roles.AddUserToRoles(newUser, objVGUserRoles.lstSelectedRolesForUser.Values);
			}
		}
    }
}
