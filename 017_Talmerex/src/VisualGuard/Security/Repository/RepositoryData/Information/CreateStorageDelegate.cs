/*
 * A handler that receives a StorageCreationArgs and may set its CanCreateStorage.
 */
namespace Talmerex.VisualGuard.Security.Repository.RepositoryData.Information
{
    public delegate void CreateStorageDelegate(StorageCreationArgs arg);
}
