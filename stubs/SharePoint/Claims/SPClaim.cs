// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
namespace Microsoft.SharePoint.Administration.Claims
{
    /// <summary>A user's identity claim.</summary>
    public class SPClaim
    {
        internal SPClaim(string value, SPOriginalIssuerType issuerType, string providerName)
        {
            Value = value;
            OriginalIssuerType = issuerType;
            ProviderName = providerName;
        }

        public string Value { get; }
        public SPOriginalIssuerType OriginalIssuerType { get; }
        public string ProviderName { get; }

        /// <summary>
        /// The claim's login name: "i:0#.w|DOMAIN\user" for a Windows account,
        /// "i:0#.f|provider|user" for a forms (membership provider) user.
        /// </summary>
        public string ToEncodedString()
        {
            if (OriginalIssuerType == SPOriginalIssuerType.Windows)
            {
                return "i:0#.w|" + Value;
            }
            return "i:0#.f|" + ProviderName + "|" + Value;
        }
    }
}
