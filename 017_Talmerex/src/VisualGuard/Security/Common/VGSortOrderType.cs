/*
 * Sort direction. Asc and ASC equal Ascending (0); Desc and DESC equal Descending (1).
 */
namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Order of a sorted list.</summary>
    public enum VGSortOrderType
    {
        Ascending = 0,
        Asc = Ascending,
        ASC = Ascending,
        Descending = 1,
        Desc = Descending,
        DESC = Descending
    }
}
