using System;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.WPF
{
    /// <summary>
    /// Provides data for the <see cref="VGAuthenticationFailed"/> event.
    /// </summary>
    public sealed class VGAuthenticationFailedEventArgs : EventArgs
    {
        private IIdentity identity;

        private VGAuthenticationStatus status;

        private string message = string.Empty;

        public VGAuthenticationFailedEventArgs(IIdentity identity, VGAuthenticationStatus status, string message) 
        {
            // Guards the invariant that failure data always carries the Failure flag; other flags
            // may be combined with it.
            if ((status & VGAuthenticationStatus.Failure) != VGAuthenticationStatus.Failure)
            {
                throw new ArgumentException(SR.AuthenticationStatusMustBeMarkedAsFailure, "status");    
            }

            this.identity = identity; 
            this.status = status; 
            this.message = message; 
        }

        /// <summary>
        /// Gets the identification of the user that is currenly authorized.
        /// </summary>
        public IIdentity Identity 
        { 
            get 
            {
                return identity;
            } 
        }

        /// <summary>
        /// Gets or sets the informations about the authentication.
        /// </summary>
        public string Message 
        { 
            get 
            {
                return message;
            } 

            // Unlike the success args, any value, including empty or null, is accepted here.
            set 
            {
                message = value; 
            } 
        }

        /// <summary>
        /// Gets the result of the previous authentication (success or failure)
        /// </summary>
        public VGAuthenticationStatus Status 
        { 
            get 
            {
                return status; 
            } 
        }
    }
}
