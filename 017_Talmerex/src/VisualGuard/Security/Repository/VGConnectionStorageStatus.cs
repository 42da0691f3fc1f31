namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>What was found where a repository is expected.</summary>
    public enum VGConnectionStorageStatus
    {
        OK,
        ConnectionError,
        StorageDoesNotExist,
        RepositoryDoesNotExist,
        BadSchema,
        SchemaFailedOky,
        DatabaseUnavailable
    }
}
