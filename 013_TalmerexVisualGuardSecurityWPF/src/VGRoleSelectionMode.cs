/*
 * Lists three role selection modes: one role, multiple roles, or none.
 */
namespace Talmerex.VisualGuard.Security.WPF
{
    public enum VGRoleSelectionMode
    {
        OnlyOneRole = 0,
        MultipleRoles = 1,
        NoSelection = 2,
    }
}
