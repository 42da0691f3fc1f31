// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System.Text.RegularExpressions;

namespace Microsoft.SharePoint.Administration.Claims
{
    /// <summary>Encodes users' identities as claims.</summary>
    public static class SPClaimProviderManager
    {
        private static readonly Regex encoded = new Regex(@"^[ic]:0.\.[a-z]\|", RegexOptions.IgnoreCase);

        public static bool IsEncodedClaim(string value)
        {
            return value != null && encoded.IsMatch(value);
        }

        public static SPClaim CreateUserClaim(string userName, SPOriginalIssuerType issuerType, string providerName)
        {
            return new SPClaim(userName, issuerType, providerName);
        }
    }
}
