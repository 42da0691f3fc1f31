/*
 * Signature for handlers of user-role events, taking the sender and a VGUserRolesEventArgs.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    internal delegate void VGUserRolesEventHandler(object sender, VGUserRolesEventArgs e);
}
