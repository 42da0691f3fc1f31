namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>Handler of <see cref="VGLoginForm.AuthenticationFailed"/>.</summary>
    public delegate void VGAuthenticationFailedEventHandler(object sender, VGAuthenticationFailedEventArgs e);
}
