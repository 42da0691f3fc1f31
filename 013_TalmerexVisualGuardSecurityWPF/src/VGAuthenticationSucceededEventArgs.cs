/*
 * Event data for a successful authentication that handlers can adjust before it is used. The role
 * list can only shrink to roles that were already granted. Clearing it turns the result into a
 * failure with NoGrantedRoles. Once Status carries Failure, Message must not be empty.
 */
using Talmerex.VisualGuard.Security.Common;
using System;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.WPF
{
    /// <summary>
    /// Provides data for the <see cref="VGAuthenticationSucceeded"/> event.
    /// </summary>
    public sealed class VGAuthenticationSucceededEventArgs : EventArgs
    {
        private IIdentity identity;

        private VGAuthenticationStatus status;

        /// <summary>
        /// The constructor stores this array as passed, so it must not be null, because the getter
        /// and setter both read its Length. The setter replaces it with its own copy.
        /// </summary>
        private VGGrantedRole[] grantedRoles;

        private string message = string.Empty;

        public VGAuthenticationSucceededEventArgs(IIdentity identity, VGAuthenticationStatus status, VGGrantedRole[] grantedRoles, string message) 
        {
            
            this.identity = identity; 
            this.status = status; 
            this.grantedRoles = grantedRoles; 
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
        /// Information about the user authentication.
        /// </summary>
        public string Message 
        { 
            get 
            {
                return message;
            } 

            set 
            {
                // Returning early on an unchanged value skips validation, so assigning the same
                // text again never throws.
                if (message == value) 
                {
                    return;    
                }

                // The Failure flag can come from the Status setter or from assigning an empty
                // GrantedRoles array; from then on an empty message is rejected.
                if ((status & VGAuthenticationStatus.Failure) == VGAuthenticationStatus.Failure)
                {
                    VGArgumentValidation.CheckForEmptyString(value, "Message");    
                }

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
            
            set 
            {
                status = value; 
            } 
        }

        /// <summary>
        /// Gets or sets the roles for the user that just logged in.
        /// </summary>
        public VGGrantedRole[] GrantedRoles
        {
            get
            {
                // A copy is returned so callers cannot change the stored roles in place and bypass
                // the setter's checks.
                VGGrantedRole[] result = new VGGrantedRole[grantedRoles.Length];

                grantedRoles.CopyTo(result, 0);

                return result;
            }

            set
            {
                if (value == null)
                {
                    throw VGTrace.TraceException(new ArgumentNullException("GrantedRoles"));
                }

                // An empty list removes every role and overwrites Status with Failure |
                // NoGrantedRoles, whatever it was before.
                if (value.Length == 0)
                {
                    grantedRoles = new VGGrantedRole[0];
                    status       = VGAuthenticationStatus.Failure | VGAuthenticationStatus.NoGrantedRoles;

                    return;
                }

                // Counts each non-null entry whose Id matches some currently granted role. Nulls
                // are skipped but still count in value.Length, so any null makes the totals differ
                // and throws. With granted {A,B}, value {B} gives 1 == 1 and is accepted, while
                // {B,C} gives 1 != 2 and is rejected. Duplicates such as {A,A} give 2 == 2 and
                // pass.
                int initialGrantedRolesCount = 0;

                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] == null)
                    {
                        continue;
                    }

                    for (int j = 0; j < grantedRoles.Length; j++)
                    {
                        if (value[i].Id == grantedRoles[j].Id)
                        {
                            initialGrantedRolesCount++;
                            break;
                        }
                    }
                }

                if (initialGrantedRolesCount != value.Length)
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.ExceptionRolesListCannotContainNewRole));
                }

                // Stores a copy so later edits to the caller's array cannot slip past the check
                // above.
                grantedRoles = new VGGrantedRole[value.Length];

                value.CopyTo(grantedRoles, 0);
            }
        }
    }
}
