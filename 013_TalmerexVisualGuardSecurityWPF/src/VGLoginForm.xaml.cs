/*
 * Runs a WPF login dialog that gathers credentials for one of several authentication modes, passes
 * them to a shared security runtime, and turns the returned status flags into messages, events and
 * a DialogResult. The constructor subscribes to four runtime events and fills the mode combo box.
 * The combo's SelectionChanged handler and the SelectedAuthenticationMode and
 * SelectedCustomAuthenticationMode setters keep the combo text, the visible input panel and
 * _SelectedAuthenticationMode in step. btnOK_Click validates the input, builds a credential,
 * authenticates, steps through any second factor with a link or secure-code dialog, and then
 * raises AuthenticationSucceeded or AuthenticationFailed, whose handlers may rewrite the status
 * and message. Runtime callbacks handled here deal with password changes, role choice and group
 * choice, and OnClosed removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.AuthenticationModule;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.IdentityModule.ModuleOptions;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.OfflineMode;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Service;
using Talmerex.VisualGuard.Security.WPF.MFA;
using Talmerex.VisualGuard.Security.WPF.UIHelper;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;
using System.Reflection;
using System.Web;
using System.Security;
using Talmerex.VisualGuard.Security.IdentityModule.VGModule.MFAIdentity;
using System.Linq;

namespace Talmerex.VisualGuard.Security.WPF
{
    /// <summary>
    /// Interaction logic for VGLoginForm.xaml
    /// </summary>
    public partial class VGLoginForm : Window, IBaseWindow
    {
        /// <summary>
        /// Runtime used for every authentication call in this window. It is set once in the
        /// constructor, which also subscribes four handlers to its events. OnClosed removes them,
        /// so the runtime keeps a reference to this window until it is closed.
        /// </summary>
        private VGSecurityRuntime runtime;
        /// <summary>
        /// Bit set of the modes the combo box may offer. It starts as
        /// runtime.AllowedAuthenticationModes and can only be narrowed to a subset of that through
        /// SupportedAuthenticationModes. SelectedAuthenticationMode refuses any mode outside this
        /// set.
        /// </summary>
        private VGAuthenticationMode _SupportedAuthenticationMode;
        /// <summary>
        /// The single mode behind the current combo selection. It stays None until
        /// FillAuthenticationTypesForSupportedAuthentication picks a default. It is only written by
        /// the SelectedAuthenticationMode setter, which validates the value first.
        /// </summary>
        private VGAuthenticationMode _SelectedAuthenticationMode;
        /// <summary>
        /// Last outcome flags, written by the runtime response, the MFA dialogs, the federated flow
        /// or the event handlers. State wraps this value, so callers can read the result after the
        /// dialog closes.
        /// </summary>
        private VGAuthenticationStatus _AuthenticationStatus;
        /// <summary>
        /// Roles chosen or assigned in runtime_PermissionsLoading. They are reset to an empty array
        /// at the start of each OK click and passed to AuthenticationSucceeded handlers.
        /// </summary>
        private VGGrantedRole[] grantedRoles;
        /// <summary>
        /// When false, runtime_PermissionsLoading rejects a user who has no roles by setting
        /// NoRoleAvailable on the event arguments.
        /// </summary>
        private bool allowConnectionWithoutRole;
        /// <summary>
        /// Combo labels for the built-in modes. GetAuthenticationModeFromString and
        /// GetStringFromAuthenticationMode compare against these fields, so the VG and database
        /// labels renamed through their public properties must stay distinct from every other combo
        /// item.
        /// </summary>
        private string vgPasswordlessAuthenticationLabel;
        private string vgAuthenticationLabel;
        private string dbAuthenticationLabel;
        /// <summary>
        /// Input control for the selected custom mode, hosted in pnlCustom. It is rebuilt each time
        /// a custom mode is selected and is null until then. AuthenticateCustomUser returns false
        /// while it is null.
        /// </summary>
        private ucCustomAuthentication customAuthenticationUserControl;
        /// <summary>
        /// Name of the selected custom identity module. Its setter accepts only names in
        /// LstCustomAuthenticationModes.
        /// </summary>
        private string _selectedCustomAuthenticationMode;
        /// <summary>
        /// Class name passed to VGTrace calls as the source of each trace entry.
        /// </summary>
        private static string ClassName { get { return "VGLoginForm"; } }
        #region "New Event"
        /// <summary>
        /// Raised for a final status without AccessGranted. Handlers may replace Status and
        /// Message, and the replaced values decide the message box and whether the dialog closes.
        /// </summary>
        public event VGAuthenticationFailedEventHandler AuthenticationFailed;
        /// <summary>
        /// Raised when the status carries AccessGranted. A handler can set a status without that
        /// flag, and the login then counts as failed.
        /// </summary>
        public event VGAuthenticationSucceededEventHandler AuthenticationSucceeded;
        /// <summary>
        /// Raised from the catch block of btnOK_Click before the exception is rethrown. A handler
        /// that sets Continue makes the form clear DialogResult first.
        /// </summary>
        public event VGAuthenticationExceptionEventHandler AuthenticationException;

        #endregion "New Event"

        #region "New Constructor"

        /// <summary>
        /// Uses the process-wide runtime exposed by VGSecurityManager.
        /// </summary>
        public VGLoginForm() : this(VGSecurityManager.Runtime)
        {
        }

        private string tempPassword = string.Empty;

        /// <summary>
        /// Custom identity modules that provide a WPF authenticator UI. It stays empty unless the
        /// runtime allows Custom mode. The list is the source of the custom combo items and is also
        /// the whitelist for SelectedCustomAuthenticationMode.
        /// </summary>
        private List<string> LstCustomAuthenticationModes = new List<string>();

        /// <summary>
        /// Constructor for VGLoginForm, 
        /// </summary>
        /// <param name="_runtime">A <see cref="VGSecurityRuntime">VGSecurityRuntime</see> object. </param>
        public VGLoginForm(VGSecurityRuntime _runtime) : base()
        {
            // InitializeComponent must run first because SetLanguage and every later step use the
            // named controls.
            InitializeComponent();
            SetLanguage();

            this.runtime = _runtime;

            // The XAML title is treated as a format string in which {0} becomes the entry assembly
            // name. With no entry assembly the title is left as it is. A failure while reading the
            // name or formatting falls back to SR.LoginDefaultWindowTitle.
            String strApplicationName = string.Empty;
            try
            {
                Assembly ent = Assembly.GetEntryAssembly();
                if (ent != null)
                {
                    strApplicationName = ent.GetName().Name;
                    this.Title = string.Format(this.Title, strApplicationName);
                }
            }
            catch
            {
                this.Title = SR.LoginDefaultWindowTitle;
            }
            // These handlers let runtime callbacks reach this window during Authenticate. OnClosed
            // removes them with equal delegates (same target and method), which matches these
            // subscriptions.
            runtime.UnableToSaveOffline += new VGUnableToSaveOffline(runtime_UnableToSaveOffline);
            runtime.PermissionsLoading += new VGPermissionsLoadingEventHandler(runtime_PermissionsLoading);
            runtime.GroupsLoading += new VGGroupsLoadingEventHandler(runtime_GroupsLoading);
            runtime.VGAuthenticationResponse += new VGAuthenticationResponseEventHandler(runtime_VGAuthenticationResponse);
            // Must run after runtime is assigned, because it asks the runtime whether anonymous
            // sessions are supported.
            SetAnonymousCheckBoxVisibility();
            // The labels are set before the combo is filled, because
            // FillAuthenticationTypesForSupportedAuthentication adds these strings as items.
            vgPasswordlessAuthenticationLabel = SR.PasswordlessAuthentication;
            vgAuthenticationLabel = SR.VGAuthentication;
            dbAuthenticationLabel = SR.DatabaseAuthentication;
            try
            {
                // Custom modes are listed only when the Custom flag is allowed. A failure while
                // listing them is traced and leaves the list empty, so the form still opens with
                // only the built-in modes.
                if ((runtime.AllowedAuthenticationModes & VGAuthenticationMode.Custom) == VGAuthenticationMode.Custom)
                {
                    LstCustomAuthenticationModes = GetCustomAuthenticationModes();
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }
            // Attached before the combo is filled so that later user picks update the mode. The
            // SelectedAuthenticationMode setter detaches it around its own text changes so that a
            // change made in code does not re-enter the setter.
            cboAuthenticationType.SelectionChanged += new SelectionChangedEventHandler(cboAuthenticationType_SelectionChanged);
            _SupportedAuthenticationMode = runtime.AllowedAuthenticationModes;
            // Fills the combo and, because _SelectedAuthenticationMode is still None, also selects
            // a default mode and lays out its panel.
            FillAuthenticationTypesForSupportedAuthentication(_SupportedAuthenticationMode);
        }
        #endregion "New Constructor"


        #region "Override Methods/Events"
        protected override void OnSourceInitialized(EventArgs e)
        {
            // OnSourceInitialized is the first point at which the window has a native handle,
            // which icon removal needs.
            Talmerex.VisualGuard.Security.WPF.UIHelper.IconHelper.RemoveIcon(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Removes exactly the four handlers added in the constructor, then lets the base class
            // finish closing.
            runtime.UnableToSaveOffline -= new VGUnableToSaveOffline(runtime_UnableToSaveOffline);
            runtime.PermissionsLoading -= new VGPermissionsLoadingEventHandler(runtime_PermissionsLoading);
            runtime.GroupsLoading -= new VGGroupsLoadingEventHandler(runtime_GroupsLoading);
            runtime.VGAuthenticationResponse -= new VGAuthenticationResponseEventHandler(runtime_VGAuthenticationResponse);
            base.OnClosed(e);
        }
        #endregion "Override Methods"

        #region "New Event Handler"

        private void VGLoginForm1_Loaded(object sender, RoutedEventArgs e)
        {
            // Applies the localized texts again once the visual tree is loaded. The constructor
            // applied them only to the controls that existed at that time.
            SetLanguage();
        }

        /// <summary>
        /// OK button click event,handle the events for the user authentication 
        /// by raising authentication events.
        /// </summary>
        async void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Any exception in the flow below is offered to AuthenticationException handlers and
            // then rethrown.
            try
            {
                // The wait cursor stays until the using block ends, which includes the time spent
                // awaiting the link-authentication task.
                using (new WaitCursor(this))
                {
                    // Cleared first so that a value left from an earlier attempt does not count.
                    // Only the success paths below set it to true.
                    this.DialogResult = null;

                    bool result = false;

                    // Reset before authenticating, because runtime_PermissionsLoading fills
                    // grantedRoles while the runtime evaluates this attempt.
                    this.grantedRoles = new VGGrantedRole[0];

                    // An index below zero means the combo has no selected mode, so there is no
                    // mode to validate or authenticate.
                    if (this.cboAuthenticationType.SelectedIndex < 0)
                    {
                        string message = SR.PleaseSelectAuthentication;
                        MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                        this.cboAuthenticationType.Focus();
                        return;
                    }
                    // An anonymous session skips the credentials and the mode switch. The runtime
                    // status is stored for State, and the dialog is closed as accepted whatever
                    // that status is.
                    if (chkAnonymousSession.IsChecked == true)
                    {
                        this.runtime.LoadAnomymousSecurity();
                        _AuthenticationStatus = this.runtime.AuthenticationState.Status;
                        this.DialogResult = true;
                        return;
                    }

                    // First pass: Federation and Custom run their own complete flows and return.
                    // The other modes only check their input here, and each early return leaves
                    // the dialog open with focus on the offending box.
                    switch (this.SelectedAuthenticationMode)
                    {
                        case VGAuthenticationMode.Federation:
                            result = AuthenticateFederatedUser();
                            if (result)
                            {
                                this.DialogResult = true;
                            }
                            return;

                        case VGAuthenticationMode.Custom:
                            result = AuthenticateCustomUser();
                            if (result)
                            {
                                this.DialogResult = true;
                            }
                            return;
                        // For example, if the invalid set were '<' and '>', the message would list
                        // them as "< > " with a trailing space.
                        case VGAuthenticationMode.Other:
                            if (string.IsNullOrEmpty(this.txtUserName.Text.Trim()))
                            {
                                String message = SR.UsernameRequired;
                                MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                                this.txtUserName.Focus();
                                result = false;
                                return;
                            }
                            // UserName already returns the trimmed txtUserName text, because the
                            // mode here is Other.
                            if (this.UserName.IndexOfAny(VGMembershipUser.DefaultInvalidCharsForName) >= 0)
                            {
                                String chars = string.Empty;
                                foreach (char item in VGMembershipUser.DefaultInvalidCharsForName)
                                {
                                    chars = chars + item.ToString() + " ";
                                }
                                string message = SR.InvalidCharactersInUsername_m(chars);
                                MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                                this.txtUserName.Focus();
                                result = false;
                                return;
                            } break;

                        case VGAuthenticationMode.WindowsGiven:
                            if (!this.txtUserName.Text.Contains("\\"))
                            {
                                string message = SR.InvalidUserOrPassword;
                                MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                                txtUserName.Focus();
                                result = false;
                                return;
                            } break;

                        case VGAuthenticationMode.UserCredential:
                            if (!this.txtUserName.Text.Contains("\\"))
                            {
                                string message = SR.InvalidUserOrPassword;
                                MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                                this.txtUserName.Focus();
                                result = false;
                                return;
                            } break;
                        case VGAuthenticationMode.Database:
                            if (string.IsNullOrEmpty(this.txtUserName.Text.Trim()))
                            {
                                String message = SR.UsernameRequired;
                                MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                                this.txtUserName.Focus();
                                result = false;
                                return;
                            } break;
                        // Only the passwordless user-name box is checked. Clearing Password writes
                        // txtPassword, because the setter special-cases only Federation; the
                        // getter returns empty in this mode anyway.
                        case VGAuthenticationMode.Passwordless:

                            if (string.IsNullOrEmpty(this.txtPwdlessUsername.Text.Trim()))
                            {
                                string message = SR.UsernameRequired;
                                MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                                this.txtPwdlessUsername.Focus();
                                result = false;
                                return;
                            }

                            this.Password = string.Empty;
                            break;
                        // Modes not listed fall through to the second switch, which throws for
                        // them.
                        default:
                            break;
                    }

                    // Both values are read once and trimmed by their getters. For example, a typed
                    // " secret " reaches the credential as "secret".
                    string userName = this.UserName;
                    string password = this.Password;

                    VGAuthenticationResponse vgAuthenticationResult = null;
                    VGAuthenticationRequest vgAuthenticationRequest = null;

                    VGICredential vgCredential = null;
                    // Second pass: maps the mode to a credential type. WindowsGiven uses the
                    // parameterless Windows credential, so the disabled boxes play no part.
                    switch (this.SelectedAuthenticationMode)
                    {
                        case VGAuthenticationMode.Other:
                            {
                                vgCredential = new VGNamePasswordCredential(userName, password);
                            }
                            break;
                        case VGAuthenticationMode.Passwordless:
                            {
                                vgCredential = new VGPasswordLessCredential(userName);
                            }
                            break;
                        case VGAuthenticationMode.Database:
                            vgCredential = new VGDatabaseCredential(userName, password);
                            break;
                        case VGAuthenticationMode.UserCredential:
                            vgCredential = new VGWindowsCredential(userName, password);
                            break;
                        case VGAuthenticationMode.WindowsGiven:
                            vgCredential = new VGWindowsCredential();
                            break;
                        default:
                            // This exception is caught below, offered to AuthenticationException
                            // handlers, and rethrown.
                            throw new VGInvalidOperationException("Not supported Authentication Mode:" + this.SelectedAuthenticationMode.ToString());
                    }

                    vgAuthenticationRequest = new VGAuthenticationRequest(vgCredential);
                    // Roles chosen in runtime_PermissionsLoading and status changes made in
                    // runtime_VGAuthenticationResponse are written through the event arguments.
                    // When the runtime raises those events, the results show up in grantedRoles
                    // and in the response read here.
                    vgAuthenticationResult = this.runtime.Authenticate(vgAuthenticationRequest);
                    // A null response is traced and ends the click with no message, leaving the
                    // dialog open.
                    if (vgAuthenticationResult == null)
                    {
                        VGTrace.WriteError("VGAuthenticationResult is null", ClassName, "btnOK_Click");
                        return;
                    }
                    VGAuthenticationState _AthenticationState = vgAuthenticationResult;
                    // The status from the first factor; the MFA dialogs below replace it with
                    // their own result.
                    _AuthenticationStatus = _AthenticationState.Status;
                    string strMessage = string.Empty;

                    // Enrollment is required but no factor is available yet, so the user is sent
                    // to the enrollment page and the dialog stays open for a later attempt.
                    if (vgAuthenticationResult.IsFailed && vgAuthenticationResult.IsMFAEnrollmentRequired && vgAuthenticationResult.MFAAvailables.Count == 0)
                    {
                        string url = vgAuthenticationResult?.AuthenticationEnrollmentRequest?.EnrollmentUrl;
                        if (string.IsNullOrEmpty(url))
                        {
                            MessageBox.Show(SR.EnrollmentUrlIsEmpty, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        else if (string.IsNullOrEmpty(Convert.ToString(vgAuthenticationResult.RequestId.ToString())))
                        {
                            MessageBox.Show(SR.RequestIdIsEmpty, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        else
                        {
                            // Lower-casing happens only when a slash has to be added. A URL ending
                            // in "Path/Enroll" becomes "path/enroll/?returnUrl=" with an empty
                            // return value, while one already ending in "/" keeps its case.
                            if (!url.ToLower().EndsWith("/"))
                            {
                                url = url.ToLower() + "/";
                            }
                            VGLoginForm.BrowseUrl(string.Format("{0}?returnUrl={1}", url, string.Empty));
                            return;
                        }
                    }

                    // Filled with the chosen second factor; it stays null if the user makes no
                    // choice.
                    VGMFAAvailable vgMfaAvailable = null;
                    if (vgAuthenticationResult.IsFailed && vgAuthenticationResult.IsMFAAuthenticationRequired)
                    {
                        // Counts as enrolled when the enrollment request lists at least one
                        // transport mode.
                        bool isEnrolledForMfa = vgAuthenticationResult.AuthenticationEnrollmentRequest != null && vgAuthenticationResult.AuthenticationEnrollmentRequest.TransportModes.Count() > 0;

                        // With exactly one factor and no transport modes, that factor is used
                        // without asking. In every other case the user picks one in
                        // SelectMFAPreferences.
                        if (vgAuthenticationResult.MFAAvailables.Count == 1 && !isEnrolledForMfa)
                        {
                            List<VGMFAAvailable> mfaAvailables = new List<VGMFAAvailable>(vgAuthenticationResult.MFAAvailables);
                            vgMfaAvailable = mfaAvailables[0];
                        }
                        else
                        {
                            SelectMFAPreferences objSelectMFAPreferencesForm = new SelectMFAPreferences(vgAuthenticationResult, runtime);
                            var Output = objSelectMFAPreferencesForm.ShowDialog();
                            if (Output == true)
                            {
                                vgMfaAvailable = objSelectMFAPreferencesForm.SelectedMFAAvailable;
                            }
                            else
                            {
                                vgMfaAvailable = null;
                            }
                        }

                        // No factor was chosen. The password is cleared so the next attempt starts
                        // from fresh credentials.
                        if (vgMfaAvailable == null)
                        {
                            VGTrace.WriteVerbose("Authentication->SelectedMFAAvailable is null.", ClassName, "btnOK_Click");
                            txtPassword.Password = string.Empty;
                            return;
                        }
                        // Link is tested before OTP, so a factor flagged for both takes the link
                        // route.
                        if (vgMfaAvailable.AuthenticationMode.HasFlag(VGMFAAuthMode.Link))
                        {
                            using (VGLinkAuthenticationForm frmLinkAuthentication = new VGLinkAuthenticationForm(runtime, vgAuthenticationRequest, vgMfaAvailable))
                            {
                                var linkAuthenticationDialogResult = frmLinkAuthentication.ShowDialog();

                                if (linkAuthenticationDialogResult == true)
                                {
                                    try
                                    {
                                        // The form's result is read only after its task completes.
                                        // If the task throws an AggregateException, it is only
                                        // traced: vgAuthenticationResult then keeps the form's
                                        // value and _AuthenticationStatus keeps the first-factor
                                        // status, so the status checks below decide the outcome.
                                        await frmLinkAuthentication.linkAuthenticationTask;
                                        vgAuthenticationResult = frmLinkAuthentication.VGAuthenticationResult;

                                        // A null result after a successful dialog is reported as a
                                        // cancellation. The form is closed and disposed before
                                        // returning.
                                        if (vgAuthenticationResult == null)
                                        {
                                            MessageBox.Show(SR.OperationCanceledReAuthenticate, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                            frmLinkAuthentication.Close();
                                            frmLinkAuthentication.Dispose();
                                            return;
                                        }
                                        // From here the link-authentication status replaces the
                                        // first-factor status for all the checks below.
                                        _AuthenticationStatus = vgAuthenticationResult.Status;
                                        frmLinkAuthentication.Close();
                                        frmLinkAuthentication.Dispose();
                                    }
                                    catch (AggregateException ex)
                                    {
                                        VGTrace.TraceException(ex);
                                    }
                                }
                                else
                                {
                                    // The status is read before Close so that each failure maps to
                                    // its own message. Only the sending-failed case keeps the
                                    // typed password for a retry.
                                    var MFATempStatus = frmLinkAuthentication.MFATempStatus;
                                    frmLinkAuthentication.Close();

                                    if (MFATempStatus == MFATempStatus.LinkTimedOut)
                                    {
                                        MessageBox.Show(SR.LinkTimedOut, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                        txtPassword.Password = string.Empty;
                                        return;
                                    }
                                    else if (MFATempStatus == MFATempStatus.LinkCanceled)
                                    {
                                        MessageBox.Show(SR.OperationCanceledReAuthenticate, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                        txtPassword.Password = string.Empty;
                                        return;
                                    }
                                    else if (frmLinkAuthentication.MFATempStatus == MFATempStatus.LinkRequestSendingFailed)
                                    {
                                        MessageBox.Show(SR.SendingLinkrequestFailed, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                        return;
                                    }
                                    else
                                    {
                                        MessageBox.Show(SR.ErrorOccuredInLinkAuthentication, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                        txtPassword.Password = string.Empty;
                                        return;
                                    }
                                }
                            }
                        }
                        else if (vgMfaAvailable.AuthenticationMode.HasFlag(VGMFAAuthMode.OTP))
                        {
                            using (VGSecureCodeForm frmSecureCode = new VGSecureCodeForm(this.runtime, vgAuthenticationRequest, vgMfaAvailable))
                            {
                                var secureCodeDialogResult = frmSecureCode.ShowDialog();

                                if (secureCodeDialogResult == true)
                                {
                                    // The secure-code result becomes the outcome that the checks
                                    // below evaluate.
                                    vgAuthenticationResult = frmSecureCode.AuthenticationResult;
                                    frmSecureCode.Close();
                                    _AuthenticationStatus = vgAuthenticationResult.Status;
                                }
                                else
                                {
                                    // Each failure shows its own message. As with links, only the
                                    // sending-failed case keeps the password.
                                    if (frmSecureCode.MFATempStatus == MFATempStatus.OTPTimedOut)
                                    {
                                        MessageBox.Show(SR.OTPTimedOut, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                        txtPassword.Password = string.Empty;
                                    }
                                    else if (frmSecureCode.MFATempStatus == MFATempStatus.OTPCanceled)
                                    {
                                        MessageBox.Show(SR.OperationCanceledReAuthenticate, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                        txtPassword.Password = string.Empty;
                                    }
                                    else if (frmSecureCode.MFATempStatus == MFATempStatus.OTPRequestSendingFailed)
                                    {
                                        MessageBox.Show(SR.SendingOTPRequestFailed, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    }
                                    else
                                    {
                                        MessageBox.Show(SR.ErrorOccuredInOTPAuthentication, SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Hand);
                                        txtPassword.Password = string.Empty;
                                    }
                                    frmSecureCode.Close();
                                    return;
                                }
                            }
                        }
                    }

                    // Each denial is mapped to a message, and the first matching flag wins. For
                    // example, AccesDenied|Locked|InvalidPassword shows the locked-account
                    // message, because Locked is tested before InvalidPassword. PermanentlyLocked
                    // is tested before Locked.
                    if ((_AuthenticationStatus & VGAuthenticationStatus.AccesDenied) == VGAuthenticationStatus.AccesDenied)
                    {
                        if (_AuthenticationStatus.HasFlag(VGAuthenticationStatus.OTPRequestSendingFailed))
                        {
                            strMessage = SR.SendingLinkOTPRequestFailed;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.ValidUser) == VGAuthenticationStatus.ValidUser)
                        {
                            strMessage = string.Empty;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.NotYetAvailable) == VGAuthenticationStatus.NotYetAvailable)
                        {
                            strMessage = SR.UserAccountIsNotYetAvailable;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.UserDisabled) == VGAuthenticationStatus.UserDisabled)
                        {
                            strMessage = SR.UserAccountIsDisabled;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.Expired) == VGAuthenticationStatus.Expired)
                        {
                            strMessage = SR.UserAccountIsExpired;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.NotAuthorized) == VGAuthenticationStatus.NotAuthorized)
                        {
                            strMessage = SR.NotAuthorizedToLogon;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.NotApproved) == VGAuthenticationStatus.NotApproved)
                        {
                            strMessage = SR.UserAccountIsNotYetApproved;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.PermanentlyLocked) == VGAuthenticationStatus.PermanentlyLocked)
                        {
                            strMessage = SR.LockedAccountContactAdmin;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.Locked) == VGAuthenticationStatus.Locked)
                        {
                            strMessage = SR.LockedAccountContactAdmin;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.UserNotFoundInCustomIdentityModule) == VGAuthenticationStatus.UserNotFoundInCustomIdentityModule)
                        {
                            strMessage = SR.UserNotFoundInCustomIdentityModule;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.InvalidPassword) == VGAuthenticationStatus.InvalidPassword)
                        {
                            strMessage = SR.InvalidUser;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.InvalidSecureCode) == VGAuthenticationStatus.InvalidSecureCode)
                        {
                            strMessage = SR.InvalidSecureCode;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.LinkOTPRequestTimedOut) == VGAuthenticationStatus.LinkOTPRequestTimedOut)
                        {
                            strMessage = SR.LinkTimedOut;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.EmailNotFoundForUser) == VGAuthenticationStatus.EmailNotFoundForUser)
                        {
                            strMessage = SR.CouldNotFindEmailForUser;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.MobileNotFoundForUser) == VGAuthenticationStatus.MobileNotFoundForUser)
                        {
                            strMessage = SR.CouldNotFindMobileForUser;
                        }
                        else if ((_AuthenticationStatus & VGAuthenticationStatus.UserAccountDuplicateEmail) == VGAuthenticationStatus.UserAccountDuplicateEmail)
                        {
                            strMessage = SR.UserAccountDuplicateEmail;
                        }
                        else
                        {
                            // Fallback message. The warn flag adds a notice that the next failure
                            // will lock the account, and the error flag adds the locked-account
                            // notice.
                            strMessage = SR.InvalidUserOrPassword;
                            if ((_AuthenticationStatus & VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn) == VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn)
                            {
                                strMessage = strMessage + Environment.NewLine + SR.NextFailedLogonLockAccount;
                            }
                            else if ((_AuthenticationStatus & VGAuthenticationStatus.SimpleAuthenticationFailedWithError) == VGAuthenticationStatus.SimpleAuthenticationFailedWithError)
                            {
                                strMessage = strMessage + Environment.NewLine + SR.LockedAccountContactAdmin;
                            }
                        }
                    }

                    // Success is decided by the AccessGranted flag alone. A handler can still
                    // rewrite the status and message, and the state rebuilt below uses those
                    // values.
                    if ((_AuthenticationStatus & VGAuthenticationStatus.AccessGranted) == VGAuthenticationStatus.AccessGranted)
                    {
                        if (AuthenticationSucceeded != null)
                        {
                            VGAuthenticationSucceededEventArgs eventArg = new VGAuthenticationSucceededEventArgs(runtime.Principal.Identity, _AuthenticationStatus, this.grantedRoles, strMessage);

                            AuthenticationSucceeded(this, eventArg);

                            _AuthenticationStatus = eventArg.Status;
                            strMessage = eventArg.Message;
                        }
                    }
                    else
                    {
                        if (AuthenticationFailed != null)
                        {
                            IIdentity identity;
                            // A failed WindowsGiven attempt reports the current Windows identity.
                            // The other modes report a VGIdentity built from the typed name and
                            // the selected mode.
                            if (this.SelectedAuthenticationMode == VGAuthenticationMode.WindowsGiven)
                            {
                                identity = WindowsIdentity.GetCurrent();
                            }
                            else
                            {
                                identity = new VGIdentity(this.UserName, this.SelectedAuthenticationMode, false);
                            }

                            VGAuthenticationFailedEventArgs eventArg = new VGAuthenticationFailedEventArgs(identity, _AuthenticationStatus, strMessage);
                            AuthenticationFailed(this, eventArg);
                            _AuthenticationStatus = eventArg.Status;
                            strMessage = eventArg.Message;
                        }
                    }

                    // Rebuilt from the status that event handlers may have changed, so the outcome
                    // below follows what the handlers returned.
                    VGAuthenticationState state = new VGAuthenticationState(_AuthenticationStatus);

                    if (state.IsFailed || state.IsCanceled)
                    {
                        // When the credentials are invalid, the call below focuses and selects the
                        // user-name box (SetFocusOnPasswordBox acts on the user-name box). For
                        // other failures, focus goes to the password box.
                        if (!state.IsCredentialInvalid)
                        {
                            this.SetFocusOnUserNameTextbox();
                        }
                        else
                        {
                            this.SetFocusOnPasswordBox();
                        }
                        if (!string.IsNullOrEmpty(strMessage))
                        {
                            MessageBox.Show(this, strMessage, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        result = false;
                    }
                    else
                    {
                        // A success can still carry a handler's message, which is shown with the
                        // window title.
                        if (!string.IsNullOrEmpty(strMessage))
                        {
                            MessageBox.Show(this, strMessage, this.Title);
                        }
                        result = true;
                    }

                    // On success the dialog is accepted. On failure DialogResult is left null so
                    // that the user can try again.
                    if (result)
                    {
                        this.DialogResult = true;
                    }
                    else
                    {
                        this.DialogResult = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Handlers see the exception first, and a handler that sets Continue makes the
                // form clear DialogResult. The exception is rethrown whatever the handlers do.
                if (AuthenticationException != null)
                {
                    VGAuthenticationExceptionEventArgs eventArg = new VGAuthenticationExceptionEventArgs(ex);
                    AuthenticationException(this, eventArg);
                    if (eventArg.Continue)
                    {
                        this.DialogResult = null;
                    }
                }

                throw ex;
            }
        }

        /// <summary>
        /// Decodes the URL, then puts the request id in place of the placeholder. For example,
        /// "a%2Fb?id=&lt;%requestId%&gt;" with "42" gives "a/b?id=42". A URL without the
        /// placeholder, or any exception (such as one from a null url), gives an empty string.
        /// </summary>
        internal static string GetEnrollmentUrl(string url, string requestId)
        {
            try
            {
                url = HttpUtility.UrlDecode(url);
                string requestNode = "<%requestId%>";
                if (url.Contains(requestNode))
                {
                    url = url.Replace(requestNode, requestId);
                }
                else
                {
                    return string.Empty;
                }
                return url;
            }
            catch (Exception ex)
            {
                VGTrace.WriteVerbose("CommonWinFormHelper.GetEnrollmentUrl-> Url -> " + url, ClassName, "GetEnrollmentUrl");
                VGTrace.TraceException(ex);
                return string.Empty;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is cleared so the caller sees no accepted result, then the window
            // closes.
            this.DialogResult = null;
            this.Close();
        }

        private void cboAuthenticationType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared combo raises this event with no selection, and that case is ignored. An
            // unknown label makes GetAuthenticationModeFromString throw.
            if (cboAuthenticationType.SelectedIndex >= 0 && cboAuthenticationType.SelectedItem != null)
            {
                VGAuthenticationMode mode = GetAuthenticationModeFromString(this.cboAuthenticationType.SelectedItem.ToString());
                if (mode == VGAuthenticationMode.Custom)
                {
                    // The custom name is stored first. Its setter already switches the mode to
                    // Custom and builds the module's control; the assignment below then sets
                    // Custom again.
                    this.SelectedCustomAuthenticationMode = Convert.ToString(this.cboAuthenticationType.SelectedItem);
                }

                this.SelectedAuthenticationMode = mode;
            }
        }

        private void chkCurrentUser_Checked(object sender, RoutedEventArgs e)
        {
            // Checking fills the federated user name from the current Windows account and locks
            // both boxes, so AuthenticateFederatedUser uses the integrated overload. Unchecking
            // clears and unlocks them.
            if (chkCurrentUser.IsChecked.HasValue)
            {
                if (chkCurrentUser.IsChecked.Value)
                {
                    txtFedPassword.Password = string.Empty;
                    txtFedUserName.Text = WindowsIdentity.GetCurrent().Name;
                    txtFedPassword.IsEnabled = false;
                    txtFedUserName.IsEnabled = false;
                }
                else
                {
                    txtFedUserName.Text = string.Empty;
                    txtFedPassword.Password = string.Empty;
                    txtFedPassword.IsEnabled = true;
                    txtFedUserName.IsEnabled = true;
                }
            }
        }

        private void chkAnonymousSession_Checked(object sender, RoutedEventArgs e)
        {
            if (chkAnonymousSession.IsChecked.HasValue)
            {
                bool IsAnonymousSessionRequested = chkAnonymousSession.IsChecked.Value;
                // A custom control applies anonymous mode itself. For the other modes, checking
                // disables all four credential boxes.
                if (SelectedAuthenticationMode == VGAuthenticationMode.Custom)
                {
                    customAuthenticationUserControl.ApplyAnonymousSettings(IsAnonymousSessionRequested);
                }
                else
                {
                    if (IsAnonymousSessionRequested == true)
                    {
                        txtUserName.IsEnabled = false;
                        txtPassword.IsEnabled = false;
                        txtFedUserName.IsEnabled = false;
                        txtFedPassword.IsEnabled = false;
                    }
                    else
                    {
                        // Unchecking re-enables only the default-panel boxes, and not in the two
                        // Windows modes. The federated boxes stay as they are.
                        if (SelectedAuthenticationMode != VGAuthenticationMode.WindowsGiven &&
                            SelectedAuthenticationMode != VGAuthenticationMode.UserCredential)
                        {
                            txtUserName.IsEnabled = true;
                            txtPassword.IsEnabled = true;
                        }
                    }
                }
            }
        }

        void runtime_PermissionsLoading(object sender, VGPermissionsLoadingEventArgs args)
        {
            // Runs only while authorization is not yet evaluated. A user without roles is rejected
            // by setting NoRoleAvailable unless AllowConnectionWithoutRole is set.
            if ((args.Status & VGAuthorizationStatus.Evaluated) != VGAuthorizationStatus.Evaluated)
            {
                if (args.Roles.Length == 0 && !(allowConnectionWithoutRole))
                {
                    args.Status = VGAuthorizationStatus.NoRoleAvailable;
                    return;
                }

                VGApplication app = runtime.Application.GetCurrentApplication();
                if (app != null)
                {
                    Talmerex.VisualGuard.Security.App.VGRoleSelectionMode selectionMode = app.RoleSelectionMode;
                    // Role selection happens only when the application's mode is neither None nor
                    // AllRolesShortCut. Otherwise the roles pass through unchanged and
                    // grantedRoles stays empty.
                    if (selectionMode != Talmerex.VisualGuard.Security.App.VGRoleSelectionMode.None && selectionMode != Talmerex.VisualGuard.Security.App.VGRoleSelectionMode.AllRolesShortCut)
                    {
                        if (args.Roles.Length > 1 )
                        {
                            // When the event arrives on a non-UI thread, Dispatcher.Invoke runs
                            // the role dialog on the UI thread and blocks until it closes. The
                            // branch below does the same work directly on the UI thread.
                            if (!this.Dispatcher.CheckAccess())
                            {
                                this.Dispatcher.Invoke((System.Action)delegate ()
                                {
                                    VGRoleSelectionForm selectionForm = new VGRoleSelectionForm();
                                    selectionForm.Roles = args.Roles;
                                    selectionForm.RoleSelectionMode = selectionMode;
                                    if (selectionForm.ShowDialog().Value)
                                    {
                                        // Confirming grants the roles picked in the form, writes
                                        // them back to the event arguments, and copies them for
                                        // AuthenticationSucceeded. Cancelling sets RoleRefused and
                                        // an empty role list.
                                        args.Status = VGAuthorizationStatus.RoleGranted;
                                        args.Roles = selectionForm.Roles;
                                        this.grantedRoles = new VGGrantedRole[selectionForm.Roles.Length];
                                        selectionForm.Roles.CopyTo(grantedRoles, 0);
                                    }
                                    else
                                    {
                                        this.grantedRoles = new VGGrantedRole[0];
                                        args.Status = VGAuthorizationStatus.RoleRefused;
                                    }
                                    selectionForm = null;
                                });
                                return;
                            }
                            else
                            {
                                VGRoleSelectionForm selectionForm = new VGRoleSelectionForm();
                                selectionForm.Roles = args.Roles;
                                selectionForm.RoleSelectionMode = selectionMode;
                                if (selectionForm.ShowDialog().Value)
                                {
                                    args.Status = VGAuthorizationStatus.RoleGranted;
                                    args.Roles = selectionForm.Roles;
                                    this.grantedRoles = new VGGrantedRole[selectionForm.Roles.Length];
                                    selectionForm.Roles.CopyTo(grantedRoles, 0);
                                }
                                else
                                {
                                    this.grantedRoles = new VGGrantedRole[0];
                                    args.Status = VGAuthorizationStatus.RoleRefused;
                                }
                                selectionForm = null;
                                return;
                            }
                        }
                        else if (args.Roles.Length == 1)
                        {
                            // A single role is kept for the success event without any dialog, and
                            // the status is left unchanged.
                            this.grantedRoles = new VGGrantedRole[] { args.Roles[0] };
                            return;
                        }
                    }
                }
            }
        }

        void runtime_GroupsLoading(object sender, VGGroupsLoadingEventArgs args)
        {
            // Nothing is done once authorization is evaluated. Group choice applies only while
            // object authorization is not yet evaluated.
            if ((args.Status & VGAuthorizationStatus.Evaluated) == VGAuthorizationStatus.Evaluated)
            {
                return;
            }
            else if ((args.Status & VGAuthorizationStatus.ObjectAuthorizationNotYetEvaluated) == VGAuthorizationStatus.ObjectAuthorizationNotYetEvaluated)
            {
                VGApplication application = runtime.Application.GetCurrentApplication();

                if (application != null)
                {
                    if (args.SelectedContextualGroups != null && args.SelectedContextualGroups.Length > 0)
                    {
                        // The None and AllGroupsShortCut modes keep the preselected groups. A
                        // dialog opens only when there is more than one group to choose from.
                        if (application.GroupSelectionMode == VGGroupSelectionMode.None || application.GroupSelectionMode == VGGroupSelectionMode.AllGroupsShortCut)
                        {
                            return;
                        }
                        else if (args.SelectedContextualGroups.Length > 1)
                        {
                            if (!this.Dispatcher.CheckAccess())
                            {
                                // Dispatcher.Invoke runs the dialog on the UI thread when the
                                // event is raised elsewhere. Only a confirmed dialog replaces the
                                // groups, so cancelling keeps the original selection.
                                this.Dispatcher.Invoke((System.Action)delegate ()
                                {
                                    VGGroupSelectionForm form = new VGGroupSelectionForm(new List<VGContextualGroup>(args.SelectedContextualGroups), application.GroupSelectionMode);
                                    Boolean? reslt = form.ShowDialog();
                                    if (reslt.HasValue && reslt.Value)
                                    {
                                        args.SelectedContextualGroups = new List<VGContextualGroup>(form.SelectedGroups).ToArray();
                                    }
                                });
                            }
                            else
                            {
                                VGGroupSelectionForm form = new VGGroupSelectionForm(new List<VGContextualGroup>(args.SelectedContextualGroups), application.GroupSelectionMode);
                                Boolean? reslt = form.ShowDialog();
                                if (reslt.HasValue && reslt.Value)
                                {
                                    args.SelectedContextualGroups = new List<VGContextualGroup>(form.SelectedGroups).ToArray();
                                }
                            }
                        }
                    }
                }
            }
        }

        void runtime_UnableToSaveOffline(object sender, VGUnableToSaveOfflineArg e)
        {
            // Only a warning: the login itself goes on after offline storage fails.
            MessageBox.Show(SR.UnableToSaveOfflineUser, SR.OfflineModeText, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        #endregion " New Event Handler"


        #region "Public Property"

        public string UserName
        {
            get
            {
                // Reads the box of the active panel, trimmed: federated, passwordless, or the
                // default box for every other mode.
                if (this.SelectedAuthenticationMode == VGAuthenticationMode.Federation)
                {
                    return txtFedUserName.Text.Trim();
                }
                if (this.SelectedAuthenticationMode == VGAuthenticationMode.Passwordless)
                {
                    return txtPwdlessUsername.Text.Trim();
                }
                return txtUserName.Text.Trim();
            }
            set
            {
                // A null value clears all three boxes. Because the Passwordless test is a separate
                // if with its own else, a value set in Federation mode goes to both txtFedUserName
                // and txtUserName.
                if (value == null)
                {
                    this.txtUserName.Text = string.Empty;
                    this.txtFedUserName.Text = string.Empty;
                    this.txtPwdlessUsername.Text = string.Empty;
                }
                else
                {
                    if (this.SelectedAuthenticationMode == VGAuthenticationMode.Federation)
                    {
                        this.txtFedUserName.Text = value;
                    }
                    if (this.SelectedAuthenticationMode == VGAuthenticationMode.Passwordless)
                    {
                        this.txtPwdlessUsername.Text = value;
                    }
                    else
                    {
                        this.txtUserName.Text = value;

                    }
                }
            }
        }

        public string Password
        {
            get
            {
                // Passwordless always returns empty here. Every mode other than Federation reads
                // txtPassword, trimmed.
                if (this.SelectedAuthenticationMode == VGAuthenticationMode.Federation)
                {
                    return txtFedPassword.Password.Trim();
                }
                if (this.SelectedAuthenticationMode == VGAuthenticationMode.Passwordless)
                {
                    return string.Empty;
                }
                else
                {
                    return txtPassword.Password.Trim();
                }
            }
            set
            {
                // A null value clears both password boxes. Any other value goes to the federated
                // box in Federation mode and to txtPassword in every other mode.
                if (value == null)
                {
                    this.txtPassword.Password = string.Empty;
                    this.txtFedPassword.Password = string.Empty;
                }
                else
                {
                    if (this.SelectedAuthenticationMode == VGAuthenticationMode.Federation)
                    {
                        this.txtFedPassword.Password = value;
                    }
                    else
                    {
                        this.txtPassword.Password = value;
                    }
                }
            }
        }

        public bool AllowConnectionWithoutRole
        {
            get
            {
                return allowConnectionWithoutRole;
            }
            set
            {
                allowConnectionWithoutRole = value;
            }
        }

        public string HeaderTitle
        {
            get
            {
                // Convert.ToString gives an empty string rather than null when the label has no
                // text.
                return System.Convert.ToString(lblTitle.Text);
            }
            set
            {
                if (value == null)
                {
                    lblTitle.Text = string.Empty;
                }
                else
                {
                    lblTitle.Text = value;
                }
            }
        }

        public string HeaderDescription
        {
            get
            {
                return System.Convert.ToString(lblDescription.Text);
            }
            set
            {
                // A null value is stored as empty, so the getter never returns null.
                if (value == null)
                {
                    lblDescription.Text = string.Empty;
                }
                else
                {
                    lblDescription.Text = value;
                }
            }
        }

        public System.Windows.Controls.Image HeaderImage
        {
            get
            {
                return imgLogin;
            }
            set
            {
                // A null value hides the current image. Any other value replaces the field that
                // the getter returns and makes it visible.
                if (value == null)
                {
                    imgLogin.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    imgLogin = value;
                    imgLogin.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        public VGSecurityRuntime Runtime { get { return runtime; } }

        public VGAuthenticationMode SelectedAuthenticationMode
        {
            get { return this._SelectedAuthenticationMode; }
            set
            {
                // Accepts only one of the seven concrete modes. None or a combination of flags
                // throws ArgumentException.
                switch (value)
                {
                    case VGAuthenticationMode.Database:
                    case VGAuthenticationMode.Other:
                    case VGAuthenticationMode.Federation:
                    case VGAuthenticationMode.WindowsGiven:
                    case VGAuthenticationMode.UserCredential:
                    case VGAuthenticationMode.Custom:
                    case VGAuthenticationMode.Passwordless:
                        break;
                    default:
                        throw new ArgumentException(SR.InvalidAuthenticationMode_m(value.ToString("F")), "SelectedAuthenticationMode");
                }
                // The mode must also lie within SupportedAuthenticationModes. For example, with
                // Other|Database supported, setting Federation throws ArgumentException.
                if ((this.SupportedAuthenticationModes & value) != value)
                {
                    throw new ArgumentException(SR.InvalidAuthenticationMode_m(value.ToString("F")), "SelectedAuthenticationMode");
                }
                else
                {
                    if (value != VGAuthenticationMode.Custom)
                    {
                        // The combo text is updated with the SelectionChanged handler detached, so
                        // this setter is not re-entered. A custom mode is shown only when its name
                        // is already a combo item.
                        string strValue = GetStringFromAuthenticationMode(value);
                        if (Convert.ToString(this.cboAuthenticationType.SelectedItem) != strValue)
                        {
                            this.cboAuthenticationType.SelectionChanged -= cboAuthenticationType_SelectionChanged;
                            this.cboAuthenticationType.Text = strValue;
                            this.cboAuthenticationType.SelectionChanged += cboAuthenticationType_SelectionChanged;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(SelectedCustomAuthenticationMode) && this.cboAuthenticationType.Items.Contains(SelectedCustomAuthenticationMode))
                        {
                            if (this.cboAuthenticationType.Text != SelectedCustomAuthenticationMode)
                            {
                                this.cboAuthenticationType.SelectionChanged -= cboAuthenticationType_SelectionChanged;
                                this.cboAuthenticationType.Text = SelectedCustomAuthenticationMode;
                                this.cboAuthenticationType.SelectionChanged += cboAuthenticationType_SelectionChanged;
                            }
                        }
                    }
                    // ModifyControlsForSelectedAuthenticationType runs on every assignment, even
                    // for the same mode, so typed user names and passwords are cleared each time.
                    this._SelectedAuthenticationMode = value;
                    this.ModifyControlsForSelectedAuthenticationType();
                }
            }
        }

        public string SelectedCustomAuthenticationMode
        {
            get { return this._selectedCustomAuthenticationMode; }
            set
            {
                // Returning early on an unchanged name also keeps the already built custom control
                // and the typed input.
                if (this._selectedCustomAuthenticationMode == value)
                    return;
                if (!(this.LstCustomAuthenticationModes.Contains(value)))
                {
                    throw new InvalidOperationException(string.Format(SR.InvalidAuthenticationMode, value.ToString()));
                }
                this._selectedCustomAuthenticationMode = value;

                // Switching to Custom syncs the combo text and rebuilds the custom control for the
                // new name.
                this.SelectedAuthenticationMode = VGAuthenticationMode.Custom;
            }
        }

        /// <summary>
        /// Modify the Grid Row Visibility and controls for selected Authentication Mode.
        /// </summary>
        private void ModifyControlsForSelectedAuthenticationType()
        {
            // The default boxes are reset for every mode before the mode-specific layout; the
            // Windows modes then fill in the account name.
            txtUserName.IsEnabled = true;
            txtPassword.IsEnabled = true;
            txtUserName.Text = string.Empty;
            txtPassword.Password = string.Empty;
            switch (this.SelectedAuthenticationMode)
            {
                case VGAuthenticationMode.Database:
                    {
                        SetAuthenticationPanelVisibility(AuthenticationPanelType.Default);
                    }
                    break;
                case VGAuthenticationMode.Other:
                    {
                        SetAuthenticationPanelVisibility(AuthenticationPanelType.Default);
                    }
                    break;
                case VGAuthenticationMode.Federation:

                    SetAuthenticationPanelVisibility(AuthenticationPanelType.Federation);
                    // If no ADFS server can be loaded, FillAdfsServers removes the Federation item
                    // and falls back to the default panel.
                    FillAdfsServers();
                    break;
                case VGAuthenticationMode.WindowsGiven:
                    {
                        SetAuthenticationPanelVisibility(AuthenticationPanelType.Default);
                        // WindowsGiven shows the current account and locks both boxes, because the
                        // credential is built from the running identity.
                        txtUserName.Text = WindowsIdentity.GetCurrent().Name;
                        txtUserName.IsEnabled = false;
                        txtPassword.IsEnabled = false;
                    }
                    break;
                case VGAuthenticationMode.UserCredential:
                    {
                        SetAuthenticationPanelVisibility(AuthenticationPanelType.Default);
                        // UserCredential prefills the current account but leaves both boxes
                        // editable for other credentials.
                        txtUserName.Text = WindowsIdentity.GetCurrent().Name;
                    }
                    break;

                case VGAuthenticationMode.Passwordless:
                    SetAuthenticationPanelVisibility(AuthenticationPanelType.PasswordLess);
                    break;

                case VGAuthenticationMode.Custom:
                    {
                        // The old custom control is discarded. A new one is built only when the
                        // combo's selected item names a known module; otherwise the default panel
                        // is shown.
                        this.pnlCustom.Children.Clear();
                        string cutsomAuthModeSelected = Convert.ToString(this.cboAuthenticationType.SelectedItem);
                        if (LstCustomAuthenticationModes.Contains(cutsomAuthModeSelected))
                        {
                            SetAuthenticationPanelVisibility(AuthenticationPanelType.Custom);
                            this.customAuthenticationUserControl = new ucCustomAuthentication(this.runtime, this.SelectedCustomAuthenticationMode);
                            this.pnlCustom.Children.Add(customAuthenticationUserControl);
                        }
                        else
                        {
                            SetAuthenticationPanelVisibility(AuthenticationPanelType.Default);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Property for  Supported Authentication property.
        /// </summary>
        public VGAuthenticationMode SupportedAuthenticationModes
        {
            get
            {
                return _SupportedAuthenticationMode;
            }
            set
            {
                // An unchanged value does nothing. None throws ArgumentException, and any flag
                // that the runtime does not allow throws NotSupportedException.
                if (value == _SupportedAuthenticationMode)
                {
                    return;
                }
                if (value == VGAuthenticationMode.None)
                {
                    throw new ArgumentException(SR.InvalidAuthenticationMode_m(value.ToString("F")));
                }
                if ((value & runtime.AllowedAuthenticationModes) != value)
                {
                    throw new NotSupportedException(SR.NotSupportedAuthenticationMode_m(runtime.AllowedAuthenticationModes.ToString("F")));
                }

                _SupportedAuthenticationMode = value;
                // A single built-in mode hides the combo and its label, since there is nothing to
                // choose. Custom alone, Passwordless alone or any combination keeps them visible.
                if (_SupportedAuthenticationMode == VGAuthenticationMode.WindowsGiven ||
                    _SupportedAuthenticationMode == VGAuthenticationMode.UserCredential ||
                    _SupportedAuthenticationMode == VGAuthenticationMode.Other ||
                    _SupportedAuthenticationMode == VGAuthenticationMode.Database ||
                     _SupportedAuthenticationMode == VGAuthenticationMode.Federation)
                {
                    this.lblAuthenticationType.Visibility = System.Windows.Visibility.Hidden;
                    Talmerex.VisualGuard.Security.WPF.UIHelper.UIHelperMethods.SetVisibility(false, this.cboAuthenticationType);
                }
                else
                {
                    this.lblAuthenticationType.Visibility = System.Windows.Visibility.Visible;
                    Talmerex.VisualGuard.Security.WPF.UIHelper.UIHelperMethods.SetVisibility(true, this.cboAuthenticationType);
                }

                // Refills the combo from the new set. A default is picked only while the selected
                // mode is still None.
                FillAuthenticationTypesForSupportedAuthentication(_SupportedAuthenticationMode);
            }
        }

        public bool IsFederatedUserCurrentLogonAllowed
        {
            set { chkCurrentUser.IsEnabled = value; }
        }

        public VGAuthenticationState State
        {
            // Builds a new state from the current status on each read, so later logins change what
            // it reports.
            get { return new VGAuthenticationState(_AuthenticationStatus); }
        }

        /// <summary>
        /// This property is obsolete now, Please use VGApplication.RoleSelectionMode property for the same.
        /// </summary>
        [Obsolete("This property is obsolete now, Please use VGApplication.RoleSelectionMode property for the same.", true)]
        public VGRoleSelectionMode RoleSelectionMode { get; set; }

        /// <summary>
        /// this property is obsolete now, Please use VGApplication.GroupSelectionMode property for the same.
        /// </summary>
        [Obsolete("This property is obsolete now, Please use VGApplication.GroupSelectionMode property for the same.", true)]
        public VGSelectionMode GroupSelectionMode { get; set; }

        /// <summary>
        /// Gets or set sthe visual guard authentication name
        /// </summary>
        public string VisualGuardAuthenticationName
        {
            get
            {
                return vgAuthenticationLabel;
            }
            set
            {
                // An empty name is refused. An unchanged name (ordinal comparison, case-sensitive)
                // does nothing.
                VGArgumentValidation.CheckForEmptyString(value, "VisualGuardAuthenticationName");
                if (string.Compare(vgAuthenticationLabel, value, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    return;
                }

                if (this.SelectedAuthenticationMode == VGAuthenticationMode.Other)
                {
                    this.cboAuthenticationType.Text = value;
                }

                // Every combo item that equals the old label is replaced, so
                // GetAuthenticationModeFromString, which compares against the field, keeps
                // matching after the rename.
                for (int iItemIndex = 0; iItemIndex < this.cboAuthenticationType.Items.Count; iItemIndex++)
                {
                    if (string.Compare(vgAuthenticationLabel, (string)cboAuthenticationType.Items[iItemIndex], false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        cboAuthenticationType.Items[iItemIndex] = value;
                    }
                }
                vgAuthenticationLabel = value;
                if (this.SelectedAuthenticationMode == VGAuthenticationMode.Other)
                {
                    // When mode Other is active, the renamed item is selected again.
                    cboAuthenticationType.SelectedItem = vgAuthenticationLabel;
                }
            }
        }
        /// <summary>
        /// Gets or set sthe database authentication name
        /// </summary>

        public string DatabaseAuthenticationName
        {
            get
            {
                return dbAuthenticationLabel;
            }
            set
            {
                // Same rename steps as VisualGuardAuthenticationName, but the combo selection is
                // not set again afterwards.
                VGArgumentValidation.CheckForEmptyString(value, "DatabaseAuthenticationName");
                if (string.Compare(dbAuthenticationLabel, value, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    return;
                }

                if (this.SelectedAuthenticationMode == VGAuthenticationMode.Database)
                {
                    this.cboAuthenticationType.Text = value;
                }
                for (int iItemIndex = 0; iItemIndex < this.cboAuthenticationType.Items.Count; iItemIndex++)
                {
                    if (string.Compare(dbAuthenticationLabel, (string)cboAuthenticationType.Items[iItemIndex], false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        cboAuthenticationType.Items[iItemIndex] = value;
                    }
                }
                dbAuthenticationLabel = value;
            }
        }
        #endregion "Public Property"

        #region "Public Methods"

        /// <summary>
        /// Set Language for the user interface.
        /// </summary>
        public void SetLanguage()
        {
            // Applies the localized texts to this window's controls; called from the constructor
            // and again on Loaded.
            Talmerex.VisualGuard.Security.WPF.UIHelper.UIHelperMethods.SetLanguage(this);
        }
        #endregion "Public Methods"


        #region " Private Methods"

        private void runtime_VGAuthenticationResponse(object sender, VGAuthenticationResponseEventArgs args)
        {
            string strMessage = null;
            // A requested update forces a password change. A denial of the change leaves the
            // status as AccesDenied|ValidUser, which btnOK_Click treats as a failure with no extra
            // message.
            if (((args.AuthenticationResponse).Status & VGAuthenticationStatus.UpdatePasswordRequested) == VGAuthenticationStatus.UpdatePasswordRequested)
            {
                string changePasswordMessage;
                if (((args.AuthenticationResponse).Status & VGAuthenticationStatus.ExpiredPassword) == VGAuthenticationStatus.ExpiredPassword)
                {
                    changePasswordMessage = SR.ExpiredPassword + Environment.NewLine + SR.YouMustChangePassword;
                }
                else if (((args.AuthenticationResponse).Status & VGAuthenticationStatus.NotEnoughSecurePassword) == VGAuthenticationStatus.NotEnoughSecurePassword)
                {
                    changePasswordMessage = SR.NotEnoughSecurePassword + Environment.NewLine + SR.YouMustChangePassword;
                }
                else
                {
                    changePasswordMessage = SR.PasswordMustChangeAtNextLogon;
                }
                MessageBox.Show(this, changePasswordMessage, this.Title);

                using (VGChangePasswordForm objChangePasswordForm = new VGChangePasswordForm(this.runtime))
                {
                    // The change form receives the user name and password that were just typed,
                    // read from the active mode's boxes.
                    objChangePasswordForm.UserName = this.UserName;
                    objChangePasswordForm.OldPassword = this.Password;
                    var changePasswordResult = objChangePasswordForm.ShowDialog();
                    if (changePasswordResult != null && (bool)changePasswordResult)
                    {
                        this.Password = string.Empty;
                        // A successful change sets ValidUser. The runtime then continues from that
                        // status instead of the original password-change flags.
                        args.AuthenticationResponse.Status = VGAuthenticationStatus.ValidUser;
                        return;
                    }
                    else
                    {
                        strMessage = SR.YouMustChangePassword;
                        MessageBox.Show(this, strMessage, this.Title);
                        // AccesDenied|ValidUser makes btnOK_Click show no second message, because
                        // this handler has already shown one.
                        args.AuthenticationResponse.Status = VGAuthenticationStatus.AccesDenied | VGAuthenticationStatus.ValidUser;
                    }
                }
            }
            else if (args.AuthenticationResponse.Status.HasFlag(VGAuthenticationStatus.NotEnoughSecurePassword) || args.AuthenticationResponse.Status.HasFlag(VGAuthenticationStatus.ExpiredPassword))
            {
                bool IsPasswordChangeRemainderPopUp = false;
                if (((args.AuthenticationResponse).Status & VGAuthenticationStatus.ExpiredPassword) == VGAuthenticationStatus.ExpiredPassword)
                {
                    strMessage = SR.ExpiredPassword;
                    IsPasswordChangeRemainderPopUp = true;
                }
                else if (((args.AuthenticationResponse).Status & VGAuthenticationStatus.NotEnoughSecurePassword) == VGAuthenticationStatus.NotEnoughSecurePassword)
                {
                    strMessage = SR.NotEnoughSecurePassword;
                    IsPasswordChangeRemainderPopUp = true;
                }
                if (IsPasswordChangeRemainderPopUp)
                {
                    strMessage = strMessage + Environment.NewLine + SR.DoYouWantChangePassword;
                    var changePasswordResult = MessageBox.Show(this, strMessage, SR.ExpiredPassword, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    strMessage = string.Empty;
                    if (changePasswordResult == MessageBoxResult.Yes)
                    {
                        using (VGChangePasswordForm objChangePasswordForm = new VGChangePasswordForm(this.runtime))
                        {
                            objChangePasswordForm.UserName = this.UserName;
                            objChangePasswordForm.OldPassword = this.Password;
                            var changePasswordDialogResult = objChangePasswordForm.ShowDialog();
                            if (changePasswordDialogResult != null && (bool)changePasswordDialogResult)
                            {
                                args.AuthenticationResponse.Status = VGAuthenticationStatus.ValidUser;
                                return;
                            }
                            else
                            {
                                args.AuthenticationResponse.Status = VGAuthenticationStatus.ValidUser;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Authenticate the Custom authentication mode user
        /// </summary>
        /// <returns>True -> If authentication sucess else False</returns>
        private bool AuthenticateCustomUser()
        {
            VGICredential vgCustomCredential;
            VGAuthenticationStatus eStatus;
            string strMessage;

            // Loops only to retry after a successful password change. Each pass authenticates
            // again with credentials read fresh from the custom control, and every other path
            // returns.
            while (true)
            {
                if (this.customAuthenticationUserControl != null)
                {
                    // The control checks its own inputs and shows its own messages, so a failed
                    // check simply returns false.
                    if (!customAuthenticationUserControl.ValidateInputControls())
                    {
                        return false;
                    }

                    vgCustomCredential = customAuthenticationUserControl.GetCustomAuthenticationCredentials();
                    VGAuthenticationResponse vgAuthenticaionResult = Runtime.Authenticate(vgCustomCredential);
                    eStatus = vgAuthenticaionResult.Status;
                    strMessage = string.Empty;
                    // A grant that still requires an update forces a password change. After a
                    // successful change the new password is stored and the loop authenticates
                    // again. Refusing shows a message and fails the login.
                    if (((eStatus & VGAuthenticationStatus.AccessGranted) == VGAuthenticationStatus.AccessGranted) &&
                        ((eStatus & VGAuthenticationStatus.UpdatePasswordRequested) == VGAuthenticationStatus.UpdatePasswordRequested))
                    {
                        string strChangePasswordMessage;
                        if ((eStatus & VGAuthenticationStatus.ExpiredPassword) == VGAuthenticationStatus.ExpiredPassword)
                        {
                            strChangePasswordMessage = SR.ExpiredPassword + Environment.NewLine + SR.YouMustChangePassword;
                        }
                        else if ((eStatus & VGAuthenticationStatus.NotEnoughSecurePassword) == VGAuthenticationStatus.NotEnoughSecurePassword)
                        {
                            strChangePasswordMessage = SR.NotEnoughSecurePassword + Environment.NewLine + SR.YouMustChangePassword;
                        }
                        else
                        {
                            strChangePasswordMessage = SR.PasswordMustChangeAtNextLogon;
                        }
                        MessageBox.Show(this, strChangePasswordMessage, this.Title);

                        using (VGChangePasswordForm objChangePasswordForm = new VGChangePasswordForm(this.runtime))
                        {
                            objChangePasswordForm.UserName = this.UserName;
                            objChangePasswordForm.OldPassword = this.Password;
                            objChangePasswordForm.objCredentinal = vgCustomCredential;
                            Talmerex.VisualGuard.Security.Membership.VGMembershipUser objMembershipUser = Runtime.Membership.GetUser();
                            objChangePasswordForm.objMembershipUser = objMembershipUser;
                            var changePasswordResult = objChangePasswordForm.ShowDialog();
                            if (changePasswordResult != null && (bool)changePasswordResult)
                            {
                                this.Password = objChangePasswordForm.NewPassword;
                                continue;
                            }
                            else
                            {
                                strMessage = SR.YouMustChangePassword;
                                MessageBox.Show(this, strMessage, this.Title);
                                return false;
                            }
                        }
                    }

                    // The mapping order differs from btnOK_Click: Locked is tested before
                    // NotApproved, and there is no PermanentlyLocked or InvalidPassword case, so
                    // those fall into the default message.
                    if ((eStatus & VGAuthenticationStatus.AccesDenied) == VGAuthenticationStatus.AccesDenied)
                    {
                        if ((eStatus & VGAuthenticationStatus.ValidUser) == VGAuthenticationStatus.ValidUser)
                        {
                            strMessage = null;
                        }
                        else if ((eStatus & VGAuthenticationStatus.NotYetAvailable) == VGAuthenticationStatus.NotYetAvailable)
                        {
                            strMessage = SR.UserAccountIsNotYetAvailable;
                        }
                        else if ((eStatus & VGAuthenticationStatus.Expired) == VGAuthenticationStatus.Expired)
                        {
                            strMessage = SR.UserAccountIsExpired;
                        }
                        else if ((eStatus & VGAuthenticationStatus.NotAuthorized) == VGAuthenticationStatus.NotAuthorized)
                        {
                            strMessage = SR.NotAuthorizedToLogon;
                        }
                        else if ((eStatus & VGAuthenticationStatus.Locked) == VGAuthenticationStatus.Locked)
                        {
                            strMessage = SR.LockedAccountContactAdmin;
                        }
                        else if ((eStatus & VGAuthenticationStatus.NotApproved) == VGAuthenticationStatus.NotApproved)
                        {
                            strMessage = SR.UserAccountIsNotYetApproved;
                        }
                        else if ((eStatus & VGAuthenticationStatus.UserNotFoundInCustomIdentityModule) == VGAuthenticationStatus.UserNotFoundInCustomIdentityModule)
                        {
                            strMessage = SR.UserNotFoundInCustomIdentityModule;
                        }
                        else if ((eStatus & VGAuthenticationStatus.UpdatePasswordRequested) == VGAuthenticationStatus.UpdatePasswordRequested)
                        {
                            string strChangePasswordMessage;
                            if ((eStatus & VGAuthenticationStatus.ExpiredPassword) == VGAuthenticationStatus.ExpiredPassword)
                            {
                                strChangePasswordMessage = SR.ExpiredPassword + Environment.NewLine + SR.YouMustChangePassword;
                            }
                            else if ((eStatus & VGAuthenticationStatus.NotEnoughSecurePassword) == VGAuthenticationStatus.NotEnoughSecurePassword)
                            {
                                strChangePasswordMessage = SR.NotEnoughSecurePassword + Environment.NewLine + SR.YouMustChangePassword;
                            }
                            else
                            {
                                strChangePasswordMessage = SR.PasswordMustChangeAtNextLogon;
                            }
                            MessageBox.Show(this, strChangePasswordMessage, this.Title);

                            using (VGChangePasswordForm objChangePasswordForm = new VGChangePasswordForm(this.runtime))
                            {
                                objChangePasswordForm.UserName = this.UserName;
                                objChangePasswordForm.OldPassword = this.Password;
                                objChangePasswordForm.objCredentinal = vgCustomCredential;
                                Runtime.Membership.GetUser();
                                var changePasswordResult = objChangePasswordForm.ShowDialog();
                                if (changePasswordResult != null && (bool)changePasswordResult)
                                {
                                    this.Password = objChangePasswordForm.NewPassword;
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            strMessage = SR.InvalidUserOrPassword;
                            if ((eStatus & VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn) == VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn)
                            {
                                strMessage = strMessage + Environment.NewLine + SR.NextFailedLogonLockAccount;
                            }
                            else if ((eStatus & VGAuthenticationStatus.SimpleAuthenticationFailedWithError) == VGAuthenticationStatus.SimpleAuthenticationFailedWithError)
                            {
                                strMessage = strMessage + Environment.NewLine + SR.LockedAccountContactAdmin;
                            }
                        }
                    }
                    else if (eStatus != VGAuthenticationStatus.AccessGranted)
                    {
                        if ((eStatus & VGAuthenticationStatus.ExpiredPassword) == VGAuthenticationStatus.ExpiredPassword ||
                          (eStatus & VGAuthenticationStatus.NotEnoughSecurePassword) == VGAuthenticationStatus.NotEnoughSecurePassword)
                        {
                            bool IsPasswordChangeRemainderPopUp = false;
                            if ((eStatus & VGAuthenticationStatus.ExpiredPassword) == VGAuthenticationStatus.ExpiredPassword)
                            {
                                strMessage = SR.ExpiredPassword;
                                IsPasswordChangeRemainderPopUp = true;
                            }
                            else if ((eStatus & VGAuthenticationStatus.NotEnoughSecurePassword) == VGAuthenticationStatus.NotEnoughSecurePassword)
                            {
                                strMessage = SR.NotEnoughSecurePassword;
                                IsPasswordChangeRemainderPopUp = true;
                            }
                            if (IsPasswordChangeRemainderPopUp)
                            {
                                strMessage = strMessage + Environment.NewLine + SR.DoYouWantChangePassword;
                                var objResult = string.IsNullOrEmpty(strMessage) ? MessageBoxResult.Yes : MessageBox.Show(this, strMessage, this.Title, MessageBoxButton.YesNo, MessageBoxImage.Question);
                                strMessage = string.Empty;
                                if (objResult == MessageBoxResult.Yes)
                                {
                                    using (VGChangePasswordForm objChangePasswordForm = new VGChangePasswordForm(this.runtime))
                                    {
                                        objChangePasswordForm.UserName = this.UserName;
                                        objChangePasswordForm.OldPassword = this.Password;
                                        objChangePasswordForm.objCredentinal = vgCustomCredential;
                                        Talmerex.VisualGuard.Security.Membership.VGMembershipUser objMembershipUser = Runtime.Membership.GetUser();
                                        objChangePasswordForm.objMembershipUser = objMembershipUser;
                                        var changePasswordResult = objChangePasswordForm.ShowDialog();
                                        if (changePasswordResult != null && (bool)changePasswordResult)
                                        {
                                            eStatus = VGAuthenticationStatus.AccessGranted;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Success is judged by the flag alone. Unlike the success handlers, the
                    // failure handlers get a null identity, and only the message they return is
                    // used.
                    if (((eStatus & VGAuthenticationStatus.AccessGranted) == VGAuthenticationStatus.AccessGranted))
                    {
                        if (AuthenticationSucceeded != null)
                        {
                            VGAuthenticationSucceededEventArgs eventArg =
                                new VGAuthenticationSucceededEventArgs(runtime.Principal.Identity, eStatus, this.grantedRoles, strMessage);
                            AuthenticationSucceeded(this, eventArg);
                            eStatus = eventArg.Status;
                            strMessage = eventArg.Message;
                        }
                    }
                    else
                    {
                        if (AuthenticationFailed != null)
                        {
                            VGAuthenticationFailedEventArgs eventArg = new VGAuthenticationFailedEventArgs(null, eStatus, strMessage);
                            AuthenticationFailed(this, eventArg);
                            strMessage = eventArg.Message;
                        }
                    }

                    VGAuthenticationState state = new VGAuthenticationState(eStatus);
                    // Only IsFailed sends the user back; the returned value becomes the result of
                    // btnOK_Click for Custom mode.
                    if (state.IsFailed)
                    {
                        if (!string.IsNullOrEmpty(strMessage))
                        {
                            MessageBox.Show(strMessage, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        return false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(strMessage))
                        {
                            MessageBox.Show(strMessage, Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        return true;
                    }
                }

                // Without a custom control no credentials can be built, so the attempt fails
                // quietly.
                return false;
            }
        }

        /// <summary>
        /// Set Authentication Control Panel for different Authentication Mode.
        /// </summary>
        private void SetAuthenticationPanelVisibility(AuthenticationPanelType pnltype)
        {
            // Exactly one of the four panels is made visible and the rest are collapsed, so only
            // one set of inputs is shown.
            switch (pnltype)
            {
                case AuthenticationPanelType.Custom:
                    pnlCustom.Visibility = System.Windows.Visibility.Visible;
                    pnlFederated.Visibility = System.Windows.Visibility.Collapsed;
                    pnlOther.Visibility = System.Windows.Visibility.Collapsed;
                    this.pnlPasswordLess.Visibility = Visibility.Collapsed;
                    break;
                case AuthenticationPanelType.Default:
                    pnlCustom.Visibility = System.Windows.Visibility.Collapsed;
                    pnlFederated.Visibility = System.Windows.Visibility.Collapsed;
                    this.pnlPasswordLess.Visibility = Visibility.Collapsed;
                    pnlOther.Visibility = System.Windows.Visibility.Visible;
                    break;
                case AuthenticationPanelType.Federation:
                    pnlCustom.Visibility = System.Windows.Visibility.Collapsed;
                    pnlFederated.Visibility = System.Windows.Visibility.Visible;
                    pnlOther.Visibility = System.Windows.Visibility.Collapsed;
                    this.pnlPasswordLess.Visibility = Visibility.Collapsed;
                    break;
                case AuthenticationPanelType.PasswordLess:
                    pnlCustom.Visibility = System.Windows.Visibility.Collapsed;
                    pnlFederated.Visibility = System.Windows.Visibility.Collapsed;
                    pnlOther.Visibility = System.Windows.Visibility.Collapsed;
                    this.pnlPasswordLess.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Set Anonymous Session CheckBox visibility based on IsAnonymousSessionSupported.
        /// </summary>
        private void SetAnonymousCheckBoxVisibility()
        {
            // The checkbox is Hidden rather than Collapsed, so it keeps its space in the layout.
            if (runtime.IsAnonymousSessionSupported())
            {
                chkAnonymousSession.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                chkAnonymousSession.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Get Cutsom Authentication Modes
        /// </summary>
        /// <returns>List of enabled custom Authentication modes</returns>
        private List<string> GetCustomAuthenticationModes()
        {
            List<string> enabledCutsomAuthModeList = new List<string>();
            // Only custom modules whose provider implements the WPF authenticator UI interface are
            // listed, because ucCustomAuthentication needs that provider.
            foreach (string identName in Runtime.IdentityModules.GetAllCustomIdentityModule())
            {
                if (Runtime.IdentityModules.GetIdentityModule(identName) is VGIIdentityModuleUserAuthenticatorUIWPFProvider)
                {
                    enabledCutsomAuthModeList.Add(identName);
                }
            }
            return enabledCutsomAuthModeList;
        }


        /// <summary>
        /// Fill AuthenticationType based on Supported Authentication Mode
        /// </summary>
        /// <param name="supportedModeSetByLoginForm">Supported Authentication Mode as set by login form</param>
        private void FillAuthenticationTypesForSupportedAuthentication(VGAuthenticationMode supportedModeSetByLoginForm)
        {
            // Any adds every built-in label in a fixed order, then the custom modules. Otherwise
            // each allowed flag adds its item in the order shown.
            cboAuthenticationType.Items.Clear();

            if ((int)(supportedModeSetByLoginForm & VGAuthenticationMode.Any) == (int)VGAuthenticationMode.Any)
            {
                cboAuthenticationType.Items.Add(vgAuthenticationLabel);
                cboAuthenticationType.Items.Add(SR.WindowsAuthentication);
                cboAuthenticationType.Items.Add(SR.WindowsAuthenticationByCredential);
                cboAuthenticationType.Items.Add(SR.PasswordlessAuthentication);
                cboAuthenticationType.Items.Add(SR.FederationAuthentication);
                FillAdfsServers();
                cboAuthenticationType.Items.Add(dbAuthenticationLabel);
                foreach (string customAuthMode in LstCustomAuthenticationModes)
                {
                    cboAuthenticationType.Items.Add(customAuthMode);
                }
            }
            else
            {
                if ((int)(supportedModeSetByLoginForm & VGAuthenticationMode.Federation) == (int)VGAuthenticationMode.Federation)
                {
                    cboAuthenticationType.Items.Add(SR.FederationAuthentication);
                    FillAdfsServers();
                }
                if ((int)(supportedModeSetByLoginForm & VGAuthenticationMode.Database) == (int)VGAuthenticationMode.Database)
                {
                    cboAuthenticationType.Items.Add(dbAuthenticationLabel);
                }
                if ((int)(supportedModeSetByLoginForm & VGAuthenticationMode.WindowsGiven) == (int)VGAuthenticationMode.WindowsGiven)
                {
                    cboAuthenticationType.Items.Add(SR.WindowsAuthentication);
                }
                if ((int)(supportedModeSetByLoginForm & VGAuthenticationMode.UserCredential) == (int)VGAuthenticationMode.UserCredential)
                {
                    cboAuthenticationType.Items.Add(SR.WindowsAuthenticationByCredential);
                }
                if ((int)(supportedModeSetByLoginForm & VGAuthenticationMode.Custom) == (int)VGAuthenticationMode.Custom)
                {
                    foreach (string customAuthMode in LstCustomAuthenticationModes)
                    {
                        cboAuthenticationType.Items.Add(customAuthMode);
                    }
                }
                if ((int)(supportedModeSetByLoginForm & VGAuthenticationMode.Other) == (int)VGAuthenticationMode.Other)
                {
                    cboAuthenticationType.Items.Add(vgAuthenticationLabel);
                }
                if ((int)(supportedModeSetByLoginForm & VGAuthenticationMode.Passwordless) == (int)VGAuthenticationMode.Passwordless)
                {
                    cboAuthenticationType.Items.Add(vgPasswordlessAuthenticationLabel);
                }
            }
            // A default is chosen only when no mode is set yet, with priority Other, Windows,
            // Passwordless, Database, Federation, Custom. For example, Database|Federation lists
            // Federation first but selects Database.
            if (this.SelectedAuthenticationMode == VGAuthenticationMode.None)
            {
                if (cboAuthenticationType.Items.Contains(vgAuthenticationLabel))
                {
                    this.SelectedAuthenticationMode = VGAuthenticationMode.Other;
                }
                else if (cboAuthenticationType.Items.Contains(SR.WindowsAuthentication) || cboAuthenticationType.Items.Contains(SR.WindowsAuthenticationByCredential))
                {
                    this.SelectedAuthenticationMode = cboAuthenticationType.Items.Contains(SR.WindowsAuthentication) ? VGAuthenticationMode.WindowsGiven : VGAuthenticationMode.UserCredential;
                }
                else if (cboAuthenticationType.Items.Contains(SR.PasswordlessAuthentication))
                {
                    this.SelectedAuthenticationMode = VGAuthenticationMode.Passwordless;
                }
                else if (cboAuthenticationType.Items.Contains(SR.DatabaseAuthentication))
                {
                    this.SelectedAuthenticationMode = VGAuthenticationMode.Database;
                }
                else if (cboAuthenticationType.Items.Contains(SR.FederationAuthentication))
                {
                    this.SelectedAuthenticationMode = VGAuthenticationMode.Federation;
                }
                else if (this.LstCustomAuthenticationModes.Count > 0)
                {
                    // Setting Custom first shows the default panel, because no custom item is
                    // selected yet. Setting the name then selects it in the combo and sets Custom
                    // again, which builds the control.
                    this.SelectedAuthenticationMode = VGAuthenticationMode.Custom;
                    this.SelectedCustomAuthenticationMode = LstCustomAuthenticationModes[0];
                }
            }
        }


        /// <summary>
        /// Get Authentication Mode from String
        /// </summary>
        /// <param name="strSelectedAuthenticationMode">String Value to Convert into Authentication Mode</param>
        /// <returns>Authentication Mode value</returns>
        private VGAuthenticationMode GetAuthenticationModeFromString(string strSelectedAuthenticationMode)
        {
            // Built-in labels are compared in order before the custom names, so a custom module
            // whose name equals a built-in label resolves to the built-in mode. An unknown label
            // throws ArgumentException.
            if (string.IsNullOrEmpty(strSelectedAuthenticationMode))
            {
                return VGAuthenticationMode.None;
            }
            if (string.Compare(strSelectedAuthenticationMode, vgAuthenticationLabel, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                return VGAuthenticationMode.Other;
            }
            if (string.Compare(strSelectedAuthenticationMode, vgPasswordlessAuthenticationLabel, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                return VGAuthenticationMode.Passwordless;
            }
            if (string.Compare(strSelectedAuthenticationMode, SR.WindowsAuthentication, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                return VGAuthenticationMode.WindowsGiven;
            }
            if (string.Compare(strSelectedAuthenticationMode, SR.WindowsAuthenticationByCredential, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                return VGAuthenticationMode.UserCredential;
            }
            if (string.Compare(strSelectedAuthenticationMode, SR.FederationAuthentication, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                return VGAuthenticationMode.Federation;
            }
            if (string.Compare(strSelectedAuthenticationMode, dbAuthenticationLabel, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                return VGAuthenticationMode.Database;
            }
            if (this.LstCustomAuthenticationModes.Contains(strSelectedAuthenticationMode))
            {
                return VGAuthenticationMode.Custom;
            }
            else
            {
                throw new ArgumentException("Invalid Mode value", "Mode");
            }
        }

        /// <summary>
        /// Get String from AuthenticationMode Enum Value
        /// </summary>
        /// <param name="mode">Convert Mode value to String</param>
        /// <returns>String Value of Mode Passed</returns>
        private String GetStringFromAuthenticationMode(VGAuthenticationMode mode)
        {
            // The inverse of GetAuthenticationModeFromString, using the same label fields. Custom
            // returns the selected module name, None returns empty, and a combination of flags
            // throws.
            if (mode == VGAuthenticationMode.Database)
            {
                return dbAuthenticationLabel;
            }
            if (mode == VGAuthenticationMode.Other)
            {
                return vgAuthenticationLabel;
            }
            if (mode == VGAuthenticationMode.Passwordless)
            {
                return vgPasswordlessAuthenticationLabel;
            }
            if (mode == VGAuthenticationMode.Federation)
            {
                return SR.FederationAuthentication;
            }
            if (mode == VGAuthenticationMode.WindowsGiven)
            {
                return SR.WindowsAuthentication;
            }
            if (mode == VGAuthenticationMode.UserCredential)
            {
                return SR.WindowsAuthenticationByCredential;
            }
            if (mode == VGAuthenticationMode.Custom)
            {
                return this.SelectedCustomAuthenticationMode;
            }
            if (mode == VGAuthenticationMode.None)
            {
                return string.Empty;
            }
            throw new ArgumentException("multiple value for mode are not supported", "mode");
        }


        /// <summary>
        /// Set the ADFS servers to ADFS server combo box
        /// </summary>
        /// <param name="lstAdfsServers">List of ADFS servers to be added</param>
        private void SetAdfsServersSource(List<VGAdfsServer> lstAdfsServers)
        {
            // Each item shows the server name and keeps the server object in Tag, where
            // AuthenticateFederatedUser reads it back. The first server is selected by default.
            cboAdfsServer.Items.Clear();

            foreach (VGAdfsServer item in lstAdfsServers)
            {
                ComboBoxItem objComboboxItem = new ComboBoxItem();
                objComboboxItem.Content = item.Name;
                objComboboxItem.Tag = item;
                cboAdfsServer.Items.Add(objComboboxItem);
            }
            if (cboAdfsServer.Items.Count > 0)
            {
                cboAdfsServer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fill the ADFS servers from Runtime to ADFS server combo box
        /// </summary>
        private void FillAdfsServers()
        {
            try
            {
                // With no servers, or on any error, the Federation item is removed and the default
                // panel is shown, so the mode cannot be picked without a server.
                List<VGAdfsServer> lstAdfsServers = this.runtime.AdfsServers.GetAllAdfsServer();
                if (lstAdfsServers.Count > 0)
                {
                    SetAdfsServersSource(lstAdfsServers);
                }
                else
                {
                    if (cboAuthenticationType.Items.Contains(SR.FederationAuthentication))
                    {
                        cboAuthenticationType.Items.Remove(SR.FederationAuthentication);
                        SetAuthenticationPanelVisibility(AuthenticationPanelType.Default);
                    }
                }
            }
            catch
            {
                if (cboAuthenticationType.Items.Contains(SR.FederationAuthentication))
                {
                    cboAuthenticationType.Items.Remove(SR.FederationAuthentication);
                    SetAuthenticationPanelVisibility(AuthenticationPanelType.Default);
                }
            }
        }

        /// <summary>
        /// Set main textbox(Depends on Authentication Mode) SelectAll and Focus.
        /// </summary>
        private void SetFocusOnPasswordBox()
        {
            // Focuses and selects the user-name box of the active panel; btnOK_Click calls this
            // when the credentials are invalid.
            if (this.SelectedAuthenticationMode == VGAuthenticationMode.Federation)
            {
                txtFedUserName.Focus();
                txtFedUserName.SelectAll();
            }
            else
            {
                txtUserName.Focus();
                txtUserName.SelectAll();
            }
        }

        /// <summary>
        /// Set password box(Depends on Authentication Mode) SelectAll and Focus.
        /// </summary>
        private void SetFocusOnUserNameTextbox()
        {
            // Focuses and selects the password box of the active panel.
            if (this.SelectedAuthenticationMode == VGAuthenticationMode.Federation)
            {
                txtFedPassword.Focus();
                txtFedPassword.SelectAll();
            }
            else
            {
                txtPassword.Focus();
                txtPassword.SelectAll();
            }
        }

        /// <summary>
        /// Authenticate the Federation authentication mode user
        /// </summary>
        /// <returns>True -> If authentication sucess else False</returns>
        private bool AuthenticateFederatedUser()
        {
            string message = string.Empty;
            // The server and user name are both required. With the current-user box checked, the
            // name is already filled from the Windows account.
            if (this.cboAdfsServer.SelectedItem == null)
            {
                message = SR.PleaseSelectAdfsServer;
                MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.cboAdfsServer.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtFedUserName.Text.Trim()))
            {
                message = SR.UsernameRequired;
                MessageBox.Show(this, message, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.txtFedUserName.Focus();
                return false;
            }
            if (this.cboAdfsServer.SelectedItem != null)
            {
                VGAdfsServer objVGadfs = (this.cboAdfsServer.SelectedItem as ComboBoxItem).Tag as VGAdfsServer;
                if (objVGadfs != null)
                {
                    if (chkCurrentUser.IsChecked.HasValue)
                    {
                        if (chkCurrentUser.IsChecked.Value)
                        {
                            // Checked means integrated sign-in to the chosen server. Otherwise the
                            // typed name and raw password are sent, without trimming.
                            _AuthenticationStatus = this.Runtime.Authenticate(objVGadfs).Status;
                        }
                        else
                        {
                            _AuthenticationStatus = this.Runtime.Authenticate(objVGadfs, this.txtFedUserName.Text, this.txtFedPassword.Password).Status;
                        }

                        // Only a status exactly equal to AccessGranted succeeds, so a grant that
                        // carries extra flags is handled as a failure. This flow never raises
                        // AuthenticationSucceeded.
                        if (_AuthenticationStatus == VGAuthenticationStatus.AccessGranted)
                        {
                            return true;
                        }
                        else
                        {
                            // The warn and error flags add lock notices without raising any event.
                            // AuthenticationFailed is raised only for a denial without those
                            // flags, and its message replaces the one shown.
                            string strMessage = SR.InvalidUserOrPassword;
                            if ((_AuthenticationStatus & VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn) == VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn)
                            {
                                strMessage = strMessage + Environment.NewLine + SR.NextFailedLogonLockAccount;
                            }
                            else if ((_AuthenticationStatus & VGAuthenticationStatus.SimpleAuthenticationFailedWithError) == VGAuthenticationStatus.SimpleAuthenticationFailedWithError)
                            {
                                strMessage = strMessage + Environment.NewLine + SR.LockedAccountContactAdmin;
                            }
                            else if ((_AuthenticationStatus & VGAuthenticationStatus.AccesDenied) == VGAuthenticationStatus.AccesDenied)
                            {
                                if ((_AuthenticationStatus & VGAuthenticationStatus.NotAuthorized) == VGAuthenticationStatus.NotAuthorized)
                                {
                                    strMessage = SR.NotAuthorizedToLogon;
                                    if (AuthenticationFailed != null)
                                    {
                                        VGAuthenticationFailedEventArgs eventArg = new VGAuthenticationFailedEventArgs(null, _AuthenticationStatus, strMessage);
                                        AuthenticationFailed(this, eventArg);
                                        strMessage = eventArg.Message;
                                    }
                                }
                                else
                                {
                                    if (AuthenticationFailed != null)
                                    {
                                        VGAuthenticationFailedEventArgs eventArg = new VGAuthenticationFailedEventArgs(null, _AuthenticationStatus, strMessage);
                                        AuthenticationFailed(this, eventArg);
                                        strMessage = eventArg.Message;
                                    }
                                }
                            }
                            MessageBox.Show(this, strMessage, this.Title);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns whether the given Custom AuthenticationMode is supported by the currently registered UI WPF Custom Authenticators or not
        /// </summary>
        /// <param name="customAuthenticationModeName">Custom Authentication Mode to check for support</param>
        /// <returns>True if supported otherwise False</returns>
        public bool IsCustomAuthenticationModeSupported(string customAuthenticationModeName)
        {
            try
            {
                // Checks the same list that fills the combo, so only modules with a WPF
                // authenticator UI count as supported.
                return this.LstCustomAuthenticationModes.Contains(customAuthenticationModeName);
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                throw ex;
            }
        }

        public static void BrowseUrl(string url)
        {
            try
            {
                // Shell execution with the open verb hands the URL to the system's default
                // handler. A failure to start is traced and then rethrown to the caller.
                System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(url)
                {
                    UseShellExecute = true,
                    Verb = "open"
                };
                System.Diagnostics.Process process = new System.Diagnostics.Process
                {
                    StartInfo = sInfo
                };
                process.Start();
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                throw ex;
            }
        }
        #endregion " Private Methods"
    }
}
