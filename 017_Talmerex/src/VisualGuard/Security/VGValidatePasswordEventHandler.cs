/*
 * Handler signature for events that check, and can refuse, a new password.
 */
namespace Talmerex.VisualGuard.Security
{
    public delegate void VGValidatePasswordEventHandler(object sender, VGValidatePasswordEventArgs e);
}
