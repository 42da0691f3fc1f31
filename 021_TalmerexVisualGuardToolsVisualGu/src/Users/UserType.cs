/*
 * Classifies a user account by kind, with fixed numeric values from 0 to 3.
 */
using System;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    [Flags]
    public enum UserType
    {
        VisualGuardUser = 0,
        WindowsAccount = 1,
        DatabaseAccount = 2,
        FederatedUser = 3
    }
}
