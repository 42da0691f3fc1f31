/*
 * Hosts the sign-in UI supplied by a named identity module. The constructor looks the module up in
 * the runtime. If the module provides a WPF authenticator, its control is placed in pnlMain and
 * both it and the module are remembered. Otherwise the panel stays empty and both properties stay
 * null. Validation and credential retrieval go to the hosted control and throw
 * InvalidOperationException when none was loaded.
 */
using Talmerex.VisualGuard.Security.AuthenticationModule;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.IdentityModule.ModuleOptions;
using System;
using System.Web;
using System.Windows;
using System.Windows.Controls;

namespace Talmerex.VisualGuard.Security.WPF
{
    /// <summary>
    /// Interaction logic for ucCustomAuthentication.xaml
    /// </summary>
    public partial class ucCustomAuthentication : UserControl
    {
        #region Private Fields

        private VGSecurityRuntime Runtime;

        #endregion

        #region Public Properties

        public VGIIdentityModuleUserAuthenticatorUI SelectedCustomAuthenticationControl { get; private set; }

        public VGIdentityModule SelectedIdentityModule { get; private set; }

        #endregion

        #region Public Methods

        public ucCustomAuthentication(VGSecurityRuntime runtime, string identityModuleName)
        {
            this.InitializeComponent();
            
            this.Runtime = runtime;

            this.LoadCustomAuthenticationControl(identityModuleName);
        }

        private void LoadCustomAuthenticationControl(string identityModuleName)
        {
            try
            {                
                // Clearing first means the panel holds at most one hosted authenticator.
                this.pnlMain.Children.Clear();
                
                VGIdentityModule identityModule = this.Runtime.IdentityModules.GetIdentityModule(identityModuleName);

                // A module that is missing or has no WPF authenticator UI leaves both properties
                // null, so the later validation and credential calls throw.
                if (identityModule != null && identityModule is VGIIdentityModuleUserAuthenticatorUIWPFProvider)
                {
                    VGIIdentityModuleUserAuthenticatorUI customProvider = ((VGIIdentityModuleUserAuthenticatorUIWPFProvider)identityModule).GetAuthenticatorControlForWPF();

                    // The cast throws InvalidCastException if the returned authenticator is not a
                    // UIElement; the catch below rethrows it to the constructor's caller.
                    this.pnlMain.Children.Add((UIElement)customProvider);

                    //Save a reference to the selected custom authentication control
                    this.SelectedCustomAuthenticationControl = customProvider;

                    this.SelectedIdentityModule = identityModule;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool ValidateInputControls()
        {
            try
            {
                if (this.SelectedCustomAuthenticationControl == null)
                {
                    throw new InvalidOperationException("Custom Authentication control is null!!");
                }

                // The result is the hosted control's own verdict; this class adds no checks of its
                // own.
                return this.SelectedCustomAuthenticationControl.ValidateInputControls();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ApplyAnonymousSettings(bool IsAnonymous)
        {
            if(IsAnonymous)
            {
                // Disabling this control also disables the hosted authenticator inside it, so no
                // input can be entered while anonymous.
                this.IsEnabled = false;
            }
            else
            {
                this.IsEnabled = true;
            }
        }

        public VGICredential GetCustomAuthenticationCredentials()
        {
            try
            {
                if (this.SelectedCustomAuthenticationControl == null)
                {
                    throw new InvalidOperationException("Custom Authentication control is null!!");
                }

                // The credential is built entirely by the hosted control from its current input.
                return this.SelectedCustomAuthenticationControl.GetCredential();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
