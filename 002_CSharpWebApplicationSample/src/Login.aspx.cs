/*
 * Login page built on a three-view MultiView: view 0 is the login form, view 1 is the password
 * change and view 2 is role selection. Credentials are checked through VisualGuard in hashed mode.
 * A failed login shows a message chosen from the authentication state. An unsecure password leads
 * to the change view, and a user with several roles is signed out until one role is picked. Both
 * paths end in LoadSecurityAndCheckRoles. That method reloads security with a PermissionsLoading
 * handler that narrows the roles to the chosen one, then signs in and redirects if the target URL
 * allows it. View state carries the authentication status between the change-password postback and
 * its cancel handler.
 */
using System;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WebForm;

public partial class Login : Page
{
    /// <summary>
    /// Set by OnPermissionsLoading when the roles can't be narrowed to one, so the role list can be
    /// shown again within the same request. Being an instance field, it lasts only for that
    /// request.
    /// </summary>
    private VGGrantedRole[] currentRoles = null;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The instruction text is computed only on the first GET. Postbacks keep whatever the
        // login control already shows.
        if (!IsPostBack)
        {
            // Determine if the user is connected and had been redirected.
            IIdentity user = Context.User.Identity;


            // A ReturnUrl means forms authentication sent the browser here from a page that needs
            // credentials.
            if (Request["ReturnUrl"] != null)
            {
                // Resolves the page the user will be sent back to, so access can be checked
                // against it before any login.
                String page = FormsAuthentication.GetRedirectUrl(user.Name, false);

                /// Check if the current user has acces to the requested page.
                /// User might be authenticated (and not authorized) or not authenticated.

                if (UrlAuthorizationModule.CheckUrlAccessForPrincipal(page, Context.User, "get"))
                {
                    // The requested page is reachable by the current principal, so the text
                    // depends only on whether someone is already signed in.
                    if (user.IsAuthenticated)
                    {
                        // Erase the instruction text.
                        loginControl.InstructionText = "Your are currently connected with the username '" + User.ToString() + "'.";

                    }
                    else
                    {


                        loginControl.InstructionText = "";
                    }
                }
                else
                {
                    // The page is refused for the current principal. The message differs for a
                    // signed-in user, who needs other credentials or another role, and an
                    // anonymous one.
                    if (user.IsAuthenticated)
                    {

                        loginControl.InstructionText = String.Format("Your are currently connected with the username '" + User.ToString() + "' and this user is not authorized to access to the requested page ({0}). You must change your credentials or your role.", page);

                    }
                    else
                    {
                        loginControl.InstructionText = String.Format("You must be connected to access to the requested page ({0}).", page);
                    }

                }
            }
            else if (user.IsAuthenticated)
            {
                // No redirect took place, so a signed-in user is simply told which name is
                // connected.
                loginControl.InstructionText = "Your are currently connected with the username '" + user.Name + "'.";
            }
            else
            {
                loginControl.InstructionText = "";
            }

            // FindControl returns null if the login template has no "Password" box. The as-cast
            // and the null check then skip the prefill.
            TextBox pwdControl = loginControl.FindControl("Password") as TextBox;
            if (pwdControl != null)
            {
                // Writes the value attribute straight onto the rendered password box, so the field
                // shows prefilled text on first load.
                pwdControl.Attributes["value"] = "pwd";
            }
        }

    }

    // Customize the failure message.
    private String GetFailureMessage(VGAuthenticationState state)
    {
        // The checks run in order and the first match wins. For example, a state that is both
        // expired and locked out gets the expired message. Anything unmatched falls through to the
        // generic text at the end.
        if (state.IsCredentialInvalid && state.IsLastBadLogin)
        {
            return "Invalid user or password. The next bad login will lock your account.";
        }

        if (state.IsUserNotAuthorized)
        {
            return "You are not authorized to log on to this application.";
        }

        if (state.IsUserAccountExpired)
        {
            return "Your account is no more valid. Contact your administrator.";
        }

        if (state.IsUserAccountNotYetAvailable)
        {
            return "Your account is not yet available.";
        }

        if (state.IsUserAccountLockedOut)
        {
            return "Your account is locked. Contact your administrator.";
        }

        if (state.IsNotApproved)
        {
            return "Your account is not approved. Contact your administrator.";
        }

        if (state.MustChangePasswordAtNextLogon)
        {
            return "Must change password at next logon";
        }

        return "Invalid user or password.";
    }



    protected void loginControl_Authenticate(object sender, AuthenticateEventArgs e)
    {
        // Validators run first. If any fails, the handler returns with e.Authenticated still
        // false, and VisualGuard is never called.
        Page.Validate();

        if (!Page.IsValid)
        {
            return;
        }

        System.Web.UI.WebControls.Login loginUser = (System.Web.UI.WebControls.Login)sender;

        // Hashed mode tells VisualGuard how to compare the typed password. The returned state
        // drives every branch below.
        VGAuthenticationState authenticationState = VGSecurityManager.Authenticate(loginUser.UserName, loginUser.Password, VGAuthenticationMode.Hashed);
        // The typed name and password are written to session state before the result is checked,
        // so they are stored whether or not the login succeeds.
        Session["login"] = loginUser.UserName;
        Session["password"] = loginUser.Password;

        if (authenticationState.IsFailed)
        {
            // The user is not authenticated.
            String failure = GetFailureMessage(authenticationState);
            loginUser.FailureText = failure;
            // This signs out and resets the MultiView to view 0. Because it runs first, the
            // ShowChangePasswordView call just below can still switch to view 1.
            CancelLoginProcess(); // Cancel the login process by removing any information about the user from the request currently handled.

            e.Authenticated = false;
            // The credentials were rejected, but when the state demands a password change the
            // change view is shown, so the user can fix it and go on.
            if (authenticationState.MustChangePasswordAtNextLogon)
            {
                ShowChangePasswordView(loginUser.UserName, authenticationState.Status);
            }
        }
        else if (!authenticationState.IsPasswordSecure)
        {
            // The credentials are valid but the password is unsecure. The change view is shown,
            // and the user is signed out so no authentication cookie is issued until the password
            // is changed.
            ShowChangePasswordView(loginUser.UserName, authenticationState.Status);
            VGFormsAuthentication.SignOut();
            e.Authenticated = false;
        }
        else if (VGSecurityManager.Principal.Roles.Length > 1)
        {
            // With several roles, the user is signed out and shown the role list. Login resumes in
            // selectRoleButton_Click once a role is picked.
            ShowRoleView(VGSecurityManager.Principal.Roles);
            VGFormsAuthentication.SignOut();
            e.Authenticated = false;
        }
        else
        {
            // The user is authenticated.
            VGFormsAuthentication.SignIn();
            // With exactly one role and a secure password, signing in and setting Authenticated to
            // true lets the Login control finish its normal redirect.
            e.Authenticated = true;
        }
    }

    private void ShowChangePasswordView(String userName, VGAuthenticationStatus authenticationStatus)
    {
        // The status is a flag set, so each reason is tested by masking. Instruction text is set
        // only when the must-change bit is present, with expired taking priority over unsecure.
        // Otherwise the control keeps its existing text.
        if ((authenticationStatus & VGAuthenticationStatus.MustChangePasswordAtNextLogon) == VGAuthenticationStatus.MustChangePasswordAtNextLogon)
        {
            if ((authenticationStatus & VGAuthenticationStatus.PasswordExpired) == VGAuthenticationStatus.PasswordExpired)
            {
                changePassword.InstructionText = "Your password has expired. You are required to change it.";
            }
            else if ((authenticationStatus & VGAuthenticationStatus.PasswordUnsecure) == VGAuthenticationStatus.PasswordUnsecure)
            {
                changePassword.InstructionText = "Your password is not secure enough. You are required to change it.";
            }
            else
            {
                changePassword.InstructionText = "You are required to change your password at first logon.";
            }
        }

        changePassword.UserName = userName;
        // The status is kept in view state because the change control's cancel handler runs on a
        // later postback and needs it to decide what cancelling means.
        ViewState["authenticationStatus"] = authenticationStatus;
        this.multiView.ActiveViewIndex = 1; // Show password view.
    }

    private void ShowRoleView(VGGrantedRole[] roles)
    {
        // The list is rebuilt on every call so the roles shown are never doubled. The first role
        // is then preselected.
        roleListBox.Items.Clear();
        foreach (VGGrantedRole role in roles)
        {
            roleListBox.Items.Add(role.Name);
        }
        roleListBox.SelectedIndex = 0;
        multiView.ActiveViewIndex = 2; // Show role selection view.
    }


    protected void selectRoleButton_Click(object sender, EventArgs e)
    {
        // A click with nothing selected is ignored, and the role view stays as it is.
        if (roleListBox.SelectedItem == null)
        {
            return;
        }
        // The login control keeps the user name across postbacks, so it still holds the name typed
        // on the first view.
        LoadSecurityAndCheckRoles(loginControl.UserName);
    }



    private void LoadSecurityAndCheckRoles(String userName)
    {
        // The handler is attached only around this single LoadSecurity call, so the role narrowing
        // affects this load and no other. Removing it with a new delegate works because delegates
        // compare equal by target and method.
        VGSecurityManager.Runtime.PermissionsLoading += new VGPermissionsLoadingEventHandler(OnPermissionsLoading);
        VGAuthorizationState authorizationState = VGSecurityManager.LoadSecurity(userName, VGAuthenticationMode.Hashed, true);
        VGSecurityManager.Runtime.PermissionsLoading -= new VGPermissionsLoadingEventHandler(OnPermissionsLoading);

        // IsCanceled comes from OnPermissionsLoading refusing to pick a role. The list is then
        // shown again from currentRoles. Any other failure resets the page to the login view.
        if (authorizationState.IsFailed)
        {
            if (authorizationState.IsCanceled)
            {
                ShowRoleView(this.currentRoles);
            }
            else
            {
                CancelLoginProcess(); // Cancel the login process by removing any information about the user from the request currently handled.
            }
            return;

        }

        // The target page is resolved only after security has loaded, so the access check below
        // uses the narrowed principal.
        String page = FormsAuthentication.GetRedirectUrl(VGSecurityManager.Principal.Identity.Name, false);




        VGFormsAuthentication.SignIn();

        // Response.Redirect with one argument ends the response. The label text below is therefore
        // set only when the chosen role can't open the page, and the user then stays signed in
        // with that role.
        if (UrlAuthorizationModule.CheckUrlAccessForPrincipal(page, VGSecurityManager.Principal, "get"))
        {
            

                Response.Redirect(page);
            
        }

        accessDeniedLabel.Text = String.Format("The selected role does not allow to access to the requested page ({0})", page);


    }
    /// <summary>
    /// For example, with granted roles A and B and "B" selected, e.Roles becomes just [B] and
    /// loading goes on. With no selection, or a name not in the list, more than one role stays and
    /// the load is marked failed and canceled.
    /// </summary>
    private void OnPermissionsLoading(Object sender, VGPermissionsLoadingEventArgs e)
    {

        if (roleListBox.SelectedItem != null)
        {
            String roleName = roleListBox.SelectedItem.Text;

            foreach (VGGrantedRole role in e.Roles)
            {
                if (role.Name == roleName)
                {
                    e.Roles = new Talmerex.VisualGuard.Security.Membership.VGRole[1] { (Talmerex.VisualGuard.Security.Membership.VGRole)role };
                    break;

                }
            }
        }

        // A role list of zero length also fails here. A user holding exactly one role passes
        // without any selection.
        if (e.Roles.Length != 1)
        {
            this.currentRoles = e.Roles;
            e.Status = VGAuthorizationStatus.Failure | VGAuthorizationStatus.Canceled;

        }
    }

    private void RedirectFromLoginPage(Guid roleId)
    {
        // The current role's id is stored in a cookie before handing control to the standard forms
        // redirect, which uses the login control's remember-me choice for persistence.
        Context.Response.Cookies.Add(new HttpCookie("CurrentRole", roleId.ToString()));
        FormsAuthentication.RedirectFromLoginPage(VGSecurityManager.Principal.Identity.Name, loginControl.RememberMeSet);
    }

    protected void cancelButton_Click(object sender, EventArgs e)
    {
        CancelLoginProcess();
    }

    private void CancelLoginProcess()
    {
        // Signing out and returning to view 0 is the common reset used by failed logins, the
        // cancel button and cancelled role loads.
        VGFormsAuthentication.SignOut();
        this.multiView.ActiveViewIndex = 0;
    }

    protected void changePassword_ChangedPassword(object sender, EventArgs e)
    {
        // A successful password change continues along the same path as choosing a role. A
        // single-role user passes the narrowing handler without selecting anything.
        LoadSecurityAndCheckRoles(changePassword.UserName);
    }

    protected void changePassword_CancelButtonClick(object sender, EventArgs e)
    {
        object obj = ViewState["authenticationStatus"];
        // The status must have been stored by ShowChangePasswordView on an earlier request.
        // Without it, there is no way to tell which cancel rule applies.
        if (obj==null || !(obj is VGAuthenticationStatus))
        {
          throw new InvalidOperationException("the authentication status is not properly stored in the view state");
        }

        VGAuthenticationStatus status= (VGAuthenticationStatus) ViewState["authenticationStatus"];
        
        // A required change can't be skipped, so the login is aborted. A password that is only
        // about to expire gets a warning and the page stays on the change view. In every other
        // case the user goes on without changing it.
        if ((status & VGAuthenticationStatus.MustChangePasswordAtNextLogon) == VGAuthenticationStatus.MustChangePasswordAtNextLogon)
        {
            CancelLoginProcess();
        }
        else if ((status & VGAuthenticationStatus.PasswordAboutToExpire) == VGAuthenticationStatus.PasswordAboutToExpire)
        {
            messageLabel.Text = "If you do not change your password now, your account will be locked out.";
        }
        else
        {
            LoadSecurityAndCheckRoles(changePassword.UserName);    
        }
    }
}
