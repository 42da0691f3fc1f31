namespace Talmerex.PACS.Runtime.Model
{
    /// <summary>A licence key request sent to the licence server; RequestIdentifier is set by the server.</summary>
    public class KeyRequest
    {
        public string RequestIdentifier { get; set; }
        public string ProductIdentityName { get; set; }
        public string Version { get; set; }
        public string Build { get; set; }
        public string RepositoryId { get; set; }
        public string ComputerId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string State { get; set; }
        public int CountryId { get; set; }
        public string Comments { get; set; }
        public string CustomData { get; set; }
        public string LicenseProcessName { get; set; }
        public LicenseProcessType LicenseProcessType { get; set; }
        public KeyStatus KeyStatus { get; set; }

        /// <summary>Reads the licence server's answer (JSON); an empty answer gives null.</summary>
        public static explicit operator KeyRequest(string json)
        {
            return string.IsNullOrEmpty(json) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<KeyRequest>(json);
        }
    }
}
