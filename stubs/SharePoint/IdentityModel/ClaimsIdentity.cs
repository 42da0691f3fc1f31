// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel), which SharePoint builds on: only the members the SharePoint module calls.
using System.Security.Principal;

namespace Microsoft.IdentityModel.Claims
{
    /// <summary>An identity issued as claims (SharePoint's claims-based users).</summary>
    public class ClaimsIdentity : IIdentity
    {
        public ClaimsIdentity(string name, string authenticationType)
        {
            Name = name;
            AuthenticationType = authenticationType;
        }

        public string Name { get; }
        public string AuthenticationType { get; }
        public bool IsAuthenticated => !string.IsNullOrEmpty(AuthenticationType);
    }
}
