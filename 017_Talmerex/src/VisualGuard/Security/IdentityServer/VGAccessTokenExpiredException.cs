using System;

namespace Talmerex.VisualGuard.Security.IdentityServer
{
    /// <summary>The access token given by the identity server has expired; the user must log on again.</summary>
    [Serializable]
    public class VGAccessTokenExpiredException : Exception
    {
        public VGAccessTokenExpiredException(string message)
            : base(message)
        {
        }

        public VGAccessTokenExpiredException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
