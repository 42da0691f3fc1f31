/*
 * Fills a drop-down with the authentication modes the runtime supports and the names of its custom
 * identity modules, then searches the membership store for users of the chosen mode, page by page.
 * Draw adds the combo box to pnlParent, and both Search and SetDefaultValueForSearchControl read
 * it back as pnlParent.Controls[0], so Draw has to run before either of them. Each search stores
 * the chosen mode and module name in objLastSearchedValue.AuthenticationMode as an
 * AuthenticationTypeSearchItem. SetDefaultValueForSearchControl reads it back to restore the
 * selection the next time the criteria are drawn.
 */
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Search by authentication type
    /// </summary>
    class SearchByAuthenticationType : BaseSearchCriteria
    {
		/// <summary>
		/// Search Criteria Process
		/// </summary>
		/// <param name="PageSize">Page Size</param>
		/// <param name="PageIndex">Page Index</param>
		/// <param name="SortBy">Sort By</param>
		/// <param name="SortOrder">Sort Order</param>
		/// <param name="TotalRecords">Total Records. Out</param>
		/// <returns>List of search users</returns>
        public override List<VGMembershipUser> Search(int PageSize, int PageIndex, VGPrincipalSortByColumnType SortBy, VGSortOrderType SortOrder, out int TotalRecords)
        {
            VGMembershipUserCollection users = null;
            // TotalRecords is set first so the out parameter has a value when the first control is
            // not a ComboBox and an empty collection is returned.
            TotalRecords = 0;
            ComboBox ctrl =
                pnlParent.Controls[0] as ComboBox;
            // When the first child is not a ComboBox, the method returns an empty collection and
            // leaves objLastSearchedValue unchanged.
            if (ctrl != null)
            {
                VGAuthenticationMode value = VGAuthenticationMode.None;
                // With nothing selected but items present, the first item is chosen, so only an
                // empty combo, with no supported modes and no custom modules, reaches the
                // exception below.
                if (ctrl.SelectedItem == null && ctrl.Items.Count > 0)
                {
                    //Select the first item of the collection
                    ctrl.SelectedItem = ctrl.Items[0];
                }
                string moduleName = string.Empty;
                if (ctrl.SelectedItem != null)
                {
                    // The selected text is matched against the same resource strings Draw used as
                    // items. Any text that matches no built-in name is taken as a custom module
                    // name.
                    if (ctrl.SelectedItem.ToString() == SR.VisualGuardAuthenticationName)
                        value = VGAuthenticationMode.VisualGuard;
                    else  if (ctrl.SelectedItem.ToString() == SR.FederationAuthentication)
                        value = VGAuthenticationMode.FederationAuthentication;
                    else if (ctrl.SelectedItem.ToString() == SR.WindowsAuthenticationName)
                        value = VGAuthenticationMode.WindowsAuthentication;
                    else if (ctrl.SelectedItem.ToString() == SR.DatabaseAuthenticationName)
                        value = VGAuthenticationMode.DatabaseAuthentication;
                    else if (ctrl.SelectedItem.ToString() ==
                        Repositories.ResourceFiles.RepositoryResources.PasswordlessAuthentication)
                    {
                        value = VGAuthenticationMode.PasswordLess;
                    }
                    else if (ctrl.SelectedItem.ToString() == Repositories.ResourceFiles.RepositoryResources.OktaAuthentication)
                    {
                        value = VGAuthenticationMode.Okta;
                    }
                    else
                    {
                        // For example, a custom module listed as "HR" gives
                        // UserDefinedAuthentication with moduleName "HR", and the search then goes
                        // through the overload that takes the module name.
                        value = VGAuthenticationMode.UserDefinedAuthentication;
                        moduleName = ctrl.SelectedItem.ToString();
                    }
                }
                else
                {
                    //If the software doesn't have enough rights, ctrl.SelectedItem could be null
                    throw new System.Exception("You don't have enough rights for authentication modes");
                }
                //Search Users
                if (value == VGAuthenticationMode.UserDefinedAuthentication)
                    users = runtime.Membership.FindUsersByAuthenticationMode(moduleName, PageIndex, PageSize, SortBy, SortOrder, ref TotalRecords);
                else
                    users = runtime.Membership.FindUsersByAuthenticationMode(value, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                // moduleName stays empty for built-in modes, and the saved pair is what
                // SetDefaultValueForSearchControl uses to reselect the item.
                objLastSearchedValue.AuthenticationMode = new AuthenticationTypeSearchItem(value, moduleName);
                return users;
            }
            else
                return new VGMembershipUserCollection();
        }

		/// <summary>
		/// This function is used to customize the display of the search criteria part of the dialog box
		/// </summary>
        public override void Draw()
        {
            base.Draw();
            ComboBox searchControl = new ComboBox();
            searchControl.DropDownStyle = ComboBoxStyle.DropDownList;
            // SupportedAuthenticationModes is tested as bit flags, and an item is added only when
            // its flag is set. The order of these tests is the order of the list, so its first
            // entry is the fallback selection.
            if ((runtime.SupportedAuthenticationModes & VGAuthenticationMode.VisualGuard)
                == VGAuthenticationMode.VisualGuard)
                searchControl.Items.Add(SR.VisualGuardAuthenticationName);
            if ((runtime.SupportedAuthenticationModes & VGAuthenticationMode.FederationAuthentication)
                == VGAuthenticationMode.FederationAuthentication)
                searchControl.Items.Add(SR.FederationAuthentication);
            if ((runtime.SupportedAuthenticationModes & VGAuthenticationMode.WindowsAuthentication)
                == VGAuthenticationMode.WindowsAuthentication)
                searchControl.Items.Add(SR.WindowsAuthenticationName);
            if ((runtime.SupportedAuthenticationModes & VGAuthenticationMode.DatabaseAuthentication)
                == VGAuthenticationMode.DatabaseAuthentication)
                searchControl.Items.Add(SR.DatabaseAuthenticationName);
            if ((runtime.SupportedAuthenticationModes & VGAuthenticationMode.PasswordLess)
                == VGAuthenticationMode.PasswordLess)
                searchControl.Items.Add(Repositories.ResourceFiles.RepositoryResources.PasswordlessAuthentication);
            if ((runtime.SupportedAuthenticationModes & VGAuthenticationMode.Okta)
                == VGAuthenticationMode.Okta)
                searchControl.Items.Add(Repositories.ResourceFiles.RepositoryResources.OktaAuthentication);
            if ((runtime.SupportedAuthenticationModes & VGAuthenticationMode.UserDefinedAuthentication)
                == VGAuthenticationMode.UserDefinedAuthentication)
            {
                // Each custom identity module appears as its own item under its module name, after
                // all built-in modes.
                string[] uda = runtime.IdentityModules.GetAllCustomIdentityModule();
                foreach (string modulename in uda)
                {
                    searchControl.Items.Add(modulename);
                }
            }
            // The control is added to pnlParent before the default is set because
            // SetDefaultValueForSearchControl finds it through pnlParent.Controls[0].
            SetBehaviorForSearchControl(searchControl);
            pnlParent.Controls.Add(searchControl);
            SetDefaultValueForSearchControl();
        }

		/// <summary>
		/// Set default value for search control
		/// </summary>
        protected override void SetDefaultValueForSearchControl()
        {
            ComboBox ctrl
                = pnlParent.Controls[0] as ComboBox;

            // This requires objLastSearchedValue.AuthenticationMode to already hold an item, since
            // its AuthenticationMode property is read without a null check.
            VGAuthenticationMode value = objLastSearchedValue.AuthenticationMode.AuthenticationMode;
            string moduleName = string.Empty;
            switch (value)
            {
                case VGAuthenticationMode.VisualGuard:
                    // Each built-in case selects by the same resource text that Draw added, so the
                    // restored item matches the one Search will map back to the same mode.
                    ctrl.SelectedItem = SR.VisualGuardAuthenticationName;
                    break;
                case VGAuthenticationMode.WindowsAuthentication:
                    ctrl.SelectedItem = SR.WindowsAuthenticationName;
                    break;
                case VGAuthenticationMode.FederationAuthentication:
                    ctrl.SelectedItem = SR.FederationAuthentication;
                    break;
                case VGAuthenticationMode.DatabaseAuthentication:
                    ctrl.SelectedItem = SR.DatabaseAuthenticationName;
                    break;
                case VGAuthenticationMode.PasswordLess:
                        ctrl.SelectedItem = Repositories.ResourceFiles.RepositoryResources.PasswordlessAuthentication;
                    break;
				case VGAuthenticationMode.Okta:
					ctrl.SelectedItem = Repositories.ResourceFiles.RepositoryResources.OktaAuthentication;
                    break;
                case VGAuthenticationMode.UserDefinedAuthentication:
                    moduleName = objLastSearchedValue.AuthenticationMode.ModuleName;
                    // The module name is selected only when it is still in the list, so a module
                    // that is no longer returned by GetAllCustomIdentityModule is not selected.
                    // Search then falls back to the first item if nothing is selected.
                    if (ctrl.Items.Contains(moduleName))
                    {
                        ctrl.SelectedItem = moduleName;
                    }
                    break;
                // None, the value Search starts from, selects the first item, or sets -1 to clear
                // the selection when the list is empty.
                case VGAuthenticationMode.None:
                    if (ctrl.Items.Count > 0)
                        ctrl.SelectedIndex = 0;
                    else
                        ctrl.SelectedIndex = -1;
                    break;
                // Any other mode value is handled like None.
                default:
                    if (ctrl.Items.Count > 0)
                        ctrl.SelectedIndex = 0;
                    else
                        ctrl.SelectedIndex = -1;
                    break;
            }
        }
    }

    /// <summary>
    /// Class that defines the criteria to display when searching a user against the module name and the authentication mode
    /// </summary>
    public class AuthenticationTypeSearchItem
    {
        /// <summary>
        /// Gets or sets the authentication mode
        /// </summary>
        /// <value>The authentication mode</value>
        internal VGAuthenticationMode AuthenticationMode { get; private set; }

        /// <summary>
        /// Gets or sets the name of the module.
        /// </summary>
        /// <value>The name of the module.</value>
        internal string ModuleName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationTypeSearchItem"/> class.
        /// </summary>
        /// <param name="authMode">The authentication mode.</param>
        /// <param name="modulename">The name of the module.</param>
        internal AuthenticationTypeSearchItem(VGAuthenticationMode authMode, string modulename)
        {
            // Both setters are private, so an item cannot change after construction, and Search
            // stores a new one after each search.
            this.AuthenticationMode = authMode;
            this.ModuleName = modulename;
        }
    }
}
