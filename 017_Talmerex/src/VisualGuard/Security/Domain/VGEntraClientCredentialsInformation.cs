using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>A client secret of an Entra domain, as the console adds it.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGEntraClientCredentialsInformation : VGEntraClientCredential
    {
        [JsonConstructor]
        private VGEntraClientCredentialsInformation()
        {
        }

        public VGEntraClientCredentialsInformation(string clientSecret)
        {
            ClientSecret = clientSecret;
        }
    }
}
