// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
namespace Microsoft.SharePoint.Administration.Claims
{
    /// <summary>Who issued a user's identity.</summary>
    public enum SPOriginalIssuerType
    {
        Unknown = 0,
        Windows = 1,
        Forms = 2,
        TrustedProvider = 3,
        ClaimProvider = 4,
        SecurityTokenService = 5
    }
}
