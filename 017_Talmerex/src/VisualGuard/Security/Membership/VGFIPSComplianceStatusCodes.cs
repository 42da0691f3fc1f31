namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The step at which making a repository FIPS compliant failed.</summary>
    public enum VGFIPSComplianceStatusCodes
    {
        None = 0,

        /// <summary>The self-test of the approved algorithms (AES, SHA-256, HMAC-SHA256) gave a wrong answer.</summary>
        HealtTestFailure = 1,

        /// <summary>The communication key in use could not be kept as a backup.</summary>
        BackupCryptographyCommFailure = 2,

        /// <summary>The new communication key could not be made or activated.</summary>
        ActiveCommKeyFailure = 3
    }
}
