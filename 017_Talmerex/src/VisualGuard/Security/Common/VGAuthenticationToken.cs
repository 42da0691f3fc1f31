using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>
    /// A token that stands for a logged-on user's password towards a service using the same
    /// repository: "VGT1.{user id}.{expiry ticks}.{HMAC-SHA256 of both with the repository's key}".
    /// </summary>
    public static class VGAuthenticationToken
    {
        public const string Prefix = "VGT1.";

        public static bool IsToken(string value) => value != null && value.StartsWith(Prefix, StringComparison.Ordinal);

        public static string Create(Guid userId, DateTime expiresUtc, string key)
        {
            string payload = userId.ToString("N") + "." + expiresUtc.Ticks.ToString(CultureInfo.InvariantCulture);
            return Prefix + payload + "." + Sign(payload, key);
        }

        /// <summary>True when the token is signed with the key, is for the user and has not expired.</summary>
        public static bool Verify(string token, Guid userId, string key)
        {
            if (!IsToken(token) || string.IsNullOrEmpty(key))
            {
                return false;
            }
            string[] parts = token.Substring(Prefix.Length).Split('.');
            long ticks;
            if (parts.Length != 3 || parts[0] != userId.ToString("N") || !long.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out ticks))
            {
                return false;
            }
            if (ticks < DateTime.UtcNow.Ticks)
            {
                return false;
            }
            byte[] expected = Encoding.ASCII.GetBytes(Sign(parts[0] + "." + parts[1], key));
            byte[] actual = Encoding.ASCII.GetBytes(parts[2]);
            int difference = expected.Length ^ actual.Length;
            for (int i = 0; i < Math.Min(expected.Length, actual.Length); i++)
            {
                difference |= expected[i] ^ actual[i];
            }
            return difference == 0;
        }

        /// <summary>The user id the token was made for; Guid.Empty for a text that is not a token.</summary>
        public static Guid GetUserId(string token)
        {
            string[] parts = IsToken(token) ? token.Substring(Prefix.Length).Split('.') : new string[0];
            Guid userId;
            return parts.Length == 3 && Guid.TryParseExact(parts[0], "N", out userId) ? userId : Guid.Empty;
        }

        /// <summary>When the token expires (UTC); DateTime.MinValue for a text that is not a token.</summary>
        public static DateTime GetExpiry(string token)
        {
            string[] parts = IsToken(token) ? token.Substring(Prefix.Length).Split('.') : new string[0];
            long ticks;
            if (parts.Length != 3 || !long.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out ticks) || ticks > DateTime.MaxValue.Ticks)
            {
                return DateTime.MinValue;
            }
            return new DateTime(ticks, DateTimeKind.Utc);
        }

        private static string Sign(string payload, string key)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Convert.FromBase64String(key)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(payload))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }
    }
}
