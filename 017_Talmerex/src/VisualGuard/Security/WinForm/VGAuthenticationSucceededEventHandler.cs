namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>Handler of <see cref="VGLoginForm.AuthenticationSucceeded"/>.</summary>
    public delegate void VGAuthenticationSucceededEventHandler(object sender, VGAuthenticationSucceededEventArgs e);
}
