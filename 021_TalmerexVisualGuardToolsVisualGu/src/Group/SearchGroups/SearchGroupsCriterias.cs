/*
 * Selects which groups a group search returns, from all root groups to profile-attribute matches.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    public enum SearchGroupsCriterias
    {
        AllRootGroups,
        AllGroups,
        GroupName,
        ChildGroups,
        ChildGroupsAndDescendants,
        ProfileAttribute,
    }
}
