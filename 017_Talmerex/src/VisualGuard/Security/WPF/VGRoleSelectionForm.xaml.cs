using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.WPF.UIHelper;

namespace Talmerex.VisualGuard.Security.WPF
{
    /// <summary>
    /// Lets a user with several roles pick the ones to work with: shown with the user's roles,
    /// <see cref="Roles"/> holds the roles picked once the dialog is accepted.
    /// </summary>
    public partial class VGRoleSelectionForm : Window
    {
        private VGRole[] roles = new VGRole[0];

        public VGRoleSelectionForm()
        {
            InitializeComponent();
            UIHelperMethods.SetLanguage(this);
        }

        public VGRole[] Roles
        {
            get { return roles; }
            set
            {
                roles = value ?? new VGRole[0];
                lstRoles.ItemsSource = roles;
            }
        }

        private Talmerex.VisualGuard.Security.App.VGRoleSelectionMode roleSelectionMode;

        /// <summary>The application's mode: Single lets the user pick one role, Multiple several.</summary>
        public Talmerex.VisualGuard.Security.App.VGRoleSelectionMode RoleSelectionMode
        {
            get { return roleSelectionMode; }
            set
            {
                roleSelectionMode = value;
                lstRoles.SelectionMode = value == Talmerex.VisualGuard.Security.App.VGRoleSelectionMode.Single ? SelectionMode.Single : SelectionMode.Multiple;
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        private void lstRoles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnOK.IsEnabled = lstRoles.SelectedItems.Count > 0;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            roles = lstRoles.SelectedItems.Cast<VGRole>().ToArray();
            DialogResult = true;
        }
    }
}
