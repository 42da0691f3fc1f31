/*
 * Master page that adds a role switcher for signed-in users. On Init, the drop-down is filled with
 * the user's roles that belong to this application or are shared, are not the membership manager
 * role, and may open the current URL on their own. Picking a role reloads security through a
 * PermissionsLoading handler that keeps only that role. It then signs in again, stores the role id
 * in a cookie and redirects to the same URL. Logging out also signs out of VisualGuard.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.WebForm;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class MasterPage : System.Web.UI.MasterPage
{
    /// <summary>
    /// Set from the event sender in both drop-down handlers, so OnPermissionsLoading can read the
    /// selection during LoadSecurity.
    /// </summary>
    DropDownList rolesList;

    protected void Page_Load(object sender, EventArgs e)
    {

    }


    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);

        // Initialize web parts titles.
        this.memberWebPartZone.WebParts[0].Title = "Member";
        // Each web part zone must hold at least one part, or indexing the first one throws.
        this.treeviewWebPartZone.WebParts[0].Title = "Menu";
    }

    private void InitializeComponent() // Handles the events.
    {
    }
    protected void logoutStatus_LoggedOut(object sender, EventArgs e)
    {
        VGFormsAuthentication.SignOut();

    }
    protected void rolesDropDownList_Init(object sender, EventArgs e)
    {
        this.rolesList = (DropDownList)sender;

        // The drop-down is hidden when there is no principal, when the principal is the anonymous
        // user name, or when the identity is not authenticated.
        if (VGSecurityManager.Principal == null || VGSecurityManager.Principal.Identity.Name == "<AnonymousUser>"
            || !VGSecurityManager.Principal.Identity.IsAuthenticated)
        {
            // If no user is authenticated, display nothing.
            rolesList.Visible = false;
            return;
        }
        VGSecurityRuntime securityRuntime = VGSecurityManager.Runtime;
        // The principal's first role counts as current. After a switch the principal holds only
        // the chosen role, so it is the one preselected.
        Guid currentRoleId = securityRuntime.Principal.Roles[0].Id;


        rolesList.Items.Clear();

        VGMembershipUser userName = securityRuntime.Membership.GetUser();
        List<VGRole> roles = (List<VGRole>)securityRuntime.Roles.GetRolesForUser(userName);
        foreach (VGRole role in roles)
        {
            // Display only application roles or shared roles if it's not the membership manager role.
            if (role.IsSharedRole || role.ApplicationId == securityRuntime.ApplicationId)
            {
                // Each role is tested on its own through a GenericPrincipal against the current
                // path and HTTP method, so the list offers only roles that could view this page.
                if (!role.IsMembershipManagerRole && UrlAuthorizationModule.CheckUrlAccessForPrincipal(Request.AppRelativeCurrentExecutionFilePath,
                    new GenericPrincipal(VGSecurityManager.Principal.Identity, new String[] { role.Name }), Request.RequestType))
                {
                    ListItem item = new ListItem(role.Name);
                    // A role is marked selected when its repository id matches the current role's
                    // id.
                    item.Selected = role.RepositoryId == currentRoleId;
                    rolesList.Items.Add(item);
                }
            }
        }
    }

    protected void rolesDropDownList_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.rolesList = (DropDownList)sender;

        VGSecurityManager.Runtime.PermissionsLoading += new VGPermissionsLoadingEventHandler(OnPermissionsLoading);
        VGAuthorizationState authorizationState = VGSecurityManager.LoadSecurity(VGSecurityManager.Principal.Identity.Name, VGAuthenticationMode.Hashed, true);
        VGSecurityManager.Runtime.PermissionsLoading -= new VGPermissionsLoadingEventHandler(OnPermissionsLoading);

        // On failure nothing is signed in, but the redirect below still reloads the page and the
        // list is rebuilt from the unchanged principal.
        if (!authorizationState.IsFailed)
        {
            VGFormsAuthentication.SignIn();
            Context.Response.Cookies.Add(new HttpCookie("CurrentRole", VGSecurityManager.Principal.Roles[0].Id.ToString()));
        }

        // Redirecting to the same URL ends this response and builds a fresh request under the new
        // principal and role cookie.
        Context.Response.Redirect(Context.Request.Url.ToString(), true);
    }

    /// <summary>
    /// Unlike the login page, a successful match returns at once, so the length check runs only
    /// when no selected name matched.
    /// </summary>
    private void OnPermissionsLoading(Object sender, VGPermissionsLoadingEventArgs e)
    {
        if (rolesList.SelectedItem != null)
        {
            String roleName = rolesList.SelectedItem.Text;

            foreach (VGGrantedRole grantedRole in e.Roles)
            {
                if (grantedRole.Name == roleName)
                {
                    e.Roles = new Talmerex.VisualGuard.Security.Membership.VGRole[1] { (Talmerex.VisualGuard.Security.Membership.VGRole)grantedRole };
                    return;
                }
            }
        }

        // Loading is cancelled only when more than one role, or none, remains. A single granted
        // role passes even without a selection.
        if (e.Roles.Length != 1)
        {
            e.Status = VGAuthorizationStatus.Failure | VGAuthorizationStatus.Canceled;
        }

    }
}
