using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Repository.License;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// Checks, before something is added to a repository, that the repository's licence allows it,
    /// and tells the user why when it does not.
    /// </summary>
    internal static class LicenseValidator
    {
        /// <summary>
        /// Windows accounts are refused by an evaluation licence and by the small business edition.
        /// </summary>
        internal static bool IsValidWindowAccountLicense(VGLicense license, IWin32Window owner)
        {
            DateTime now = DateTime.UtcNow;
            if (license.IsEval(now))
            {
                Show(owner, SR.UnableToCreateWindowsAccountForEval);
                return false;
            }
            if (VGProductInformation.IsSmallBusinessEdition)
            {
                Show(owner, SR.UnableToCreateWindowsAccountForSBE);
                return false;
            }
            return IsLicenseValidForAddingEntity(license, owner, now);
        }

        /// <summary>
        /// Federated (ADFS) users are refused by an evaluation licence and by the small business
        /// edition.
        /// </summary>
        internal static bool IsValidAdfsLicense(VGLicense license, IWin32Window owner)
        {
            DateTime now = DateTime.UtcNow;
            if (license.IsEval(now))
            {
                Show(owner, SR.UnableToCreateFederatedUserForEval);
                return false;
            }
            if (VGProductInformation.IsSmallBusinessEdition)
            {
                Show(owner, SR.UnableToCreateFederatedUserForSBE);
                return false;
            }
            return IsLicenseValidForAddingEntity(license, owner, now);
        }

        /// <summary>
        /// A deployed licence (one made for a deployed repository) allows no new application.
        /// </summary>
        internal static bool IsLicenseValidForAddingNewApplication(VGLicense license)
        {
            if (license.IsDeployedLicense)
            {
                Show(null, SR.UnableToCreateAppLicenseDeployedText);
                return false;
            }
            return IsLicenseValidForAddingEntity(license, null, DateTime.UtcNow);
        }

        /// <summary>
        /// Adding userCount users needs a licence that is valid, not expired, and whose user limit,
        /// if any, leaves room for them beside the users already in the repository.
        /// </summary>
        internal static bool IsLicenseValidForAddingMultipleUsers(VGLicense license, RepositoryNode repository, int userCount)
        {
            IWin32Window owner = repository.GetOwner();
            DateTime now = repository.Runtime.Repository.GetStorageTime();
            if (!license.IsLicenseVersionValid)
            {
                Show(owner, SR.UnableToCreateUserLicenseVersionInvalid);
                return false;
            }
            if (license.IsLicenseExpired(now))
            {
                Show(owner, SR.UnableToCreateUserLicenseExpired);
                return false;
            }
            if (license.IsLicenseLimited(now) && repository.Runtime.Membership.Count + userCount > license.MaxUsers(now))
            {
                Show(owner, SR.UnableToCreateMaxUserHasBeenReached(license.MaxUsers(now)));
                return false;
            }
            return true;
        }

        private static bool IsLicenseValidForAddingEntity(VGLicense license, IWin32Window owner, DateTime now)
        {
            if (!license.IsLicenseVersionValid)
            {
                Show(owner, SR.UnableToCreateEntityLicenseVersionInvalid);
                return false;
            }
            if (license.IsLicenseExpired(now))
            {
                Show(owner, SR.UnableToCreateEntityLicenseExpired);
                return false;
            }
            return true;
        }

        private static void Show(IWin32Window owner, string message)
        {
            MessageBox.Show(owner, message, SR.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
