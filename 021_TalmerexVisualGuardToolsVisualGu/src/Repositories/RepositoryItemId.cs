using System;
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// Define some item that can have the same id but can be defined in 2 differents repositories.
    /// The 2 items exist, but they are materialized on the same location and there can be only one.
    /// The goal of this type is to provide an unique identifier for those item using 
    /// the repository id and the item one.
    /// </summary>
    internal sealed class RepositoryItemId
    {
        /// <summary>
        /// Sum of the two hash codes; it can collide, since different repository and item pairs can
        /// give the same sum, and the addition may wrap around past int.MaxValue.
        /// </summary>
        private int id;
        private Guid repositoryId;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="repository">Repository Id.</param>
        /// <param name="item">Item Id.</param>
        public RepositoryItemId(Guid repository, Guid item)
        {
            this.id = repository.GetHashCode() + item.GetHashCode();
            this.repositoryId = repository;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="repository">Repository Id.</param>
        /// <param name="item">Item name.</param>
        public RepositoryItemId(Guid repository, string item)
        {
            // A null item name throws here, because GetHashCode is called on it.
            this.id = repository.GetHashCode() + item.GetHashCode();
            this.repositoryId = repository;
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// Gets the repository id.
        /// </summary>
        public Guid RepositoryId
        {
            get { return repositoryId; }
        }
    }
}
