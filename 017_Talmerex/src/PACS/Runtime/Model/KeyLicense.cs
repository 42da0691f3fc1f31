namespace Talmerex.PACS.Runtime.Model
{
    /// <summary>A licence key delivered by the licence server for a request.</summary>
    public class KeyLicense
    {
        public string RequestIdentifier { get; set; }
        public string LicenseKey { get; set; }
        public KeyStatus KeyStatus { get; set; }
    }
}
