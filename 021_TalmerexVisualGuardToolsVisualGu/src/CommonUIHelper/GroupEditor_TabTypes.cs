/*
 * Enumerates five group editor tabs, from Properties through Permissions.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    internal enum GroupEditor_TabTypes
    {
        Properties,
        Users,
        Roles,
        ProfileValues,
        Permissions
    } 
}
