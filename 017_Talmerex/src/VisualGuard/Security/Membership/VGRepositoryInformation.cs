/*
 * Wraps the store information given to its internal constructor and exposes it read-only, so only
 * this assembly can create one.
 */
namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A repository's description as last saved.</summary>
    public class VGRepositoryInformation
    {
        internal VGRepositoryInformation(VGRepositoryStoreInfo storeInfo)
        {
            RepositoryStoreInfo = storeInfo;
        }

        public VGRepositoryStoreInfo RepositoryStoreInfo { get; }
    }
}
