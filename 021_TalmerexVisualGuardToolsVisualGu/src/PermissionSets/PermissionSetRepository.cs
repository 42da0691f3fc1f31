namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
    /// <summary>
    /// Names, for the permission set link nodes, where the permission sets they point to are kept:
    /// the permission sets of the application in the repository (see ObjectsRepositoryAttribute).
    /// </summary>
    internal sealed class PermissionSetRepository
    {
    }
}
