/*
 * Declares delegate types for authentication exception, failure and success events, each taking a
 * sender and its matching event-args type.
 */
namespace Talmerex.VisualGuard.Security.WPF
{
    public delegate void VGAuthenticationExceptionEventHandler(object sender, VGAuthenticationExceptionEventArgs e);

    public delegate void VGAuthenticationFailedEventHandler(object sender, VGAuthenticationFailedEventArgs e);

    public delegate void VGAuthenticationSucceededEventHandler(object sender, VGAuthenticationSucceededEventArgs e);
}
