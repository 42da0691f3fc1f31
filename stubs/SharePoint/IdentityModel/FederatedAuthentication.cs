// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel), which SharePoint builds on: only the members the SharePoint module calls.
namespace Microsoft.IdentityModel.Web
{
    /// <summary>The claims modules of the application.</summary>
    public static class FederatedAuthentication
    {
        public static SessionAuthenticationModule SessionAuthenticationModule { get; } = new SessionAuthenticationModule();

        public static WSFederationAuthenticationModule WSFederationAuthenticationModule { get; } = new WSFederationAuthenticationModule();
    }
}
