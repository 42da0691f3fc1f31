/*
 * Handler signature for a lost repository connection, taking the sender and event data.
 */
namespace Talmerex.VisualGuard.Security.Repository
{
    public delegate void VGRepositoryLostConnectionEventHandler(object sender, VGRepositoryLostConnectionEventArgs e);
}
