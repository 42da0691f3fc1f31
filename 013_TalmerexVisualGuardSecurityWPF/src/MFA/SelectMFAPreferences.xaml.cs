/*
 * Lets the user pick one of the MFA options carried by an authentication response and, when the
 * response also carries an enrollment request, offers a link to the enrollment page. The
 * constructor wraps each VGMFAAvailable of AuthenticationResult in a VGMFAAvailableItem and binds
 * that list to listBox. OK copies the chosen item's VGMFAAvailable into SelectedMFAAvailable
 * before setting DialogResult to true, so a caller reads that property once the dialog returns.
 * Cancel sets DialogResult to false, and clicking the enrollment text opens the stored URL and
 * closes the window.
 */
using Talmerex.VisualGuard.Security.AuthenticationModule;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Common.Securistic;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security.WPF.UIHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Talmerex.VisualGuard.Security.WPF.MFA
{
    /// <summary>
    /// Interaction logic for SelectMFAPreferences.xaml
    /// </summary>
    public partial class SelectMFAPreferences : Window, IBaseWindow
    {


        #region Private Properties
        VGSecurityRuntime _runtime;
        #endregion

        #region Internal Properties
        /// <summary>
        /// Response whose MFAAvailables fill the list and whose enrollment request decides whether
        /// the enrollment link shows; it must be set before FillMFAPreferences runs.
        /// </summary>
        internal VGAuthenticationResponse AuthenticationResult { get; set; }
        /// <summary>
        /// Null until OK succeeds; then holds the VGMFAAvailable of the chosen list item.
        /// </summary>
        internal VGMFAAvailable SelectedMFAAvailable { get; set; }
        #endregion



        public SelectMFAPreferences(VGAuthenticationResponse result, VGSecurityRuntime runtime)
        {
            // InitializeComponent comes first because SetLanguage and FillMFAPreferences work on
            // the controls it creates, and AuthenticationResult is assigned before
            // FillMFAPreferences, which returns early on null.
            InitializeComponent();
            SetLanguage();
            this.AuthenticationResult = result;

            this._runtime = runtime;
            FillMFAPreferences();

        }
        #region IBaseWindow Support

        /// <summary>
        /// Set the windows's language form the default resource file
        /// </summary>
        public void SetLanguage()
        {
            Talmerex.VisualGuard.Security.WPF.UIHelper.UIHelperMethods.SetLanguage(this);
        }

        #endregion

        /// <summary>
        /// Called when the source of an <see cref="T:System.Windows.Interop.HwndSource"></see> underlying an element has been created.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Passes the window to IconHelper.RemoveIcon once its native window source exists,
            // which is the earliest point a handle-based call can act on it.
            IconHelper.RemoveIcon(this);


        }

        #region Event Handler


        /// <summary>
        /// Looks up the response's own VGMFAAvailable that matches the item on transport mode,
        /// authentication mode and request id, returning the first match or null; a null item, or
        /// one whose formatted text is empty, yields null without searching.
        /// </summary>
        Talmerex.VisualGuard.Security.Membership.VGMFAAvailable GetSelectedMFA(VGMFAAvailableItem item)
        {
            if (item == null)
                return null;

            if (string.IsNullOrEmpty(item.ToString()))
                return null;

            VGMFAAvailable selectedMfaAvailable = AuthenticationResult.MFAAvailables.ToList().Find(x=>( x.TransportMode == item.MFAAvailable.TransportMode && x.AuthenticationMode == item.MFAAvailable.AuthenticationMode && x.RequestId ==item.MFAAvailable .RequestId));

            if (selectedMfaAvailable == null)
                return null;
            return selectedMfaAvailable;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Two guards: nothing selected, or a selection that is not a VGMFAAvailableItem or
            // carries no VGMFAAvailable; both show the same error and keep the dialog open.
            if (listBox.SelectedItem == null)
            {
                MessageBox.Show(SR.SelectValidMFAPreference ,SR.MFAAuthentication, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            var selectedMFAAvailableItem = listBox.SelectedItem as VGMFAAvailableItem;
            if (selectedMFAAvailableItem == null || selectedMFAAvailableItem.MFAAvailable == null)
            {
                MessageBox.Show(SR.SelectValidMFAPreference ,SR.MFAAuthentication , MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            this.SelectedMFAAvailable = selectedMFAAvailableItem.MFAAvailable;

            // Setting DialogResult on a modal window closes it, so SelectedMFAAvailable must be
            // assigned first.
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = false;
        }

        private void FillMFAPreferences()
        {

            // The wait cursor covers list filling and URL checks; any exception is traced and
            // swallowed, leaving the window open with whatever was filled so far.
            using (new WaitCursor(this))
            {
                try
                {
                    // With no response the list stays empty and the link keeps the visibility
                    // declared in XAML.
                    if (this.AuthenticationResult == null)
                        return;

                    List<VGMFAAvailableItem> items = new List<VGMFAAvailableItem>();
                    foreach (var mfaAvailable in AuthenticationResult.MFAAvailables)
                    {
                        VGMFAAvailableItem item = new VGMFAAvailableItem(mfaAvailable);

                        items.Add(item);
                    }
                    listBox.ItemsSource = items;


                    // The link is offered only when an enrollment request exists and lists at
                    // least one transport mode; otherwise it is collapsed.
                    if (this.AuthenticationResult.AuthenticationEnrollmentRequest != null
                                 && 0 < this.AuthenticationResult.AuthenticationEnrollmentRequest.TransportModes.Count())
                    {

                            #region test
                            foreach (var value in this.AuthenticationResult.AuthenticationEnrollmentRequest.TransportModes)
                            {
                                var name = value.ToString();
                            }

                            
                        #endregion

                        string enrollmentUrl = this.AuthenticationResult?.AuthenticationEnrollmentRequest?.EnrollmentUrl;

                        // An empty URL or request id shows an error and returns before the link is
                        // made visible; the list is already filled by then.
                        if (string.IsNullOrEmpty(enrollmentUrl))
                        {
                            MessageBox.Show(SR.EnrollmentUrlIsEmpty, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }

                        if (string.IsNullOrEmpty(Convert.ToString(this.AuthenticationResult.RequestId.ToString())))
                        {
                            MessageBox.Show(SR.RequestIdIsEmpty, SR.AuthenticationFailedCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }

                        // A URL lacking a trailing slash is lowercased and given one, while one
                        // already ending in a slash is kept as written.
                        if (!enrollmentUrl.ToLower().EndsWith("/"))
                            enrollmentUrl = enrollmentUrl.ToLower() + "/";

                        // The query always carries an empty returnUrl value, so a base ending in
                        // "enroll/" becomes "enroll/?returnUrl=".
                        var url = string.Format("{0}?returnUrl={1}", enrollmentUrl, string.Empty);
                        // The URL travels in the link's Tag until the click handler reads it.
                        this.linkEnrollment.Tag = url;
                        this.linkEnrollment.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.linkEnrollment.Visibility = Visibility.Collapsed;
                    }
                }
                catch (Exception ex)
                {
                    VGTrace.TraceException(ex);
                }
            }


        }

        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Convert.ToString turns a missing Tag into an empty string rather than null; the
            // window then closes without setting DialogResult.
            string url = Convert.ToString(this.linkEnrollment.Tag);
            VGLoginForm.BrowseUrl(url);
            this.Close();
        }
        #endregion

    }
}
