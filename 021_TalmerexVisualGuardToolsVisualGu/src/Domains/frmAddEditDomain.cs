/*
 * Runs a modal dialog that either registers a new directory domain or edits an existing one. It
 * handles Active Directory (domain name, account, controller and directory server lists) and Entra
 * ID, which signs in with either ROPC user credentials or client credentials with one or more
 * secrets. The constructor chooses add or edit mode by whether a VGDomain is passed, fills the
 * combo boxes from enum names, copies the domain's stored values into the controls and sets which
 * panels are visible; only edit mode builds a grid of client secrets bound to a BindingList. The
 * getter properties read whichever text box matches the selected domain type and connection type.
 * On OK, ValidateControls runs first; then the form either calls the runtime's CreateDomain
 * overload that fits the inputs, or writes the controls back into the VGDomain and calls
 * UpdateDomain, closing only when the call returns.
 */
using System;
using System.Collections.Generic;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ResourceFiles;
using Talmerex.VisualGuard.Common.UI.Panel;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Domain;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using DevExpress.XtraGrid;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using Talmerex.VisualGuard.Common.UI;
using PACS = Talmerex.PACS.Runtime;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains
{
    /// <summary>
    /// Form to add edit the domains
    /// </summary>
	public class frmAddEditDomain : System.Windows.Forms.Form
	{
		#region Variables
		/// <summary>Variable to store the Domain for the Edit mode</summary>
		private VGDomain _vgDomain;

		/// <summary>Flag to indicate if the form is open for editing purpose</summary>
		private bool isEditMode;

        /// <summary>To delete the row</summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;

        /// <summary>Binding list for Temple Grid Datasource</summary>
        private BindingList<EntraDomainGridItem> _entraGridData = new BindingList<EntraDomainGridItem>();

        /// <summary>Instance of Security Runtime</summary>
        private VGSecurityRuntime _runtime;

        /// <summary>
        /// Attached to the secrets grid in AddColumns; its GetActiveObjectInfo handler supplies the
        /// expiry warning text for ExpireTime cells.
        /// </summary>
        ToolTipController toolTipControllerWarning = new ToolTipController();
        #endregion

		#region OUTPUT PARAMETERS
		/// <summary>
		/// Builds a new list from the domain-controller list box on each read, so changing the
		/// result never touches the control. Each item is trimmed, and null or blank entries are
		/// dropped: items " dc1 ", "" and null give ["dc1"].
		/// </summary>
		internal List<string> Servers
		{
			get
			{
				// This local list shadows the list box field of the same name, so the loop below
				// has to reach the control through this.lstServers.
				List<string> lstServers = new List<string>();

                foreach (var item in this.lstServers.Items)
				{
					if (item != null)
					{
						string readServer = Convert.ToString(item).Trim();
                        if (!string.IsNullOrEmpty(readServer))
						{
							lstServers.Add(readServer);
						}
					}
				}

				return lstServers;
			}
		}
		#endregion

		#region OUTPUT PARAMETERS
		/// <summary>
		/// Works like Servers but reads lstActiveDirServers: each entry is trimmed, null or blank
		/// entries are skipped, and a new list is returned on every read.
		/// </summary>
		internal List<string> ActiveDirectoryServers
		{
			get
			{
				List<string> lstServers = new List<string>();

                foreach (var item in lstActiveDirServers.Items)
				{
					if (item != null)
					{
						string readServer = Convert.ToString(item).Trim();
                        if (!string.IsNullOrEmpty(readServer))
						{
							lstServers.Add(readServer);
						}
					}
				}

				return lstServers;
			}
		}
		#endregion

		/// <summary>
		/// Compares the selected item's text with the ROPC enum name and maps every other selection
		/// to ClientCredentials. The combo holds boxed enum values, so ToString yields the member
		/// name. An item must be selected, because calling ToString on a null SelectedItem throws.
		/// </summary>
		internal VGEntraIDAuthenticationType ConnectionType
		{
			get
			{
				if (entracboConnectiontype.SelectedItem.ToString() == VGEntraIDAuthenticationType.ROPC.ToString())
				{
					return VGEntraIDAuthenticationType.ROPC;
				}
				else
				{
					return VGEntraIDAuthenticationType.ClientCredentials;
				}
			}
		}

        /// <summary>
        /// Returns the trimmed domain name from the text box that is visible for the current
        /// choice: the CC or the ROPC box for Entra ID, and txtDomainName for Active Directory.
        /// </summary>
        internal string DomainName
        {
			get
            {
                if (this.DomainType == VGDomainType.EntraID)
                {
					if (ConnectionType != VGEntraIDAuthenticationType.ROPC)
					{
						return txtEntraIdCC_DomainName.Text.Trim();
					}
					else
					{
						return txtEntraIdROPC_DomainName.Text.Trim();
					}
                }
                else
                {
                    return this.txtDomainName.Text.Trim();
                }
            }
        }

		/// <summary>
		/// For Entra ID with ROPC this returns the ROPC user box; for every other combination it
		/// returns the Active Directory user box, trimmed.
		/// </summary>
		internal string UserName
		{
            get
            {
                if (this.DomainType == VGDomainType.EntraID && ConnectionType == VGEntraIDAuthenticationType.ROPC)
                {
                    return this.txtEntraIdROPC_Username.Text.Trim();
                }
                else
                {
                    return this.txtUserName.Text.Trim();
                }

            }
		}

        /// <summary>
        /// Returns the trimmed client-secret box only for Entra ID with ClientCredentials, and the
        /// text of txtUserName otherwise. Its one caller is the client-credentials CreateDomain
        /// call in btnOK_Click.
        /// </summary>
        internal string ClientSecret
        {
            get
            {
                if (this.DomainType == VGDomainType.EntraID && ConnectionType == VGEntraIDAuthenticationType.ClientCredentials)
                {
                    return this.txtEntraIdCC_ClientSecret.Text.Trim();
                }
                else
                {
                    return this.txtUserName.Text.Trim();
                }

            }
		}

        /// <summary>
        /// Returns the ROPC password box for Entra ID with ROPC and the Active Directory password
        /// box otherwise. Both are trimmed, so leading and trailing spaces in a password are
        /// removed.
        /// </summary>
        internal string Password
        {
            get
            {
                if (this.DomainType == VGDomainType.EntraID && ConnectionType == VGEntraIDAuthenticationType.ROPC)
                {
                    return this.txtEntraIdROPC_Password.Text.Trim();
                }
                else
                {
                    return this.txtpassword.Text.Trim();
                }

            }
		}

		/// <summary>
		/// Returns an empty string for Active Directory; for Entra ID it picks the CC or the ROPC
		/// client-id box to match ConnectionType.
		/// </summary>
		internal string ClientId
		{
			get
			{
				if (this.DomainType == VGDomainType.EntraID)
				{
					if (ConnectionType != VGEntraIDAuthenticationType.ROPC)
					{
						return txtEntraIdCC_ClientId.Text.Trim();
					}
					else
					{
						return txtEntraIdROPC_ClientId.Text.Trim();
					}
				}
				else
				{
					return String.Empty;
				}
			}
		}

		/// <summary>
		/// Follows the same rule as ClientId, using the tenant-id boxes; Active Directory yields an
		/// empty string.
		/// </summary>
		internal string TenantId
		{
			get
			{
				if (this.DomainType == VGDomainType.EntraID)
				{
					if (ConnectionType != VGEntraIDAuthenticationType.ROPC)
					{
						return txtEntraIdCC_TenantId.Text.Trim();
					}
					else
					{
						return txtEntraIdROPC_TenantId.Text.Trim();
					}
					
				}
				else
				{
					return String.Empty;
				}
			}
        }
        /// <summary>
        /// Compares the selected item with the localized ActiveDirectoryItem resource string; any
        /// other selection counts as EntraID. The combo holds only the two resource strings added
        /// in the constructor.
        /// </summary>
        internal VGDomainType DomainType
        {
            get
            {
                if (this.cboDomainTypes.SelectedItem.ToString() == DomainResources.ActiveDirectoryItem)
                {
                    return VGDomainType.ActiveDirectory;
                }
                else
                {
                    return VGDomainType.EntraID;
                }
            }
        }

		/// <summary>
		/// Getter and setter go through GetEnumValue and SetEnumValue. When nothing is selected,
		/// for example in add mode where these combos are hidden and never set, the getter returns
		/// UseFirstDomain.
		/// </summary>
		internal VGDomainActionCreation ActionWhileUserCreation
		{
			get
			{
				return GetEnumValue<VGDomainActionCreation>(cboActionUserCreation, VGDomainActionCreation.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainActionCreation>(cboActionUserCreation, value);
			}
		}

		internal VGDomainActionDeletion ActionWhileUserDeletion
		{
			get
			{
				return GetEnumValue<VGDomainActionDeletion>(cboActionUserDeletion, VGDomainActionDeletion.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainActionDeletion>(cboActionUserDeletion, value);
			}
		}

		internal VGDomainActionLockUnlock ActionWhileUserLockUnlock
		{
			get
			{
				return GetEnumValue<VGDomainActionLockUnlock>(cboActionUserlockunlock, VGDomainActionLockUnlock.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainActionLockUnlock>(cboActionUserlockunlock, value);
			}
		}

		internal VGDomainActionChangePassword ActionWhileUserChangePassword
		{
			get
			{
				return GetEnumValue<VGDomainActionChangePassword>(cboActionChnagePwd, VGDomainActionChangePassword.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainActionChangePassword>(cboActionChnagePwd, value);
			}
		}

		/// <summary>
		/// The synchronization properties from here to ZipCodeSyncType all follow one pattern. Each
		/// maps one combo filled by LoadMasterDetailsForSyncronizations to a VGDomainSynchro value
		/// and defaults to UseFirstDomain when no item is selected.
		/// </summary>
		internal VGDomainSynchro TitleSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboTitleSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboTitleSync, value);
			}
		}

		internal VGDomainSynchro UserNameSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboUserNameSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboUserNameSync, value);
			}
		}

		internal VGDomainSynchro DisplayNameSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboDisplayNameSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboDisplayNameSync, value);
			}
		}

		internal VGDomainSynchro NameSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboNameSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboNameSync, value);
			}
		}

		internal VGDomainSynchro FirstNameSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboFirstNameSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboFirstNameSync, value);
			}
		}

		internal VGDomainSynchro LastNameSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboLastNameSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboLastNameSync, value);
			}
		}

		internal VGDomainSynchro MiddleNameSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboMiddleNameSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboMiddleNameSync, value);
			}
		}

		internal VGDomainSynchro EmailSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboEmailSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboEmailSync, value);
			}
		}

		internal VGDomainSynchro DescriptionSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboDescSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboDescSync, value);
			}
		}

		internal VGDomainSynchro CountrySyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboCountrySync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboCountrySync, value);
			}
		}

		internal VGDomainSynchro CitySyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboCitySync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboCitySync, value);
			}
		}

		internal VGDomainSynchro MobileSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboMobileSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboMobileSync, value);
			}
		}

		internal VGDomainSynchro FaxSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboFaxSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboFaxSync, value);
			}
		}

		internal VGDomainSynchro HomePhoneSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboHomePhoneSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboHomePhoneSync, value);
			}
		}

		internal VGDomainSynchro CompanySyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboCompanySync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboCompanySync, value);
			}
		}

		internal VGDomainSynchro DepartmentSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboDepartmentSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboDepartmentSync, value);
			}
		}

		internal VGDomainSynchro ManagerSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboManagerSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboManagerSync, value);
			}
		}

		internal VGDomainSynchro ZipCodeSyncType
		{
			get
			{
				return GetEnumValue<VGDomainSynchro>(cboZipSync, VGDomainSynchro.UseFirstDomain);
			}
			set
			{
				SetEnumValue<VGDomainSynchro>(cboZipSync, value);
			}
		}

		// Internal method: to parse and set Action enumerations to combo control
		private void SetEnumValue<T>(ComboBox cbo, T value)
		{
			// The combos hold enum names as strings, so the lookup uses value.ToString(). When the
			// name is not among the items, the current selection is left as it is and nothing is
			// reported. For this reason the combos must be filled before the setters run, which
			// the constructor does.
			if (cbo.Items.Contains(value.ToString()))
			{
				cbo.SelectedItem = value.ToString();
			}
		}

		/// <summary>Internal method: To parse and get the Action enumeration from the combo box controls</summary>
		/// <typeparam name="T">enuemration</typeparam>
		/// <param name="cbo">Control where we have an item</param>
		/// <param name="defaultValueIfNull">default value</param>
		/// <returns>Value selected in the combo box</returns>
		private T GetEnumValue<T>(ComboBox cbo, T defaultValueIfNull)
		{
			// Returns the default until an item has been selected, so an untouched combo never
			// reaches Enum.Parse.
			T toReturn = defaultValueIfNull;

			if (cbo.SelectedItem != null)
			{
				// All items come from Enum.GetNames and the combos are drop-down lists, so the
				// parse gets a valid member name: the item "UseFirstDomain" parses to
				// UseFirstDomain of the requested enum.
				toReturn = (T)Enum.Parse(typeof(T), Convert.ToString(cbo.SelectedItem));
			}

			return toReturn;
		}

		/// <summary>
		/// Holds the domains that already exist, handed in by the caller. ValidateControls checks
		/// new names against it in add mode; when it is null, the duplicate-name check is skipped.
		/// </summary>
		internal List<VGDomain>lstDomains {get;private set;}

		#region CONSTRUCTOR

		/// <summary>
		/// Constructor for Add/Edit Domain screen
		/// </summary>
		public frmAddEditDomain(VGDomain vgDomain, List<VGDomain> lstdomains,VGSecurityRuntime runtime)
			: this()
		{
            // Kept for the CreateDomain and UpdateDomain calls in btnOK_Click.
            _runtime = runtime;
			// The remove buttons start disabled; the SelectedValueChanged handlers of the list
			// boxes enable them only while an entry is selected.
			btnRemoveServer.Enabled = false;
			btnRemoveActiveDirServer.Enabled = false;
			btnAddServer.ToolTip = DomainResources.AddDCServer;
			btnRemoveServer.ToolTip = DomainResources.RemoveDCServer;
			btnAddActiveDirServer.ToolTip = DomainResources.AddADServer;
			btnRemoveActiveDirServer.ToolTip = DomainResources.RemoveADServer;
			_vgDomain = vgDomain;
			lstDomains = lstdomains;

			// The domain-type items are localized resource strings. DomainType, ValidateControls
			// and CheckVisibleDomainTypePanels all compare against these same strings.
			cboDomainTypes.Items.Add(DomainResources.ActiveDirectoryItem);
			cboDomainTypes.Items.Add(DomainResources.EntraIDItem);
			// The connection-type items are enum values, not strings. Assigning an enum value to
			// SelectedItem later finds the matching item, and ConnectionType compares through
			// ToString.
			entracboConnectiontype.Items.Add(VGEntraIDAuthenticationType.ROPC);
			entracboConnectiontype.Items.Add(VGEntraIDAuthenticationType.ClientCredentials);


			// A new domain starts as Active Directory. Because the SelectedIndexChanged handler is
			// already wired by InitializeComponent, this assignment applies the panel visibility
			// at once.
			if(_vgDomain == null)
            {
				cboDomainTypes.SelectedItem = DomainResources.ActiveDirectoryItem;
				
			}
            else
            {
				if (_vgDomain.DomainType == VGDomainType.ActiveDirectory)
                {
					cboDomainTypes.SelectedItem = DomainResources.ActiveDirectoryItem;
				}
				else
                {
					cboDomainTypes.SelectedItem = DomainResources.EntraIDItem;
				}
				// In edit mode the domain type is locked, so a saved domain cannot switch between
				// Active Directory and Entra ID.
				cboDomainTypes.Enabled = false;
			}

			// Both Load methods must run before the Action and Sync setters below, because
			// SetEnumValue only selects names that are already in the combos.
			LoadMasterDetailsForActions();
			LoadMasterDetailsForSyncronizations();

			// For Entra ID this also forces the connection type to ClientCredentials; the stored
			// type is applied over it in the edit branch that follows.
			CheckVisibleDomainTypePanels();

			if (_vgDomain != null)
			{
				isEditMode = true;

				if(_vgDomain.DomainType == VGDomainType.EntraID)
                {
					// An Entra ID domain must carry VGEntraInformation; otherwise the constructor
					// throws and the form is never shown.
					if(!(_vgDomain.DomainTypeInformation is VGEntraInformation))
                    {
						throw new VGInvalidOperationException("Domain type information is not Entra information");
                    }
					var entraInformation = _vgDomain.DomainTypeInformation as VGEntraInformation;

					// Overrides the ClientCredentials default set by CheckVisibleDomainTypePanels
					// with the type stored on the domain.
					entracboConnectiontype.SelectedItem = entraInformation.AuthenticationType;

					if (entraInformation.AuthenticationType == VGEntraIDAuthenticationType.ROPC)
					{
						txtEntraIdROPC_DomainName.Text = _vgDomain.Name;
						txtEntraIdROPC_Username.Text = ((VGEntraInformation)_vgDomain.DomainTypeInformation).UserCredentials.Username;
						txtEntraIdROPC_Password.Text = ((VGEntraInformation)_vgDomain.DomainTypeInformation).UserCredentials.Password;
						// An ROPC domain opens with the connection type and all of its credential
						// boxes disabled, so only the server lists, actions and synchronizations
						// can change.
						entracboConnectiontype.Enabled = false;
						txtEntraIdROPC_DomainName.Enabled = false;
						txtEntraIdROPC_Username.Enabled = false;
						txtEntraIdROPC_Password.Enabled = false;
						txtEntraIdROPC_ClientId.Enabled = false;
						txtEntraIdROPC_TenantId.Enabled = false;
					}
					else
					{
						entracboConnectiontype.Enabled = false;
						txtEntraIdCC_DomainName.Text = _vgDomain.Name;
						txtEntraIdCC_DomainName.Enabled = false;
						txtEntraIdCC_TenantId.Text = _vgDomain .TenantId;
						txtEntraIdCC_TenantId.Enabled = false;
						txtEntraIdCC_ClientId.Text = _vgDomain.ClientId;
						txtEntraIdCC_ClientId.Enabled = false;
						// In edit mode the single secret box is hidden; secrets are managed
						// through the grid and the add-secret button instead.
						txtEntraIdCC_ClientSecret.Visible = false;
					}

					// Applies panel visibility for the stored connection type whether or not
					// setting SelectedItem above raised a change event.
					CheckVisibleConnectionTypePanels();
				}
                else
                {
					txtDomainName.Text = _vgDomain.Name;
					txtUserName.Text = _vgDomain.UserName;
					txtpassword.Text = _vgDomain.Password;				
				}

				// The stored server lists are copied into the list boxes trimmed, whatever the
				// domain type.
				foreach (var vgServers in _vgDomain.Servers)
				{
					lstServers.Items.Add(vgServers.Trim());
				}

				foreach (var vgADServers in _vgDomain.ActiveDirectoryServers)
				{
					lstActiveDirServers.Items.Add(vgADServers.Trim());
				}

				Text = DomainResources.EditDomain;
				// The Active Directory domain name is read-only in edit mode; ValidateControls
				// skips the duplicate check in this mode as well.
				txtDomainName.ReadOnly = true;

				if (_vgDomain.DomainType == VGDomainType.EntraID)
				{
					// This runs for both Entra connection types, so the ROPC client and tenant
					// boxes are filled even for a client-credentials domain, whose CC boxes were
					// filled above.
					txtEntraIdROPC_ClientId.ReadOnly = true;
                    txtEntraIdROPC_TenantId.ReadOnly = true;
					txtEntraIdROPC_ClientId.Text = _vgDomain.ClientId;
					txtEntraIdROPC_TenantId.Text = _vgDomain.TenantId;
				}

				//Check the selected items for the Actions
				ActionWhileUserCreation = _vgDomain.ActionWhileUserCreation;
				// The action setters restore the stored choices; a value whose name is not in a
				// combo leaves that combo without a selection, so the getter later falls back to
				// UseFirstDomain.
				ActionWhileUserDeletion = _vgDomain.ActionWhileUserDeletion;
				ActionWhileUserLockUnlock = _vgDomain.ActionWhileUserLockUnlock;
				ActionWhileUserChangePassword = _vgDomain.ActionWhileUserChangePassword;

				//Check the selected items for the Synchronizations
				TitleSyncType = _vgDomain.TitleSynchronizationType;
				// The synchronization combos are restored the same way, one stored property to
				// each combo.
				FirstNameSyncType = _vgDomain.FirstNameSynchronizationType;
				LastNameSyncType = _vgDomain.LastNameSynchronizationType;
				MiddleNameSyncType = _vgDomain.MiddleNameSynchronizationType;
				UserNameSyncType = _vgDomain.UserNameSynchronizationType;
				DisplayNameSyncType = _vgDomain.DisplayNameSynchronizationType;
				NameSyncType = _vgDomain.NameSynchronizationType;
				EmailSyncType = _vgDomain.EmailSynchronizationType;
				DescriptionSyncType = _vgDomain.DescriptionSynchronizationType;
				CountrySyncType = _vgDomain.CountrySynchronizationType;
				CitySyncType = _vgDomain.CitySynchronizationType;
				FaxSyncType = _vgDomain.FaxSynchronizationType;
				HomePhoneSyncType = _vgDomain.HomePhoneSynchronizationType;
				CompanySyncType = _vgDomain.CompanySynchronizationType;
				DepartmentSyncType = _vgDomain.DepartmentSynchronizationType;
				ManagerSyncType = _vgDomain.ManagerSynchronizationType;
				ZipCodeSyncType = _vgDomain.ZipPostalCodeSynchronizationType;
				MobileSyncType = _vgDomain.MobileSynchronizationType;

			}
			else
			{
				// Add New Domain mode
				Text = DomainResources.AddDomain;

				// Actions and synchronizations are hidden when adding, and the create calls do not
				// use them.
				grpActions.Visible = false;
				grpSync.Visible = false;
			}

			// The secrets grid exists only in edit mode; in add mode EntraCCgrid and
			// EntraCCgridView stay unassigned. The order matters: the view must exist before
			// columns are added, and columns before data is bound.
			if (isEditMode)
			{
				CreateGrid();
				AddColumns();
				BindData();
				pnlEntraIdCC_Grid.Visible = true;
				pnlEntraIDCC_Button.Visible = true;
			}
			else
			{
				pnlEntraIdCC_Grid.Visible = false;
				pnlEntraIDCC_Button.Visible = false;
			}
		}

		/// <summary>
		/// Constructor for Add Domain screen
		/// </summary>
		private frmAddEditDomain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region GRID CONTROL

		/// <summary>
		/// Reads each row of the secrets grid by index up to RowCount and casts it with as, so a
		/// row that is not an EntraDomainGridItem is added as null. btnOK_Click matches the result
		/// against the stored credentials.
		/// </summary>
		private List<EntraDomainGridItem> GetClientCredentialsFromGrid()
		{
			List<EntraDomainGridItem> clientCredentialsInformations = new List<EntraDomainGridItem>();
			for (int i = 0; i < EntraCCgridView.RowCount; i++)
			{
				EntraDomainGridItem row = (EntraCCgridView.GetRow(i) as EntraDomainGridItem);
				clientCredentialsInformations.Add(row);
			}

			return clientCredentialsInformations;
		}

		#endregion
		#region EVENT HANDLER

		/// <summary>
		/// Runs ValidateControls first; when it fails, a message has already been shown and the
		/// focus moved to the offending field, and the form stays open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//Check validation
			if (!ValidateControls())
			{
				return;
			}

			#region EXECUTE
			if (!isEditMode)
			{
				try
				{
					// The wait cursor is restored when the using block ends, including when
					// CreateDomain throws.
					using (WaitCursor csr = new WaitCursor())
					{
                        if (this.DomainType == VGDomainType.EntraID)
                        {
							if (ConnectionType == VGEntraIDAuthenticationType.ROPC)
							{
								// Picks one of three CreateDomain overloads: ROPC passes user,
								// password, client and tenant; client credentials pass client,
								// tenant and secret; Active Directory passes credentials and both
								// server lists.
								_runtime.Domains.CreateDomain(DomainName, UserName, Password, ClientId, TenantId);
							}
							else
							{
								_runtime.Domains.CreateDomain(DomainName, ClientId, TenantId, ClientSecret);
							}
                        }
                        else
                        {
							_runtime.Domains.CreateDomain(DomainName, UserName, Password, Servers, ActiveDirectoryServers);
						}

						// Setting DialogResult closes the modal form; it is reached only when
						// CreateDomain returns without throwing.
						this.DialogResult = DialogResult.OK;
					}
				}
				catch (Exception ex)
				{
					// A failed create shows the exception message and keeps the form open with its
					// input intact.
					MessageBox.Show(ex.Message, DomainResources.AddDomain, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// This is the caller's own VGDomain object, not a copy, so the assignments below
				// change it before UpdateDomain is called, and they stay changed if that call
				// throws.
				VGDomain vgDomain = _vgDomain;

				vgDomain.Name = this.DomainName;
				vgDomain.UserName = this.UserName;
				vgDomain.Password = this.Password;

				if (vgDomain.DomainType == VGDomainType.EntraID)
				{
					// Only client-credential domains go through the secret reconciliation below;
					// for ROPC, name, user and password are set above and nothing else changes
					// here.
					var vgInformation = vgDomain.DomainTypeInformation as VGEntraInformation;

					if (vgInformation != null && vgInformation.AuthenticationType == VGEntraIDAuthenticationType.ClientCredentials)
					{
						if (vgInformation.ClientCredentials == null)
                        {
							vgInformation.ClientCredentials = new List<VGEntraClientCredentialsInformation>();
                        }

						// Rebuilds the credential list from the grid. A row whose Hint matches a
						// stored credential (ignoring case) keeps that stored credential once. A
						// new row becomes a new credential made from its secret. Stored
						// credentials with no matching row are dropped. With stored hints "ab" and
						// "cd" and grid rows "ab" plus one new row, the result is stored "ab" and
						// the new secret, and "cd" is removed.
						List<EntraDomainGridItem> ccInformations = GetClientCredentialsFromGrid();
						List<VGEntraClientCredentialsInformation> existingClientCredentialInformations = vgInformation.ClientCredentials.ToList<VGEntraClientCredentialsInformation>();
						List<VGEntraClientCredentialsInformation> clientCredentialInformations = new List<VGEntraClientCredentialsInformation>();

						if (ccInformations != null && 0 < ccInformations.Count)
						{
							foreach (var gridItem in ccInformations)
							{
								// New rows carry no Hint, and Equals with a null argument returns
								// false, so they never match here and fall through to the
								// IsNewItem branch.
								var selectedCredentialsInformation = existingClientCredentialInformations
															   .Where(x => ((VGEntraClientCredential)x).Hint.Equals(gridItem.Hint, StringComparison.OrdinalIgnoreCase))
															   .FirstOrDefault();

								if (selectedCredentialsInformation != null)
                                {
									// A second row with the same hint adds nothing; the match is
									// traced and skipped.
									if (!clientCredentialInformations.Contains(selectedCredentialsInformation))
									{
										clientCredentialInformations.Add(selectedCredentialsInformation);
									}
                                    else
                                    {
										VGTrace.WriteVerbose("Client Secret already exists with hint: " + gridItem.Hint);
									}
								}
								else if (gridItem.IsNewItem)
                                {
									clientCredentialInformations.Add(new VGEntraClientCredentialsInformation(gridItem.ClientSecret));
								}
							}
						}

						// Replaces the whole collection. With an empty grid it would become empty,
						// but in edit mode ValidateControls rejects a grid with no rows.
						vgInformation.ClientCredentials = clientCredentialInformations;
					}
				}
				else
                {
					//Update for Active Directory Type of Domain
					vgDomain.Servers.Clear();
					vgDomain.Servers.AddRange(Servers);

					vgDomain.ActiveDirectoryServers.Clear();
					vgDomain.ActiveDirectoryServers.AddRange(ActiveDirectoryServers);
				}

				// The Action and Sync values are copied for every domain type, using the defaults
				// when a combo has no selection.
				vgDomain.ActionWhileUserChangePassword = ActionWhileUserChangePassword;
				vgDomain.ActionWhileUserCreation = ActionWhileUserCreation;
				vgDomain.ActionWhileUserDeletion = ActionWhileUserDeletion;
				vgDomain.ActionWhileUserLockUnlock = ActionWhileUserLockUnlock;

				vgDomain.TitleSynchronizationType = TitleSyncType;
				vgDomain.FirstNameSynchronizationType = FirstNameSyncType;
				vgDomain.LastNameSynchronizationType = LastNameSyncType;
				vgDomain.MiddleNameSynchronizationType = MiddleNameSyncType;
				vgDomain.UserNameSynchronizationType = UserNameSyncType;
				vgDomain.DisplayNameSynchronizationType = DisplayNameSyncType;
				vgDomain.NameSynchronizationType = NameSyncType;
				vgDomain.EmailSynchronizationType = EmailSyncType;
				vgDomain.DescriptionSynchronizationType = DescriptionSyncType;
				vgDomain.CountrySynchronizationType = CountrySyncType;
				vgDomain.CitySynchronizationType = CitySyncType;
				vgDomain.FaxSynchronizationType = FaxSyncType;
				vgDomain.HomePhoneSynchronizationType = HomePhoneSyncType;
				vgDomain.CompanySynchronizationType = CompanySyncType;
				vgDomain.DepartmentSynchronizationType = DepartmentSyncType;
				vgDomain.ManagerSynchronizationType = ManagerSyncType;
				vgDomain.ZipPostalCodeSynchronizationType = ZipCodeSyncType;
				vgDomain.MobileSynchronizationType = MobileSyncType;

				//Make the call to the VGRuntime
				try
				{
					using (WaitCursor csr = new WaitCursor())
					{
						// Sends the changed domain to the runtime; the restart message and the
						// closing of the form follow only when this returns.
						_runtime.Domains.UpdateDomain(vgDomain);

						MessageBox.Show(DomainResources.RestartWinConsoleForDomainChanges, DomainResources.EditDomain, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

						this.DialogResult = DialogResult.OK;
					}
				}
				catch (Exception ex)
				{
					// On failure the error is shown and the form stays open, though the domain
					// object has already been changed.
					MessageBox.Show(ex.Message, DomainResources.EditDomain, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			}
			#endregion
		}

		/// <summary>
		/// The designer also sets this button's DialogResult to Cancel and makes it the
		/// CancelButton, so Esc closes the form the same way.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Passes a snapshot of the current entries to frmAddServer and, on OK, appends the name
		/// the dialog returns; the Servers property trims it when it is read.
		/// </summary>
		private void btnAddServer_Click(object sender, EventArgs e)
		{
			try
			{
				using (new WaitCursor())
				{
					List<string> lstServerList = new List<string>();

                    foreach (var item in lstServers.Items)
					{
						lstServerList.Add(item.ToString());
					}

					frmAddServer frmAddServer = new frmAddServer(DomainResources.AddDC, lstServerList);
					if (frmAddServer.ShowDialog() == DialogResult.OK)
					{
                        lstServers.Items.Add(frmAddServer.ServerName);
					}
				}
			}
			catch (Exception ex)
			{
                UnhandledExceptionForm frmUnhandled = new UnhandledExceptionForm(ex, true);
                frmUnhandled.MessageText = ex.Message;
                frmUnhandled.ShowDialog();
			}
		}

		/// <summary>
		/// Removes only the selected entry; with nothing selected the click does nothing.
		/// </summary>
		private void btnRemoveServer_Click(object sender, EventArgs e)
		{
			try
			{
                if (lstServers.SelectedItem != null)
				{
                    lstServers.Items.Remove(lstServers.SelectedItem);
				}
			}
			catch (Exception ex)
			{
                UnhandledExceptionForm frmUnhandled = new UnhandledExceptionForm(ex, true);
                frmUnhandled.MessageText = ex.Message;
                frmUnhandled.ShowDialog();
			}
		}

		/// <summary>
		/// Mirrors btnAddServer_Click for the directory-server list, using the AddActiveDir
		/// caption.
		/// </summary>
		private void btnAddActiveDirServer_Click(object sender, EventArgs e)
		{
			try
			{
				using (new WaitCursor())
				{
					List<string> lstServerList = new List<string>();

                    foreach (var item in lstActiveDirServers.Items)
					{
						lstServerList.Add(item.ToString());
					}

					frmAddServer frmAddServer = new frmAddServer(DomainResources.AddActiveDir, lstServerList);
					if (frmAddServer.ShowDialog() == DialogResult.OK)
					{
                        lstActiveDirServers.Items.Add(frmAddServer.ServerName);
					}
				}
			}
			catch (Exception ex)
			{
                UnhandledExceptionForm frmUnhandled = new UnhandledExceptionForm(ex, true);
                frmUnhandled.MessageText = ex.Message;
                frmUnhandled.ShowDialog();
			}
		}

		/// <summary>
		/// Mirrors btnRemoveServer_Click for the directory-server list.
		/// </summary>
		private void btnRemoveActiveDirServer_Click(object sender, EventArgs e)
		{
			try
			{
                if (lstActiveDirServers.SelectedItem != null)
				{
                    lstActiveDirServers.Items.Remove(lstActiveDirServers.SelectedItem);
				}
			}
			catch (Exception ex)
			{
                UnhandledExceptionForm frmUnhandled = new UnhandledExceptionForm(ex, true);
                frmUnhandled.MessageText = ex.Message;
                frmUnhandled.ShowDialog();
			}
		}

        /// <summary>
        /// Builds the grid in code and docks it into pnlEntraIdCC_Grid. The view must be both the
        /// MainView and registered in ViewCollection, and the group panel is hidden so rows cannot
        /// be grouped.
        /// </summary>
        private void CreateGrid()
        {
            EntraCCgrid = new GridControl();
            EntraCCgrid.Dock = DockStyle.Fill;

            EntraCCgridView = new DevExpress.XtraGrid.Views.Grid.GridView(EntraCCgrid);
            EntraCCgridView.OptionsView.ShowGroupPanel = false;
            EntraCCgrid.MainView = EntraCCgridView;
            EntraCCgrid.ViewCollection.Add(EntraCCgridView);

            pnlEntraIdCC_Grid.Controls.Add(EntraCCgrid);
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(EntraCCgrid);
        }

        /// <summary>
        /// This function will add the column on the grid control
        /// </summary>
        private void AddColumns()
        {
            // Columns are cleared before they are added. The method is called once, and each call
            // would subscribe the event handlers below again.
            EntraCCgridView.Columns.Clear();
            #region ASSOCIATED ACTION

            // Name, Hint and ExpireTime bind by field name to the properties of
            // EntraDomainGridItem and are read-only; rows change only through the add-secret
            // dialog and the delete button.
            EntraCCgridView.Columns.AddVisible("Name", "Name");
            EntraCCgridView.Columns["Name"].OptionsColumn.AllowEdit = false;

            EntraCCgridView.Columns.AddVisible("Hint", "Client Secret Hint");
            EntraCCgridView.Columns["Hint"].OptionsColumn.AllowEdit = false;

            EntraCCgridView.Columns.AddVisible("ExpireTime", "Expire Time (UTC)");
            EntraCCgridView.Columns["ExpireTime"].OptionsColumn.AllowEdit = false;
            EntraCCgridView.Columns["ExpireTime"].DisplayFormat.FormatType = FormatType.DateTime;
            // Shows the expiry as abbreviated month, two-digit day and four-digit year; the
            // caption marks the value as UTC.
            EntraCCgridView.Columns["ExpireTime"].DisplayFormat.FormatString = "MMM dd, yyyy";

            // A hidden bound column, so the ClientSecret of a new row stays in the bound item
            // without being shown.
            EntraCCgridView.Columns.AddField("ClientSecret");
            EntraCCgridView.Columns["ClientSecret"].Visible = false;

            // New 'Delete' column
            colDelete = new GridColumn();
            colDelete.Name = "colDelete";
            colDelete.Caption = "Delete";
            colDelete.Visible = true;
            colDelete.AppearanceCell.Options.UseTextOptions = true;
            colDelete.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colDelete.AppearanceHeader.Options.UseTextOptions = true;
            colDelete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // The delete column is unbound; its FieldName matches no property and the cell only
            // hosts the button editor.
            colDelete.FieldName = "ImgDelete";
            colDelete.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colDelete.OptionsFilter.AllowAutoFilter = false;
            colDelete.UnboundType = DevExpress.Data.UnboundColumnType.Object;

            EntraCCgridView.Columns.Add(colDelete);
            RepositoryItemButtonEdit repoItemButtonDelete = null;

            // The shared helper builds a button editor for the column and returns it through the
            // out parameter, so the click handler has to be attached afterwards.
            CommonUIHelperFunctions.CreateGridColumnButton(String.Empty, ImageResource.remove, colDelete, "Delete Client Secret", out repoItemButtonDelete);
            repoItemButtonDelete.ButtonClick += new ButtonPressedEventHandler(this.RepoItemButtonDelete_ButtonClick);
            EntraCCgridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.EntraCCgridView_CustomColumnDisplayText);
            EntraCCgridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.EntraCCgridView_CustomDrawCell);
            #endregion ASSOCIATED ACTION

            // Hovering over a cell asks this controller for a tooltip, which
            // ToolTipControllerWarning_GetActiveObjectInfo supplies for ExpireTime cells.
            EntraCCgrid.ToolTipController = toolTipControllerWarning;
            toolTipControllerWarning.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(ToolTipControllerWarning_GetActiveObjectInfo);
            
        }
        /// <summary>
        /// Shows only the stored hint followed by five asterisks: a hint of "Ab1" is shown as
        /// "Ab1*****". A null hint, as on rows added in this session, is shown blank.
        /// </summary>
        private void EntraCCgridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "Hint")
            {
                if (e.Value != null)
                {
                    e.DisplayText = e.Value.ToString() + "*****";
                }
            }
        }

		/// <summary>
		/// Draws ExpireTime cells of real item rows in the default way, then adds a 16-pixel
		/// warning icon after the text when fewer than 20 whole days remain. Other columns and rows
		/// return before Handled is set and are drawn by the grid.
		/// </summary>
		private void EntraCCgridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			try
			{
				if (e.Column.FieldName != "ExpireTime")
                {
					return;
				}

                if (!(EntraCCgridView.GetRow(e.RowHandle) is EntraDomainGridItem))
                {
					return;
                }

                e.DefaultDraw();

				// TimeSpan.Days truncates toward zero, so 19.9 days left gives 19 and shows the
				// icon, 20.5 days gives 20 and does not, and every past date is negative and shows
				// it.
				if ((Convert.ToDateTime(e.CellValue) - DateTime.Now).Days < 20)
                {
					SizeF size = e.Graphics.MeasureString(e.DisplayText, e.Appearance.Font);
					e.Graphics.DrawImage(ImageResource.warning_16, e.Bounds.Left + (int)size.Width + 5, e.Bounds.Top + 2, 16, 16);
				}

				// Handled stops the grid from drawing the cell again over the icon.
				e.Handled = true;

			}catch (Exception ex)
            {
                // Drawing errors are only traced, so one bad value does not break painting of the
                // rest of the grid.
                VGTrace.WriteVerbose($"Error drawing ExpireTime cell. RowHandle={e.RowHandle}, Value={e.CellValue}");
                VGTrace.TraceException(ex);
            }	
		}

		private void ToolTipControllerWarning_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			try
			{
				// Turns the mouse position into a grid cell; only ExpireTime data cells get a
				// tooltip.
				GridHitInfo hitInfo = EntraCCgridView.CalcHitInfo(e.ControlMousePosition);
				if (hitInfo.InRowCell)
				{
					if (hitInfo.Column.FieldName == "ExpireTime")
					{
						DateTime expireTime = Convert.ToDateTime(EntraCCgridView.GetRowCellValue(hitInfo.RowHandle, hitInfo.Column));
						int remainingDays = expireTime.Subtract(DateTime.Now).Days;

						// Whole days remaining choose the text: -3 gives the expired text with 3,
						// 0 gives the expiring text, 1 to 19 give the will-expire text, and 20 or
						// more give none. Because Days truncates, a secret that expired a few
						// hours ago still counts as 0.
						string ToolTipText = remainingDays < 0 ? SR.ClientCredentialsExpired(Math.Abs(remainingDays)) :
											 remainingDays == 0 ? SR.ClientCredentialsExpire :
											 remainingDays < 20 ? SR.ClientCredentialsWillExpire(remainingDays) : null;

						if (string.IsNullOrEmpty(ToolTipText))
							return;

						// The key joins row handle and field name, so each cell is its own tooltip
						// object and the tip updates when the mouse moves to another row.
						e.Info = new ToolTipControlInfo(string.Format(@"{0}_{1}", hitInfo.RowHandle, hitInfo.Column.FieldName), ToolTipText);
					}
				}
			}
			catch (Exception ex)
			{
				VGTrace.TraceException(ex);
			}
		}

		private void RepoItemButtonDelete_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// At least one secret row must stay, matching the check in ValidateControls that
			// refuses an empty grid in edit mode.
			if (EntraCCgridView.RowCount <= 1)
            {
                MessageBox.Show(SR.AtleastonerowrequiredMessage, SR.AtleastonerowrequiredCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

			// Deletes the focused row; negative handles, which are not data rows, are ignored.
			// Because the grid is bound to the BindingList, DeleteRow also removes the item from
			// _entraGridData.
			int sFrst = EntraCCgridView.FocusedRowHandle;

			if (sFrst >= 0)
            {
                if (MessageBox.Show(SR.DoYouWantToDeleteConfirmationMessage, SR.DoYouWantToDeleteCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    EntraCCgridView.DeleteRow(sFrst);
                }
            }
		}

		/// <summary>
		/// Converts each stored credential into a grid item with Name taken from Description, Hint
		/// and ExpireTime. The secret itself is not loaded and IsNewItem stays false, so
		/// btnOK_Click matches these rows by hint. The DataSource is set even when there are no
		/// credentials, which binds an empty list.
		/// </summary>
		private void BindData()
        {
            try
            {
				if (_vgDomain.DomainTypeInformation is VGEntraInformation)
				{
					var vgInformation = _vgDomain.DomainTypeInformation as VGEntraInformation;

					if (vgInformation != null && vgInformation.ClientCredentials != null)
					{
						foreach (var item in vgInformation.ClientCredentials)
						{
							EntraDomainGridItem entraData = new EntraDomainGridItem()
							{
								Name = item.Description,
								Hint = item.Hint,
								ExpireTime = item.ClientSecretExpiration,
							};

							_entraGridData.Add(entraData);
						}
					}
				}
				EntraCCgrid.DataSource = _entraGridData;
			}
            catch (Exception ex)
            {
                // When binding fails, the error is only traced and the grid may remain unbound.
                VGTrace.TraceException(ex);
            }
        }

		/// <summary>
		/// Adds a row that carries the name and secret from the dialog, is flagged IsNewItem and
		/// has no hint or expiry. The BindingList notifies the grid, so the row appears at once,
		/// and btnOK_Click turns it into a new credential.
		/// </summary>
		private void AddRowToGrid(AddSecretForm frm)
		{
			EntraDomainGridItem entraData = new EntraDomainGridItem()
			{
				Name = frm.EntraCCName,
				ClientSecret = frm.EntraCCClientSecret,
				IsNewItem = true
			};

			_entraGridData.Add(entraData);
		}
		
		#endregion

		#region Internal Methods
		/// <summary>
		/// Inernal method to load the Combo boxes for the Actions
		/// </summary>
		private void LoadMasterDetailsForActions()
		{
			// Enum.GetNames returns the names ordered by their underlying values, so the items
			// appear in that order, and GetEnumValue can parse whichever one is selected.
			string[] actionDeletionValues = Enum.GetNames(typeof(VGDomainActionDeletion));
			string[] actionCreationValues = Enum.GetNames(typeof(VGDomainActionCreation));
			string[] actionLockUnlockValues = Enum.GetNames(typeof(VGDomainActionLockUnlock));
			string[] actionUpdatePasswordValues = Enum.GetNames(typeof(VGDomainActionChangePassword));

			foreach (string itemValue in actionCreationValues)
			{
				cboActionUserCreation.Items.Add(itemValue);
			}

			foreach (string itemValue in actionDeletionValues)
			{
				cboActionUserDeletion.Items.Add(itemValue);
			}

			foreach (string itemValue in actionLockUnlockValues)
			{
				cboActionUserlockunlock.Items.Add(itemValue);
			}

			foreach (string itemValue in actionUpdatePasswordValues)
			{
				cboActionChnagePwd.Items.Add(itemValue);
			}
            
			//Set the Tooltip
			toolTip1.SetToolTip(this.cboActionUserCreation, DomainResources.ActionCreateUser_ToolTip);
			toolTip1.SetToolTip(this.cboActionUserDeletion, DomainResources.ActionDeleteUser_ToolTip);
			toolTip1.SetToolTip(this.cboActionUserlockunlock, DomainResources.ActionLockUnlockUser_ToolTip);
			toolTip1.SetToolTip(this.cboActionChnagePwd, DomainResources.ActionChangePasswordUser_ToolTip);
			toolTip1.SetToolTip(this.tooltiplblConnectionType, DomainResources.tooltiplblConnectionType);
			toolTip1.SetToolTip(this.EntraIDCCtooltiplblTenantId, DomainResources.EntraIDCCtooltiplblTenantId);
			toolTip1.SetToolTip(this.EntraIDCCtooltiplblClientId, DomainResources.EntraIDCCtooltiplblClientId);
			toolTip1.SetToolTip(this.EntraIDCCtooltiplblClientSecret, DomainResources.EntraIDCCtooltiplblClientSecret);
			toolTip1.SetToolTip(this.EntraIDROPCtooltiplblTenantId, DomainResources.EntraIDROPCtooltiplblTenantId);
			toolTip1.SetToolTip(this.EntraIDROPCtooltiplblClientId, DomainResources.EntraIDROPCtooltiplblClientId);
		}

		/// <summary>
		/// Inernal method to load the Combo boxes for the Synchronizations
		/// </summary>
		private void LoadMasterDetailsForSyncronizations()
		{
			// These are the 18 synchronization combos; every one gets the same VGDomainSynchro
			// names and the same tooltip.
			List<ComboBox> lstControls = new List<ComboBox>();
			lstControls.Add(cboTitleSync);
			lstControls.Add(cboDisplayNameSync);
			lstControls.Add(cboNameSync);
			lstControls.Add(cboFirstNameSync);
			lstControls.Add(cboLastNameSync);
			lstControls.Add(cboMiddleNameSync);
			lstControls.Add(cboUserNameSync);
			lstControls.Add(cboEmailSync);
			lstControls.Add(cboDescSync);
			lstControls.Add(cboCountrySync);
			lstControls.Add(cboCitySync);
			lstControls.Add(cboMobileSync);
			lstControls.Add(cboFaxSync);
			lstControls.Add(cboHomePhoneSync);
			lstControls.Add(cboCompanySync);
			lstControls.Add(cboDepartmentSync);
			lstControls.Add(cboManagerSync);
			lstControls.Add(cboZipSync);

			string[] values = Enum.GetNames(typeof(VGDomainSynchro));
			// Each name is added to every combo in turn, so an enum with 3 names adds 3 items to
			// each of the 18 combos, 54 additions in all.
			foreach (string itemValue in values)
			{
				lstControls.ForEach(cbo =>
				{
					cbo.Items.Add(itemValue);
				});
			}

			//Set the Tooltip
			lstControls.ForEach(cbo =>
			{
				toolTip1.SetToolTip(cbo, DomainResources.ActionSynchro_ToolTip);
			});
		}

		/// <summary>
		/// Inernal method to check for validation of the controls
		/// Specific validation Rules:
		///		- Make sure the Domain does not exists already
		/// </summary>
		/// <returns>True/False if everything is fine</returns>
		private bool ValidateControls()
		{
			// Validates only the fields of the selected domain type and connection type, in a
			// fixed order, stopping at the first empty one after showing a message and focusing
			// that box. The checks read the untrimmed Text, so a value of only spaces passes here
			// while the getter properties later trim it to an empty string.
			if(cboDomainTypes.SelectedItem.ToString() == DomainResources.ActiveDirectoryItem)
			{ 
				if (string.IsNullOrEmpty(txtDomainName.Text))
				{
					MessageBox.Show(DomainResources.PleaseEnterDomainName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtDomainName.Focus();
					return false;
				}

				if (string.IsNullOrEmpty(txtUserName.Text))
				{
					MessageBox.Show(DomainResources.PleaseEnterUserName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtUserName.Focus();
					return false;
				}

				if (string.IsNullOrEmpty(txtpassword.Text))
				{
					MessageBox.Show(DomainResources.PleaseEnterPassword, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtpassword.Focus();
					return false;
				}
                
                // Only a new domain is checked for a name that already exists; in edit mode the
                // name box is read-only.
                if (!isEditMode) { 
					//Additional Validation
					if (lstDomains != null)
					{
						// The trimmed name is compared with the existing names using default
						// string equality, which is ordinal and case-sensitive, so "Corp" and
						// "corp" do not count as duplicates. On a match the box is cleared and
						// selected.
						if (lstDomains.Select(x => x.Name).Contains(txtDomainName.Text.Trim()))
						{
							MessageBox.Show(string.Format(DomainResources.DomainAlreadyExists, txtDomainName.Text), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							txtDomainName.Clear();
							txtDomainName.Select();
							return false;
						}
					}
				}
			}
			// A separate if rather than else; only one of the two resource strings can be
			// selected, so at most one branch runs.
			if (cboDomainTypes.SelectedItem.ToString() == DomainResources.EntraIDItem)
			{
				// ROPC requires domain, user, password, tenant and client id, checked in that
				// order.
				if (entracboConnectiontype.SelectedItem.ToString() == VGEntraIDAuthenticationType.ROPC.ToString())
				{
					if (string.IsNullOrEmpty(txtEntraIdROPC_DomainName.Text))
					{
						MessageBox.Show(DomainResources.PleaseEnterDomainName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtEntraIdROPC_DomainName.Focus();
						return false;
					}

					if (string.IsNullOrEmpty(txtEntraIdROPC_Username.Text))
					{
						MessageBox.Show(DomainResources.PleaseEnterUserName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtEntraIdROPC_Username.Focus();
						return false;
					}

					if (string.IsNullOrEmpty(txtEntraIdROPC_Password.Text))
					{
						MessageBox.Show(DomainResources.PleaseEnterPassword, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtEntraIdROPC_Password.Focus();
						return false;
					}

					if (string.IsNullOrEmpty(txtEntraIdROPC_TenantId.Text))
					{
						MessageBox.Show(DomainResources.PleaseEnterTenant, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtEntraIdROPC_TenantId.Focus();
						return false;
					}
					if (string.IsNullOrEmpty(txtEntraIdROPC_ClientId.Text))
					{
						MessageBox.Show(DomainResources.PleaseEnterClientId, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtEntraIdROPC_ClientId.Focus();
						return false;
					}
					if (!isEditMode)
					{
						//Additional Validation
						if (lstDomains != null)
						{
							if (lstDomains.Select(x => x.Name).Contains(txtEntraIdROPC_DomainName.Text.Trim()))
							{
								MessageBox.Show(string.Format(DomainResources.DomainAlreadyExists, txtEntraIdROPC_DomainName.Text), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
								txtEntraIdROPC_DomainName.Clear();
								txtEntraIdROPC_DomainName.Select();
								return false;
							}
						}
					}
				}
				else
				{
					// Client credentials always need domain, tenant and client id. A new domain
					// also needs the secret box, while an edited one needs at least one grid row.
					if (string.IsNullOrEmpty(txtEntraIdCC_DomainName.Text))
					{
						MessageBox.Show(DomainResources.PleaseEnterDomainName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtEntraIdCC_DomainName.Focus();
						return false;
					}

					if (string.IsNullOrEmpty(txtEntraIdCC_TenantId.Text))
					{
						MessageBox.Show(DomainResources.PleaseEnterCCTenantId, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtEntraIdCC_TenantId.Focus();
						return false;
					}
					if (string.IsNullOrEmpty(txtEntraIdCC_ClientId.Text))
					{
						MessageBox.Show(DomainResources.PleaseEnterCCClientId, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtEntraIdCC_ClientId.Focus();
						return false;
					}
					if (!isEditMode)
					{
						if (string.IsNullOrEmpty(txtEntraIdCC_ClientSecret.Text))
						{
							MessageBox.Show(DomainResources.PleaseEnterClientSecret, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							txtEntraIdCC_ClientSecret.Focus();
							return false;
						}
						//Additional Validation
						if (lstDomains != null)
						{
							if (lstDomains.Select(x => x.Name).Contains(txtEntraIdCC_DomainName.Text.Trim()))
							{
								MessageBox.Show(string.Format(DomainResources.DomainAlreadyExists, txtEntraIdCC_DomainName.Text), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
								txtEntraIdCC_DomainName.Clear();
								txtEntraIdCC_DomainName.Select();
								return false;
							}
						}
					}
					else
					{
						// The null test covers the case where the grid was never built; in edit
						// mode CreateGrid has assigned the view.
						if (this.EntraCCgridView != null && this.EntraCCgridView.RowCount == 0)
						{
							MessageBox.Show(SR.AddValidClientCredentials, SR.AtleastonerowrequiredCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return false;
						}
					}
				}
			}

			return true;
		}
		#endregion

		#region Control Activities

		/// <summary>
		/// Keeps the remove button usable only while an entry is selected, which also covers the
		/// disabled start set in the constructor.
		/// </summary>
		private void lstServers_SelectedValueChanged(object sender, EventArgs e)
		{
			btnRemoveServer.Enabled = lstServers.SelectedItem != null;
		}

		private void lstAdServers_SelectedValueChanged(object sender, EventArgs e)
		{
			btnRemoveActiveDirServer.Enabled = lstActiveDirServers.SelectedItem != null;
		}

		/// <summary>
		/// Raised by user changes and by the constructor's SelectedItem assignment, because the
		/// handler is wired in InitializeComponent.
		/// </summary>
		private void cboDomainTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckVisibleDomainTypePanels();
		}

		private void cboConnectionTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckVisibleConnectionTypePanels();
		}

		/// <summary>
		/// Inernal method to check Domaintype controls to choose visiblity.
		/// </summary>
		private void CheckVisibleDomainTypePanels()
		{
			// With no domain type selected, the Active Directory server panel is shown and the
			// Entra panels are hidden.
			if (cboDomainTypes.SelectedItem == null)
			{
				pnlActiveDir.Visible = true;
				pnlEntraIdConnectionType.Visible = false;
				pnlEntraIdROPC.Visible = false;
				return;
			}
			if (cboDomainTypes.SelectedItem.ToString() == DomainResources.EntraIDItem)
			{
				grpEntraIdPanel.Visible = true;
				pnlEntraIdConnectionType.Visible = true;
				pnlEntraIdROPC.Visible = false;
				pnlActiveDir.Visible = false;
				grpActiveDirectoryPanel.Visible = false;
				pnlEntraIdCC.Visible = true;

				// Choosing Entra ID always resets the connection type to ClientCredentials, which
				// raises the connection-type handler when the value changes; an earlier ROPC
				// choice is not kept across type switches.
				entracboConnectiontype.SelectedItem = VGEntraIDAuthenticationType.ClientCredentials;
			}
			else
			{
				// The example labels belong to the Active Directory panel;
				// CheckVisibleConnectionTypePanels rewrites them as well.
				lblDomainEx.Text = "(ex. Contosso)";
				lblUsernameEx.Text = "(ex. Contosso\\Jsmith )";
				grpActiveDirectoryPanel.Visible = true;
				pnlActiveDir.Visible = true;
				grpEntraIdPanel.Visible = false;
				pnlEntraIdROPC.Visible = false;
			}
		}

		/// <summary>
		/// Inernal method to check Connectiontype controls to choose visiblity.
		/// </summary>
		private void CheckVisibleConnectionTypePanels()
		{
			// With no connection type selected, it falls back to the Active Directory server
			// panel, as CheckVisibleDomainTypePanels does.
			if (entracboConnectiontype.SelectedItem == null)
			{
				pnlActiveDir.Visible = true;
				pnlEntraIdConnectionType.Visible = false;
				pnlEntraIdROPC.Visible = false;
				return;
			}
			// ROPC shows the ROPC panel and hides the client-credentials panel and the Active
			// Directory groups; the other branch shows the client-credentials panel and hides
			// ROPC.
			if (entracboConnectiontype.SelectedItem.ToString() == VGEntraIDAuthenticationType.ROPC.ToString())
			{
				lblDomainEx.Text = "(ex. Contosso.net )";
				lblUsernameEx.Text = "(ex. Jsmith@Contosso.net )";
				grpEntraIdPanel.Visible = true;
				pnlEntraIdConnectionType.Visible = true;
				pnlEntraIdROPC.Visible = true;
				pnlActiveDir.Visible = false;
				grpActiveDirectoryPanel.Visible = false;
				pnlEntraIdCC.Visible = false;
			}
			else
			{
				lblDomainEx.Text = "(ex. Contosso)";
				lblUsernameEx.Text = "(ex. Contosso\\Jsmith )";
				pnlEntraIdROPC.Visible = false;
				grpEntraIdPanel.Visible = true;
				pnlEntraIdConnectionType.Visible = true;
				pnlEntraIdCC.Visible = true;
			}
		}

		/// <summary>
		/// Both permission icons, for CC and for ROPC, are wired to this handler and open the
		/// resource string SR.APIPermissionLink through the shell.
		/// </summary>
		private void lblCCPermissionsToolTip_Click(object sender, EventArgs e)
		{

			System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(SR.APIPermissionLink);
			sInfo.UseShellExecute = true;
			System.Diagnostics.Process.Start(sInfo);
		}

		/// <summary>
		/// Opens the secret dialog modally with this form as owner and disposes it afterwards; on
		/// OK its name and secret become a new grid row.
		/// </summary>
		private void btnEntraIDClientSecret_Click(object sender, EventArgs e)
		{
			try
			{
				using (new WaitCursor())
				{
					using (AddSecretForm frmAddClientSecret = new AddSecretForm())
					{
						if (frmAddClientSecret.ShowDialog(this) == DialogResult.OK)
						{
							AddRowToGrid(frmAddClientSecret);
						}
					}
				}
			}
			catch (Exception ex)
			{
				UnhandledExceptionForm frmUnhandled = new UnhandledExceptionForm(ex, true);
				frmUnhandled.MessageText = ex.Message;
				frmUnhandled.ShowDialog();
			}
		}

		/// <summary>
		/// to Show the dialog window
		/// </summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
		{
			// Runs once the form is first displayed. It shows one warning if any stored secret has
			// fewer than 20 whole days left, counting secrets already expired, using the same Days
			// truncation as the cell icon.
			try
			{
				base.OnShown(e);

				// The null-conditional read also covers add mode, where _vgDomain is null, so no
				// warning is shown there.
				var vgInformation = _vgDomain?.DomainTypeInformation as VGEntraInformation;

				if (vgInformation != null && vgInformation.ClientCredentials != null)
				{
					//Check for near to expire ClientSecrets
					var isAnyClientInformationNearToExpire = vgInformation.ClientCredentials.Where(x => (x.ClientSecretExpiration - DateTime.Now).Days < 20).ToList().Any();

					if (isAnyClientInformationNearToExpire)
					{
						MessageBox.Show(SR.ClientCredentialsExpire, SR.AtleastonerowrequiredCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					}
				}
			}
			catch (Exception ex)
			{
				// Errors while checking are only traced, so a bad expiry value does not stop the
				// dialog from opening.
				VGTrace.TraceException(ex);
			}
		}

		#endregion 

		
		#region IDisposable
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns toolTip1 and toolTip2, and then lets the
			// base form dispose its child controls.
			if (disposing)
			{	
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}
		#endregion IDisposable


		#region Windows Form Designer generated code
		/// <summary>
		/// The designer container; the two ToolTip components are created with it as owner.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpDomainCredentials;
		private System.Windows.Forms.GroupBox grpActions;
		private System.Windows.Forms.ComboBox cboActionUserDeletion;
		private System.Windows.Forms.Label lblActionDeletingUser;
		private System.Windows.Forms.ComboBox cboActionUserCreation;
		private System.Windows.Forms.Label lblActionCreatingUser;
		private System.Windows.Forms.GroupBox grpSync;
		private System.Windows.Forms.ComboBox cboMobileSync;
		private System.Windows.Forms.Label lblMobile;
		private System.Windows.Forms.ComboBox cboCitySync;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.ComboBox cboCountrySync;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.ComboBox cboNameSync;
		private System.Windows.Forms.Label lblNameSync;
		private System.Windows.Forms.ComboBox cboDescSync;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.ComboBox cboEmailSync;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.ComboBox cboDisplayNameSync;
		private System.Windows.Forms.Label lblDisplayName;
		private System.Windows.Forms.ComboBox cboZipSync;
		private System.Windows.Forms.Label lblZipcode;
		private System.Windows.Forms.ComboBox cboManagerSync;
		private System.Windows.Forms.Label lblManager;
		private System.Windows.Forms.ComboBox cboDepartmentSync;
		private System.Windows.Forms.Label lblDept;
		private System.Windows.Forms.ComboBox cboCompanySync;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.ComboBox cboHomePhoneSync;
		private System.Windows.Forms.Label lblHomePhone;
		private System.Windows.Forms.ComboBox cboFaxSync;
		private System.Windows.Forms.Label lblFax;
		private System.Windows.Forms.ComboBox cboUserNameSync;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.ComboBox cboTitleSync;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ComboBox cboMiddleNameSync;
		private System.Windows.Forms.Label lblMiddlename;
		private System.Windows.Forms.ComboBox cboLastNameSync;
		private System.Windows.Forms.Label lblLastname;
		private System.Windows.Forms.ComboBox cboFirstNameSync;
		private System.Windows.Forms.Label lblFirstname;
		private System.Windows.Forms.ComboBox cboActionChnagePwd;
		private System.Windows.Forms.Label lblActionChangingPwd;
		private System.Windows.Forms.ComboBox cboActionUserlockunlock;
		private System.Windows.Forms.Label lblActionLockingUser;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel pnlbuttons;
		/// <summary>
		/// Holds the tooltips that LoadMasterDetailsForActions and
		/// LoadMasterDetailsForSyncronizations attach to combos and information icons.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox grpActiveDirectoryPanel;
		private Talmerex.VisualGuard.Common.UI.Panel.VGPanel pnlActiveDirectory;
		private System.Windows.Forms.TextBox txtpassword;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtDomainName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblUsernameEx;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblDomainEx;
		private System.Windows.Forms.Panel pnlActiveDir;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Holds the domain-controller names that the Servers property reads back.
		/// </summary>
		private DevExpress.XtraEditors.ListBoxControl lstServers;
		private DevExpress.XtraEditors.SimpleButton btnAddServer;
		private DevExpress.XtraEditors.SimpleButton btnRemoveServer;
		private DevExpress.XtraEditors.SimpleButton btnRemoveActiveDirServer;
		private System.Windows.Forms.Label lblADservers;
		private DevExpress.XtraEditors.SimpleButton btnAddActiveDirServer;
		/// <summary>
		/// Holds the directory-server names that the ActiveDirectoryServers property reads back.
		/// </summary>
		private DevExpress.XtraEditors.ListBoxControl lstActiveDirServers;
		private System.Windows.Forms.Label lblDomainTypes;
		private System.Windows.Forms.ComboBox cboDomainTypes;
		private System.Windows.Forms.GroupBox grpEntraIdPanel;
		private Talmerex.VisualGuard.Common.UI.Panel.VGPanel pnlEntraIdConnectionType;
		private System.Windows.Forms.Label lblEntraIdConnectiontype;
		/// <summary>
		/// A drop-down list filled with enum values in the constructor; its SelectedIndexChanged
		/// handler calls CheckVisibleConnectionTypePanels.
		/// </summary>
		private System.Windows.Forms.ComboBox entracboConnectiontype;
		private Talmerex.VisualGuard.Common.UI.Panel.VGPanel pnlEntraIdROPC;
		private System.Windows.Forms.Label lblEntraIdROPC_ClientId;
		private System.Windows.Forms.TextBox txtEntraIdROPC_ClientId;
		private System.Windows.Forms.Label lblEntraIdROPC_TenantID;
		private System.Windows.Forms.TextBox txtEntraIdROPC_TenantId;
		private System.Windows.Forms.TextBox txtEntraIdROPC_Password;
		private System.Windows.Forms.Label lblEntraIdROPC_DomainName;
		private System.Windows.Forms.TextBox txtEntraIdROPC_DomainName;
		private System.Windows.Forms.Label lblEntraIdROPC_UserName;
		private System.Windows.Forms.TextBox txtEntraIdROPC_Username;
		private System.Windows.Forms.Label lblEntraIdROPC_Example1;
		private System.Windows.Forms.Label lblEntraIdROPC_Password;
		private System.Windows.Forms.Label lblEntraIdROPC_Example;
		private Talmerex.VisualGuard.Common.UI.Panel.VGPanel pnlEntraIdCC;
		private Talmerex.VisualGuard.Common.UI.Panel.VGPanel pnlEntraIDCC_Button;
		private System.Windows.Forms.Button btnEntraIDClientSecret;
		private Talmerex.VisualGuard.Common.UI.Panel.VGPanel pnlEntraIdCC_Grid;
		private System.Windows.Forms.Label lblEntraIDCC_ClientId;
		private System.Windows.Forms.TextBox txtEntraIdCC_ClientId;
		private System.Windows.Forms.Label lblEntraIDCC_TenantId;
		private System.Windows.Forms.Label lblEntraIDCC_DomainName;
		private System.Windows.Forms.TextBox txtEntraIdCC_TenantId;
		/// <summary>
		/// Not created in InitializeComponent; CreateGrid assigns the grid and its view only in
		/// edit mode.
		/// </summary>
		private DevExpress.XtraGrid.GridControl EntraCCgrid;
		private DevExpress.XtraGrid.Views.Grid.GridView EntraCCgridView;
		private System.Windows.Forms.Label lblEntraIDCC_ClientSecret;
		/// <summary>
		/// Masked with the system password character; it is used only when adding a
		/// client-credentials domain and is hidden in edit mode.
		/// </summary>
		private System.Windows.Forms.TextBox txtEntraIdCC_ClientSecret;
		private System.Windows.Forms.ToolTip toolTip2;
		private System.Windows.Forms.Label tooltiplblConnectionType;
		private System.Windows.Forms.Label lblEntraIDCC_Example;
		private System.Windows.Forms.Label EntraIDCCtooltiplblClientSecret;
		private System.Windows.Forms.Label EntraIDCCtooltiplblClientId;
		private System.Windows.Forms.Label EntraIDCCtooltiplblTenantId;
		private System.Windows.Forms.Label EntraIDROPCtooltiplblClientId;
		private System.Windows.Forms.Label EntraIDROPCtooltiplblTenantId;
		private System.Windows.Forms.Label lblCCPermissions;
		private System.Windows.Forms.Label lblCCPermissionsToolTip;
		private System.Windows.Forms.Label lblUCPermissions;
		private System.Windows.Forms.Label lblUCPermissionsToolTip;
		private System.Windows.Forms.TextBox txtCCPermissions;
		private System.Windows.Forms.TextBox txtEntraIdCC_DomainName;
		private System.Windows.Forms.TextBox txtUCPermissions;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddEditDomain));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpDomainCredentials = new System.Windows.Forms.GroupBox();
			this.grpEntraIdPanel = new System.Windows.Forms.GroupBox();
			this.pnlEntraIdCC = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
			this.txtCCPermissions = new System.Windows.Forms.TextBox();
			this.lblCCPermissions = new System.Windows.Forms.Label();
			this.lblCCPermissionsToolTip = new System.Windows.Forms.Label();
			this.EntraIDCCtooltiplblClientSecret = new System.Windows.Forms.Label();
			this.EntraIDCCtooltiplblClientId = new System.Windows.Forms.Label();
			this.EntraIDCCtooltiplblTenantId = new System.Windows.Forms.Label();
			this.lblEntraIDCC_Example = new System.Windows.Forms.Label();
			this.lblEntraIDCC_ClientSecret = new System.Windows.Forms.Label();
			this.txtEntraIdCC_ClientSecret = new System.Windows.Forms.TextBox();
			this.pnlEntraIDCC_Button = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
			this.btnEntraIDClientSecret = new System.Windows.Forms.Button();
			this.pnlEntraIdCC_Grid = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
			this.lblEntraIDCC_ClientId = new System.Windows.Forms.Label();
			this.txtEntraIdCC_ClientId = new System.Windows.Forms.TextBox();
			this.lblEntraIDCC_TenantId = new System.Windows.Forms.Label();
			this.txtEntraIdCC_DomainName = new System.Windows.Forms.TextBox();
			this.lblEntraIDCC_DomainName = new System.Windows.Forms.Label();
			this.txtEntraIdCC_TenantId = new System.Windows.Forms.TextBox();
			this.pnlEntraIdConnectionType = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
			this.tooltiplblConnectionType = new System.Windows.Forms.Label();
			this.lblEntraIdConnectiontype = new System.Windows.Forms.Label();
			this.entracboConnectiontype = new System.Windows.Forms.ComboBox();
			this.pnlEntraIdROPC = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
			this.txtUCPermissions = new System.Windows.Forms.TextBox();
			this.lblUCPermissions = new System.Windows.Forms.Label();
			this.lblUCPermissionsToolTip = new System.Windows.Forms.Label();
			this.EntraIDROPCtooltiplblClientId = new System.Windows.Forms.Label();
			this.EntraIDROPCtooltiplblTenantId = new System.Windows.Forms.Label();
			this.lblEntraIdROPC_ClientId = new System.Windows.Forms.Label();
			this.txtEntraIdROPC_ClientId = new System.Windows.Forms.TextBox();
			this.lblEntraIdROPC_TenantID = new System.Windows.Forms.Label();
			this.txtEntraIdROPC_TenantId = new System.Windows.Forms.TextBox();
			this.txtEntraIdROPC_Password = new System.Windows.Forms.TextBox();
			this.lblEntraIdROPC_DomainName = new System.Windows.Forms.Label();
			this.txtEntraIdROPC_DomainName = new System.Windows.Forms.TextBox();
			this.lblEntraIdROPC_UserName = new System.Windows.Forms.Label();
			this.txtEntraIdROPC_Username = new System.Windows.Forms.TextBox();
			this.lblEntraIdROPC_Example1 = new System.Windows.Forms.Label();
			this.lblEntraIdROPC_Password = new System.Windows.Forms.Label();
			this.lblEntraIdROPC_Example = new System.Windows.Forms.Label();
			this.lblDomainTypes = new System.Windows.Forms.Label();
			this.cboDomainTypes = new System.Windows.Forms.ComboBox();
			this.grpActiveDirectoryPanel = new System.Windows.Forms.GroupBox();
			this.pnlActiveDirectory = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
			this.txtpassword = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtDomainName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUsernameEx = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblDomainEx = new System.Windows.Forms.Label();
			this.pnlActiveDir = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.lstServers = new DevExpress.XtraEditors.ListBoxControl();
			this.btnAddServer = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemoveServer = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemoveActiveDirServer = new DevExpress.XtraEditors.SimpleButton();
			this.lblADservers = new System.Windows.Forms.Label();
			this.btnAddActiveDirServer = new DevExpress.XtraEditors.SimpleButton();
			this.lstActiveDirServers = new DevExpress.XtraEditors.ListBoxControl();
			this.grpActions = new System.Windows.Forms.GroupBox();
			this.cboActionChnagePwd = new System.Windows.Forms.ComboBox();
			this.lblActionChangingPwd = new System.Windows.Forms.Label();
			this.cboActionUserlockunlock = new System.Windows.Forms.ComboBox();
			this.lblActionLockingUser = new System.Windows.Forms.Label();
			this.cboActionUserDeletion = new System.Windows.Forms.ComboBox();
			this.lblActionDeletingUser = new System.Windows.Forms.Label();
			this.cboActionUserCreation = new System.Windows.Forms.ComboBox();
			this.lblActionCreatingUser = new System.Windows.Forms.Label();
			this.grpSync = new System.Windows.Forms.GroupBox();
			this.cboZipSync = new System.Windows.Forms.ComboBox();
			this.lblZipcode = new System.Windows.Forms.Label();
			this.cboManagerSync = new System.Windows.Forms.ComboBox();
			this.lblManager = new System.Windows.Forms.Label();
			this.cboDepartmentSync = new System.Windows.Forms.ComboBox();
			this.lblDept = new System.Windows.Forms.Label();
			this.cboCompanySync = new System.Windows.Forms.ComboBox();
			this.lblCompany = new System.Windows.Forms.Label();
			this.cboHomePhoneSync = new System.Windows.Forms.ComboBox();
			this.lblHomePhone = new System.Windows.Forms.Label();
			this.cboFaxSync = new System.Windows.Forms.ComboBox();
			this.lblFax = new System.Windows.Forms.Label();
			this.cboMobileSync = new System.Windows.Forms.ComboBox();
			this.lblMobile = new System.Windows.Forms.Label();
			this.cboCitySync = new System.Windows.Forms.ComboBox();
			this.lblCity = new System.Windows.Forms.Label();
			this.cboCountrySync = new System.Windows.Forms.ComboBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.cboUserNameSync = new System.Windows.Forms.ComboBox();
			this.lblUsername = new System.Windows.Forms.Label();
			this.cboTitleSync = new System.Windows.Forms.ComboBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.cboMiddleNameSync = new System.Windows.Forms.ComboBox();
			this.lblMiddlename = new System.Windows.Forms.Label();
			this.cboLastNameSync = new System.Windows.Forms.ComboBox();
			this.lblLastname = new System.Windows.Forms.Label();
			this.cboFirstNameSync = new System.Windows.Forms.ComboBox();
			this.lblFirstname = new System.Windows.Forms.Label();
			this.cboNameSync = new System.Windows.Forms.ComboBox();
			this.lblNameSync = new System.Windows.Forms.Label();
			this.cboDescSync = new System.Windows.Forms.ComboBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.cboEmailSync = new System.Windows.Forms.ComboBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.cboDisplayNameSync = new System.Windows.Forms.ComboBox();
			this.lblDisplayName = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlbuttons = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.grpDomainCredentials.SuspendLayout();
			this.grpEntraIdPanel.SuspendLayout();
			this.pnlEntraIdCC.SuspendLayout();
			this.pnlEntraIDCC_Button.SuspendLayout();
			this.pnlEntraIdConnectionType.SuspendLayout();
			this.pnlEntraIdROPC.SuspendLayout();
			this.grpActiveDirectoryPanel.SuspendLayout();
			this.pnlActiveDirectory.SuspendLayout();
			this.pnlActiveDir.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstServers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstActiveDirServers)).BeginInit();
			this.grpActions.SuspendLayout();
			this.grpSync.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlbuttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpDomainCredentials
			// 
			resources.ApplyResources(this.grpDomainCredentials, "grpDomainCredentials");
			this.grpDomainCredentials.Controls.Add(this.grpEntraIdPanel);
			this.grpDomainCredentials.Controls.Add(this.lblDomainTypes);
			this.grpDomainCredentials.Controls.Add(this.cboDomainTypes);
			this.grpDomainCredentials.Controls.Add(this.grpActiveDirectoryPanel);
			this.grpDomainCredentials.Name = "grpDomainCredentials";
			this.grpDomainCredentials.TabStop = false;
			// 
			// grpEntraIdPanel
			// 
			resources.ApplyResources(this.grpEntraIdPanel, "grpEntraIdPanel");
			this.grpEntraIdPanel.Controls.Add(this.pnlEntraIdCC);
			this.grpEntraIdPanel.Controls.Add(this.pnlEntraIdConnectionType);
			this.grpEntraIdPanel.Controls.Add(this.pnlEntraIdROPC);
			this.grpEntraIdPanel.Name = "grpEntraIdPanel";
			this.grpEntraIdPanel.TabStop = false;
			// 
			// pnlEntraIdCC
			// 
			resources.ApplyResources(this.pnlEntraIdCC, "pnlEntraIdCC");
			this.pnlEntraIdCC.Controls.Add(this.txtCCPermissions);
			this.pnlEntraIdCC.Controls.Add(this.lblCCPermissions);
			this.pnlEntraIdCC.Controls.Add(this.lblCCPermissionsToolTip);
			this.pnlEntraIdCC.Controls.Add(this.EntraIDCCtooltiplblClientSecret);
			this.pnlEntraIdCC.Controls.Add(this.EntraIDCCtooltiplblClientId);
			this.pnlEntraIdCC.Controls.Add(this.EntraIDCCtooltiplblTenantId);
			this.pnlEntraIdCC.Controls.Add(this.lblEntraIDCC_Example);
			this.pnlEntraIdCC.Controls.Add(this.lblEntraIDCC_ClientSecret);
			this.pnlEntraIdCC.Controls.Add(this.txtEntraIdCC_ClientSecret);
			this.pnlEntraIdCC.Controls.Add(this.pnlEntraIDCC_Button);
			this.pnlEntraIdCC.Controls.Add(this.pnlEntraIdCC_Grid);
			this.pnlEntraIdCC.Controls.Add(this.lblEntraIDCC_ClientId);
			this.pnlEntraIdCC.Controls.Add(this.txtEntraIdCC_ClientId);
			this.pnlEntraIdCC.Controls.Add(this.lblEntraIDCC_TenantId);
			this.pnlEntraIdCC.Controls.Add(this.txtEntraIdCC_DomainName);
			this.pnlEntraIdCC.Controls.Add(this.lblEntraIDCC_DomainName);
			this.pnlEntraIdCC.Controls.Add(this.txtEntraIdCC_TenantId);
			this.pnlEntraIdCC.Name = "pnlEntraIdCC";
			// 
			// txtCCPermissions
			// 
			resources.ApplyResources(this.txtCCPermissions, "txtCCPermissions");
			this.txtCCPermissions.Name = "txtCCPermissions";
			// 
			// lblCCPermissions
			// 
			resources.ApplyResources(this.lblCCPermissions, "lblCCPermissions");
			this.lblCCPermissions.Name = "lblCCPermissions";
			// 
			// lblCCPermissionsToolTip
			// 
			this.lblCCPermissionsToolTip.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblCCPermissionsToolTip.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCCPermissionsToolTip.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ImageResource._721_task_new;
			resources.ApplyResources(this.lblCCPermissionsToolTip, "lblCCPermissionsToolTip");
			this.lblCCPermissionsToolTip.Name = "lblCCPermissionsToolTip";
			this.lblCCPermissionsToolTip.Click += new System.EventHandler(this.lblCCPermissionsToolTip_Click);
			// 
			// EntraIDCCtooltiplblClientSecret
			// 
			this.EntraIDCCtooltiplblClientSecret.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ImageResource.information_frame;
			resources.ApplyResources(this.EntraIDCCtooltiplblClientSecret, "EntraIDCCtooltiplblClientSecret");
			this.EntraIDCCtooltiplblClientSecret.Name = "EntraIDCCtooltiplblClientSecret";
			// 
			// EntraIDCCtooltiplblClientId
			// 
			this.EntraIDCCtooltiplblClientId.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ImageResource.information_frame;
			resources.ApplyResources(this.EntraIDCCtooltiplblClientId, "EntraIDCCtooltiplblClientId");
			this.EntraIDCCtooltiplblClientId.Name = "EntraIDCCtooltiplblClientId";
			// 
			// EntraIDCCtooltiplblTenantId
			// 
			this.EntraIDCCtooltiplblTenantId.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ImageResource.information_frame;
			resources.ApplyResources(this.EntraIDCCtooltiplblTenantId, "EntraIDCCtooltiplblTenantId");
			this.EntraIDCCtooltiplblTenantId.Name = "EntraIDCCtooltiplblTenantId";
			// 
			// lblEntraIDCC_Example
			// 
			resources.ApplyResources(this.lblEntraIDCC_Example, "lblEntraIDCC_Example");
			this.lblEntraIDCC_Example.Name = "lblEntraIDCC_Example";
			// 
			// lblEntraIDCC_ClientSecret
			// 
			resources.ApplyResources(this.lblEntraIDCC_ClientSecret, "lblEntraIDCC_ClientSecret");
			this.lblEntraIDCC_ClientSecret.Name = "lblEntraIDCC_ClientSecret";
			// 
			// txtEntraIdCC_ClientSecret
			// 
			resources.ApplyResources(this.txtEntraIdCC_ClientSecret, "txtEntraIdCC_ClientSecret");
			this.txtEntraIdCC_ClientSecret.Name = "txtEntraIdCC_ClientSecret";
			this.txtEntraIdCC_ClientSecret.UseSystemPasswordChar = true;
			// 
			// pnlEntraIDCC_Button
			// 
			this.pnlEntraIDCC_Button.Controls.Add(this.btnEntraIDClientSecret);
			resources.ApplyResources(this.pnlEntraIDCC_Button, "pnlEntraIDCC_Button");
			this.pnlEntraIDCC_Button.Name = "pnlEntraIDCC_Button";
			// 
			// btnEntraIDClientSecret
			// 
			resources.ApplyResources(this.btnEntraIDClientSecret, "btnEntraIDClientSecret");
			this.btnEntraIDClientSecret.Name = "btnEntraIDClientSecret";
			this.btnEntraIDClientSecret.UseVisualStyleBackColor = true;
			this.btnEntraIDClientSecret.Click += new System.EventHandler(this.btnEntraIDClientSecret_Click);
			// 
			// pnlEntraIdCC_Grid
			// 
			resources.ApplyResources(this.pnlEntraIdCC_Grid, "pnlEntraIdCC_Grid");
			this.pnlEntraIdCC_Grid.Name = "pnlEntraIdCC_Grid";
			// 
			// lblEntraIDCC_ClientId
			// 
			resources.ApplyResources(this.lblEntraIDCC_ClientId, "lblEntraIDCC_ClientId");
			this.lblEntraIDCC_ClientId.Name = "lblEntraIDCC_ClientId";
			// 
			// txtEntraIdCC_ClientId
			// 
			resources.ApplyResources(this.txtEntraIdCC_ClientId, "txtEntraIdCC_ClientId");
			this.txtEntraIdCC_ClientId.Name = "txtEntraIdCC_ClientId";
			// 
			// lblEntraIDCC_TenantId
			// 
			resources.ApplyResources(this.lblEntraIDCC_TenantId, "lblEntraIDCC_TenantId");
			this.lblEntraIDCC_TenantId.Name = "lblEntraIDCC_TenantId";
			// 
			// txtEntraIdCC_DomainName
			// 
			resources.ApplyResources(this.txtEntraIdCC_DomainName, "txtEntraIdCC_DomainName");
			this.txtEntraIdCC_DomainName.Name = "txtEntraIdCC_DomainName";
			// 
			// lblEntraIDCC_DomainName
			// 
			resources.ApplyResources(this.lblEntraIDCC_DomainName, "lblEntraIDCC_DomainName");
			this.lblEntraIDCC_DomainName.Name = "lblEntraIDCC_DomainName";
			// 
			// txtEntraIdCC_TenantId
			// 
			resources.ApplyResources(this.txtEntraIdCC_TenantId, "txtEntraIdCC_TenantId");
			this.txtEntraIdCC_TenantId.Name = "txtEntraIdCC_TenantId";
			// 
			// pnlEntraIdConnectionType
			// 
			this.pnlEntraIdConnectionType.Controls.Add(this.tooltiplblConnectionType);
			this.pnlEntraIdConnectionType.Controls.Add(this.lblEntraIdConnectiontype);
			this.pnlEntraIdConnectionType.Controls.Add(this.entracboConnectiontype);
			resources.ApplyResources(this.pnlEntraIdConnectionType, "pnlEntraIdConnectionType");
			this.pnlEntraIdConnectionType.Name = "pnlEntraIdConnectionType";
			// 
			// tooltiplblConnectionType
			// 
			this.tooltiplblConnectionType.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ImageResource.information_frame;
			resources.ApplyResources(this.tooltiplblConnectionType, "tooltiplblConnectionType");
			this.tooltiplblConnectionType.Name = "tooltiplblConnectionType";
			// 
			// lblEntraIdConnectiontype
			// 
			resources.ApplyResources(this.lblEntraIdConnectiontype, "lblEntraIdConnectiontype");
			this.lblEntraIdConnectiontype.Name = "lblEntraIdConnectiontype";
			// 
			// entracboConnectiontype
			// 
			this.entracboConnectiontype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.entracboConnectiontype.FormattingEnabled = true;
			resources.ApplyResources(this.entracboConnectiontype, "entracboConnectiontype");
			this.entracboConnectiontype.Name = "entracboConnectiontype";
			this.entracboConnectiontype.SelectedIndexChanged += new System.EventHandler(this.cboConnectionTypes_SelectedIndexChanged);
			// 
			// pnlEntraIdROPC
			// 
			this.pnlEntraIdROPC.Controls.Add(this.txtUCPermissions);
			this.pnlEntraIdROPC.Controls.Add(this.lblUCPermissions);
			this.pnlEntraIdROPC.Controls.Add(this.lblUCPermissionsToolTip);
			this.pnlEntraIdROPC.Controls.Add(this.EntraIDROPCtooltiplblClientId);
			this.pnlEntraIdROPC.Controls.Add(this.EntraIDROPCtooltiplblTenantId);
			this.pnlEntraIdROPC.Controls.Add(this.lblEntraIdROPC_ClientId);
			this.pnlEntraIdROPC.Controls.Add(this.txtEntraIdROPC_ClientId);
			this.pnlEntraIdROPC.Controls.Add(this.lblEntraIdROPC_TenantID);
			this.pnlEntraIdROPC.Controls.Add(this.txtEntraIdROPC_TenantId);
			this.pnlEntraIdROPC.Controls.Add(this.txtEntraIdROPC_Password);
			this.pnlEntraIdROPC.Controls.Add(this.lblEntraIdROPC_DomainName);
			this.pnlEntraIdROPC.Controls.Add(this.txtEntraIdROPC_DomainName);
			this.pnlEntraIdROPC.Controls.Add(this.lblEntraIdROPC_UserName);
			this.pnlEntraIdROPC.Controls.Add(this.txtEntraIdROPC_Username);
			this.pnlEntraIdROPC.Controls.Add(this.lblEntraIdROPC_Example1);
			this.pnlEntraIdROPC.Controls.Add(this.lblEntraIdROPC_Password);
			this.pnlEntraIdROPC.Controls.Add(this.lblEntraIdROPC_Example);
			resources.ApplyResources(this.pnlEntraIdROPC, "pnlEntraIdROPC");
			this.pnlEntraIdROPC.Name = "pnlEntraIdROPC";
			// 
			// txtUCPermissions
			// 
			resources.ApplyResources(this.txtUCPermissions, "txtUCPermissions");
			this.txtUCPermissions.Name = "txtUCPermissions";
			// 
			// lblUCPermissions
			// 
			resources.ApplyResources(this.lblUCPermissions, "lblUCPermissions");
			this.lblUCPermissions.Name = "lblUCPermissions";
			// 
			// lblUCPermissionsToolTip
			// 
			this.lblUCPermissionsToolTip.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUCPermissionsToolTip.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblUCPermissionsToolTip.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ImageResource._721_task_new;
			resources.ApplyResources(this.lblUCPermissionsToolTip, "lblUCPermissionsToolTip");
			this.lblUCPermissionsToolTip.Name = "lblUCPermissionsToolTip";
			this.lblUCPermissionsToolTip.Click += new System.EventHandler(this.lblCCPermissionsToolTip_Click);
			// 
			// EntraIDROPCtooltiplblClientId
			// 
			this.EntraIDROPCtooltiplblClientId.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ImageResource.information_frame;
			resources.ApplyResources(this.EntraIDROPCtooltiplblClientId, "EntraIDROPCtooltiplblClientId");
			this.EntraIDROPCtooltiplblClientId.Name = "EntraIDROPCtooltiplblClientId";
			// 
			// EntraIDROPCtooltiplblTenantId
			// 
			this.EntraIDROPCtooltiplblTenantId.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ImageResource.information_frame;
			resources.ApplyResources(this.EntraIDROPCtooltiplblTenantId, "EntraIDROPCtooltiplblTenantId");
			this.EntraIDROPCtooltiplblTenantId.Name = "EntraIDROPCtooltiplblTenantId";
			// 
			// lblEntraIdROPC_ClientId
			// 
			resources.ApplyResources(this.lblEntraIdROPC_ClientId, "lblEntraIdROPC_ClientId");
			this.lblEntraIdROPC_ClientId.Name = "lblEntraIdROPC_ClientId";
			// 
			// txtEntraIdROPC_ClientId
			// 
			resources.ApplyResources(this.txtEntraIdROPC_ClientId, "txtEntraIdROPC_ClientId");
			this.txtEntraIdROPC_ClientId.Name = "txtEntraIdROPC_ClientId";
			// 
			// lblEntraIdROPC_TenantID
			// 
			resources.ApplyResources(this.lblEntraIdROPC_TenantID, "lblEntraIdROPC_TenantID");
			this.lblEntraIdROPC_TenantID.Name = "lblEntraIdROPC_TenantID";
			// 
			// txtEntraIdROPC_TenantId
			// 
			resources.ApplyResources(this.txtEntraIdROPC_TenantId, "txtEntraIdROPC_TenantId");
			this.txtEntraIdROPC_TenantId.Name = "txtEntraIdROPC_TenantId";
			// 
			// txtEntraIdROPC_Password
			// 
			resources.ApplyResources(this.txtEntraIdROPC_Password, "txtEntraIdROPC_Password");
			this.txtEntraIdROPC_Password.Name = "txtEntraIdROPC_Password";
			this.txtEntraIdROPC_Password.UseSystemPasswordChar = true;
			// 
			// lblEntraIdROPC_DomainName
			// 
			resources.ApplyResources(this.lblEntraIdROPC_DomainName, "lblEntraIdROPC_DomainName");
			this.lblEntraIdROPC_DomainName.Name = "lblEntraIdROPC_DomainName";
			// 
			// txtEntraIdROPC_DomainName
			// 
			resources.ApplyResources(this.txtEntraIdROPC_DomainName, "txtEntraIdROPC_DomainName");
			this.txtEntraIdROPC_DomainName.Name = "txtEntraIdROPC_DomainName";
			// 
			// lblEntraIdROPC_UserName
			// 
			resources.ApplyResources(this.lblEntraIdROPC_UserName, "lblEntraIdROPC_UserName");
			this.lblEntraIdROPC_UserName.Name = "lblEntraIdROPC_UserName";
			// 
			// txtEntraIdROPC_Username
			// 
			resources.ApplyResources(this.txtEntraIdROPC_Username, "txtEntraIdROPC_Username");
			this.txtEntraIdROPC_Username.Name = "txtEntraIdROPC_Username";
			// 
			// lblEntraIdROPC_Example1
			// 
			resources.ApplyResources(this.lblEntraIdROPC_Example1, "lblEntraIdROPC_Example1");
			this.lblEntraIdROPC_Example1.Name = "lblEntraIdROPC_Example1";
			// 
			// lblEntraIdROPC_Password
			// 
			resources.ApplyResources(this.lblEntraIdROPC_Password, "lblEntraIdROPC_Password");
			this.lblEntraIdROPC_Password.Name = "lblEntraIdROPC_Password";
			// 
			// lblEntraIdROPC_Example
			// 
			resources.ApplyResources(this.lblEntraIdROPC_Example, "lblEntraIdROPC_Example");
			this.lblEntraIdROPC_Example.Name = "lblEntraIdROPC_Example";
			// 
			// lblDomainTypes
			// 
			resources.ApplyResources(this.lblDomainTypes, "lblDomainTypes");
			this.lblDomainTypes.Name = "lblDomainTypes";
			// 
			// cboDomainTypes
			// 
			this.cboDomainTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDomainTypes.FormattingEnabled = true;
			resources.ApplyResources(this.cboDomainTypes, "cboDomainTypes");
			this.cboDomainTypes.Name = "cboDomainTypes";
			this.cboDomainTypes.SelectedIndexChanged += new System.EventHandler(this.cboDomainTypes_SelectedIndexChanged);
			// 
			// grpActiveDirectoryPanel
			// 
			resources.ApplyResources(this.grpActiveDirectoryPanel, "grpActiveDirectoryPanel");
			this.grpActiveDirectoryPanel.Controls.Add(this.pnlActiveDirectory);
			this.grpActiveDirectoryPanel.Name = "grpActiveDirectoryPanel";
			this.grpActiveDirectoryPanel.TabStop = false;
			// 
			// pnlActiveDirectory
			// 
			this.pnlActiveDirectory.Controls.Add(this.txtpassword);
			this.pnlActiveDirectory.Controls.Add(this.lblName);
			this.pnlActiveDirectory.Controls.Add(this.txtDomainName);
			this.pnlActiveDirectory.Controls.Add(this.label2);
			this.pnlActiveDirectory.Controls.Add(this.txtUserName);
			this.pnlActiveDirectory.Controls.Add(this.lblUsernameEx);
			this.pnlActiveDirectory.Controls.Add(this.label3);
			this.pnlActiveDirectory.Controls.Add(this.lblDomainEx);
			this.pnlActiveDirectory.Controls.Add(this.pnlActiveDir);
			resources.ApplyResources(this.pnlActiveDirectory, "pnlActiveDirectory");
			this.pnlActiveDirectory.Name = "pnlActiveDirectory";
			// 
			// txtpassword
			// 
			resources.ApplyResources(this.txtpassword, "txtpassword");
			this.txtpassword.Name = "txtpassword";
			this.txtpassword.UseSystemPasswordChar = true;
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// txtDomainName
			// 
			resources.ApplyResources(this.txtDomainName, "txtDomainName");
			this.txtDomainName.Name = "txtDomainName";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtUserName
			// 
			resources.ApplyResources(this.txtUserName, "txtUserName");
			this.txtUserName.Name = "txtUserName";
			// 
			// lblUsernameEx
			// 
			resources.ApplyResources(this.lblUsernameEx, "lblUsernameEx");
			this.lblUsernameEx.Name = "lblUsernameEx";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// lblDomainEx
			// 
			resources.ApplyResources(this.lblDomainEx, "lblDomainEx");
			this.lblDomainEx.Name = "lblDomainEx";
			// 
			// pnlActiveDir
			// 
			this.pnlActiveDir.Controls.Add(this.label5);
			this.pnlActiveDir.Controls.Add(this.lstServers);
			this.pnlActiveDir.Controls.Add(this.btnAddServer);
			this.pnlActiveDir.Controls.Add(this.btnRemoveServer);
			this.pnlActiveDir.Controls.Add(this.btnRemoveActiveDirServer);
			this.pnlActiveDir.Controls.Add(this.lblADservers);
			this.pnlActiveDir.Controls.Add(this.btnAddActiveDirServer);
			this.pnlActiveDir.Controls.Add(this.lstActiveDirServers);
			resources.ApplyResources(this.pnlActiveDir, "pnlActiveDir");
			this.pnlActiveDir.Name = "pnlActiveDir";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// lstServers
			// 
			this.lstServers.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.lstServers, "lstServers");
			this.lstServers.Name = "lstServers";
			this.lstServers.SelectedValueChanged += new System.EventHandler(this.lstServers_SelectedValueChanged);
			// 
			// btnAddServer
			// 
			this.btnAddServer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddServer.ImageOptions.Image")));
			resources.ApplyResources(this.btnAddServer, "btnAddServer");
			this.btnAddServer.Name = "btnAddServer";
			this.btnAddServer.Click += new System.EventHandler(this.btnAddServer_Click);
			// 
			// btnRemoveServer
			// 
			this.btnRemoveServer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveServer.ImageOptions.Image")));
			resources.ApplyResources(this.btnRemoveServer, "btnRemoveServer");
			this.btnRemoveServer.Name = "btnRemoveServer";
			this.btnRemoveServer.Click += new System.EventHandler(this.btnRemoveServer_Click);
			// 
			// btnRemoveActiveDirServer
			// 
			this.btnRemoveActiveDirServer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveActiveDirServer.ImageOptions.Image")));
			resources.ApplyResources(this.btnRemoveActiveDirServer, "btnRemoveActiveDirServer");
			this.btnRemoveActiveDirServer.Name = "btnRemoveActiveDirServer";
			this.btnRemoveActiveDirServer.Click += new System.EventHandler(this.btnRemoveActiveDirServer_Click);
			// 
			// lblADservers
			// 
			resources.ApplyResources(this.lblADservers, "lblADservers");
			this.lblADservers.Name = "lblADservers";
			// 
			// btnAddActiveDirServer
			// 
			this.btnAddActiveDirServer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddActiveDirServer.ImageOptions.Image")));
			resources.ApplyResources(this.btnAddActiveDirServer, "btnAddActiveDirServer");
			this.btnAddActiveDirServer.Name = "btnAddActiveDirServer";
			this.btnAddActiveDirServer.Click += new System.EventHandler(this.btnAddActiveDirServer_Click);
			// 
			// lstActiveDirServers
			// 
			this.lstActiveDirServers.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.lstActiveDirServers, "lstActiveDirServers");
			this.lstActiveDirServers.Name = "lstActiveDirServers";
			this.lstActiveDirServers.SelectedValueChanged += new System.EventHandler(this.lstAdServers_SelectedValueChanged);
			// 
			// grpActions
			// 
			this.grpActions.Controls.Add(this.cboActionChnagePwd);
			this.grpActions.Controls.Add(this.lblActionChangingPwd);
			this.grpActions.Controls.Add(this.cboActionUserlockunlock);
			this.grpActions.Controls.Add(this.lblActionLockingUser);
			this.grpActions.Controls.Add(this.cboActionUserDeletion);
			this.grpActions.Controls.Add(this.lblActionDeletingUser);
			this.grpActions.Controls.Add(this.cboActionUserCreation);
			this.grpActions.Controls.Add(this.lblActionCreatingUser);
			resources.ApplyResources(this.grpActions, "grpActions");
			this.grpActions.Name = "grpActions";
			this.grpActions.TabStop = false;
			// 
			// cboActionChnagePwd
			// 
			this.cboActionChnagePwd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionChnagePwd.FormattingEnabled = true;
			resources.ApplyResources(this.cboActionChnagePwd, "cboActionChnagePwd");
			this.cboActionChnagePwd.Name = "cboActionChnagePwd";
			// 
			// lblActionChangingPwd
			// 
			resources.ApplyResources(this.lblActionChangingPwd, "lblActionChangingPwd");
			this.lblActionChangingPwd.Name = "lblActionChangingPwd";
			// 
			// cboActionUserlockunlock
			// 
			this.cboActionUserlockunlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionUserlockunlock.FormattingEnabled = true;
			resources.ApplyResources(this.cboActionUserlockunlock, "cboActionUserlockunlock");
			this.cboActionUserlockunlock.Name = "cboActionUserlockunlock";
			// 
			// lblActionLockingUser
			// 
			resources.ApplyResources(this.lblActionLockingUser, "lblActionLockingUser");
			this.lblActionLockingUser.Name = "lblActionLockingUser";
			// 
			// cboActionUserDeletion
			// 
			this.cboActionUserDeletion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionUserDeletion.FormattingEnabled = true;
			resources.ApplyResources(this.cboActionUserDeletion, "cboActionUserDeletion");
			this.cboActionUserDeletion.Name = "cboActionUserDeletion";
			// 
			// lblActionDeletingUser
			// 
			resources.ApplyResources(this.lblActionDeletingUser, "lblActionDeletingUser");
			this.lblActionDeletingUser.Name = "lblActionDeletingUser";
			// 
			// cboActionUserCreation
			// 
			this.cboActionUserCreation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionUserCreation.FormattingEnabled = true;
			resources.ApplyResources(this.cboActionUserCreation, "cboActionUserCreation");
			this.cboActionUserCreation.Name = "cboActionUserCreation";
			// 
			// lblActionCreatingUser
			// 
			resources.ApplyResources(this.lblActionCreatingUser, "lblActionCreatingUser");
			this.lblActionCreatingUser.Name = "lblActionCreatingUser";
			// 
			// grpSync
			// 
			this.grpSync.Controls.Add(this.cboZipSync);
			this.grpSync.Controls.Add(this.lblZipcode);
			this.grpSync.Controls.Add(this.cboManagerSync);
			this.grpSync.Controls.Add(this.lblManager);
			this.grpSync.Controls.Add(this.cboDepartmentSync);
			this.grpSync.Controls.Add(this.lblDept);
			this.grpSync.Controls.Add(this.cboCompanySync);
			this.grpSync.Controls.Add(this.lblCompany);
			this.grpSync.Controls.Add(this.cboHomePhoneSync);
			this.grpSync.Controls.Add(this.lblHomePhone);
			this.grpSync.Controls.Add(this.cboFaxSync);
			this.grpSync.Controls.Add(this.lblFax);
			this.grpSync.Controls.Add(this.cboMobileSync);
			this.grpSync.Controls.Add(this.lblMobile);
			this.grpSync.Controls.Add(this.cboCitySync);
			this.grpSync.Controls.Add(this.lblCity);
			this.grpSync.Controls.Add(this.cboCountrySync);
			this.grpSync.Controls.Add(this.lblCountry);
			this.grpSync.Controls.Add(this.cboUserNameSync);
			this.grpSync.Controls.Add(this.lblUsername);
			this.grpSync.Controls.Add(this.cboTitleSync);
			this.grpSync.Controls.Add(this.lblTitle);
			this.grpSync.Controls.Add(this.cboMiddleNameSync);
			this.grpSync.Controls.Add(this.lblMiddlename);
			this.grpSync.Controls.Add(this.cboLastNameSync);
			this.grpSync.Controls.Add(this.lblLastname);
			this.grpSync.Controls.Add(this.cboFirstNameSync);
			this.grpSync.Controls.Add(this.lblFirstname);
			this.grpSync.Controls.Add(this.cboNameSync);
			this.grpSync.Controls.Add(this.lblNameSync);
			this.grpSync.Controls.Add(this.cboDescSync);
			this.grpSync.Controls.Add(this.lblDescription);
			this.grpSync.Controls.Add(this.cboEmailSync);
			this.grpSync.Controls.Add(this.lblEmail);
			this.grpSync.Controls.Add(this.cboDisplayNameSync);
			this.grpSync.Controls.Add(this.lblDisplayName);
			resources.ApplyResources(this.grpSync, "grpSync");
			this.grpSync.Name = "grpSync";
			this.grpSync.TabStop = false;
			// 
			// cboZipSync
			// 
			this.cboZipSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboZipSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboZipSync, "cboZipSync");
			this.cboZipSync.Name = "cboZipSync";
			// 
			// lblZipcode
			// 
			resources.ApplyResources(this.lblZipcode, "lblZipcode");
			this.lblZipcode.Name = "lblZipcode";
			// 
			// cboManagerSync
			// 
			this.cboManagerSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboManagerSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboManagerSync, "cboManagerSync");
			this.cboManagerSync.Name = "cboManagerSync";
			// 
			// lblManager
			// 
			resources.ApplyResources(this.lblManager, "lblManager");
			this.lblManager.Name = "lblManager";
			// 
			// cboDepartmentSync
			// 
			this.cboDepartmentSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDepartmentSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboDepartmentSync, "cboDepartmentSync");
			this.cboDepartmentSync.Name = "cboDepartmentSync";
			// 
			// lblDept
			// 
			resources.ApplyResources(this.lblDept, "lblDept");
			this.lblDept.Name = "lblDept";
			// 
			// cboCompanySync
			// 
			this.cboCompanySync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCompanySync.FormattingEnabled = true;
			resources.ApplyResources(this.cboCompanySync, "cboCompanySync");
			this.cboCompanySync.Name = "cboCompanySync";
			// 
			// lblCompany
			// 
			resources.ApplyResources(this.lblCompany, "lblCompany");
			this.lblCompany.Name = "lblCompany";
			// 
			// cboHomePhoneSync
			// 
			this.cboHomePhoneSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHomePhoneSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboHomePhoneSync, "cboHomePhoneSync");
			this.cboHomePhoneSync.Name = "cboHomePhoneSync";
			// 
			// lblHomePhone
			// 
			resources.ApplyResources(this.lblHomePhone, "lblHomePhone");
			this.lblHomePhone.Name = "lblHomePhone";
			// 
			// cboFaxSync
			// 
			this.cboFaxSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFaxSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboFaxSync, "cboFaxSync");
			this.cboFaxSync.Name = "cboFaxSync";
			// 
			// lblFax
			// 
			resources.ApplyResources(this.lblFax, "lblFax");
			this.lblFax.Name = "lblFax";
			// 
			// cboMobileSync
			// 
			this.cboMobileSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMobileSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboMobileSync, "cboMobileSync");
			this.cboMobileSync.Name = "cboMobileSync";
			// 
			// lblMobile
			// 
			resources.ApplyResources(this.lblMobile, "lblMobile");
			this.lblMobile.Name = "lblMobile";
			// 
			// cboCitySync
			// 
			this.cboCitySync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCitySync.FormattingEnabled = true;
			resources.ApplyResources(this.cboCitySync, "cboCitySync");
			this.cboCitySync.Name = "cboCitySync";
			// 
			// lblCity
			// 
			resources.ApplyResources(this.lblCity, "lblCity");
			this.lblCity.Name = "lblCity";
			// 
			// cboCountrySync
			// 
			this.cboCountrySync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCountrySync.FormattingEnabled = true;
			resources.ApplyResources(this.cboCountrySync, "cboCountrySync");
			this.cboCountrySync.Name = "cboCountrySync";
			// 
			// lblCountry
			// 
			resources.ApplyResources(this.lblCountry, "lblCountry");
			this.lblCountry.Name = "lblCountry";
			// 
			// cboUserNameSync
			// 
			this.cboUserNameSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUserNameSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboUserNameSync, "cboUserNameSync");
			this.cboUserNameSync.Name = "cboUserNameSync";
			// 
			// lblUsername
			// 
			resources.ApplyResources(this.lblUsername, "lblUsername");
			this.lblUsername.Name = "lblUsername";
			// 
			// cboTitleSync
			// 
			this.cboTitleSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTitleSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboTitleSync, "cboTitleSync");
			this.cboTitleSync.Name = "cboTitleSync";
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// cboMiddleNameSync
			// 
			this.cboMiddleNameSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMiddleNameSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboMiddleNameSync, "cboMiddleNameSync");
			this.cboMiddleNameSync.Name = "cboMiddleNameSync";
			// 
			// lblMiddlename
			// 
			resources.ApplyResources(this.lblMiddlename, "lblMiddlename");
			this.lblMiddlename.Name = "lblMiddlename";
			// 
			// cboLastNameSync
			// 
			this.cboLastNameSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLastNameSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboLastNameSync, "cboLastNameSync");
			this.cboLastNameSync.Name = "cboLastNameSync";
			// 
			// lblLastname
			// 
			resources.ApplyResources(this.lblLastname, "lblLastname");
			this.lblLastname.Name = "lblLastname";
			// 
			// cboFirstNameSync
			// 
			this.cboFirstNameSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFirstNameSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboFirstNameSync, "cboFirstNameSync");
			this.cboFirstNameSync.Name = "cboFirstNameSync";
			// 
			// lblFirstname
			// 
			resources.ApplyResources(this.lblFirstname, "lblFirstname");
			this.lblFirstname.Name = "lblFirstname";
			// 
			// cboNameSync
			// 
			this.cboNameSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNameSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboNameSync, "cboNameSync");
			this.cboNameSync.Name = "cboNameSync";
			// 
			// lblNameSync
			// 
			resources.ApplyResources(this.lblNameSync, "lblNameSync");
			this.lblNameSync.Name = "lblNameSync";
			// 
			// cboDescSync
			// 
			this.cboDescSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDescSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboDescSync, "cboDescSync");
			this.cboDescSync.Name = "cboDescSync";
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			// 
			// cboEmailSync
			// 
			this.cboEmailSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEmailSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboEmailSync, "cboEmailSync");
			this.cboEmailSync.Name = "cboEmailSync";
			// 
			// lblEmail
			// 
			resources.ApplyResources(this.lblEmail, "lblEmail");
			this.lblEmail.Name = "lblEmail";
			// 
			// cboDisplayNameSync
			// 
			this.cboDisplayNameSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDisplayNameSync.FormattingEnabled = true;
			resources.ApplyResources(this.cboDisplayNameSync, "cboDisplayNameSync");
			this.cboDisplayNameSync.Name = "cboDisplayNameSync";
			// 
			// lblDisplayName
			// 
			resources.ApplyResources(this.lblDisplayName, "lblDisplayName");
			this.lblDisplayName.Name = "lblDisplayName";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.pnlbuttons, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.grpDomainCredentials, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.grpSync, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.grpActions, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// pnlbuttons
			// 
			this.pnlbuttons.Controls.Add(this.btnCancel);
			this.pnlbuttons.Controls.Add(this.btnOK);
			resources.ApplyResources(this.pnlbuttons, "pnlbuttons");
			this.pnlbuttons.Name = "pnlbuttons";
			// 
			// toolTip2
			// 
			this.toolTip2.AutomaticDelay = 200;
			this.toolTip2.ShowAlways = true;
			// 
			// frmAddEditDomain
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddEditDomain";
			this.grpDomainCredentials.ResumeLayout(false);
			this.grpDomainCredentials.PerformLayout();
			this.grpEntraIdPanel.ResumeLayout(false);
			this.grpEntraIdPanel.PerformLayout();
			this.pnlEntraIdCC.ResumeLayout(false);
			this.pnlEntraIdCC.PerformLayout();
			this.pnlEntraIDCC_Button.ResumeLayout(false);
			this.pnlEntraIdConnectionType.ResumeLayout(false);
			this.pnlEntraIdConnectionType.PerformLayout();
			this.pnlEntraIdROPC.ResumeLayout(false);
			this.pnlEntraIdROPC.PerformLayout();
			this.grpActiveDirectoryPanel.ResumeLayout(false);
			this.pnlActiveDirectory.ResumeLayout(false);
			this.pnlActiveDirectory.PerformLayout();
			this.pnlActiveDir.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstServers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstActiveDirServers)).EndInit();
			this.grpActions.ResumeLayout(false);
			this.grpActions.PerformLayout();
			this.grpSync.ResumeLayout(false);
			this.grpSync.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.pnlbuttons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
