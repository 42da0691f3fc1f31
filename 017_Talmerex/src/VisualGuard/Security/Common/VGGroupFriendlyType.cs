namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>How a group's name is shown (alone, with its parent's, or from a profile attribute).</summary>
    public enum VGGroupFriendlyType
    {
        NotCombinedWithParentGroup = 0,
        GroupKey = NotCombinedWithParentGroup,
        Client = NotCombinedWithParentGroup,
        CombineWithParentGroup = 1,
        ChildNameWithParentChildId = 2,
        ParentIdWithChildId = 3,
        ProfileAttribute = 4,
        _Deprecated_GroupProfileAttribute = 5
    }
}
