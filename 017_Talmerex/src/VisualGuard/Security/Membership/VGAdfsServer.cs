using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A federation (ADFS) server the repository trusts.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGAdfsServer
    {
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string Url { get; set; }

        [JsonProperty]
        public string RelyingPartyUrl { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        /// <summary>The signing certificate (PKCS #12, base 64), or null.</summary>
        [JsonProperty]
        public string Certificate { get; set; }

        /// <summary>The certificate's password, protected with the repository's key.</summary>
        [JsonProperty]
        public string ProtectedCertificatePassword { get; set; }

        public override string ToString() => Name;
    }
}
