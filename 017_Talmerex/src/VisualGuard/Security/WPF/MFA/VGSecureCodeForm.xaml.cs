/*
 * Asks for the one-time code and counts down from the MFA module's OTP expiration time with a
 * one-second DispatcherTimer, which is started when the window loads. If the count reaches zero,
 * the dialog closes with OTPTimedOut. OK sends the trimmed code, the request and available ids,
 * and the first credential's user name through runtime.Authenticate on the caller's request. It
 * then closes with the outcome recorded in AuthenticationResult and MFATempStatus, which the
 * caller reads after ShowDialog returns.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common.Securistic;
using Talmerex.VisualGuard.Security.IdentityModule.VGModule.MFAIdentity;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security.WPF.UIHelper;

namespace Talmerex.VisualGuard.Security.WPF.MFA
{
    /// <summary>
    /// Asks for the code sent by the chosen second-factor way and answers the logon request with
    /// it. Accepted, <see cref="AuthenticationResult"/> holds the runtime's answer; otherwise
    /// <see cref="MFATempStatus"/> says why (timed out, cancelled).
    /// </summary>
    public partial class VGSecureCodeForm : Window, IDisposable
    {
        private readonly VGSecurityRuntime runtime;
        private readonly VGAuthenticationRequest request;
        private readonly VGMFAAvailable mfaAvailable;
        private readonly DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        /// <summary>
        /// Seconds left, lowered by one on each one-second tick.
        /// </summary>
        private int secondsLeft;

        public VGSecureCodeForm(VGSecurityRuntime runtime, VGAuthenticationRequest request, VGMFAAvailable mfaAvailable)
        {
            InitializeComponent();
            UIHelperMethods.SetLanguage(this);
            this.runtime = runtime;
            this.request = request;
            this.mfaAvailable = mfaAvailable;
            MFATempStatus = MFATempStatus.None;
            lblInfo.Text = string.Format(SR.SentMFAPreferenceItem, Convert.ToString(mfaAvailable.AuthenticationMode), Convert.ToString(mfaAvailable.TransportMode), mfaAvailable.DestinationDisplay);
            // Read once here, so a configuration change while the dialog is open has no effect on
            // it.
            secondsLeft = ExpirationTime();
            timer.Tick += Timer_Tick;
            // Starting the timer on Loaded rather than in the constructor makes the countdown
            // begin only once the window is shown.
            Loaded += (sender, e) => { timer.Start(); txtSecureCode.Focus(); };
        }

        internal VGAuthenticationResponse AuthenticationResult { get; private set; }

        internal MFATempStatus MFATempStatus { get; private set; }

        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        private int ExpirationTime()
        {
            // If the module is missing or holds another configuration type, the default of a fresh
            // VGMFAConfigurationInformation is used.
            VGIModuleConfigurationManager settings = runtime.IdentityModules.GetIdentityModule("VGMFA") as VGIModuleConfigurationManager;
            VGMFAConfigurationInformation configuration = settings == null ? null : settings.GetModuleConfigurationObject() as VGMFAConfigurationInformation;
            return configuration == null ? new VGMFAConfigurationInformation().OTPExpirationTime : configuration.OTPExpirationTime;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            secondsLeft--;
            // Example: with 3 seconds, the third tick shows Timeout:0 and closes the dialog.
            lblTimeout.Text = string.Format("Timeout:{0}", Math.Max(secondsLeft, 0));
            if (secondsLeft <= 0)
            {
                timer.Stop();
                MFATempStatus = MFATempStatus.OTPTimedOut;
                // Setting DialogResult closes a window opened with ShowDialog.
                DialogResult = false;
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // A blank or whitespace-only code keeps the dialog open without calling the runtime.
            if (string.IsNullOrEmpty(txtSecureCode.Text.Trim()))
            {
                txtSecureCode.Focus();
                return;
            }
            // The timer is never restarted, so the dialog can no longer time out, and every branch
            // below sets DialogResult.
            timer.Stop();
            using (new WaitCursor(this))
            {
                VGMFACredentialRequest credential = new VGMFACredentialRequest(mfaAvailable.RequestId, mfaAvailable.Id)
                {
                    SecureCode = txtSecureCode.Text.Trim(),
                    UserName = request.FirstCredential == null ? null : request.FirstCredential.UserName
                };
                // The code travels as the request's credential, while FirstCredential still
                // supplies the user name.
                request.Credential = credential;
                AuthenticationResult = runtime.Authenticate(request);
            }
            if (AuthenticationResult == null)
            {
                MFATempStatus = MFATempStatus.OTPAuthenticationFailed;
                DialogResult = false;
                return;
            }
            // Status is a flag set, so the mask finds the transmission-failure bit even when other
            // bits are set.
            if ((AuthenticationResult.Status & VGAuthenticationStatus.MFALinkEmailOrSMSRequestTransmissionFailure) == VGAuthenticationStatus.MFALinkEmailOrSMSRequestTransmissionFailure)
            {
                MFATempStatus = MFATempStatus.OTPRequestSendingFailed;
                DialogResult = false;
                return;
            }
            // Any other status is accepted here; the caller checks AuthenticationResult.Status
            // itself.
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            timer.Stop();
            MFATempStatus = MFATempStatus.OTPCanceled;
            DialogResult = false;
        }

        public void Dispose()
        {
            // Only stops the timer; the Tick handler stays attached.
            timer.Stop();
        }
    }
}
