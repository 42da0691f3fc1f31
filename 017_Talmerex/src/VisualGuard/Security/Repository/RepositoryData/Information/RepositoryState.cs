namespace Talmerex.VisualGuard.Security.Repository.RepositoryData.Information
{
    /// <summary>Outcome of creating or migrating a repository.</summary>
    public enum RepositoryState
    {
        Valid,
        Success = Valid,
        NotFound,
        Migrated,
        SecondaryAdministratorMissing,
        Failed
    }
}
