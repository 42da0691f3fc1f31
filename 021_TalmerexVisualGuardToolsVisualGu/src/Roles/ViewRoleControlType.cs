/*
 * Host of a role view: the edit-user dialog or the group editor.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    internal enum ViewRoleControlType
    {
        EditUserDialog,
        GroupEditor
    }
}
