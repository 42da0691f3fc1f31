using System;
using System.Globalization;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>
    /// The cryptography of a file repository (kept in repository.json). The storage key, which
    /// protects the secrets the repository keeps (directory passwords, certificate passwords), is
    /// the header's TokenKey; the communication key signs the tokens that stand for a logged-on
    /// user (the storage key while none is set). A replaced key waits here until the keys are
    /// backed up, then until it is activated.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGRepositoryCryptography
    {
        /// <summary>The communication key in use (Base64), or null.</summary>
        [JsonProperty]
        public string CommunicationKey { get; set; }

        /// <summary>The communication key used before the last FIPS compliance changes (Base64), or null.</summary>
        [JsonProperty]
        public string PreviousCommunicationKey { get; set; }

        [JsonProperty]
        public string PendingStorageKey { get; set; }

        [JsonProperty]
        public string PendingCommunicationKey { get; set; }

        /// <summary>Whether the keys waiting for activation have been backed up.</summary>
        [JsonProperty]
        public bool PendingKeysBackedUp { get; set; }

        [JsonProperty]
        public DateTime? StorageKeyDate { get; set; }

        [JsonProperty]
        public DateTime? CommunicationKeyDate { get; set; }

        /// <summary>Whether the FIPS compliance changes were applied.</summary>
        [JsonProperty]
        public bool FIPSCompliant { get; set; }

        [JsonIgnore]
        public bool HasPendingKey => PendingStorageKey != null || PendingCommunicationKey != null;

        /// <summary>A key given by the administrator, checked to be an AES key (128 or 256 bits).</summary>
        public static string CheckKey(byte[] key)
        {
            if (key == null || (key.Length != 16 && key.Length != 32))
            {
                throw new ArgumentException("an encryption key is 16 bytes (128 bits) or 32 bytes (256 bits) long", "key");
            }
            return Convert.ToBase64String(key);
        }

        /// <summary>A new random 256-bit key (Base64).</summary>
        public static string NewKey()
        {
            byte[] key = new byte[32];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(key);
            }
            return Convert.ToBase64String(key);
        }

        /// <summary>"AES 256 bits, since ..." for a key, with the key waiting for activation if any.</summary>
        public static string Describe(string key, DateTime? since, string pending, bool backedUp)
        {
            string text = key == null ? "no key" : "AES " + (Convert.FromBase64String(key).Length * 8).ToString(CultureInfo.InvariantCulture) + " bits";
            if (key != null && since.HasValue)
            {
                text += ", since " + since.Value.ToString("g", CultureInfo.CurrentCulture);
            }
            if (pending != null)
            {
                text += "; new key of AES " + (Convert.FromBase64String(pending).Length * 8).ToString(CultureInfo.InvariantCulture) + " bits " + (backedUp ? "waiting for activation" : "waiting for backup");
            }
            return text;
        }
    }
}
