/*
 * Handler signature for a repository connection error, taking the sender and event data.
 */
namespace Talmerex.VisualGuard.Security.Repository
{
    public delegate void VGRepositoryConnectionErrorEventHandler(object sender, VGRepositoryConnectionErrorEventArgs e);
}
