using System;
using System.Collections;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;

namespace Talmerex.VisualGuard.Security.Database
{
    /// <summary>
    /// Connection strings as key/value lists, and their credentials: an encrypted value is protected
    /// for the current Windows account (data protection of the system), so only that account on that
    /// machine reads it back.
    /// </summary>
    public static class VGDatabaseHelper
    {
        private const string EncryptedPrefix = "vgenc:";
        private static readonly string[] UserKeys = { "User ID", "UID", "User", "UserID", "User Name", "UserName" };
        private static readonly string[] PasswordKeys = { "Password", "PWD" };
        private static readonly string[] IntegratedKeys = { "Integrated Security", "Trusted_Connection" };

        /// <summary>The value protected for the current account (an empty value stays empty).</summary>
        public static string EncryptValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            byte[] protectedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
            return EncryptedPrefix + Convert.ToBase64String(protectedBytes);
        }

        /// <summary>The value in clear: an encrypted one is unprotected, any other returned as it is.</summary>
        public static string DecryptValue(string value)
        {
            if (value == null || !value.StartsWith(EncryptedPrefix, StringComparison.Ordinal))
            {
                return value;
            }
            byte[] clear = ProtectedData.Unprotect(Convert.FromBase64String(value.Substring(EncryptedPrefix.Length)), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(clear);
        }

        /// <summary>The key/value pairs of the connection string, in their order (keys compared without case).</summary>
        public static IDictionary ParseConnectionString(string connectionString)
        {
            OrderedDictionary result = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
            foreach (string part in (connectionString ?? string.Empty).Split(';'))
            {
                int equal = part.IndexOf('=');
                if (equal <= 0)
                {
                    continue;
                }
                string key = part.Substring(0, equal).Trim();
                if (key.Length > 0)
                {
                    result[key] = part.Substring(equal + 1).Trim();
                }
            }
            return result;
        }

        /// <summary>As ParseConnectionString, the encrypted credentials given in clear.</summary>
        public static IDictionary ParseAndUncryptConnectionString(string connectionString)
        {
            IDictionary values = ParseConnectionString(connectionString);
            foreach (string key in new ArrayList(values.Keys))
            {
                if (IsOneOf(key, UserKeys) || IsOneOf(key, PasswordKeys))
                {
                    values[key] = DecryptValue(values[key] as string);
                }
            }
            return values;
        }

        /// <summary>The user and password the connection string holds (null when none).</summary>
        public static void GetCredentials(IDictionary values, out string user, out string password)
        {
            user = Find(values, UserKeys);
            password = Find(values, PasswordKeys);
        }

        /// <summary>
        /// Writes the credentials under the standard keys "User ID" and "Password" (a null one keeps
        /// the value there is); with integratedSecurity, the account of the process is used instead
        /// and the credentials are removed.
        /// </summary>
        public static void ChangeCredentials(IDictionary values, string user, string password, bool integratedSecurity)
        {
            string currentUser, currentPassword;
            GetCredentials(values, out currentUser, out currentPassword);
            Remove(values, UserKeys);
            Remove(values, PasswordKeys);
            if (integratedSecurity)
            {
                Remove(values, IntegratedKeys);
                values["Integrated Security"] = "True";
                return;
            }
            user = user ?? currentUser;
            password = password ?? currentPassword;
            if (user != null)
            {
                values["User ID"] = user;
            }
            if (password != null)
            {
                values["Password"] = password;
            }
        }

        public static string BuildConnectionString(IDictionary values)
        {
            StringBuilder builder = new StringBuilder();
            foreach (DictionaryEntry entry in values)
            {
                builder.Append(entry.Key).Append('=').Append(entry.Value).Append(';');
            }
            return builder.ToString();
        }

        private static bool IsOneOf(string key, string[] keys) => Array.Exists(keys, k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));

        private static string Find(IDictionary values, string[] keys)
        {
            foreach (DictionaryEntry entry in values)
            {
                if (IsOneOf((string)entry.Key, keys))
                {
                    return entry.Value as string;
                }
            }
            return null;
        }

        private static void Remove(IDictionary values, string[] keys)
        {
            foreach (string key in new ArrayList(values.Keys))
            {
                if (IsOneOf(key, keys))
                {
                    values.Remove(key);
                }
            }
        }
    }
}
