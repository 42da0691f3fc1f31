/*
 * Works out and caches the folder paths the installer uses: shared application data, samples, misc
 * files, temp folders and the install directory. It also copies, deletes and opens up access
 * rights on directory trees. Init records whether this is an install or an uninstall and whether
 * it targets all users. InstallPath depends on that choice and caches it on first read, so Init
 * has to run first. Most path properties fill a static field once and never reset it, and they log
 * their result through Logger. Errors in the helpers are mostly logged and swallowed rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Talmerex.VisualGuard.Security.Installer
{
    internal class VGFileSystem
    {
        /// <summary>
        /// Whether a file exists at this path is what switches on dev mode in IsDevEnvironment.
        /// Logger also appends to this file in dev mode.
        /// </summary>
        public static readonly string DevLogFilePath = @"G:\ThrowErrorSetup.txt";
        public static readonly string NameDirSample = @"Samples";
        public static readonly string NameDirSampleSourceCode = @"Samples SourceCode";
        public static readonly string NameMiscDir = @"Misc";
        public static readonly string NameDirRepository = @"Common\Repository";
        public static readonly string SampleAssemblyRelease = @"AssembliesRelease";
        /// <summary>
        /// Read by ChangeSecurityForAllUser. When it is false, copied directories keep their
        /// inherited permissions.
        /// </summary>
        public static bool IsAllUsers = false;
        static string programDataSamplePath = null;
        static string commonDocumentPath = null;
        static Version _fileVersion = null;
        static string _productName = null;
        /// <summary>
        /// Defaults to Install, the enum's first value, if Init is never called.
        /// </summary>
        static VGFileSystemType _vgFileSystemType;
        static string vgCommonDocumentPath = null;
        static string[] tempPaths = null;
        static string installPath = null;
       
        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        internal static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken,
                int dwFlags, System.Text.StringBuilder lpszPath);

        public enum VGFileSystemType
        {
            Install,
            Uninstall
        };

        /// <summary>
        /// Call this before the first read of InstallPath, because that property caches a value
        /// based on the mode stored here.
        /// </summary>
        public static void Init(VGFileSystemType vgFileSystemType, bool isAllUsers)
        {
            Logger.WriteMessage("VGFileSystem.Init");
            _vgFileSystemType = vgFileSystemType;
            IsAllUsers = isAllUsers;

            Logger.WriteMessage("VGFileSystem.Init completed...");
        }

        /// <summary>
        /// Shell folder identifiers passed as nFolder to SHGetFolderPath. The FLAG_ members are bit
        /// flags in the high byte, and FLAG_MASK (0xFF00) separates them from the folder number in
        /// the low byte.
        /// </summary>
        public enum CSIDL
        {
            DESKTOP = 0,
            INTERNET = 1,
            PROGRAMS = 2,
            CONTROLS = 3,
            PRINTERS = 4,
            PERSONAL = 5,
            FAVORITES = 6,
            STARTUP = 7,
            RECENT = 8,
            SENDTO = 9,
            BITBUCKET = 10,
            STARTMENU = 11,
            MYDOCUMENTS = 12,
            MYMUSIC = 13,
            MYVIDEO = 14,
            DIRECTORY = 16,
            DRIVES = 17,
            NETWORK = 18,
            NETHOOD = 19,
            FONTS = 20,
            TEMPLATES = 21,
            COMMON_STARTMENU = 22,
            COMMON_PROGRAMS = 23,
            COMMON_STARTUP = 24,
            COMMON_DESKTOPDIRECTORY = 25,
            APPDATA = 26,
            PRINTHOOD = 27,
            LOCAL_APPDATA = 28,
            ALTSTARTUP = 29,
            COMMON_ALTSTARTUP = 30,
            COMMON_FAVORITES = 31,
            INTERNET_CACHE = 32,
            COOKIES = 33,
            HISTORY = 34,
            COMMON_APPDATA = 35,
            WINDOWS = 36,
            SYSTEM = 37,
            PROGRAM_FILES = 38,
            MYPICTURES = 39,
            PROFILE = 40,
            SYSTEMX86 = 41,
            PROGRAM_FILESX86 = 42,
            PROGRAM_FILES_COMMON = 43,
            PROGRAM_FILES_COMMONX86 = 44,
            COMMON_TEMPLATES = 45,
            COMMON_DOCUMENTS = 46,
            COMMON_ADMINTOOLS = 47,
            ADMINTOOLS = 48,
            CONNECTIONS = 49,
            COMMON_MUSIC = 53,
            COMMON_PICTURES = 54,
            COMMON_VIDEO = 55,
            RESOURCES = 56,
            RESOURCES_LOCALIZED = 57,
            COMMON_OEM_LINKS = 58,
            CDBURN_AREA = 59,
            COMPUTERSNEARME = 61,
            FLAG_PER_USER_INIT = 0x0800,
            FLAG_NO_ALIAS = 0x1000,
            FLAG_DONT_VERIFY = 0x4000,
            FLAG_CREATE = 0x8000,
            FLAG_MASK = 0xFF00
        }

        public static string GetSpecialFolderPath(CSIDL specialFolder)
        {
            try
            {
                // 260 characters is the Windows MAX_PATH buffer size that SHGetFolderPath expects.
                StringBuilder path = new StringBuilder(260);
                Logger.WriteMessage("Call GetSpecialFolderPath=" + ((int)specialFolder).ToString());
                // The returned HRESULT is not checked. Whatever the builder holds afterwards is
                // returned, which can be an empty string.
                SHGetFolderPath(IntPtr.Zero, (int)specialFolder, IntPtr.Zero, 0, path);
                Logger.WriteMessage("Exit GetSpecialFolderPath=" + ((int)specialFolder).ToString());
                return path.ToString();
            }
            catch (Exception ex)
            {
                Logger.IsDevWriteException(ex, false);
            }
            return string.Empty;
        }

        public static string ProgramDataSamplePath
        {
            get
            {
                if (programDataSamplePath == null)
                {
                    Logger.WriteMessage("-------- init Programdata SamplePath");
                    // Builds something like CommonApplicationData\<company>\<product> 5.2\Samples.
                    // The version part comes from ProductVersion.
                    programDataSamplePath = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        VGProductInformation.CompanyName, VGProductInformation.ProductName + " " + ProductVersion,
                        NameDirSample);
                    Logger.WriteMessage("-------- Programdata SamplePath=" + programDataSamplePath);
                }

                return programDataSamplePath;
            }
        }

        static string CommonDocumentPath
        {
            get
            {
                if (commonDocumentPath == null)
                {
                    Logger.WriteMessage("-------- init SampleCommonDocumentPath");

                    // Combining a single element returns it unchanged, so this is simply the
                    // shared application data folder.
                    commonDocumentPath = Path.Combine(new string[]{
                           Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                        });

                    Logger.WriteMessage("-------- SampleCommonDocumentPath=" + commonDocumentPath);
                }

                return commonDocumentPath;
            }
        }

        public static string VGCommonRepository
        {
            get
            {
                // Resolves to VGCommonDocumentPath\Samples SourceCode\Common\Repository.
                return Path.Combine(VGCommonSamplePath, NameDirRepository);
            }
        }

        public static string VGCommonSamplePath
        {
            get
            {
                return Path.Combine(VGCommonDocumentPath, NameDirSampleSourceCode);
            }
        }

        public static string VGCommonMiscPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    VGProductInformation.CompanyName,
                    NameMiscDir);
            }
        }

        public static string VGExpressEditionFilePath
        {
            get
            {
                return Path.Combine(VGCommonMiscPath, "vg_xpress.dat");
            }
        }

        public static string VGInfoConfig
        {
            get
            {
                return Path.Combine(VGCommonMiscPath, "VGInfoConfig.ini");
            }
        }

        public static Version FileVersion
        {
            get
            {
                // Unlike the other properties, this one is not fully cached. If no usable file
                // version attribute is found, the fallback below is recomputed on every read.
                Assembly _assembly = Assembly.GetExecutingAssembly();
                if (_fileVersion == null)
                {
                    try
                    {
                        var assemblies = _assembly.GetCustomAttributes(
                                        typeof(AssemblyFileVersionAttribute),
                                        false);
                        if ((assemblies != null) && (assemblies.Length > 0))
                        {
                            AssemblyFileVersionAttribute fileAssemblyInfo =
                                (AssemblyFileVersionAttribute)assemblies[0];

                            // Version parsing throws on a string that is not numeric or has a
                            // single component (for example "5"). The empty catch swallows that,
                            // so the assembly version is used instead.
                            _fileVersion = new Version(fileAssemblyInfo.Version);
                        }
                    }
                    catch
                    {
                    }
                }

                if (_fileVersion != null)
                    return _fileVersion;

                return new AssemblyName(_assembly.FullName).Version;
            }
        }

        public static string ProductName
        {
            get
            {
                // If the assembly has no product attribute, the field stays null. The lookup and
                // its log lines then repeat on every read. LogError uses this value as its event
                // source name.
                if (_productName == null)
                {

                    Assembly _assembly = Assembly.GetExecutingAssembly();

                    Logger.WriteMessage("--- init ProductName");

                    var assemblies = Assembly.GetExecutingAssembly().GetCustomAttributes(
                                    typeof(AssemblyProductAttribute), false);

                    if ((assemblies != null) && (assemblies.Length > 0))
                    {
                        _productName = ((AssemblyProductAttribute)assemblies[0]).Product;
                    }

                    Logger.WriteMessage("--- ProductName=" + _productName);
                }
                return _productName;
            }
        }

        static string ProductVersion
        {
            get
            {
                string value = string.Empty;

                // Drops a zero minor part: version 5.0 gives "5", while 5.2 gives "5.2". Build and
                // revision numbers are never included.
                if (VGProductInformation.Version.Minor > 0)
                    value = VGProductInformation.Version.ToString(2);
                else
                    value = VGProductInformation.Version.ToString(1);

                return value;
            }
        }

        public static string[] TempPaths
        {
            get
            {
                if (tempPaths == null)
                {
                    // Unlike the document paths, these names use the executing assembly's own
                    // major.minor version rather than ProductVersion.
                    tempPaths = new string[] { System.IO.Path.GetTempPath() + System.IO.Path.DirectorySeparatorChar +
                            @"VisualGuard " + Assembly.GetExecutingAssembly().GetName().Version.ToString(2), 
                            
                            System.IO.Path.GetTempPath() + System.IO.Path.DirectorySeparatorChar +
                            @"VisualGuardConsole.exe " + Assembly.GetExecutingAssembly().GetName().Version.ToString(2)};

                    foreach (var item in tempPaths)
                    {
                        Logger.WriteMessage("Temp Path= " + item);
                    }
                }

                return tempPaths;
            }
        }

        public static string InstallPath
        {
            get
            {
                if (installPath == null)
                {
                    Logger.WriteMessage("-------- init InstallPath");
                    FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                    // During install the assembly is expected one folder below the install root,
                    // so the parent is taken. During uninstall its own folder is used.
                    if (_vgFileSystemType == VGFileSystemType.Install)
                        installPath = fileInfo.Directory.Parent.FullName;
                    else
                        installPath = fileInfo.Directory.FullName;
                    Logger.WriteMessage("-------- InstallPath=" + installPath);
                }

                return installPath;
            }
        }

        public static string VGCommonDocumentPath
        {
            get
            {
                if (vgCommonDocumentPath == null)
                {

                    Logger.WriteMessage("-------- init VGCommonDocumentPath");
                    Logger.WriteMessage("init VGCommonDocumentPath Version");

                    // This local is only written to the log. The path itself takes its version
                    // from ProductVersion.
                    string version = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);

                    Logger.WriteMessage("--- Version=" + version + " init VGCommonDocumentPath Combine");

                    vgCommonDocumentPath = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        VGProductInformation.CompanyName,
                        VGProductInformation.ProductName + " " + ProductVersion);

                    Logger.WriteMessage("-------- VGCommonDocumentPath=" + vgCommonDocumentPath);
                }
                return vgCommonDocumentPath;
            }
        }

        public static string VGCommonScreenshotsPath
        {
            get
            {
                return Path.Combine(VGCommonDocumentPath, "Screenshots");
            }
        }

        public static void CleanupVGCommonDocument()
        {
            try
            {
                Logger.WriteMessage("-------- CleanupVGCommonDocument()");
                // Removes the whole versioned product folder under shared application data,
                // including the sample source code and screenshots below it.
                DirectoryInfo directoryInfo = new DirectoryInfo(VGCommonDocumentPath);
                if (directoryInfo.Exists)
                    DeleteDir(directoryInfo);
            }
            catch (Exception ex)
            {
                // Failures are written to the event log as id 1501 and not rethrown, so cleanup
                // never aborts the caller.
                Logger.LogError(ex, System.Diagnostics.EventLogEntryType.Error, 1501, false);
            }
        }

        public static bool IsDevEnvironment
        {
            get
            {
                // The file check runs once per process. Creating or removing the dev file later
                // has no effect until a restart.
                if (!initIsDevEnvironment)
                {
                    try
                    {
                        isDev = File.Exists(DevLogFilePath);
                    }
                    catch
                    {
                        isDev = false;
                    }
                    initIsDevEnvironment = true;
                }
                return isDev;
            }
        }

        /// <summary>
        /// Static initializers run before the getter above is first used, so declaring these fields
        /// after the property is harmless.
        /// </summary>
        private static bool isDev = false;
        private static bool initIsDevEnvironment = false;

        /// <summary>
        /// Grants full control to broad built-in groups, but only in all-users mode. The rules are
        /// built without inheritance flags, so they apply to the given object itself and not to its
        /// children.
        /// </summary>
        public static void ChangeSecurityForAllUser(FileSystemInfo info)
        {
            if (!IsAllUsers)
                return;

            try
            {
                if (info is DirectoryInfo)
                {
                    DirectoryInfo directoryInfo = (DirectoryInfo)info;
                    DirectorySecurity directorySecurity = directoryInfo.GetAccessControl();
                    bool modified;
                    // Set mode replaces any existing allow rules for built-in Users with full
                    // control. The Everyone rule that follows is added to the existing ones.
                    directorySecurity.ModifyAccessRule(AccessControlModification.Set,
                        new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, AccessControlType.Allow), out modified);

                    directorySecurity.AddAccessRule(
                        new FileSystemAccessRule(
                            new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                            FileSystemRights.FullControl, AccessControlType.Allow));
                    directoryInfo.SetAccessControl(directorySecurity);
                }
                else if (info is FileInfo)
                {
                    FileInfo fileInfo = (FileInfo)info;
                    FileSecurity fileSecurity = fileInfo.GetAccessControl();

                    fileSecurity.AddAccessRule(
                        new FileSystemAccessRule(
                            new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                            FileSystemRights.FullControl, AccessControlType.Allow));
                    fileInfo.SetAccessControl(fileSecurity);
                }
            }
            catch (Exception ex)
            {
                // Access-control failures are logged and swallowed, so a copy continues with
                // default permissions.
                Logger.IsDevWriteException(ex, false);
            }
        }

        /// <summary>
        /// Recursive copy that overwrites existing files. Access rights are applied to every
        /// destination directory, but copied files keep their defaults. Exceptions from creating or
        /// copying are not caught here.
        /// </summary>
        public static void CopyDir(DirectoryInfo source, DirectoryInfo dest)
        {
            if (!dest.Exists)
            {
                dest.Create();
                Logger.WriteMessage("Create new directory Dest=" + dest.FullName);
            }

            ChangeSecurityForAllUser(dest);

            foreach (var item in source.GetDirectories())
            {
                // Subdirectories are copied first, each into a folder with the same name under
                // dest, so the whole tree is mirrored depth first.
                CopyDir(item, new DirectoryInfo(Path.Combine(dest.FullName, item.Name)));
            }

            foreach (var item in source.GetFiles())
            {
                item.CopyTo(Path.Combine(dest.FullName, item.Name), true);
            }
        }


        /// <summary>
        /// Deletes bottom up. Each subdirectory is processed by its own recursive call before this
        /// directory's files are unlocked and the directory is removed.
        /// </summary>
        public static void DeleteDir(DirectoryInfo directory)
        {
            Logger.WriteMessage("Deleting:" + directory.FullName);

            if (!directory.Exists)
                return;

            foreach (var item in directory.GetDirectories())
            {
                DeleteDir(item);
            }

            foreach (var item in directory.GetFiles())
            {
                try
                {
                    // A recursive delete fails on read-only files, so the flag is cleared on every
                    // file before the Delete call below.
                    if (item.IsReadOnly)
                        item.IsReadOnly = false;
                }
                catch (Exception ex)
                {
                    Logger.IsDevWriteException(ex, false);
                }
            }


            try
            {
                // A failure here is only logged. The caller gets no signal that the tree is still
                // partly on disk.
                directory.Delete(true);
            }
            catch (Exception ex)
            {
                Logger.IsDevWriteException(ex, false);
            }
        }

    }
}
