namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>Handler of <see cref="VGLoginForm.AuthenticationException"/>.</summary>
    public delegate void VGAuthenticationExceptionEventHandler(object sender, VGAuthenticationExceptionEventArgs e);
}
