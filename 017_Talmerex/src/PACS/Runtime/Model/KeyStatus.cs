namespace Talmerex.PACS.Runtime.Model
{
    /// <summary>Where a licence key request stands on the licence server.</summary>
    public enum KeyStatus
    {
        None,
        RequestCreated,
        Waiting,
        Registered,
        GenerationInProgress,
        Generated,
        KeyAvailable,
        PartialKeyLicenseAssociated,
        LicenseKeyAssociated,
        Used,
        Installed,
        Refused,
        Downloaded,
        LicenseKeyPurchased,
        RequestDenied
    }
}
