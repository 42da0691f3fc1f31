namespace Talmerex.VisualGuard.Security.Repository.RepositoryData.Information
{
    /// <summary>Asks whether the storage (database) of a new repository may be created.</summary>
    public class StorageCreationArgs
    {
        public StorageCreationArgs(string storageName)
        {
            StorageName = storageName;
        }

        public string StorageName { get; }
        public bool CanCreateStorage { get; set; }
    }
}
