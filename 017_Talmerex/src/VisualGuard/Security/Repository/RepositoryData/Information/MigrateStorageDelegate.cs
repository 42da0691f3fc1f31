/*
 * A handler that receives a StorageMigrationArgs and may set its CanMigrateStorage.
 */
namespace Talmerex.VisualGuard.Security.Repository.RepositoryData.Information
{
    public delegate void MigrateStorageDelegate(StorageMigrationArgs arg);
}
