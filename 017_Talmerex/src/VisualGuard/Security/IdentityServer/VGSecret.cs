using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.IdentityServer
{
    /// <summary>A client secret of an identity client: only its hash and a hint are kept.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGSecret
    {
        [JsonProperty] public Guid Id { get; set; } = Guid.NewGuid();
        [JsonProperty] public string Description { get; set; }
        [JsonProperty] public string Hint { get; set; }
        [JsonProperty] public string ValueHash { get; set; }
        [JsonProperty] public DateTime? Expiration { get; set; }
        [JsonProperty] public DateTime Created { get; set; } = DateTime.Now;

        /// <summary>A deployment replaces the target's secret with this one.</summary>
        [JsonProperty] public bool IsOverwriteWhenDeployed { get; set; }

        private string value;

        /// <summary>
        /// The secret itself: setting it keeps its SHA-256 hash and a hint (its last four
        /// characters); the text is known only until the repository is read again.
        /// </summary>
        public string Value
        {
            get => value;
            set
            {
                this.value = value;
                if (string.IsNullOrEmpty(value))
                {
                    ValueHash = null;
                    Hint = null;
                    return;
                }
                using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
                {
                    ValueHash = Convert.ToBase64String(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(value)));
                }
                Hint = value.Length <= 4 ? new string('*', value.Length) : "..." + value.Substring(value.Length - 4);
            }
        }
    }
}
