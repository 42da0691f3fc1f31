/*
 * Supplies installer paths, file-system operations and product details through static members.
 * Most paths are built on first read from the common application data folder, the executing
 * assembly and VGProductInformation. They are then cached in static fields for the rest of the
 * process, so whatever they depend on, such as Init's mode and the product version, must be
 * settled before that first read. Directory copy and delete walk trees recursively, and copying
 * grants the built-in Users group Modify rights when IsAllUsers is set. Most failures are passed
 * to Logger instead of being thrown. Logger in turn reads IsDevEnvironment and DevLogFilePath from
 * this class.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;

namespace Talmerex.VisualGuard.Security.Installer
{
    #region VGFileSystem

    internal class VGFileSystem
    {
        /// <summary>
        /// Chooses how InstallPath is derived from the assembly location.
        /// </summary>
        public enum VGFileSystemType
        {
            Install = 0,
            Uninstall
        }

        #region vars

        /// <summary>
        /// Holds Install (0) until Init runs, because static enum fields start at zero.
        /// </summary>
        private static VGFileSystemType _vgFileSystemType;
        #endregion

        #region SHGetFolderPath

        /// <summary>
        /// Windows CSIDL folder identifiers passed to SHGetFolderPath. The FLAG_ values sit in the
        /// high byte selected by FLAG_MASK and can be ORed with a folder id.
        /// </summary>
        public enum CSIDL
        {
            DESKTOP = 0x0000,
            INTERNET = 0x0001,
            PROGRAMS = 0x0002,
            CONTROLS = 0x0003,
            PRINTERS = 0x0004,
            PERSONAL = 0x0005,
            FAVORITES = 0x0006,
            STARTUP = 0x0007,
            RECENT = 0x0008,
            SENDTO = 0x0009,
            BITBUCKET = 0x000a,
            STARTMENU = 0x000b,
            MYDOCUMENTS = 0x000c,
            MYMUSIC = 0x000d,
            MYVIDEO = 0x000e,
            DIRECTORY = 0x0010,
            DRIVES = 0x0011,
            NETWORK = 0x0012,
            NETHOOD = 0x0013,
            FONTS = 0x0014,
            TEMPLATES = 0x0015,
            COMMON_STARTMENU = 0x0016,
            COMMON_PROGRAMS = 0X0017,
            COMMON_STARTUP = 0x0018,
            COMMON_DESKTOPDIRECTORY = 0x0019,
            APPDATA = 0x001a,
            PRINTHOOD = 0x001b,
            LOCAL_APPDATA = 0x001c,
            ALTSTARTUP = 0x001d,
            COMMON_ALTSTARTUP = 0x001e,
            COMMON_FAVORITES = 0x001f,
            INTERNET_CACHE = 0x0020,
            COOKIES = 0x0021,
            HISTORY = 0x0022,
            COMMON_APPDATA = 0x0023,
            WINDOWS = 0x0024,
            SYSTEM = 0x0025,
            PROGRAM_FILES = 0x0026,
            MYPICTURES = 0x0027,
            PROFILE = 0x0028,
            SYSTEMX86 = 0x0029,
            PROGRAM_FILESX86 = 0x002a,
            PROGRAM_FILES_COMMON = 0x002b,
            PROGRAM_FILES_COMMONX86 = 0x002c,
            COMMON_TEMPLATES = 0x002d,
            COMMON_DOCUMENTS = 0x002e,
            COMMON_ADMINTOOLS = 0x002f,
            ADMINTOOLS = 0x0030,
            CONNECTIONS = 0x0031,
            COMMON_MUSIC = 0x0035,
            COMMON_PICTURES = 0x0036,
            COMMON_VIDEO = 0x0037,
            RESOURCES = 0x0038,
            RESOURCES_LOCALIZED = 0x0039,
            COMMON_OEM_LINKS = 0x003a,
            CDBURN_AREA = 0x003b,
            COMPUTERSNEARME = 0x003d,
            FLAG_PER_USER_INIT = 0x0800,
            FLAG_NO_ALIAS = 0x1000,
            FLAG_DONT_VERIFY = 0x4000,
            FLAG_CREATE = 0x8000,
            FLAG_MASK = 0xFF00
}

        /// <summary>
        /// Win32 folder lookup from shfolder.dll. It writes the path into the caller's buffer and
        /// returns a status code.
        /// </summary>
        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        internal static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags,
                                                   StringBuilder lpszPath);
         



        #endregion
        #region methodes

      /// <summary>
      /// Sets the mode and the all-users switch. Call it before the first read of InstallPath,
      /// which caches its result and reads the mode only once. IsAllUsers, by contrast, is checked
      /// on every ChangeSecurityForAllUser call.
      /// </summary>
      public static void Init(VGFileSystemType vgFileSystemType, bool isAllUsers)
        {
            Logger.WriteMessage("VGFileSystem.Init");
            _vgFileSystemType = vgFileSystemType;
            VGFileSystem.IsAllUsers = isAllUsers;
            Logger.WriteMessage("VGFileSystem.Init completed...");
        }

      /// <summary>
      /// Passes no window, no token (meaning the current user) and flags 0, then takes the path
      /// from the buffer. If the interop call itself throws, for example because the DLL or its
      /// entry point cannot be loaded, the error is logged and an empty string is returned.
      /// </summary>
      public static string GetSpecialFolderPath(CSIDL specialFolder)
        {
            try
            {
                 // The capacity of 260 characters matches MAX_PATH, the buffer size the API writes
                 // into.
                 StringBuilder literalPath = new StringBuilder(260);
                 Logger.WriteMessage("Call GetSpecialFolderPath=" + ((int)specialFolder).ToString());
                SHGetFolderPath(IntPtr.Zero, (int)specialFolder, IntPtr.Zero, 0, literalPath);
                Logger.WriteMessage("Exit GetSpecialFolderPath="+ ((int)specialFolder).ToString());
                return literalPath.ToString();
            }
            catch (Exception ex)
            {
                Logger.IsDevWriteException(ex, false);
            }
            return "";
        }

       /// <summary>
       /// Removes the whole versioned document folder, as given by VGCommonDocumentPath, if it
       /// exists. Any exception is written to the event log as an error with id 1501 and is not
       /// rethrown, because runThrow is false.
       /// </summary>
       public static void CleanupVGCommonDocument()
        {
            try
            {
                Logger.WriteMessage("-------- CleanupVGCommonDocument()");
                DirectoryInfo diRoot = new DirectoryInfo(VGCommonDocumentPath);
               

                if (diRoot.Exists)
                {
                    DeleteDir(diRoot);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, EventLogEntryType.Error, 1501, false);
            }
        }

       /// <summary>
       /// Does nothing unless IsAllUsers is true. For a directory, the Set modification replaces
       /// the built-in Users group's existing allow rule with Modify rights that subfolders and
       /// files inherit. For a file, it adds a non-inherited Modify allow rule. Failures, such as
       /// lacking the right to change the ACL, are logged without being thrown.
       /// </summary>
       public static void ChangeSecurityForAllUser(FileSystemInfo info)
        {
            if(!IsAllUsers)
                return;
            try
            {
                       if (info is DirectoryInfo)
                        {
                            DirectoryInfo directorySecurity = (DirectoryInfo)info;
                            DirectorySecurity dSecurity = directorySecurity.GetAccessControl();
                       bool modified;
                            dSecurity.ModifyAccessRule(AccessControlModification.Set,
                                                       new FileSystemAccessRule(
                                                           new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                                                           FileSystemRights.Modify,
                                                           InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                           PropagationFlags.None,
                                                           AccessControlType.Allow),out modified
                                );
                            directorySecurity.SetAccessControl(dSecurity);
                        }
                        else if (info is FileInfo)
                        {
                            FileInfo fInfo = (FileInfo)info;
                            FileSecurity fSecurity = fInfo.GetAccessControl();
                            fSecurity.AddAccessRule(new FileSystemAccessRule(
                                                        new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.Modify, AccessControlType.Allow));
                            fInfo.SetAccessControl(fSecurity);
                            
                        }
                    
                
                    }
            catch (Exception ex)
            {
                Logger.IsDevWriteException(ex, false);
            }
        }
     /// <summary>
     /// The mere existence of this file turns on developer mode in IsDevEnvironment. In that mode
     /// Logger also appends every message to this file.
     /// </summary>
     public static readonly string DevLogFilePath = @"G:\ThrowErrorSetup.txt";

      /// <summary>
      /// Copies a tree recursively. dest is created if missing and given the all-users ACL,
      /// subfolders are copied before files, and existing files are overwritten. For example,
      /// source\a\x.txt is copied to dest\a\x.txt. Exceptions from enumerating or copying are not
      /// caught here and reach the caller.
      /// </summary>
      public static void CopyDir(DirectoryInfo source, DirectoryInfo dest)
        {
            // Check if the target directory exists, if not, create it.
            if (!dest.Exists)
            {
                dest.Create();
                Logger.WriteMessage("Create new directory Dest="+dest.FullName);
            }
            // Files are not given rules one by one; the rule set on each directory uses container
            // and object inheritance.
            ChangeSecurityForAllUser(dest);
            // Copy each file into it’s new directory.
            foreach (DirectoryInfo di in source.GetDirectories())
            {
                CopyDir(di, new DirectoryInfo(Path.Combine(dest.FullName, di.Name)));
            }
            foreach (FileInfo fi in source.GetFiles())
            {
                fi.CopyTo(Path.Combine(dest.FullName, fi.Name), true);
            }
        }

       /// <summary>
       /// Deletes children depth first, then the directory itself. The path is logged even when the
       /// folder is already gone and the method returns early.
       /// </summary>
       public static void DeleteDir(DirectoryInfo directory)
        {
            Logger.WriteMessage("Deleting:" + directory.FullName);
            if(!directory.Exists)
                return;
            foreach (DirectoryInfo di in directory.GetDirectories())
            {
                DeleteDir(di);
            }
            // Clears read-only flags, because a recursive Directory.Delete fails on read-only
            // files. A flag that cannot be cleared is logged, and the final delete then fails and
            // is logged as well.
            foreach (FileInfo fi in directory.GetFiles())
            {
                try
                {
                    if (fi.IsReadOnly)
                        fi.IsReadOnly = false;
                }
                catch (Exception ex)
                {
                    Logger.IsDevWriteException(ex,false);
                }
            }
            try
            {
                // Failures are logged, not thrown, so callers cannot tell whether the tree was
                // actually removed.
                directory.Delete(true);
            }
            catch (Exception ex)
            {
                Logger.IsDevWriteException(ex,false);
            }
        }
        #endregion

        #region properties
        public static readonly string NameDirSample = "Samples";
        public static readonly string NameDirSampleSourceCode = "Samples SourceCode";
        public static readonly string NameMiscDir = "Misc";
        /// <summary>
        /// Contains a backslash, so Path.Combine treats it as two nested folder levels.
        /// </summary>
        public static readonly string NameDirRepository = @"Common\Repository";
        public static readonly string SampleAssemblyRelease = "AssembliesRelease";
        /// <summary>
        /// Public mutable field set by Init. ChangeSecurityForAllUser reads it on every call.
        /// </summary>
        public static bool IsAllUsers = false;
        #region static vars
        private static string programDataSamplePath = null;
        private static string commonDocumentPath = null;
        #endregion
        /// <summary>
        /// Built once and then cached. For product name P and ProductVersion 5.3 it is
        /// &lt;CommonApplicationData&gt;\&lt;CompanyName&gt;\P 5.3\Samples.
        /// </summary>
        public static string ProgramDataSamplePath
        {
            get
            {
                if (programDataSamplePath == null)
                {
                    Logger.WriteMessage("-------- init Programdata SamplePath");
                    programDataSamplePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                                         VGProductInformation.CompanyName,
                                                         String.Concat(VGProductInformation.ProductName, " ", ProductVersion),
                                                         NameDirSample);
                    Logger.WriteMessage("-------- Programdata SamplePath=" + programDataSamplePath);
                }
                return programDataSamplePath;
            }
        }
        private static string CommonDocumentPath
        {
            get
            {
                if (commonDocumentPath == null)
                {
                    Logger.WriteMessage("-------- init SampleCommonDocumentPath");
                    commonDocumentPath
      = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
Logger.WriteMessage("-------- SampleCommonDocumentPath="+commonDocumentPath);
        }
                return commonDocumentPath;
            }
        }
     
        /// <summary>
        /// Resolves to VGCommonDocumentPath\Samples SourceCode\Common\Repository. It is rebuilt on
        /// each read, but from the cached document path.
        /// </summary>
        public static string VGCommonRepository
        {
            get
            {
                return Path.Combine(VGCommonSamplePath, NameDirRepository);
            }
        }

        
        public static string VGCommonSamplePath
        {
            get{
                return Path.Combine( VGCommonDocumentPath, NameDirSampleSourceCode);
            }
        }

        /// <summary>
        /// Unlike the document paths, this one has no product or version level:
        /// &lt;CommonApplicationData&gt;\&lt;CompanyName&gt;\Misc. It is rebuilt on every read.
        /// </summary>
        public static string VGCommonMiscPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                VGProductInformation.CompanyName, NameMiscDir);
            }
        }

        public static string VGExpressEditionFilePath
        {
            get
            {
                return Path.Combine(VGCommonMiscPath, "vg_xpress.dat");
            }
        }

        /// <summary>
        /// Like VGExpressEditionFilePath, this only builds a path; nothing here checks that the
        /// file exists.
        /// </summary>
        public static string VGInfoConfig
        {
            get
            {
                return Path.Combine(VGCommonMiscPath, "VGInfoConfig.ini");
            }
        }

        private static Version _fileVersion;
       /// <summary>
       /// Prefers AssemblyFileVersionAttribute and caches its value. If the attribute is missing,
       /// or its text cannot be parsed because the Version constructor throws on text like "1.x",
       /// the error is swallowed and the assembly version from the full name is returned instead.
       /// That fallback is not cached, so the attribute lookup is retried on every read.
       /// </summary>
       public static Version FileVersion
        {
            get
            {
                Assembly currAssembly = Assembly.GetExecutingAssembly();
                if (_fileVersion == null)
                {
                    try
                    {
                        object[] attr = currAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                        if ((attr != null) && (attr.Length > 0))
                        {
                            _fileVersion = new Version(((AssemblyFileVersionAttribute)attr[0]).Version);
                        }
                    }
                    catch { }
                }
                if (_fileVersion != null)
                {
                    return _fileVersion;
                }
                else
                {
                    return new AssemblyName(currAssembly.FullName).Version;
                }
            }
        }


        private static string _productName;
       /// <summary>
       /// Caches the AssemblyProductAttribute text. If the attribute is absent the field stays
       /// null, so the lookup and its log lines repeat on each read and null is returned.
       /// Logger.LogError uses this value as the event source name.
       /// </summary>
       public static string ProductName
        {
            get{
               
                if (_productName == null)
                {
                    Assembly currAssembly = Assembly.GetExecutingAssembly();
                   Logger.WriteMessage("--- init ProductName");
                    object[] attributes
                        = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyProductAttribute), false);

                    if (attributes != null && attributes.Length > 0)
                    {
                        _productName = ((AssemblyProductAttribute) attributes[0]).Product;
                    }
                Logger.WriteMessage("--- ProductName="+_productName);
                }
                return _productName;
            }
        }


        private static string ProductVersion
        {
            get
            {
              String  _ProductVersion = String.Empty;
                if (VGProductInformation.Version.Minor > 0)
                {
                    _ProductVersion = VGProductInformation.Version.ToString(2);
                }
                else
                {
                    _ProductVersion = VGProductInformation.Version.ToString(1);
                }
                return _ProductVersion;
            }
        }
     
        #region static vars
        private static string vgCommonDocumentPath = null;
        #endregion
        public static string VGCommonScreenshotsPath
        {
            get{
                return Path.Combine(VGCommonDocumentPath, "Screenshots");
            }
        }
        /// <summary>
        /// Cached on first read as
        /// &lt;CommonApplicationData&gt;\&lt;CompanyName&gt;\&lt;ProductName&gt;
        /// &lt;ProductVersion&gt;. The assembly's major.minor version read first goes only into a
        /// log message; the folder name uses ProductVersion from VGProductInformation, so the two
        /// can differ.
        /// </summary>
        public static string VGCommonDocumentPath
        {
            get
            {
                if (vgCommonDocumentPath == null)
                {
                    Logger.WriteMessage("-------- init VGCommonDocumentPath");
                    Logger.WriteMessage("init VGCommonDocumentPath Version");
                    string version
                  = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
                    Logger.WriteMessage("--- Version="+version+" init VGCommonDocumentPath Combine");
                    vgCommonDocumentPath
                      = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                     VGProductInformation.CompanyName,
                                     String.Concat(VGProductInformation.ProductName, " ", ProductVersion));
                    
                    Logger.WriteMessage("-------- VGCommonDocumentPath=" + vgCommonDocumentPath);
                }
                return vgCommonDocumentPath;
            }
        }

      #region static vars
        private static string[] tempPaths = null;
        #endregion

        /// <summary>
        /// Two temp folder names, one for the product and one for the console executable. Each ends
        /// with the executing assembly's major.minor version, for example "VisualGuard 5.3". The
        /// array is built and logged once and the same array is returned afterwards, so a caller
        /// that edits its elements changes what later callers see.
        /// </summary>
        public static string[] TempPaths
        {
            get
            {
                if (tempPaths == null)
                {
                    tempPaths = new String[] { Path.GetTempPath() + Path.DirectorySeparatorChar + "VisualGuard " +
                                     Assembly.GetExecutingAssembly().GetName().Version.ToString(2),
                                     Path.GetTempPath() + Path.DirectorySeparatorChar + "VisualGuardConsole.exe " +
                                     Assembly.GetExecutingAssembly().GetName().Version.ToString(2)
                                    };
                    foreach (var tempPath in tempPaths)
                    {
                        Logger.WriteMessage("Temp Path= "+tempPath);
                    }
                }
                return tempPaths;
            }
        }

        #region static vars
        private static string installPath = null;
        #endregion
        /// <summary>
        /// Cached on first read, using the mode set by Init. During install it is the parent of the
        /// assembly's folder; otherwise it is the assembly's folder itself. With the assembly at
        /// C:\App\Bin\x.dll, Install gives C:\App and Uninstall gives C:\App\Bin. Reading it before
        /// Init uses Install, the default.
        /// </summary>
        public static string InstallPath
        {
            get
            {
                if (installPath == null)
                {
                    Logger.WriteMessage("-------- init InstallPath");
                    FileInfo location = new FileInfo(Assembly.GetExecutingAssembly().Location);
                    if (_vgFileSystemType == VGFileSystemType.Install)
                    {
                        installPath = location.Directory.Parent.FullName;
                    }
                    else
                    {
                        installPath = location.Directory.FullName;
                    }

                    Logger.WriteMessage("-------- InstallPath=" + installPath);
                }
                return installPath;
            }
        }

       #region static vars
        private static bool isDev = false;
        private static bool initIsDevEnvironment = false;
        #endregion
      /// <summary>
      /// Checks for DevLogFilePath once and caches the answer, treating any exception as false. The
      /// result then holds for the process even if the file appears later. Logger.WriteMessage
      /// reads this property, so adding a Logger call here before initIsDevEnvironment is set would
      /// recurse without end.
      /// </summary>
      public static bool IsDevEnvironment
        {
            get
            {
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
        #endregion
    }
    #endregion
}
