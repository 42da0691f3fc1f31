using System;

namespace Talmerex.VisualGuard.Security.IdentityServer
{
    /// <summary>
    /// The private service of an identity server: the tokens it issues to the runtimes and
    /// applications that sign in through it.
    /// </summary>
    public interface IVGIdentityServerPrivateService
    {
        /// <summary>The server's product version.</summary>
        string GetServerVersion();

        /// <summary>An access token for the account, for the client application; null when the credentials are wrong.</summary>
        string GetAccessToken(string clientId, string userName, string password);

        /// <summary>True when the token was issued by this server and has not expired.</summary>
        bool ValidateAccessToken(string accessToken);

        /// <summary>Ends the token's validity before it expires.</summary>
        void RevokeAccessToken(string accessToken);

        /// <summary>When the token stops being valid (universal time).</summary>
        DateTime GetAccessTokenExpiration(string accessToken);
    }
}
