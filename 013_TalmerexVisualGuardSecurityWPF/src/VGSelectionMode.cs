/*
 * Lists three selection modes: only one, multiple, or none.
 */
namespace Talmerex.VisualGuard.Security.WPF
{
    public enum VGSelectionMode
    {
        OnlyOne = 0,
        MultipleSelection = 1,
        NoSelection = 2,
    }
}
