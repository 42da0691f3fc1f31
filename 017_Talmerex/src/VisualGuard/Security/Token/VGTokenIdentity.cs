using System;
using System.Security.Principal;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Token
{
    /// <summary>
    /// The identity a web client shows with a session token (VGSecurityRuntime.LoadSecurity checks the
    /// token and loads the security of the account it was made for).
    /// </summary>
    [Serializable]
    public class VGTokenIdentity : IIdentity
    {
        public VGTokenIdentity(VGToken token)
        {
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            Token = token;
        }

        public VGToken Token { get; }

        /// <summary>The account's name when the token carries it; else the token's text.</summary>
        public string Name => Token.UserName ?? Token.Data;

        public string AuthenticationType => "VGToken";

        public bool IsAuthenticated => VGAuthenticationToken.IsToken(Token.Data);
    }
}
