/*
 * Purpose a group selection form is opened for: a new user, assigning or revoking.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    public enum GroupSelectionFormType
    {
        ForCreatingUser,
        AssignGroupToUsers,
        RevokeGroupFromUsers
    }
}
