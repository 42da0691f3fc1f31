/*
 * Decides whether a principal is a group account from the Windows identity module, using its
 * module name and its claims.
 */
using System;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using System.Security.Claims;
using Talmerex.VisualGuard.Security.IdentityModule;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    class VGUserCommonShared
    {
        /// <summary>
        ///  Checks whether the principal is a Windows group account.
        /// </summary>
        /// <param name="principal">VGIPrincipalInformation</param>
        /// <returns>True if IsVGADGroupAccount</returns>
        internal static bool IsVGADGroupAccount(VGIPrincipalInformation principal)
        {
            // The checks short-circuit from left to right, so the account type is read only after
            // the claims say it is supported. The module name must equal "VGWindows" exactly,
            // including case.
            if (principal.IdentityModuleName.Equals("VGWindows") && principal.Claims.IsSupportedIdentityAccountType() && principal.Claims.GetIdentityAccountType() == IdentityInformationOptions.VGIdentityAccountType.Group)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
