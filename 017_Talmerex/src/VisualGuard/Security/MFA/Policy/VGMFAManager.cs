/*
 * Reads and writes the second-factor settings kept in the header of the runtime's storage. The
 * repository is saved after each change, but reads never save.
 */
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;

namespace Talmerex.VisualGuard.Security.MFA.Policy
{
    /// <summary>The second-factor rules, enrolments and licence of the repository (VGSecurityRuntime.MFA).</summary>
    public class VGMFAManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGMFAManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        public VGMFARepositoryPolicy GetRepositoryPolicy()
        {
            // A missing repository policy is replaced by a default one placed in the header but
            // not saved, so it persists only at the next Save.
            if (Storage.Header.MFARepositoryPolicy == null)
            {
                Storage.Header.MFARepositoryPolicy = new VGMFARepositoryPolicy();
            }
            return Storage.Header.MFARepositoryPolicy;
        }

        /// <summary>The application's rules (disabled ones when none were written).</summary>
        public VGMFAApplicationPolicy GetApplicationPolicy(VGApplication application)
        {
            // Matches on the application's RepositoryId; the application must not be null.
            VGMFAApplicationPolicy policy = Storage.Header.MFAApplicationPolicies.FirstOrDefault(p => p.ApplicationId == application.RepositoryId);
            // The fallback is not added to the header, so editing it changes nothing until it is
            // passed to UpdatePolicy.
            return policy ?? new VGMFAApplicationPolicy { ApplicationId = application.RepositoryId };
        }

        public void UpdatePolicy(VGIMFAPolicy policy)
        {
            VGMFARepositoryPolicy repositoryPolicy = policy as VGMFARepositoryPolicy;
            VGMFAApplicationPolicy applicationPolicy = policy as VGMFAApplicationPolicy;
            // Any other VGIMFAPolicy type is ignored, though the repository is still saved.
            if (repositoryPolicy != null)
            {
                Storage.Header.MFARepositoryPolicy = repositoryPolicy;
            }
            else if (applicationPolicy != null)
            {
                // Removing before adding keeps at most one policy per application id, so an update
                // replaces the old policy instead of duplicating it.
                Storage.Header.MFAApplicationPolicies.RemoveAll(p => p.ApplicationId == applicationPolicy.ApplicationId);
                Storage.Header.MFAApplicationPolicies.Add(applicationPolicy);
            }
            Storage.Save();
        }

        /// <summary>Forgets the user's enrolment in the method, so the user enrols again at the next logon.</summary>
        public void ResetEnrollment(VGMembershipUser user, VGMFATransportMode transportMode)
        {
            VGMembershipUser stored = Storage.FindUser(user.Id);
            // Enrolments are keyed by the transport mode's enum name. The repository is saved only
            // when the stored user had that key.
            if (stored != null && stored.MFAEnrollments.Remove(transportMode.ToString()))
            {
                Storage.Save();
            }
            // Also removes the enrolment from the passed user, so that copy matches the stored one
            // even when they are different objects.
            user.MFAEnrollments.Remove(transportMode.ToString());
        }

        /// <summary>Installs a second-factor licence serial number and gives the licence it stands for.</summary>
        public Talmerex.VisualGuard.Security.Repository.License.VGMFALicense SetMFALicense(string serialNumber)
        {
            // Null is stored as an empty string, and the licence is built from the value just
            // stored.
            Storage.Header.MFASerialNumber = serialNumber ?? string.Empty;
            Storage.Save();
            return new Talmerex.VisualGuard.Security.Repository.License.VGMFALicense(Storage.Header.MFASerialNumber);
        }

        /// <summary>Reads the licence again from the repository.</summary>
        public void RefreshLicense() => Storage.Reload();
    }
}
