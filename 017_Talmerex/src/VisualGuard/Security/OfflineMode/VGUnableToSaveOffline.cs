/*
 * Signature of handlers told which user's offline save failed, and why.
 */
namespace Talmerex.VisualGuard.Security.OfflineMode
{
    public delegate void VGUnableToSaveOffline(object sender, VGUnableToSaveOfflineArg e);
}
