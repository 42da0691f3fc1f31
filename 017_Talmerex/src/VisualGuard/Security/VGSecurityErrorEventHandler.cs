/*
 * Signature of handlers notified when a security action fails.
 */
namespace Talmerex.VisualGuard.Security
{
    public delegate void VGSecurityErrorEventHandler(object sender, VGSecurityErrorEventArgs e);
}
