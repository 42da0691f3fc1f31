using System;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Security.Repository.License;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// The description of a repository (name, authentication modes...) as shown and edited by the
    /// console; UpdateRepository on the runtime's Repository writes it back.
    /// </summary>
    public class VGRepository
    {
        internal VGRepository(VGSecurityRuntime runtime, VGFileRepositoryHeader header)
        {
            Runtime = runtime;
            Id = header.Id;
            RepositoryName = header.Name;
            Description = header.Description;
            SupportedAuthenticationModes = header.SupportedAuthenticationModes;
            CreationDate = header.CreationDate;
            FormatVersion = header.FormatVersion;
            MaxUsers = header.MaxUsers;
            LogEnabled = header.LogEnabled;
            ComputerId = header.ComputerId;
            GroupDisplayInfo = header.GroupFriendlyInfo;
            UseUpdateMethod = header.UseUpdateMethod;
            TokenDuration = header.TokenDuration;
            CacheDuration = header.CacheDuration;
            IsAllowedMultiUserProfile = header.IsAllowedMultiUserProfile;
            LastModification = header.LastModification;
            LicenseRequestInfo = header.LicenseRequestInfo;
            MigrationCode = string.IsNullOrEmpty(header.MigrationCode) ? FormatVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) : header.MigrationCode;
            License = new VGLicense(header.Id, header.ComputerId) { SerialNumber = header.SerialNumber ?? string.Empty };
        }

        public VGSecurityRuntime Runtime { get; }
        public Guid Id { get; }
        public string RepositoryName { get; set; }
        public string Description { get; set; }
        public VGAuthenticationMode SupportedAuthenticationModes { get; set; }
        public DateTime CreationDate { get; }
        public int FormatVersion { get; }
        public int MaxUsers { get; }
        public bool LogEnabled { get; set; }
        public Guid ComputerId { get; }
        public VGLicenseRequestInfo LicenseRequestInfo { get; set; }

        public bool UseUpdateMethod { get; set; }
        public TimeSpan TokenDuration { get; set; }
        public TimeSpan CacheDuration { get; set; }
        public bool IsAllowedMultiUserProfile { get; set; }

        /// <summary>When the description was last saved (universal time).</summary>
        public DateTime LastModification { get; private set; }

        /// <summary>
        /// The code the repository's maintenance (migration) is asked for: the one the administrator
        /// set, else its storage format version.
        /// </summary>
        public string MigrationCode { get; set; }

        /// <summary>The oldest runtime that can read this repository.</summary>
        public Version MinimumSupportedRuntimeVersion => VGProductInformation.MinimumRuntimeVersion;

        /// <summary>How groups are named where they are shown.</summary>
        public VGGroupFriendlyInfo GroupDisplayInfo { get; set; }

        /// <summary>The licence read from the repository's serial number.</summary>
        public VGLicense License { get; private set; }

        public VGLicenseType LicenseType => License.LicenseType(DateTime.Now);

        /// <summary>The repository as saved (where it is kept).</summary>
        public VGRepositoryInformation RepositoryBeforeSaving => new VGRepositoryInformation(new VGRepositoryStoreInfo(ComputerId));
        public int LicenseMaxUsers => License.MaxUsers(DateTime.Now);
        public DateTime LicenseExpirationDate => License.EndOfLicense;

        /// <summary>Installs a serial number (written by UpdateRepository).</summary>
        public void SetLicence(VGLicense license)
        {
            License = license;
        }

        internal void CopyTo(VGFileRepositoryHeader header)
        {
            header.Name = RepositoryName;
            header.Description = Description;
            header.SupportedAuthenticationModes = SupportedAuthenticationModes;
            header.LogEnabled = LogEnabled;
            header.LicenseRequestInfo = LicenseRequestInfo;
            header.MigrationCode = MigrationCode == FormatVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) ? null : MigrationCode;
            header.SerialNumber = License.SerialNumber;
            header.UseUpdateMethod = UseUpdateMethod;
            header.TokenDuration = TokenDuration;
            header.CacheDuration = CacheDuration;
            header.IsAllowedMultiUserProfile = IsAllowedMultiUserProfile;
            header.LastModification = LastModification = DateTime.UtcNow;
        }

        public override string ToString() => RepositoryName;
    }
}
