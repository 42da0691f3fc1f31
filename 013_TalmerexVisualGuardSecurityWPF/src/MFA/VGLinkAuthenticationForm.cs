/*
 * Runs a link-based MFA sign-in by email or SMS for one chosen VGMFAAvailable and records the
 * outcome in VGAuthenticationResult and MFATempStatus. On Loaded the window subscribes to the
 * runtime's VGAuthenticationResponse event, reads the VGMFA identity module's configuration, then
 * starts a countdown of LinkExpirationTime seconds on a thread-pool thread and a call to
 * VGSecurityRuntime.Authenticate on another. The two are tied together through shared
 * CancellationTokenSource fields: the cancel button cancels both, the countdown running out
 * cancels the authentication token, and the response event hides the window and closes it with
 * DialogResult true. LoadIdentityModule must run before the countdown starts, because the
 * countdown reads its expiration time from _moduleConfiguration.
 */
using Talmerex.VisualGuard.Security.AuthenticationModule;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Common.Securistic;
using Talmerex.VisualGuard.Security.IdentityModule.VGModule.MFAIdentity;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security.WPF.UIHelper;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Talmerex.VisualGuard.Security.WPF.MFA
{
    /// <summary>
    /// Interaction logic for VGLinkAuthenticationForm.xaml
    /// </summary>
    public partial class VGLinkAuthenticationForm : Window, IBaseWindow, IDisposable
    {
        #region Private Properties
        VGSecurityRuntime _runtime;
        /// <summary>
        /// Set by LoadIdentityModule; stays null when no VGMFA module implementing
        /// VGIModuleConfigurationManager is found.
        /// </summary>
        VGMFAConfigurationInformation _moduleConfiguration;
        /// <summary>
        /// Request reused for authentication; its Credential is overwritten with a link credential
        /// before each Authenticate call.
        /// </summary>
        VGAuthenticationRequest _request;
        VGMFAAvailable _vgSelectedMFAAvailable;
        /// <summary>
        /// Cancels the countdown; created when the countdown starts, so CancelTimeout does nothing
        /// before then.
        /// </summary>
        CancellationTokenSource cancelTokensourceTimeoutLabel;
        /// <summary>
        /// Given to the credential so a cancel or timeout can reach the running authentication;
        /// replaced on each authentication attempt.
        /// </summary>
        CancellationTokenSource cancelTokensourceLink;
        /// <summary>
        /// Holds the task of the authentication started by SendLink, so its result and any
        /// exception it ends with stay reachable through this field.
        /// </summary>
        internal Task<VGAuthenticationResponse> linkAuthenticationTask;

        /// <summary>
        /// Gets a <see cref="System.String"/> representing name of the class
        /// </summary>
        string ClassName
        {
            // Used as the source name in every verbose trace line of this class.
            get
            {
                return "VGLinkAuthenticationForm";
            }
        }



        #endregion
        #region Internal Properties

        internal VGAuthenticationResponse VGAuthenticationResult { get; set; }
        /// <summary>
        /// Starts at None and is set to LinkRequestSendingFailed, LinkCanceled, LinkTimedOut or
        /// LinkAuthenticationFailed by the paths below; later writes replace earlier ones.
        /// </summary>
        internal MFATempStatus MFATempStatus { get; set; }


        #endregion


        #region object to serve as lock objects. for cancelToken
        /// <summary>
        /// Serializes the check-then-cancel of the countdown token in CancelTimeout.
        /// </summary>
        object lockcancelToken = new Object();
        #endregion

        public VGLinkAuthenticationForm(VGSecurityRuntime runtime, VGAuthenticationRequest request, VGMFAAvailable selectedMFAAvailable)
        {
            // selectedMFAAvailable is read straight away for the info text and icon, so it must
            // not be null; the authentication work waits for the Loaded event.
            InitializeComponent();
            SetLanguage();
            this.Loaded += VGLinkAuthenticationForm_Loaded;
            this._runtime = runtime;
            this._request = request;
            this._vgSelectedMFAAvailable = selectedMFAAvailable;
            this.MFATempStatus = MFATempStatus.None;

            string infoText = string.Format(SR.SentMFAPreferenceItem, Convert.ToString(selectedMFAAvailable.AuthenticationMode),
                    Convert.ToString(selectedMFAAvailable.TransportMode), selectedMFAAvailable.DestinationDisplay);
            lblInfo.Text = infoText;
            // EMAIL shows the email picture, SMS the SMS picture, and any other transport mode
            // hides both.
            if (selectedMFAAvailable.TransportMode == VGMFAService.Entity.VGMFATransportMode.EMAIL)
            {
                picEmail.Visibility = Visibility.Visible;
                picSMS.Visibility = Visibility.Collapsed;
            }
            else if (selectedMFAAvailable.TransportMode == VGMFAService.Entity.VGMFATransportMode.SMS)
            {
                picEmail.Visibility = Visibility.Collapsed;
                picSMS.Visibility = Visibility.Visible;
            }
            else
            {
                picEmail.Visibility = Visibility.Collapsed;
                picSMS.Visibility = Visibility.Collapsed;
            }

        }



        /// <summary>
        /// SendLink is called without awaiting, so this handler returns as soon as the countdown
        /// and the authentication have been started; only exceptions thrown synchronously by the
        /// subscription, LoadIdentityModule or the start of SendLink reach the catch.
        /// </summary>
        private async void VGLinkAuthenticationForm_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Subscribed before the authentication starts so no response event can arrive
                // unhandled; OnClosed removes the handler.
                this._runtime.VGAuthenticationResponse += _runtime_VGAuthenticationResponse;
                LoadIdentityModule();

                SendLink();

            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);

            }
        }

        /// <summary>
        /// A transmission-failure flag in the response is recorded first; then any response, failed
        /// or not, hides the window and closes it with DialogResult true while it is still loaded,
        /// going through Dispatcher.Invoke when raised off the UI thread.
        /// </summary>
        private void _runtime_VGAuthenticationResponse(object sender, Authentication.VGAuthenticationResponseEventArgs e)
        {

            if (e.AuthenticationResponse != null)
            {
                if (e.AuthenticationResponse.Status.HasFlag(VGAuthenticationStatus.MFALinkEmailOrSMSRequestTransmissionFailure))
                {

                    this.MFATempStatus = MFATempStatus.LinkRequestSendingFailed;
                }

            }
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    if (this.IsLoaded)
                    {
                        this.Visibility = Visibility.Collapsed;
                        this.DialogResult = true;
                    }
                }));
            }
            else
            {
                if (this.IsLoaded)
                {
                    this.Visibility = Visibility.Collapsed;
                    this.DialogResult = true;
                }
            }

        }

        /// <summary>
        /// Called when the source of an <see cref="T:System.Windows.Interop.HwndSource"></see> underlying an element has been created.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Detaches from the shared runtime so later responses no longer reach this window
            // after it closes.
            this._runtime.VGAuthenticationResponse -= _runtime_VGAuthenticationResponse;
            base.OnClosed(e);
        }
        #region link methods

        /// <summary>
        /// Cancels the authentication token first, then the countdown, records LinkCanceled and
        /// closes with DialogResult false; the button is disabled at once so a second click cannot
        /// repeat this.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                VGTrace.WriteVerbose("LinkAuthentication->CancelLink button Pressed:", ClassName, nameof(btnCancel_Click));
                using (new WaitCursor(this))
                {

                    if (cancelTokensourceLink != null && cancelTokensourceLink.IsCancellationRequested == false)
                        cancelTokensourceLink.Cancel();

                    btnCancel.IsEnabled = false;
                    CancelTimeout();

                    this.MFATempStatus = MFATempStatus.LinkCanceled;
                    if (this.IsLoaded)
                    {
                        this.DialogResult = false;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                throw ex;
            }
        }




        /// <summary>
        /// Contains no await, so it runs synchronously: the countdown method runs up to its first
        /// await and returns, then CallLinkAuthenticationAsync runs up to its own await and its
        /// task is stored; the catch only sees exceptions thrown before those awaits.
        /// </summary>
        private async Task SendLink()
        {
            try
            {
                #region show timeout watch
                StartLinkAuthenticationTimeOut();
                #endregion
                linkAuthenticationTask = CallLinkAuthenticationAsync();
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                this.MFATempStatus = MFATempStatus.LinkAuthenticationFailed;
            }
        }

        /// <summary>
        /// The caller gets control back at the await, while the wait cursor stays until the
        /// countdown ends, is cancelled or fails, because the using block spans the await.
        /// </summary>
        private async void StartLinkAuthenticationTimeOut()
        {
            try
            {
                using (new WaitCursor(this))
                {
                    btnCancel.IsEnabled = true;
                    try
                    {
                        VGTrace.WriteVerbose("Entered_StartTimeoutWatch:", ClassName, nameof(StartLinkAuthenticationTimeOut));
                        // Created before Task.Run so the token exists when CancelTimeout or the
                        // cancel button looks for it.
                        cancelTokensourceTimeoutLabel = new CancellationTokenSource();
                        // Read on the UI thread and captured as a plain number for the background
                        // loop.
                        int expirationTime = this._moduleConfiguration.LinkExpirationTime;
                        // StartTimeout catches every exception itself, so this await completes
                        // normally even on cancel, and the handlers below only see failures from
                        // the lines before it, such as a null configuration, in which case no
                        // countdown runs.
                        await Task.Run(() => StartTimeout(cancelTokensourceTimeoutLabel.Token, expirationTime));
                        VGTrace.WriteVerbose("Completed_StartTimeoutWatch:", ClassName, nameof(StartLinkAuthenticationTimeOut));
                    }
                    catch (AggregateException ex)
                    {
                        if (ex.InnerExceptions.Any(ie => ie is TaskCanceledException))
                        {
                            VGTrace.WriteVerbose("Timeout operation for sending link has been cancelled. Exception: " + ex.Message + " ", ClassName, nameof(StartLinkAuthenticationTimeOut));
                            VGTrace.TraceException(ex);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        VGTrace.WriteVerbose("Timeout operation for sending link has been cancelled. Exception: " + ex.Message + " ", ClassName, nameof(StartLinkAuthenticationTimeOut));
                        VGTrace.TraceException(ex);

                    }
                    catch (Exception ex)
                    {
                        VGTrace.WriteVerbose("Timeout operation for sending link has been cancelled. Exception: " + ex.Message + " ", ClassName, nameof(StartLinkAuthenticationTimeOut));
                        VGTrace.TraceException(ex);

                    }
                    // Runs on the UI thread after the await resumes, pausing it half a second
                    // before the wait cursor is released.
                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                throw ex;
            }
        }



        #endregion

        #region Private Methods
        /// <summary>
        /// Fetches the VGMFA identity module and, when it exposes configuration, casts its
        /// configuration object to VGMFAConfigurationInformation; a missing or non-configurable
        /// module returns quietly, while a failed lookup or cast is traced and rethrown into the
        /// Loaded handler's catch.
        /// </summary>
        private void LoadIdentityModule()
        {
            try
            {
                using (new WaitCursor(this))
                {
                    var module = this._runtime.IdentityModules.GetIdentityModule("VGMFA");

                    // Guard up.
                    if (module == null || !(module is VGIModuleConfigurationManager))
                        return;

                    VGIModuleConfigurationManager guardSettings = module as VGIModuleConfigurationManager;

                    if (guardSettings != null)
                    {
                        Module.VGIModuleConfigurationObject moduleConf = guardSettings.GetModuleConfigurationObject();
                        _moduleConfiguration = (Talmerex.VisualGuard.Security.IdentityModule.VGModule.MFAIdentity.VGMFAConfigurationInformation)moduleConf;
                    }
                }

            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Runs on the countdown thread once the count passes zero: cancels the authentication
        /// token so the running authentication can observe it, then records LinkTimedOut; it does
        /// not close the window.
        /// </summary>
        private void TimeoutCompletedAbandon()
        {
            // Default.
            if (cancelTokensourceLink != null && cancelTokensourceLink.IsCancellationRequested == false)
                cancelTokensourceLink.Cancel();

            this.MFATempStatus = MFATempStatus.LinkTimedOut;

        }

        /// <summary>
        /// Counts down from timeoutPeriodInSeconds to zero inclusive, one second per step, so 3
        /// shows 3, 2, 1, 0 over about four seconds before TimeoutCompletedAbandon runs; a negative
        /// value skips the loop and abandons at once. Cancellation throws
        /// OperationCanceledException, caught below, so a cancelled countdown never reaches
        /// TimeoutCompletedAbandon.
        /// </summary>
        private void StartTimeout(CancellationToken token, int timeoutPeriodInSeconds)
        {
            try
            {
                VGTrace.WriteVerbose("StartTimeout_entered:", ClassName, nameof(StartTimeout));
                int count = timeoutPeriodInSeconds;

                while (count >= 0)
                {


                    if (token.IsCancellationRequested)
                    {
                        VGTrace.WriteVerbose("Cancellation requested. Count: " + count, ClassName, nameof(StartTimeout));
                        token.ThrowIfCancellationRequested();
                        return;
                    }
                    VGTrace.WriteVerbose("StartTimeout_Count:" + count, ClassName, nameof(StartTimeout));

                    token.ThrowIfCancellationRequested();
                    // On a thread-pool thread the label update is marshalled; Invoke is
                    // synchronous, so the label shows the current count.
                    if (!this.Dispatcher.CheckAccess())
                        this.Dispatcher.Invoke(new System.Action(() =>
                        {
                            this.lblLinkTimout.Visibility = Visibility.Visible;
                            lblLinkTimout.Text = string.Format("Timeout:{0}", count);
                        }));
                    else
                    {
                        this.lblLinkTimout.Visibility = Visibility.Visible;
                        lblLinkTimout.Text = string.Format("Timeout:{0}", count);
                    }

                    System.Threading.Thread.Sleep(1000);
                    count--;
                }
                TimeoutCompletedAbandon();

            }
            catch (OperationCanceledException)
            {
                VGTrace.WriteVerbose("StartTimeout.Operation canceled ex:", ClassName, nameof(StartTimeout));
            }
            catch (Exception ex)
            {
                VGTrace.WriteVerbose("StartTimeout.Exception StackTrace:" + ex.StackTrace, ClassName, nameof(StartTimeout));
            }
        }



        /// <summary>
        /// After Authenticate returns it closes the window when the link token was cancelled or the
        /// countdown timed out, and otherwise sets DialogResult true if the window is still loaded;
        /// exceptions are traced and rethrown.
        /// </summary>
        private async Task<VGAuthenticationResponse> CallLinkAuthentication()
        {
            try
            {
                var credentail = new VGMFACredentialRequest(this._vgSelectedMFAAvailable.RequestId, this._vgSelectedMFAAvailable.Id);


                cancelTokensourceLink = new CancellationTokenSource();
                credentail.CancelTokenSource = cancelTokensourceLink;

                this._request.Credential = credentail;

                await Task.Run(() => VGAuthenticationResult = this._runtime.Authenticate(this._request));

                if (cancelTokensourceLink.IsCancellationRequested || this.MFATempStatus == MFATempStatus.LinkTimedOut)
                {
                    Close();
                }
                else
                if (this.IsLoaded)
                {
                    this.DialogResult = true;
                }


                return VGAuthenticationResult;
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Builds a link credential from the selected option's RequestId and Id, runs Authenticate
        /// on a thread-pool thread and, back on the calling context, records
        /// LinkRequestSendingFailed when the response carries the transmission-failure flag.
        /// Closing the window is left to the response event handler and the cancel button.
        /// </summary>
        private async Task<VGAuthenticationResponse> CallLinkAuthenticationAsync()
        {
            var credentail = new VGMFACredentialRequest(this._vgSelectedMFAAvailable.RequestId, this._vgSelectedMFAAvailable.Id);


            // Replaces any earlier token source; the cancel button and TimeoutCompletedAbandon
            // cancel whichever one this field holds at the time.
            cancelTokensourceLink = new CancellationTokenSource();
            credentail.CancelTokenSource = cancelTokensourceLink;

            this._request.Credential = credentail;

            await Task.Run(() => {

                var ret = this._runtime.Authenticate(this._request);

                this.VGAuthenticationResult = ret;
            });

            // VGAuthenticationResult is assigned inside Task.Run and read after the await, so it
            // is the value Authenticate just returned.
            if (this.VGAuthenticationResult.Status.HasFlag(VGAuthenticationStatus.MFALinkEmailOrSMSRequestTransmissionFailure))
            {
                this.MFATempStatus = MFATempStatus.LinkRequestSendingFailed;
            }

            return VGAuthenticationResult;

        }

        /// <summary>
        /// Stops the countdown, resets its label to "Timeout:0" and hides it, then disables the
        /// cancel button; it does nothing if the countdown never started.
        /// </summary>
        internal void CancelTimeout()
        {
            VGTrace.WriteVerbose("SendLInk->CancelTimeout_enter:", ClassName, "CancelTimeout");

            if (cancelTokensourceTimeoutLabel != null)
            {
                lock (lockcancelToken)
                {
                    if (cancelTokensourceTimeoutLabel.IsCancellationRequested == false)
                        cancelTokensourceTimeoutLabel.Cancel();
                }

                if (!this.Dispatcher.CheckAccess())
                    this.Dispatcher.Invoke(new System.Action(() =>
                    {
                        lblLinkTimout.Text = string.Format("Timeout:0");
                        this.lblLinkTimout.Visibility = Visibility.Collapsed;
                    }));
                else
                {
                    lblLinkTimout.Text = string.Format("Timeout:0");
                    this.lblLinkTimout.Visibility = Visibility.Collapsed;
                }

                this.EnableDisableControl(this.btnCancel, false);
            }
        }
        /// <summary>
        /// Sets IsEnabled directly on the UI thread, or through Dispatcher.Invoke from any other
        /// thread, waiting until the change is applied.
        /// </summary>
        private void EnableDisableControl(Control control, bool isEnabled)
        {
            if (!this.Dispatcher.CheckAccess())
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    control.IsEnabled = isEnabled;
                }));
            else
            {
                control.IsEnabled = isEnabled;
            }
        }


        #endregion

        #region IDisposable Support

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
        }



        #endregion

        #region IBaseWindow Support

        /// <summary>
        /// Set the windows's language form the default resource file
        /// </summary>
        public void SetLanguage()
        {
            Talmerex.VisualGuard.Security.WPF.UIHelper.UIHelperMethods.SetLanguage(this);
        }

        #endregion
    }
}
