using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Module;

namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>
    /// Base of an identity module: an assembly that checks the credentials of accounts kept outside
    /// the repository (custom authentication). A module derives from it and has a public
    /// parameterless constructor.
    /// </summary>
    public abstract class VGIdentityModule : VGModuleBase
    {
        /// <summary>True when the module checks the given credentials.</summary>
        public abstract bool ValidateUser(string userName, string password);

        /// <summary>Whether the module can check its settings (it keeps settings and validates them).</summary>
        public virtual bool CanValidateConfiguration() => this is VGIModuleConfigurationValidation && this is VGIModuleConfigurationManager;

        /// <summary>The operations the module offers on an account.</summary>
        public virtual List<VGModuleAction> GetActions(Membership.VGMembershipUser user) => new List<VGModuleAction>();

        /// <summary>The icon standing for an account of the module, or null.</summary>
        /// <summary>Carries out an operation the module offers (GetActions), on the account or, without one, on the module.</summary>
        public virtual void ExecuteAction(Talmerex.VisualGuard.Security.Module.VGModuleAction action, Membership.VGMembershipUser user)
        {
            throw new NotSupportedException("the module '" + Name + "' does not carry out the operation '" + (action == null ? null : action.OperationName) + "'");
        }

        public virtual System.Drawing.Icon GetImage(object principal, bool isAdmin) => null;

        /// <summary>The profile attributes the module knows of its accounts.</summary>
        public virtual List<VGIdentityModuleProfileAttribute> ModuleMappedProfileAttributes => new List<VGIdentityModuleProfileAttribute>();
    }
}
