/*
 * Builds the repository node of the console tree: it keeps the repository's configuration data,
 * tracks whether the node is connected, exposes licence and MFA key properties to the property
 * grid and turns menu command strings into repository actions. OnConnected marks the node as
 * connected and enables the policy and MFA verbs. It then loads the repository, checks the licence
 * and raises Connected. OnDisconnected saves UI state, raises Disconnected, drops the runtime and
 * disables the policy verbs. IsConnected is the shared switch: IsReadOnly and IsPrintable read it,
 * so anything that depends on them only changes once a connect or disconnect has run. MenuAction
 * parses each command and, after actions that change users, applications or licence requests, asks
 * for the context menu to be rebuilt.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.License;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Management.Instrumentation;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Role;
using System.Linq;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	/// <summary>
	/// Represents a repository node
	/// </summary>
	public abstract partial class RepositoryNode : SRNode, IContainerFolder
	{
		#region Properties

		/// <summary>
		/// Configuration record that is persisted for this repository; the private setter is only
		/// used by the constructor.
		/// </summary>
		[Browsable(false)]
		internal virtual VGRepositoryData RepositoryConfigurationData
		{
			get
			{
				// The stored name is overwritten with the node's current Name on every read, so
				// anyone saving this record gets a rename made in the tree without a separate sync
				// step.
				_RepositoryConfigurationData.Name = Name;
				return _RepositoryConfigurationData;
			}

			private set
			{
				_RepositoryConfigurationData = value;
			}
		}

		#endregion

		#region De/Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="data">Repository configuration data</param>
		protected RepositoryNode(VGRepositoryData data)
		{
			// A null argument is rejected before any state is set, because the verbs and Name
			// below all read from it.
			VGArgumentValidation.CheckForNullReference(data, "data");

			RepositoryConfigurationData = data;
			Name = data.Name;
			// A new node starts disconnected, so its default (double-click) action is connecting;
			// OnConnected later switches this to disconnecting.
			this.DefaultAction = RepositoryActionCommands.ConnectRepositoryAction.ToString();

			// The three licence-key verbs are created disabled and are not passed to AddVerb in
			// this constructor; ChangeRequestLicenseVerbs, called on connection, is what decides
			// their state.
			RequestKeyVerb = new NodeDesignerVerb(this, RepositoryActionCommands.RequestLicenseKeyAction.ToString(), SR.RequestLicenseKeyMenuText);
			RequestKeyVerb.Enabled = false;

			GetKeyVerb = new NodeDesignerVerb(this, RepositoryActionCommands.GetLicenseKeyAction.ToString(), SR.GetLicenseKeyMenuText);
			GetKeyVerb.Enabled = false;

			CancelRequestKeyVerb = new NodeDesignerVerb(this, RepositoryActionCommands.CancelRequestAction.ToString(), SR.CancelRequestMenuText);
			CancelRequestKeyVerb.Enabled = false;

			// Every verb starts disabled because the permissions it depends on can only be known
			// after connecting.
			EditPasswordPolicyVerb = new NodeDesignerVerb(this, RepositoryActionCommands.EditPasswordPolicyAction.ToString(), SR.PasswordPolicyMenuText);
			EditPasswordPolicyVerb.Enabled = false;

			RefreshMFALicenseVerb = new NodeDesignerVerb(this, RepositoryActionCommands.RefreshMFALicense.ToString(), Repositories.ResourceFiles.RepositoryResources.RefreshMFALicense);
			RefreshMFALicenseVerb.Enabled = false;

			EditMFAPolicyVerb = new NodeDesignerVerb(this, RepositoryActionCommands.EditMFAPolicyAction.ToString(), Repositories.ResourceFiles.RepositoryResources.EditRepositoryMFAPolicy);
			EditMFAPolicyVerb.Enabled = false;

			// Only the password policy, MFA policy and MFA licence refresh verbs are registered on
			// the node here.
			AddVerb(EditPasswordPolicyVerb);
			AddVerb(EditMFAPolicyVerb);
			AddVerb(RefreshMFALicenseVerb);
		}
		#endregion

		#region Methods

		public virtual DateTime ConvertTimeStampToLocalTime(DateTime value)
		{
			// Conversion is delegated to the connected runtime's cache, so this needs a live
			// Runtime.
			return Runtime.Cache.GetLocalTime(value);
		}

		public virtual List<NodeMenuItem> GetFolderMenuItems(FolderNode folder, bool allowsToRename, bool enablesGotoDefinition)
		{
			// Only the user folder gets items; for any other folder the list comes back empty.
			var items = new List<NodeMenuItem>();

			if (folder == UserFolder)
			{
				// Authorization flags are refreshed first so CanCreateUser and CanReadADFSServer
				// reflect the current session.
				InitializeAuthorizationVariables();

				if (CanCreateUser && CanReadADFSServer)
				{
					// Federated users need both permissions and at least one configured ADFS
					// server; for example, with the permissions but zero servers
					// CanAddFederatedUser becomes false.
					CanAddFederatedUser = Runtime.AdfsServers.GetAllAdfsServer().Count > 0;
				}
				else
				{
					CanAddFederatedUser = false;
				}

				items.Add(new NodeMenuItem(SR.RefreshMenuText, RepositoryActionCommands.RefreshUsersAction.ToString(), this, Keys.F5, SR.RefreshStatusBarText, InsertionPoint.New, true, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));
				items.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.New));

				// The add-user entries follow the refresh item and separator, in the order
				// GetMenuItemsToAddUsers yields them.
				foreach (var item in GetMenuItemsToAddUsers())
				{
					items.Add(item);
				}
			}

			return items;
		}

		protected virtual void SetSecurity()
		{
			var objVGRuntime = Runtime;
		}

		internal virtual void SetRepositoryAsDefault()
		{
			// A no-op when the parent is missing or is not the root node.
			var parent = Parent as RootNode;
			if (parent != null)
			{
				parent.DefaultRepository = this;
			}
		}

		/// <summary>
		/// Called after connection
		/// </summary>
		/// <param name="nodeChangedEventArgs"></param>
		protected virtual void OnConnected(NodeChangedEventArgs nodeChangedEventArgs)
		{
			//Set connection status to true
			IsConnected = true;

			// Computed once per connection and reused by IsDeletable, the MFA refresh verb and
			// RefreshMFALicense.
			IsConnectedAsMasterAdmin = Runtime.Principal.IsInRole(VGRoleId.MasterAdministratorRole.RoleId);

			//It must be deletable if we are master administrator
			IsDeletable = IsConnectedAsMasterAdmin;

			// The parent is cast directly to RootNode here, unlike SetRepositoryAsDefault which
			// checks the type first.
			if (Parent != null)
			{
				((RootNode)Parent).DefaultRepository = this;
			}

			//Change verb so that we can disconnect repository
			DefaultAction = RepositoryActionCommands.DisconnectRepositoryAction.ToString();

			// When the authentication modes reported by the freshly fetched repository differ from
			// the stored configuration, the parent's saved configuration is rewritten.
			if (RepositoryConfigurationData.SupportedAuthenticationModes != GetRepository(true).SupportedAuthenticationModes)
			{
				Parent.Save();
			}

			// The Connecting event is raised here, after IsConnected and the admin flag are
			// already set, so its handlers see the connected state.
			OnConnecting(nodeChangedEventArgs);

			//Setting edit password policy verb
			EditPasswordPolicyVerb.Enabled = CanEditPasswordPolicy;

			//Setting refresh mfa verb
			RefreshMFALicenseVerb.Enabled = IsConnectedAsMasterAdmin;

			//Setting mfa password policy verb
			EditMFAPolicyVerb.Enabled = CanEditMFAPasswordPolicy;

			//Load repository
			LoadRepository();

			//Set security
			SetSecurity();

			// Licence checking runs after LoadRepository, and the request-key verbs are set from
			// its result before the property grid is refreshed.
			CheckRepositoryLicense();

			ChangeRequestLicenseVerbs();

			RefreshProperties();

			if (Connected != null)
			{
				Connected(this, nodeChangedEventArgs);
				// The saved list of expanded applications is restored from storage keyed by
				// repository Id, with an empty list as default; this only happens when Connected
				// has subscribers.
				CommonUIHelperFunctions.lstApplicationIds_Expanded = VGApplicationStorage.GetValue<List<Guid>>(GetKeyFor_LastExpandedApps_ViewPermissions(Id.ToString()), new List<Guid>());
			}

			// The update notification lets the tree redraw the node with its connected state.
			OnChanged(new NodeChangedEventArgs(NodeChangedAction.Update, this, Parent));

			// With add-application rights, a non-deployed licence and at most one application
			// node, the add-application dialog opens right away through the same MenuAction path a
			// user click takes.
			if (CanAddApplication)
			{
				if (!License.IsDeployedLicense)
				{
					if (ApplicationNodes.Count <= 1)
					{
						MenuAction(RepositoryActionCommands.AddApplicationAction.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Called before connection
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnConnecting(NodeChangedEventArgs e)
		{
			if (Connecting != null)
			{
				Connecting(this, e);
			}
		}

		/// <summary>
		/// Called after disconnection
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnDisconnected(NodeChangedEventArgs e)
		{
			// Expanded applications are saved before any state is cleared, mirroring the restore
			// in OnConnected under the same key.
			VGApplicationStorage.SetValue(GetKeyFor_LastExpandedApps_ViewPermissions(Id.ToString()), CommonUIHelper.CommonUIHelperFunctions.lstApplicationIds_Expanded);
			IsConnected = false;
			IsConnectedAsMasterAdmin = false;

			if (Disconnected != null)
			{
				Disconnected(this, e);
			}

			// Disconnected handlers and the update notification run while the runtime is still
			// set, since SetRuntime(null) only follows them.
			OnChanged(new NodeChangedEventArgs(NodeChangedAction.Update, this, Parent));

			//Invalidation de engine
			SetRuntime(null);

			// Clears the in-progress flag so a later disconnect can start again.
			isDisconnecting = false;

			//Disabling edit password policy verb
			EditPasswordPolicyVerb.Enabled = false;

			//Disabling edit MFA policy verb
			EditMFAPolicyVerb.Enabled = false;
		}

		/// <summary>
		/// Called before disconnection
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnDisconnecting(NodeChangedEventArgs e)
		{
			if (Disconnecting != null)
			{
				Disconnecting(this, e);
			}
		}

		/// <summary>
		/// Gets or sets the name of the node
		/// </summary>
		[Browsable(false)]
		public override string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				// Assigning the same name returns early, which avoids saving the parent and asking
				// the rename question again.
				if (Name == value)
				{
					return;
				}

				base.Name = value;

				if (Parent != null)
				{
					// The parent saves its configuration list, which picks up the new name through
					// RepositoryConfigurationData.
					Parent.Save();
				}

				// Only a connected, writable node offers to rename the repository itself;
				// declining keeps the change to the display name.
				if (!IsReadOnly)
				{
					if (ShowMessage(SR.ChangeDefaultRepositoryNameConfirmation, SR.ChangeDefaultRepositoryNameCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						RepositoryName = value;
					}
				}
			}
		}

		/// <summary>
		/// Indicates whether nodes can be dragged
		/// </summary>
		public override bool IsDraggable
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Indicates whether user and group nodes can not be modified
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				// A disconnected node is always read-only, whatever the base flag says.
				return base.IsReadOnly || !IsConnected;
			}
			set
			{
				// The comparison uses the base flag, not the combined getter, so setting false
				// while disconnected still updates the base value.
				if (value == base.IsReadOnly)
				{
					return;
				}

				base.IsReadOnly = value;

				// The policy verbs are re-evaluated because their permission checks depend on the
				// read-only state.
				EditPasswordPolicyVerb.Enabled = CanEditPasswordPolicy;
				EditMFAPolicyVerb.Enabled = CanEditMFAPasswordPolicy;
			}
		}

		/// <summary>
		/// Gets the description of the node
		/// </summary>
		[ReadOnly(true)]
		public override string Description
		{
			get
			{
				// For connect strings with an ADDRESS_LIST the key values are pulled out into a
				// short summary; for example,
				// "(ADDRESS_LIST=(ADDRESS=(HOST=db1)(PORT=1521)))(CONNECT_DATA=(SID=ORCL))"
				// becomes "Host=db1,Port=1521,SID=ORCL".
				string strUsableDescription = RepositoryConfigurationData.DisplayInformation;
				try
				{
					// A null DisplayInformation throws here and is returned as is through the
					// catch; any other failure while extracting also falls back to the raw text.
					if (strUsableDescription.ToUpper().Contains("ADDRESS_LIST"))
					{
						string strPort = ExtractString(strUsableDescription, "port");
						string strHost = ExtractString(strUsableDescription, "host");
						string strSID = ExtractString(strUsableDescription, "sid");
						string strServiceName = ExtractString(strUsableDescription, "service_name");

						bool isSID = !String.IsNullOrEmpty(strSID);
						bool isServiceName = !String.IsNullOrEmpty(strServiceName);

						string constructeddescription = string.Empty;
						constructeddescription = string.Format("Host={0},Port={1}", strHost, strPort);
						// SID wins over service name when both are present; with neither, only
						// host and port are shown.
						if (isSID)
						{
							constructeddescription = string.Format("{0},SID={1}", constructeddescription, strSID);
						}
						else if (isServiceName)
						{
							constructeddescription = string.Format("{0},Service_name={1}", constructeddescription, strServiceName);
						}
						return constructeddescription;
					}
				}
				catch
				{
					return strUsableDescription;
				}

				return strUsableDescription;
			}
		}

		/// <summary>
		/// Extracts a particular string from the search term enclosed in (|) and returns it.
		/// For A=(B)=(C)=E=(F), If B is the extract then it returns B.
		/// </summary>
		/// <param name="contents"></param>
		/// <param name="extract"></param>
		/// <returns></returns>
		private string ExtractString(string contents, string extract)
		{
			// Spaces are removed first so "PORT = 1521" and "PORT=1521" match alike, and the
			// search is case-insensitive because both sides are uppercased.
			string actualSearch = contents.Replace(" ", "");
			extract = string.Format("{0}=", extract.ToUpper());
			if (actualSearch.ToUpper().Contains(extract))
			{
				// Trace for contents "(HOST=db1)(PORT=1521)" and extract "port": the key "PORT="
				// starts at 11 and the next ")" is at 20.
				int startIndex = actualSearch.ToUpper().IndexOf(extract);
				int matchIndex = actualSearch.ToUpper().IndexOf(")", startIndex);
				// startIndex moves to the "=" at 15, so Substring(16, 4) returns "1521" in its
				// original casing.
				startIndex = startIndex + (extract.Length - 1); //To add the = and to remove the extract.
				return actualSearch.Substring(startIndex + 1, matchIndex - startIndex - 1);
			}
			// An absent key yields an empty string, which Description treats as "not present".
			return string.Empty;
		}

		/// <summary>
		/// Gets or sets whether the node is renamable
		/// </summary>
		public override bool IsRenamable
		{
			get
			{
				// Renaming also needs the root node to allow repository editing, whatever was
				// assigned.
				return _IsRenamable && ((RootNode)Parent).AllowsToEditRepository;
			}
			set
			{
				_IsRenamable = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the node is printable
		/// </summary>
		public override bool IsPrintable
		{
			get
			{
				// Printing is offered only while connected.
				return base.IsPrintable && IsConnected;
			}
			set
			{
				base.IsPrintable = value;
			}
		}

		/// <summary>
		/// Gets the identifier of the repository
		/// </summary>
		[SRProperty("RepositoryIdPropertyName", Description = "RepositoryRepositoryIdPropertyDescription", SortPrefix = 3, Category = "LicenseCategoryName")]
		public override Guid Id
		{
			get
			{
				// Read from the loaded repository object, so it needs the repository to be
				// fetched.
				return objVGRepository.Id;
			}
		}

		/// <summary>
		/// Gets or sets the MFA License key of the repository
		/// </summary>
		[SRProperty("MFASerialNumberPropertyName", Description = "MFASerialNumberPropertyDescription", SortPrefix = 6, Category = "LicenseCategoryName")]
		public string MFALicenseKey
		{
			get
			{
				// The cached MFA serial is replaced by the runtime's MFA licence serial when it
				// equals the empty GUID's text.
				if (_mfaSerialNumber == Guid.Empty.ToString())
				{
					_mfaSerialNumber = _Runtime.MFALicence.SerialNumber;
				}

				return _mfaSerialNumber;
			}
			set
			{
				try
				{
					// An evaluation repository licence blocks applying an MFA key, and a warning
					// is shown.
					if (_Runtime.Licence.SerialNumberLicenseType == VGLicenseType.Evaluation)
					{
						MessageBox.Show("Cannot apply MFA License Key without Repository License. Contact Administrator.", "Repository License Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					string strSerial = value;
					// The cached serial is taken from the licence the runtime returns, not from
					// the typed value.
					VGMFALicense mfaLicense = _Runtime.MFA.SetMFALicense(strSerial);
					_mfaSerialNumber = mfaLicense.SerialNumber;
				}
				catch (Exception ex)
				{
					// Failures are traced and swallowed, so the cached serial keeps its previous
					// value.
					VGTrace.TraceException(ex);
				}
			}
		}

		/// <summary>
		/// Gets or sets the License key of the repository
		/// </summary>
		[SRProperty("SerialNumberPropertyName", Description = "SerialNumberPropertyDescription", SortPrefix = 5, Category = "LicenseCategoryName")]
		public virtual string SerialNumber
		{
			get
			{
				// Always read live from the connected runtime's licence.
				return Runtime.Licence.SerialNumber;
			}
			set
			{
				// One timestamp is captured so every expiry and user-limit check below is judged
				// at the same instant.
				DateTime utcNow = this.UtcNow;

				CustomLogHelper.SetLogType(CustomLogHelper.CustomLogType.DownloadLicense);

				//if the serial number is the same as the old serial number then we are done
				if (VGLicenseManager.Normalize(value).Equals(VGLicenseManager.Normalize(License.SerialNumber), StringComparison.InvariantCultureIgnoreCase))
				{
					// Keys are compared after normalizing and ignoring case, so re-entering the
					// current key differently formatted changes nothing.
					return;
				}

				CustomLogHelper.WriteLog("Creating new VGLic object with RepositoryID : " + objVGRepository.Id.ToString());
				// The candidate licence is bound to this repository's Id and the machine's
				// ComputerId before the key is assigned.
				VGLicense newLicense = new VGLicense(objVGRepository.Id, ComputerId);
				//else try to set the license and see if a validation error occurs
				try
				{
					CustomLogHelper.WriteLog("Assigning serial number to lic");
					newLicense.SerialNumber = value;
					CustomLogHelper.WriteLog("Assigned serial number to lic");
				}
				catch (Exception ex)
				{
					// An assignment that throws means the key is invalid; the user is warned and
					// the current licence stays.
					CustomLogHelper.WriteLog(ex);
					this.ShowMessage(SR.InvalidLicenseKey, SR.LicenseModificationCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// check license version
				if (!newLicense.IsLicenseVersionValid)
				{
					this.ShowMessage(SR.InvalidLicenseKeyVersion, SR.LicenseModificationCaption);
					return;
				}

				//if the license is expired then exit
				if (newLicense.IsLicenseExpired(utcNow))
				{
					this.ShowMessage(SR.LicenseKeyAlreadyExpired, SR.LicenseModificationCaption);
					return;
				}

				//If the serial number is LIMITED and the user count exceeds the new maxUser
				//then ask the user for the confirmation to proceed

				//Load users. Do not save in repository
				int userCount = this.Runtime.Membership.GetPrincipalCount();

				// A limited key smaller than the current population is refused outright; for
				// example 12 principals against a 10-user key shows an error and returns.
				if (newLicense.IsLicenseLimited(utcNow) && (userCount > newLicense.MaxUsers(utcNow)))
				{
					this.ShowMessage(SR.MaxUsersGreaterThanUserError(newLicense.MaxUsers(utcNow), userCount), SR.LicenseModificationCaption);
					return;
				}

				// Going from an unlimited licence to a limited one needs an explicit Yes.
				if (newLicense.LicenseType(utcNow) == VGLicenseType.Limited
					&& License.LicenseType(utcNow) == VGLicenseType.Unlimited)
				{
					if (this.ShowMessage(SR.NewLicenseIsLimitedAndOldOneFull, SR.LicenseModificationCaption
						, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					{
						return;
					}
				}

				// check to see if license has lessened permission

				if (License.LicenseType(utcNow) != VGLicenseType.Evaluation)
				{
					// An earlier end date or fewer users counts as reduced rights, and the dialog
					// shows new and old users and end dates side by side.
					if (newLicense.EndOfLicense < License.EndOfLicense
						|| newLicense.MaxUsers(utcNow) < License.MaxUsers(utcNow))
					{
						string authorizedUsers1 = newLicense.IsLicenseLimited(utcNow) ? SR.AuthorizeXUsers(newLicense.MaxUsers(utcNow)) : SR.UnlimitedUsers;
						string authorizedUsers2 = License.IsLicenseLimited(utcNow) ? SR.AuthorizeXUsers(License.MaxUsers(utcNow)) : SR.UnlimitedUsers;
						// The displayed expiry is one minute before EndOfLicense.
						string endDate1 = newLicense.IsLicenseExpirable ? SR.LicenseWillExpireThe(newLicense.EndOfLicense.AddMinutes(-1).ToString("f")) : SR.LicenseWillNeverExpire;
						string endDate2 = License.IsLicenseExpirable ? SR.LicenseWillExpireThe(License.EndOfLicense.AddMinutes(-1).ToString("f")) : SR.LicenseWillNeverExpire;

						if (this.ShowMessage(SR.NewLicensehasLesserPermissionsConfirmation(authorizedUsers1, endDate1, authorizedUsers2, endDate2),
							SR.LicenseModificationCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
						{
							return;
						}
					}
				}

				// set the license and update the repository
				//alter the license in the repository configuration data

				CustomLogHelper.WriteLog("Setting new lic to repository object");
				// The licence is stored on the repository object and written through the runtime,
				// then the repository is fetched again so this node holds the saved state.
				this.objVGRepository.SetLicence(newLicense);
				CustomLogHelper.WriteLog("Set successfully");

				CustomLogHelper.WriteLog("Updating repository...");
				Runtime.Repository.UpdateRepository(this.objVGRepository);
				CustomLogHelper.WriteLog("Repository Updated");

				CustomLogHelper.WriteLog("Getting Repository");
				GetRepository(true);
				CustomLogHelper.WriteLog("Getting Operation successful");

				CustomLogHelper.WriteLog("Assigning serial number Runtime lic object");
				// The runtime's licence is updated last, after the repository write has succeeded.
				Runtime.Licence.SerialNumber = value;
				CustomLogHelper.WriteLog("Assigned serial number Runtime lic object");
			}
		}

		#endregion

		#region Actions

		/// <summary>
		/// Execute a command corresponding to the specified key
		/// </summary>
		/// <param name="command"></param>
		public override void MenuAction(string command)
		{
			RepositoryActionCommands actionCommand;
			// Parsing ignores case; a command that carries arguments after ";" does not parse and
			// goes to the else branch.
			if (Enum.TryParse(command, true, out actionCommand))
			{
				switch (actionCommand)
				{
					case RepositoryActionCommands.RefreshUsersAction:
						// This command has no handling here.
						return;
					case RepositoryActionCommands.ConnectRepositoryAction:
						ConnectRepository();
						return;
					case RepositoryActionCommands.DisconnectRepositoryAction:
						DisconnectRepository();
						return;
					case RepositoryActionCommands.AddADFSServerAction:
						AddNewAdfsServer();
						return;
					case RepositoryActionCommands.AddApplicationAction:
						AddNewApplication();
						//Have to recalculate the menu items because it depends on the applications
						IsRefreshContextMenuOnDemand = true;
						RefreshContextMenu();
						return;
					case RepositoryActionCommands.AddUserAction:
						AddVGUser();
						IsRefreshContextMenuOnDemand = true;
						RefreshContextMenu();
						return;
					case RepositoryActionCommands.AddMFAUserAction:
						AddMFAUser();
						IsRefreshContextMenuOnDemand = true;
						RefreshContextMenu();
						return;
					case RepositoryActionCommands.AddDatabaseUserAction:
						AddDatabaseUser();
						IsRefreshContextMenuOnDemand = true;
						RefreshContextMenu();
						return;
					case RepositoryActionCommands.AddFederatedUserAction:
						AddFederatedUser();
						IsRefreshContextMenuOnDemand = true;
						RefreshContextMenu();
						return;
					case RepositoryActionCommands.AddWindowsAccountAction:
						using (new WaitCursor())
						{
							AddWindowAccountUser();
							IsRefreshContextMenuOnDemand = true;
							RefreshContextMenu();
						}
						return;
					case RepositoryActionCommands.CreateWindowsAccountAction:
						using (new WaitCursor())
						{
							CreateWindowAccountUser();
							IsRefreshContextMenuOnDemand = true;
							RefreshContextMenu();
						}
						return;
					case RepositoryActionCommands.RequestLicenseKeyAction:
						// The menu is rebuilt only when the request succeeded.
						if (RequestLicenseKey())//check wether the request has been successfull
						{
							IsRefreshContextMenuOnDemand = true;
							RefreshContextMenu();
						}
						return;
					case RepositoryActionCommands.CancelRequestAction:
						CancelRequestKey();
						IsRefreshContextMenuOnDemand = true;
						RefreshContextMenu();
						return;
					case RepositoryActionCommands.GetLicenseKeyAction:
						GetLicenseKeyAction();
						IsRefreshContextMenuOnDemand = true;
						RefreshContextMenu();
						return;
					case RepositoryActionCommands.GenerateReportAction:
						ShowDialog(new GenerateReportForm(this));
						return;
					case RepositoryActionCommands.DeleteFromRepositoryListAction:
						DeleteFromRepositoryList();
						return;
					case RepositoryActionCommands.DeployRepositoryAction:
						DeployRepository();
						return;
					case RepositoryActionCommands.DisplayLogAction:
						DisplayLogAction();
						return;
					case RepositoryActionCommands.RemoveNodeAction:
						DeleteRepositoryContent();
						return;
					case RepositoryActionCommands.EditPasswordPolicyAction:
						this.EditPasswordPolicy();
						return;
					case RepositoryActionCommands.RefreshAction:
						this.RefreshRepository();
						return;
					case RepositoryActionCommands.MaintenanceAction:
						// The three maintenance commands share one method and differ only in the
						// MaintenanceOptions value.
						this.PerformMaintenance(MaintenanceOptions.Full);
						return;
					case RepositoryActionCommands.PartialMaintenanceAction:
						this.PerformMaintenance(MaintenanceOptions.Partial);
						return;
					case RepositoryActionCommands.UserMaintenanceAction:
						this.PerformMaintenance(MaintenanceOptions.Users);
						return;
					case RepositoryActionCommands.AddNewIdentityModule:
						this.AddNewModule();
						return;
					case RepositoryActionCommands.ImportRepository:
						this.ImportRepository();
						return;
					// These three cases end with break instead of return, which has the same
					// effect since nothing follows the switch.
					case RepositoryActionCommands.ViewConnectionTimerInformation:
						ViewConnectionTimerInformation();
						break;
					case RepositoryActionCommands.RefreshMFALicense:
						RefreshMFALicense();
						break;
					case RepositoryActionCommands.EditMFAPolicyAction:
						EditMFARepositoryPolicy();
						break;
					default:
						// Parsed commands not handled here fall back to the base node's handling.
						base.MenuAction(command);
						break;
				}
			}
			else
			{
				if (command.StartsWith(RepositoryActionCommands.AddCustomUserAction.ToString()))
				{
					// The service name is the second ";"-separated segment; for example
					// "AddCustomUserAction;Svc1" passes "Svc1".
					string strMFAServiceName = (command.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))[1];
					this.AddCustomUser(strMFAServiceName);
				}
				else
				{
					base.MenuAction(command);
				}
			}
		}

		private void EditMFARepositoryPolicy()
		{
			using (new WaitCursor())
			{
				// The policy form is modal and gets the private runtime field directly.
				MFAPolicy.frmMFARepositoryPolicy objfrmMFARepositoryPolicy = new MFAPolicy.frmMFARepositoryPolicy(_Runtime);
				objfrmMFARepositoryPolicy.ShowDialog();
			}
		}

		private void RefreshMFALicense()
		{
			using (new WaitCursor())
			{
				// Only a master administrator may refresh; others get a verbose trace and no
				// change.
				if (!IsConnectedAsMasterAdmin)
				{
					VGTrace.WriteVerbose("Not connected as master admin, so not able to refresh mfa license");
					return;
				}

				try
				{
					Runtime.MFA.RefreshLicense();
					// The cached MFA serial is updated so the property grid shows the refreshed
					// key.
					_mfaSerialNumber = Runtime.MFALicence.SerialNumber;
				}
				catch (Exception ex)
				{
					// The error is passed to VGTrace.TraceException and what that returns is
					// thrown to the caller.
					throw VGTrace.TraceException(ex);
				}
			}
		}

		private void AddMFAUser()
		{
			using (new WaitCursor())
			{
				// Both the general add-user check, which gets the owner window, and the
				// MFA-specific permission must pass before the form opens.
				if (!this.CanAddNewUser(GetOwner()))
				{
					return;
				}

				if (!this.CanAddMFAUser)
				{
					return;
				}

				VGMembershipCreateStatus status = VGMembershipCreateStatus.Success;

				using (Users.MFA.VGMFAUserCreationForm objVGMFAUserCreationForm = new Users.MFA.VGMFAUserCreationForm(this))
				{
					//Show all the roles that can be granted to the user
					Dictionary<string, VGRole> dicRoles = new Dictionary<string, VGRole>();

					// The form is offered the default role of each application when that role can
					// be granted to a user, keyed by application id followed by role id.
					foreach (VGApplication objVGApplication in this.Runtime.Application.GetAllApplications())
					{
						VGRole objDefaultRole = this.Runtime.Roles.GetDefaultRole(objVGApplication);
						if (objDefaultRole != null && objDefaultRole.CanBeGrantedToUser)
						{
							dicRoles.Add(objDefaultRole.RoleId.AppId.ToString() + objDefaultRole.RoleId.RoleId.ToString(), objDefaultRole);
						}
					}

					VGUserRoles objVGUserRoles = new Users.VGUserRoles(dicRoles);

					objVGMFAUserCreationForm.objVGUserRoles = objVGUserRoles;

					// Creating a passwordless account only happens after the form is confirmed.
					if (objVGMFAUserCreationForm.ShowDialog() == DialogResult.OK)
					{
						//Show a dialog box that asks for the group
						if (!Runtime.Administration.CanReadAllUsers())
						{
							using (GroupSelectionForm objGroupSelectionForm = new GroupSelectionForm(
						Runtime
						, GroupSelectionFormType.ForCreatingUser))
							{
								if (objGroupSelectionForm.ShowDialog() == DialogResult.OK)
								{
									VGMembershipUser user = this.Runtime.Membership.CreatePasswordLessAccount(objVGMFAUserCreationForm.Username, objVGMFAUserCreationForm.EmailAddress, objVGMFAUserCreationForm.ContactNumber, string.Empty, string.Empty, true, false, string.Empty, objGroupSelectionForm.SelectedVGGroup.Id, out status);

									// Roles are saved only after a successful create, then the
									// user folder editor is reopened to show the new user.
									if (status == VGMembershipCreateStatus.Success)
									{
										//map all the selected  to the user that was created
										SaveSelectedRolesForUser(user, objVGMFAUserCreationForm.objVGUserRoles);

										//re-open the user folder to see the newly created user
										UserFolder.GetEditor();
									}
									else
									{
										ThrowMessageIfUserCreationNotSuccessfull(status, objVGMFAUserCreationForm.Username, SR.AddUserMenuText);
									}
								}
							}
						}
						else
						{
							// An administrator who can read all users creates the account with
							// Guid.Empty as the group.
							VGMembershipUser user = this.Runtime.Membership.CreatePasswordLessAccount(objVGMFAUserCreationForm.Username, objVGMFAUserCreationForm.EmailAddress, objVGMFAUserCreationForm.ContactNumber, string.Empty, string.Empty, true, false, string.Empty, System.Guid.Empty, out status);

							if (status == VGMembershipCreateStatus.Success)
							{
								//map all the selected  to the user that was created
								SaveSelectedRolesForUser(user, objVGMFAUserCreationForm.objVGUserRoles);

								//re-open the user folder to see the newly created user
								UserFolder.GetEditor();
							}
							else
							{
								ThrowMessageIfUserCreationNotSuccessfull(status, objVGMFAUserCreationForm.Username, SR.AddUserMenuText);
							}
						}
					}
					else
					{
						// On cancel, the pending role grants and revokes held by the form's role
						// object are cleared.
						objVGMFAUserCreationForm.objVGUserRoles.lstApplicationRolesToGrantRevoke.Clear();
						objVGMFAUserCreationForm.objVGUserRoles.lstSelectedRolesForUser.Clear();
						objVGMFAUserCreationForm.objVGUserRoles.lstSharedRolesToGrantRevoke.Clear();
					}
				}
			}
		}

		#endregion
	}
}
