using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// The user's settings of the programs (last choices, window positions...): a JSON file in the
    /// product's data folder, each value kept with its type so it is read back as it was written.
    /// </summary>
    public static class VGApplicationStorage
    {
        private static readonly object sync = new object();
        private static string fileName;

        /// <summary>The storage file; by default ApplicationStorage.json in the user's data folder of the product.</summary>
        public static string FileName
        {
            get { return fileName ?? Path.Combine(VGProductInformation.ApplicationDataFolder, "ApplicationStorage.json"); }
            set { fileName = value; }
        }

        private sealed class Entry
        {
            public string Type { get; set; }
            public string Json { get; set; }

            /// <summary>The Json is protected for the current account.</summary>
            public bool Protected { get; set; }
        }

        private static Dictionary<string, Entry> Read()
        {
            string path = FileName;
            if (!File.Exists(path))
            {
                return new Dictionary<string, Entry>();
            }
            try
            {
                return JsonConvert.DeserializeObject<Dictionary<string, Entry>>(File.ReadAllText(path, Encoding.UTF8)) ?? new Dictionary<string, Entry>();
            }
            catch (JsonException)
            {
                return new Dictionary<string, Entry>();
            }
        }

        private static void Write(Dictionary<string, Entry> entries)
        {
            string path = FileName;
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllText(path, JsonConvert.SerializeObject(entries, Formatting.Indented), new UTF8Encoding(false));
        }

        /// <summary>The value stored under the key, or null.</summary>
        public static object GetValue(string key)
        {
            lock (sync)
            {
                Entry entry;
                if (!Read().TryGetValue(key, out entry))
                {
                    return null;
                }
                Type type = System.Type.GetType(entry.Type, false);
                if (type == null)
                {
                    return null;
                }
                try
                {
                    return JsonConvert.DeserializeObject(entry.Protected ? Database.VGDatabaseHelper.DecryptValue(entry.Json) : entry.Json, type);
                }
                catch (JsonException)
                {
                    return null;
                }
            }
        }

        /// <summary>The value stored under the key, or the default when it is absent or of another type.</summary>
        public static T GetValue<T>(string key, T defaultValue)
        {
            object value = GetValue(key);
            return value is T ? (T)value : defaultValue;
        }

        public static string GetStringValue(string key)
        {
            object value = GetValue(key);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        public static bool GetBooleanValue(string key)
        {
            return GetValue(key, false);
        }

        public static bool GetBooleanValue(string key, bool defaultValue)
        {
            return GetValue(key, defaultValue);
        }

        public static void SetValue(string key, object value) => SetValue(key, value, false);

        /// <summary>Stores the value; a protected one is readable only by the current account (data protection of the system).</summary>
        public static void SetValue(string key, object value, bool protect)
        {
            lock (sync)
            {
                Dictionary<string, Entry> entries = Read();
                if (value == null)
                {
                    entries.Remove(key);
                }
                else
                {
                    string json = JsonConvert.SerializeObject(value);
                    entries[key] = new Entry { Type = value.GetType().AssemblyQualifiedName, Json = protect ? Database.VGDatabaseHelper.EncryptValue(json) : json, Protected = protect };
                }
                Write(entries);
            }
        }

        public static void DeleteValue(string key)
        {
            SetValue(key, null);
        }
    }
}
