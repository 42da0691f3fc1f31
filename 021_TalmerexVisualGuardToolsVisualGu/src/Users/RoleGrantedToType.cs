/*
 * Flag set showing where a role is granted, so that User | Group gives 3 for both.
 */
using System;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    [Flags]
    internal enum RoleGrantedToType
    {
        None = 0,
        User = 1,
        Group = 2
    }
}
