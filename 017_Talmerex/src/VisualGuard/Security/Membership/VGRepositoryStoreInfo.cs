using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Where a repository is kept: the identifier of its installation.</summary>
    public class VGRepositoryStoreInfo
    {
        internal VGRepositoryStoreInfo(Guid uniqueIdentifier)
        {
            UniqueIdentifier = uniqueIdentifier;
        }

        public Guid UniqueIdentifier { get; }
    }
}
