/*
 * Enumerates the kinds of security entity a console view can handle, with None as the zero
 * default.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{

    internal enum VGUIEntityTypes
    {
        None,
        User,
        Group,
        Role,
        SharedRole,
        PermissionSet,
        SubPermissionSet,
        Permission,
        Action,
        Folder,
        Application,
        MonitoringRepository,
        MonitoringApplication,
        PermissionsComeFrom
    }
}
