/*
 * Handler type for the permissions-loading event; it may narrow Roles or set Status.
 */
namespace Talmerex.VisualGuard.Security
{
    public delegate void VGPermissionsLoadingEventHandler(object sender, VGPermissionsLoadingEventArgs e);
}
