/*
 * Signature of handlers notified once a request's security is loaded.
 */
namespace Talmerex.VisualGuard.Security
{
    public delegate void VGSecurityLoadedEventHandler(object sender, VGSecurityLoadedEventArgs e);
}
