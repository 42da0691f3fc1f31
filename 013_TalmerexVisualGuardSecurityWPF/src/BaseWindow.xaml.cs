/*
 * Base WPF window that applies the UI language once loaded and removes the window icon once its
 * native window exists.
 */
using Talmerex.VisualGuard.Security.WPF.UIHelper;
using System;
using System.Windows;

namespace Talmerex.VisualGuard.Security.WPF
{
    public partial class BaseWindow : Window
    {
        public BaseWindow()
        {
            InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UIHelperMethods.SetLanguage(this);
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            // The icon is removed here because this override runs once the window's native handle
            // has been created.
            IconHelper.RemoveIcon(this);
        }
    }
}
