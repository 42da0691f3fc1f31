// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel), which SharePoint builds on: only the members the SharePoint module calls.
namespace Microsoft.IdentityModel.Web
{
    /// <summary>Signs users in through a federation (WS-Federation) identity provider.</summary>
    public class WSFederationAuthenticationModule
    {
    }
}
