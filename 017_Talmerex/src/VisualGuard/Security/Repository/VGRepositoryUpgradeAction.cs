namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>What a repository needs before this runtime can work on it.</summary>
    public enum VGRepositoryUpgradeAction
    {
        Unknown,
        RepositoryMustBeUpToDate,
        WrongRepositoryVersion,
        RequiredToUpgradeSchema
    }
}
