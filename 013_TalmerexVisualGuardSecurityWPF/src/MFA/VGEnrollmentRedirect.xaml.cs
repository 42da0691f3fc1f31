using System;
using System.Windows;
using System.Windows.Navigation;
using Talmerex.VisualGuard.Security.Common;
using System.Windows.Controls;
using Talmerex.VisualGuard.Security.WPF.UIHelper;

namespace Talmerex.VisualGuard.Security.WPF.MFA
{
    /// <summary>
    /// Logique d'interaction pour VGEnrollmentRedirect.xaml
    /// </summary>
    public partial class VGEnrollmentRedirect : Window, IBaseWindow
    {

        public VGEnrollmentRedirect(String address)
        {
            // This must run first so that webBrowser1 exists before Navigate sets its Source.
            InitializeComponent();
            this.SetLanguage();
            this.Navigate(address);
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        private void WebBrowser1_Navigated1(object sender, NavigationEventArgs e)
        {
        }

        private void WebBrowser1_LoadCompleted(object sender, NavigationEventArgs e)
        {
            using (new WaitCursor(this))
            {

            }
        }


        private void Navigate(string address)
        {
            if (String.IsNullOrEmpty(address)) return;
            if (address.Equals("about:blank")) return;
            if (!address.StartsWith("http://") && !address.StartsWith("https://"))
                address = "https://" + address;
            try
            {
                this.webBrowser1.Source = new Uri(address);
            }
            catch (System.UriFormatException e)
            {
                VGTrace.TraceException(e);
                return;
            }
            catch (System.Exception ex)
            {
                VGTrace.TraceException(ex);
            }
        }

        private void GoBack_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }

        public void SetLanguage()
        {
            UIHelperMethods.SetLanguage(this);
        }
    }
}
