/*
 * Handler type for the groups-loading event; it may narrow SelectedContextualGroups.
 */
namespace Talmerex.VisualGuard.Security
{
    public delegate void VGGroupsLoadingEventHandler(object sender, VGGroupsLoadingEventArgs args);
}
