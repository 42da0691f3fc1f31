namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Column a list of groups is sorted by.</summary>
    public enum VGGroupSortByColumnType
    {
        GroupName = 0,
        Id,
        LastModification
    }
}
