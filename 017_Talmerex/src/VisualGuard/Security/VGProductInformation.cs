using System;
using System.IO;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Name, version and folders of the product.</summary>
    public static class VGProductInformation
    {
        public const string ProductName = "VisualGuard";
        public const string CompanyName = "Talmerex";
        public const string Copyright = "Copyright © Talmerex";
        public const string Edition = "Standard";

        /// <summary>Registry key of the product under HKEY_CURRENT_USER or HKEY_LOCAL_MACHINE.</summary>
        public const string ProductKey = @"Software\" + CompanyName + @"\" + ProductName;

        public static readonly Version Version = new Version(1, 0, 0, 0);
        public static string AssemblyVersion => Version.ToString();

        /// <summary>File version of the product; a runtime newer than it needs a newer console.</summary>
        public static Version FileVersion => Version;

        /// <summary>Oldest runtime version that can read a repository written by this one.</summary>
        public static readonly Version MinimumRuntimeVersion = new Version(1, 0);

        /// <summary>Oldest console that can administer the applications built on this runtime.</summary>
        public static Version MinimumConsoleVersion => new Version(1, 0);

        /// <summary>Version stamped into a new repository.</summary>
        public static readonly Version VersionForNewRepository = new Version(1, 0);

        public static bool IsSmallBusinessEdition => false;

        /// <summary>The user's data folder of the product (created when missing).</summary>
        public static string ApplicationDataFolder => Folder(Environment.SpecialFolder.ApplicationData);

        /// <summary>The data folder shared by the users of the machine (created when missing).</summary>
        public static string CommonApplicationDataFolder => Folder(Environment.SpecialFolder.CommonApplicationData);

        private static string Folder(Environment.SpecialFolder special)
        {
            string root = Environment.GetFolderPath(special);
            if (string.IsNullOrEmpty(root))
            {
                root = Path.GetTempPath();
            }
            string folder = Path.Combine(Path.Combine(root, CompanyName), ProductName);
            try
            {
                Directory.CreateDirectory(folder);
            }
            catch (UnauthorizedAccessException)
            {
                folder = Path.Combine(Path.Combine(Path.GetTempPath(), CompanyName), ProductName);
                Directory.CreateDirectory(folder);
            }
            return folder;
        }
    }
}
