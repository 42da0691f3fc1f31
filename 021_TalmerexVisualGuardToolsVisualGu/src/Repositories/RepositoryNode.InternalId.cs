using System;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public abstract partial class RepositoryNode
    {
        /// <summary>
        /// The id of the repository this node is connected to, paired with an item's id (see
        /// RepositoryItemId) to tell items of different repositories apart. Guid.Empty while the
        /// node is not connected.
        /// </summary>
        internal Guid InternalId
        {
            get { return objVGRepository == null ? Guid.Empty : objVGRepository.Id; }
        }
    }
}
