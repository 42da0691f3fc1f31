namespace Talmerex.VisualGuard.Security.Common.Crypto
{
    /// <summary>
    /// State of the repository's encryption keys. A file repository encrypts nothing beyond its
    /// password hashes, so it has no keys to activate or back up.
    /// </summary>
    public class VGCryptoInfo
    {
        public bool IsOperationnal { get; set; }
        public bool NeedToBackup { get; set; }
        public bool NeedToActivate { get; set; }
        public string StorageDetails { get; set; } = string.Empty;
        public string CommunicationDetails { get; set; } = string.Empty;
    }
}
