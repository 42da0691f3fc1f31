namespace Talmerex.PACS.Runtime.Model
{
    /// <summary>A licence key delivered by the licence server for a request.</summary>
    public class KeyLicense
    {
        public string RequestIdentifier { get; set; }
        public string LicenseKey { get; set; }
        public KeyStatus KeyStatus { get; set; }

        /// <summary>Reads the licence server's answer (JSON); an empty answer gives null.</summary>
        public static explicit operator KeyLicense(string json)
        {
            return string.IsNullOrEmpty(json) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<KeyLicense>(json);
        }
    }
}
