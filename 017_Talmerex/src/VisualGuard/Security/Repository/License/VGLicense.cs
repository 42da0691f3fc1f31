using System;

namespace Talmerex.VisualGuard.Security.Repository.License
{
    /// <summary>
    /// The licence of a repository, read from its serial number. A serial number is only valid when
    /// its signature checks against the licence authority's key, which this runtime does not hold:
    /// a repository without a serial number has no licence, one with a serial number that cannot be
    /// verified has a bad licence, and neither allows any licensed feature.
    /// </summary>
    public class VGLicense
    {
        public VGLicense(Guid repositoryId, Guid computerId)
        {
            RepositoryId = repositoryId;
            ComputerId = computerId;
        }

        public Guid RepositoryId { get; }
        public Guid ComputerId { get; }

        /// <summary>The serial number as entered (empty when none is installed).</summary>
        public string SerialNumber { get; set; } = string.Empty;

        /// <summary>True when the serial number's signature has been verified (never without the authority's key).</summary>
        public bool IsVerified => false;

        public VGLicenseType SerialNumberLicenseType => string.IsNullOrEmpty(VGLicenseManager.Normalize(SerialNumber)) ? VGLicenseType.NoLicence : VGLicenseType.BadLicense;

        public VGLicenseType LicenseType(DateTime now) => SerialNumberLicenseType;

        public bool IsLicenseVersionValid => IsVerified;
        public bool IsDeployedLicense => IsVerified;
        public bool IsLicenseExpirable => false;
        public DateTime EndOfLicense => DateTime.MinValue;
        public int SerialNumberMaxUsers => 0;
        public int SerialNumberMaxApplication => 0;

        public bool IsEval(DateTime now) => false;
        public bool IsLicenseExpired(DateTime now) => !IsVerified;
        public bool IsLicenseLimited(DateTime now) => true;
        public int MaxUsers(DateTime now) => SerialNumberMaxUsers;

        public bool AllowVGUser => IsVerified;
        public bool AllowVGGroup => IsVerified;
        public bool AllowsWindowsAccounts => IsVerified;
        public bool AllowsWindowsGroups => IsVerified;
        public bool AllowsDatabaseRepository => IsVerified;
        public bool AllowWebConsole => IsVerified;
        public bool AllowDeploy => IsVerified;
        public bool AllowDeployKey => IsVerified;
        public bool AllowAdfsSystem => IsVerified;
        public bool AllowSqlAdvancedFeature => IsVerified;
        public bool AllowWebPortal => IsVerified;
        public bool AllowWebSSO => IsVerified;
        public bool AllowDevelopmentEnvironment => IsVerified;
        public bool AllowDynamicPermission => IsVerified;
        public bool AllowAuditing => IsVerified;
        public bool AllowReporting => IsVerified;
        public bool AllowUserProfile => IsVerified;
        public bool AllowPowerBuilder => IsVerified;
        public bool AllowVGModule => IsVerified;
        public bool AllowVGModuleIdentity => IsVerified;
        public bool AllowVGIdentityServer => IsVerified;
        public bool AllowPublicVGServer => IsVerified;
        public bool AllowPrivateVGServer => IsVerified;
    }
}
