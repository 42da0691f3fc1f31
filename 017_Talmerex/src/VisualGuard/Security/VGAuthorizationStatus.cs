using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// Outcome flags of loading a principal's roles and permissions. RoleRefused (the user refused
    /// the roles offered) and NoRoleAvailable refuse the log-on.
    /// </summary>
    [Flags]
    public enum VGAuthorizationStatus
    {
        Success = 0,
        Failure = 1,
        ProcessCanceled = 2,
        Canceled = ProcessCanceled,
        NoRolesFound = 4,
        NoRoleAvailable = Failure | NoRolesFound,
        UsingDefaultRole = 8,
        MultipleRoleDefinitionFailure = 16,
        UserRolesNotSelected = 32,
        Evaluated = 64,
        ObjectAuthorizationNotYetEvaluated = 128,
        RoleGranted = 256,
        RoleRefused = Failure | Canceled,
        /// <summary>Nothing refused so far (the start state of a web module's authentication).</summary>
        Enabled = Success,
        /// <summary>The application refuses the user the access asked for (e.g. no role chosen).</summary>
        RestrictedAccess = 512
    }
}
