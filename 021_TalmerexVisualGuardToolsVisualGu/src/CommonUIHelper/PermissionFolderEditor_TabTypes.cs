/*
 * Enumerates the two tabs of a permission folder editor.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    internal enum PermissionFolderEditor_TabTypes
    {
        Properties,
        SubFolderAndPermissions
    }
}
