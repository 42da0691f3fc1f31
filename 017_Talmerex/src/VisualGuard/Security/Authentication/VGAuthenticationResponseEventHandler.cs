/*
 * Signature of handlers that receive an authentication response with its sender.
 */
namespace Talmerex.VisualGuard.Security.Authentication
{
    public delegate void VGAuthenticationResponseEventHandler(object sender, VGAuthenticationResponseEventArgs args);
}
