namespace Talmerex.VisualGuard.Security.Repository.RepositoryData.Information
{
    /// <summary>Asks whether a repository may be migrated to the current format.</summary>
    public class StorageMigrationArgs
    {
        public bool CanMigrateStorage { get; set; }
    }
}
