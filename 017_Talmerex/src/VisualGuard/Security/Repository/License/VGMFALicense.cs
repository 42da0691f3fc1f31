using System;

namespace Talmerex.VisualGuard.Security.Repository.License
{
    /// <summary>
    /// The repository's second-factor licence, read from its serial number. As for the repository
    /// licence, a serial number cannot be verified without the licence authority's key: nothing is
    /// allowed until one is.
    /// </summary>
    public class VGMFALicense
    {
        public enum VGMFALicenseStatus
        {
            none,
            invalid,
            valid
        }

        public VGMFALicense(string serialNumber)
        {
            SerialNumber = serialNumber ?? string.Empty;
        }

        public string SerialNumber { get; }
        public VGMFALicenseStatus Status => string.IsNullOrEmpty(SerialNumber) ? VGMFALicenseStatus.none : VGMFALicenseStatus.invalid;
        public Guid EncryptionKey => Guid.Empty;
        public string EncryptionKeyDisplay => string.Empty;
        public DateTime EndOfLicense => DateTime.MinValue;
        public bool AllowEmail => Status == VGMFALicenseStatus.valid;
        public bool AllowSMS => Status == VGMFALicenseStatus.valid;
        public bool AllowTOTP => Status == VGMFALicenseStatus.valid;
    }
}
