/*
 * Runs as a custom installer action that removes what the product leaves behind when it is
 * uninstalled. Uninstall calls the base implementation, registers an assembly resolver, then runs
 * a series of cleanup steps: the common repository folder, sample processes that lock files,
 * InstallState files, shortcut folders, temp paths, database scripts, a migration DLL, files in an
 * Angular folder, and finally the info config file. Almost every step has its own try/catch that
 * logs through Logger with a distinct event id, so one failure does not stop the steps after it.
 * TargetDir is read from the key=value info file loaded by LoadVGInfoConfig, and falls back to the
 * context parameter. Logger.Init and VGFileSystem.Init must run before the steps that depend on
 * them.
 */
namespace Talmerex.VisualGuard.Security.Uninstaller
{
    #region Namespaces

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security.AccessControl;
    using System.Text;
    using System.Windows.Forms;
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Installer;

    #endregion

    [RunInstaller(true)]
    public class Installer : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Dispose disposes it only when it is non-null; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Starts empty. LoadVGInfoConfig replaces it with a case-insensitive map, which TargetDir
        /// then reads.
        /// </summary>
        private Dictionary<string, string> dict = new Dictionary<string, string>();

        /// <summary>
        /// Shell folder lookup that writes the resulting path into the StringBuilder passed in;
        /// each caller gives it a capacity of 256.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Shell32.dll", EntryPoint = "SHGetFolderPath")]
        public static extern int SHGetFolderPath(IntPtr owner, int nFolder, IntPtr accessToken, int dwFlags, StringBuilder path);

        #region Constructor

        public Installer()
        {
            this.InitializeComponent();

            // This runs before Logger.Init, so the message cannot reach the install log and goes
            // only to the development and desktop outputs.
            Logger.WriteMessage("Talmerex.VisualGuard.Security.Uninstaller");
        }
        #endregion

        #region Clean Up

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses the "TargetDir" key, matched in any case, from the loaded info file when it is
        /// present; otherwise it uses the context parameter "targetdir", which is null when absent.
        /// For example, a line "TargetDir = D:\App" gives "D:\App".
        /// </summary>
        public string TargetDir
        {
            get
            {
                try
                {
                    if (dict != null && 0 < dict.Count() && dict.ContainsKey("TargetDir"))
                    {
                        return dict["TargetDir"];
                    }
                }
                catch (Exception ex)
                {
                    VGTrace.WriteInfo(ex.Message);
                    VGTrace.TraceException(ex);
                }

                return Context.Parameters["targetdir"];
            }
        }

        /// <summary>
        /// Skips blank lines and lines without '='. Each remaining line is split at its first '='
        /// only and both sides are trimmed, so "Path = a=b" gives key "Path" and value "a=b". If
        /// keys repeat, ignoring case, ToDictionary throws; the error is logged here and dict keeps
        /// its earlier contents.
        /// </summary>
        private void LoadVGInfoConfig()
        {
            try
            {
                string filePath = VGFileSystem.VGInfoConfig;
                if (File.Exists(filePath))
                {
                    IEnumerable<string> readLines = File.ReadLines(filePath);
                    if (readLines != null && 0 < readLines.Count())
                    {
                        dict = readLines.Where(s => !string.IsNullOrWhiteSpace(s) && s.Contains("="))
                            .Select(s => s.Split(new char[] { '='}, 2))
                            .ToDictionary(x => x[0].Trim(), x => x[1].Trim(), StringComparer.OrdinalIgnoreCase);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteMessage("Error in LoadVGInfoConfig: " + ex.Message);
                VGTrace.TraceException(ex);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Connects all eight lifecycle events to handlers. Every handler is empty, so all the work
        /// happens in the Uninstall override.
        /// </summary>
        private void InitializeComponent()
        {
            this.BeforeUninstall += new System.Configuration.Install.InstallEventHandler(this.Installer_BeforeUninstall);
            this.Committed += new System.Configuration.Install.InstallEventHandler(this.OnInstallCommitted);
            this.BeforeRollback += new System.Configuration.Install.InstallEventHandler(this.Installer_BeforeRollback);
            this.Committing += new System.Configuration.Install.InstallEventHandler(this.Installer_Committing);
            this.BeforeInstall += new System.Configuration.Install.InstallEventHandler(this.Installer_BeforeInstall);
            this.AfterUninstall += new System.Configuration.Install.InstallEventHandler(this.Installer_AfterUninstall);
            this.AfterRollback += new System.Configuration.Install.InstallEventHandler(this.Installer_AfterRollback);
            this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.Installer_AfterInstall);
        }

        /// <summary>
        /// The lifecycle handlers from here on do nothing when their events fire.
        /// </summary>
        private void OnInstallCommitted(object sender, InstallEventArgs e)
        {
        }

        private void Installer_AfterUninstall(object sender, InstallEventArgs e)
        {
        }

        private void Installer_AfterInstall(object sender, InstallEventArgs e)
        {
        }

        private void Installer_AfterRollback(object sender, InstallEventArgs e)
        {
        }
        #endregion

        private void Installer_BeforeInstall(object sender, InstallEventArgs e)
        {
        }

        private void Installer_BeforeRollback(object sender, InstallEventArgs e)
        {
        }

        #region Cleanup Uninstalled File

        private static void CleanUpUninstalledFile()
        {
            string appName;
            object[] attributes = typeof(Installer).Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);

            if (attributes != null && attributes.Length > 0)
            {
                appName = ((AssemblyProductAttribute)attributes[0]).Product;
                string majorversion = typeof(Installer).Assembly.GetName().Version.ToString(2);
                try
                {
                    // Recursively deletes each subfolder beside this assembly's file; files in
                    // that folder itself are left in place.
                    foreach (var d in Directory.GetDirectories(Path.GetDirectoryName(typeof(Installer).Assembly.Location)))
                    {
                        try
                        {
                            Directory.Delete(d, true);
                        }
                        catch (Exception ex)
                        {
                            Logger.IsDevWriteException(ex, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.IsDevWriteException(ex, false);
                }

                try
                {
                    Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Talmerex" + Path.DirectorySeparatorChar + appName + Path.DirectorySeparatorChar + majorversion, true);
                }
                catch (Exception ex) { Logger.IsDevWriteException(ex, false); }

                try
                {
                    Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + "Talmerex" + Path.DirectorySeparatorChar + appName + Path.DirectorySeparatorChar + majorversion, true);
                }
                catch (Exception ex) { Logger.IsDevWriteException(ex, false); }
                try
                {
                    Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + Path.DirectorySeparatorChar + "Talmerex" + Path.DirectorySeparatorChar + appName + " " + majorversion, true);
                }
                catch (Exception ex) { Logger.IsDevWriteException(ex, false); }

                try
                {
                    Directory.Delete(Path.GetTempPath() + Path.DirectorySeparatorChar + "VisualGuard " + majorversion, true);
                }
                catch (Exception ex) { Logger.IsDevWriteException(ex, false); }
                try
                {
                    Directory.Delete(Path.GetTempPath() + Path.DirectorySeparatorChar + "VisualGuardConsole.exe " + majorversion, true);
                }
                catch (Exception ex) { Logger.IsDevWriteException(ex, false); }
                try
                {
                    StringBuilder appPathBuilder = new StringBuilder(256);
                    // The shell writes the folder path into the builder, and the code below
                    // deletes a subfolder of that path.
                    SHGetFolderPath(IntPtr.Zero, 0x0017, IntPtr.Zero, 0, appPathBuilder);
                    var appPath = appPathBuilder.ToString();
                    Directory.Delete(appPath + Path.DirectorySeparatorChar + "Talmerex" + Path.DirectorySeparatorChar + appName + " " + majorversion, true);
                }
                catch (Exception ex) { Logger.IsDevWriteException(ex, false); }

                // clean up the repository saved data 
                try
                {
                    // Deletes the files one at a time and ignores individual failures, then
                    // removes the folder recursively. The names of deleted files are appended to
                    // "mylog.txt", a path resolved against the current directory.
                    StringBuilder builder = new StringBuilder();
                    DirectoryInfo info = new DirectoryInfo(VGFileSystem.VGCommonRepository);
                    FileInfo[] files = info.GetFiles();
                    foreach (FileInfo f in files)
                    {
                        try
                        {
                            if (f.Exists)
                            {
                                f.Delete();
                                builder.AppendLine(f.FullName + " Deleted");
                            }
                        }
                        catch { }
                    }

                    File.AppendAllText("mylog.txt", builder.ToString());
                    Directory.Delete(VGFileSystem.VGCommonRepository, true);

                }
                catch (Exception ex) { Logger.IsDevWriteException(ex, false); }
            }
        }
        #endregion

        #region Install

        /// <summary>
        /// The base uninstall runs first, and the cleanup follows. Failures in each cleanup step
        /// are logged and never rethrown, since runThrow is always false here.
        /// </summary>
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);

            Logger.WriteMessage(@"Talmerex.VisualGuard.Security.Uninstaller Uninstall");
            // Registered before any cleanup step, so that assemblies requested during those steps
            // can be found by CurrentDomain_AssemblyResolve; the handler is not removed here.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            try
            {
                // Reading these two values happens inside the outer try, so if either read throws,
                // the repository cleanup below is skipped.
                var productNameVal = VGProductInformation.ProductName;
                var companyNameVal = VGProductInformation.CompanyName;
                try
                {
                    StringBuilder builder = new StringBuilder();    
                    DirectoryInfo info = new DirectoryInfo(VGFileSystem.VGCommonRepository);
                    FileInfo[] files = info.GetFiles();
                    foreach (FileInfo f in files)
                    {
                        try
                        {
                            if (f.Exists)
                            {
                                f.Delete();
                                builder.AppendLine(f.FullName + " Deleted");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Writes the failure for one file to the relative "mylog.txt" and
                            // moves on to the next file.
                            File.AppendAllText("mylog.txt", ex.Message);
                        }
                    }

                    File.AppendAllText("mylog.txt", builder.ToString());
                    Directory.Delete(VGFileSystem.VGCommonRepository, true);

                }
                catch (Exception ex) { Logger.IsDevWriteException(ex, false); }
            }
            catch (Exception ex) { Logger.IsDevWriteException(ex, false); }

            // Init Logger
            try
            {
                // Init runs only after the repository cleanup, so messages written before this
                // point do not reach the install log.
                Logger.Init(Context);
                LoadVGInfoConfig(); 

                // Only the exact value "1" selects all users; any other value, or no parameter at
                // all, means per-user.
                bool isAlluser = false;
                if (Context.Parameters.ContainsKey("allusers"))
                {
                    isAlluser = Context.Parameters["allusers"].Equals("1");
                    Logger.WriteMessage("Param isAlluser=" + isAlluser.ToString());
                }

                // Must come before the VGFileSystem paths used below, such as
                // ProgramDataSamplePath, TempPaths and IsAllUsers.
                VGFileSystem.Init(VGFileSystem.VGFileSystemType.Uninstall, isAlluser);

                foreach (DictionaryEntry e in Context.Parameters)
                {
                    Logger.WriteMessage(string.Format("Context.Parameters   {0} {1}", e.Key, e.Value));
                }

                // Kill any process that locks files
                try
                {
                    // IIS
                    KillProcess("WebDev.WebServer40", VGFileSystem.ProgramDataSamplePath);
                    // Custom WebService
                    KillProcess("Sample.CSharpWebService", VGFileSystem.ProgramDataSamplePath);
                }
                catch (Exception ex)
                {
                    // The event ids identify the step that failed: 1804 process kill, 1801 a
                    // single InstallState file, 1805 listing those files, 1802 a temp path, 1800
                    // this whole block, 1803 the target-directory cleanup.
                    Logger.LogError(ex, EventLogEntryType.Warning, 1804, false);
                }

                // Delete any file that has the .InstallState extension
                Logger.WriteMessage("Delete InstallState files");
                try
                {
                    string[] files = Directory.GetFiles(VGFileSystem.ProgramDataSamplePath, "*.InstallState");
                    foreach (string file in files)
                    {
                        try
                        {
                            Logger.WriteMessage(string.Format("Deleting File: {0}", file));
                            System.IO.File.Delete(file);
                            Logger.WriteMessage(string.Format("Deleted File: {0}", file));
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError(ex, EventLogEntryType.Warning, 1801, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, EventLogEntryType.Warning, 1805, false);
                }

                VGFileSystem.CleanupVGCommonDocument();

                // Remove shortcuts for visualguard utilities
                try
                {
                    // Runs only when the "vgshortcut" parameter is given. Its value is a folder
                    // name joined to the programs folder chosen by the all-users flag.
                    if (Context.Parameters.ContainsKey("vgshortcut"))
                    {
                        string dir = Context.Parameters["vgshortcut"];

                        StringBuilder appPathBuilder = new StringBuilder(256);
                        SHGetFolderPath(IntPtr.Zero, 0x0002, IntPtr.Zero, 0, appPathBuilder);
                        string startMenuPrograms = appPathBuilder.ToString();

                        // For an all-users install, the path from the second shell lookup replaces
                        // the first.
                        if (VGFileSystem.IsAllUsers)
                        {
                            appPathBuilder = new StringBuilder(256);
                            SHGetFolderPath(IntPtr.Zero, 0x0017, IntPtr.Zero, 0, appPathBuilder);
                            startMenuPrograms = appPathBuilder.ToString();
                        }

                        string folderPath = System.IO.Path.Combine(startMenuPrograms, dir);

                        if (Directory.Exists(folderPath))
                        {
                            Logger.WriteMessage("Deleting shortCut:" + folderPath);
                            Directory.Delete(folderPath, true);
                            Logger.WriteMessage("Deleted shortCut:" + folderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.IsDevWriteException(ex, false);
                }


                // Delete remaining folders
                Logger.WriteMessage("Delete Temp Paths");
                // Each temp path is handled on its own. "Deleted:" is logged even when the folder
                // did not exist.
                foreach (var tp in VGFileSystem.TempPaths)
                {
                    try
                    {
                        Logger.WriteMessage("Deleting:" + tp);
                        if (Directory.Exists(tp))
                        {
                            Directory.Delete(tp, true);
                        }
                        Logger.WriteMessage("Deleted:" + tp);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, EventLogEntryType.Warning, 1802, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, EventLogEntryType.Warning, 1800, false);
            }

            // Clean source target directory (from WiX VisualGuardDir)
            try
            {
                // A missing target directory returns at once, which also skips the
                // VGInfoConfig.ini deletion at the end of this method.
                if (string.IsNullOrWhiteSpace(this.TargetDir))
                {
                    Logger.WriteMessage("Uninstall > targetDir folder not found");
                    return;
                }
                else
                {
                    // TryGetFolder logs an error and returns null when the folder is missing, so
                    // each later step checks for an empty result.
                    string visualGuardConsolePath=  TryGetFolder(Path.Combine(this.TargetDir, "VisualGuardConsole"), "TargetDirectory VisualGuardConsole folder not found", 9002);

                    if (!string.IsNullOrWhiteSpace(visualGuardConsolePath))
                    {
                        var databasePath = TryGetFolder(Path.Combine(visualGuardConsolePath, "Database"), "TargetDirectory Database folder not found", 9005);
                        if (!string.IsNullOrWhiteSpace(databasePath))
                        {
                            // In both the Oracle and SQLServer subfolders, every file is deleted
                            // except Install.sql and Uninstall.sql.
                            this.ProcessDatabaseFolder(databasePath, "Oracle");
                            this.ProcessDatabaseFolder(databasePath, "SQLServer");
                        }
                    }

                    try
                    {
                        if (!string.IsNullOrWhiteSpace(visualGuardConsolePath))
                        {
                            string dllPath = Path.Combine(visualGuardConsolePath, "Talmerex.VisualGuard.Security.Migration.dll");
                            if (File.Exists(dllPath))
                            {
                                File.Delete(dllPath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, EventLogEntryType.Warning, 1820, false);
                    }

                    // The Bin lookup and the Angular folder lookup both report code 90011.
                    var binPath = TryGetFolder(Path.Combine(this.TargetDir, "Bin"), "Uninstall > TargetDirectory Bin folder not found", 90011);
                    if (!string.IsNullOrWhiteSpace(binPath))
                    {
                        string vGAngularDirectory = TryGetFolder(Path.Combine(binPath, "VG Angular"), "VG Angular folder not found", 90011);
                        if (!string.IsNullOrWhiteSpace(vGAngularDirectory))
                        {
                            // A null keep list makes RemoveFiles delete every file directly in
                            // that folder; subfolders are not touched.
                            RemoveFiles(vGAngularDirectory, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, EventLogEntryType.Warning, 1803, false);
            }

            try
            {
                DirectoryInfo commonRootInfo = new DirectoryInfo(VGFileSystem.VGCommonMiscPath);
                if (commonRootInfo != null)
                {
                    // The ini file is deleted as the last step, after TargetDir has already been
                    // resolved.
                    string filePath = Path.Combine(commonRootInfo.FullName, "VGInfoConfig.ini");

                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                        Logger.WriteMessage("Deleted VGInfoConfig.ini from Common Misc path.");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, EventLogEntryType.Warning, 1803, false);
            }
        }

        /// <summary>
        /// Returns the path unchanged when the folder exists. Otherwise it logs errorMessage as an
        /// Error with errorCode and returns null.
        /// </summary>
        private string TryGetFolder(string path, string errorMessage, int errorCode)
        {
            if (!Directory.Exists(path))
            {
                Logger.LogError(new Exception(errorMessage), EventLogEntryType.Error, errorCode, false);
                return null;
            }

            return path;
        }

        /// <summary>
        /// A missing subfolder is logged with code 9005, the same code used for a missing Database
        /// folder.
        /// </summary>
        private void ProcessDatabaseFolder(string databaseRootPath, string dbTypeFolder)
        {
            var databasePath = Path.Combine(databaseRootPath, dbTypeFolder);

            if (!Directory.Exists(databasePath))
            {
                Logger.LogError(new Exception("TargetDirectory " + dbTypeFolder + " folder not found"), EventLogEntryType.Error, 9005, false);
            }
            else
            {
                this.RemoveDatabaseScripts(databasePath);
            }
        }

        private void RemoveDatabaseScripts(string databasePath)
        {
            string[] filesToKeep = new[] { "Install.sql", "Uninstall.sql" };
            RemoveFiles(databasePath, filesToKeep);
        }

        /// <summary>
        /// Deletes only the top-level files. Names in the keep list are matched case-insensitively
        /// against the file name. Each failed deletion is logged as 1804 and the loop continues. If
        /// the folder does not exist, GetFiles throws to the caller.
        /// </summary>
        private void RemoveFiles(string pathToDelete, string[] filesToKeep)
        {
            string[] files = Directory.GetFiles(pathToDelete);
            foreach (var file in files)
            {
                try
                {
                    string fileName = Path.GetFileName(file);
                    if (filesToKeep != null && filesToKeep.Length > 0)
                    {
                        if (filesToKeep.Contains(fileName, StringComparer.OrdinalIgnoreCase))
                        {
                            // We keep this because we need it in order to install the database.
                            continue;
                        }
                    }

                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, EventLogEntryType.Warning, 1804, false);
                }
            }
        }

        /// <summary>
        /// Keyed by full assembly name. It is filled from the AppDomain's loaded assemblies on the
        /// first resolve request, and also by each assembly this handler loads from disk.
        /// </summary>
        Dictionary<string, Assembly> _lstCacheAssembly = new Dictionary<string, Assembly>();
        List<System.Reflection.Assembly> _lstAppDomainAssemblies = new List<Assembly>();

        /// <summary>
        /// Missing references when trying to deserialize the custom exception
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // try to find the loaded assembly first
            if (_lstAppDomainAssemblies.Count == 0)
            {
                // The snapshot is taken only on the first call. Assemblies loaded later enter the
                // cache only when this handler loads them itself.
                _lstAppDomainAssemblies = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());

                foreach (Assembly ass in _lstAppDomainAssemblies)
                {
                    if (!_lstCacheAssembly.ContainsKey(ass.GetName().FullName))
                    {
                        _lstCacheAssembly.Add(ass.GetName().FullName, ass);
                    }
                }
            }

            // Check first the assemblies already loaded
            if (_lstCacheAssembly.ContainsKey(args.Name))
            {
                // Needs an exact match on the full requested name, so a request by simple name
                // such as "Foo" misses here and goes on to the disk lookup.
                return _lstCacheAssembly[args.Name];
            }

            // else we try to load the assemblies 
            try
            {
                AssemblyName an = new AssemblyName(args.Name);
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), an.Name + ".dll");

                if (File.Exists(path))
                {
                    Assembly ass = Assembly.LoadFrom(path);
                    if (!_lstCacheAssembly.ContainsKey(ass.GetName().FullName))
                    {
                        _lstCacheAssembly.Add(ass.GetName().FullName, ass);
                    }

                    return ass;
                }

                // Returning null tells the runtime this handler could not resolve the assembly.
                return null;
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        ///     Kills the processes with the given name that run from the given directory
        /// </summary>
        /// <param name="processName"> Process Name </param>
        private static void KillProcess(string processName, string directory)
        {
            Logger.WriteMessage(string.Format("Try to kill process: {1} ({0})", directory, processName));
            var processes = Process.GetProcessesByName(processName);
            foreach (var process in processes)
            {
                // Kills only the processes whose executable path starts with directory, compared
                // case-insensitively. An exception from reading MainModule escapes to the caller,
                // which ends the loop over the remaining processes.
                if (process.MainModule.FileName.StartsWith(directory, StringComparison.CurrentCultureIgnoreCase))
                {
                    Logger.WriteMessage("Killing process:" + process.MainModule.FileName);
                    try
                    {
                        process.Kill();
                        Logger.WriteMessage("Killed process:" + process.MainModule.FileName);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, EventLogEntryType.Warning, 1804, false);
                    }
                }
            }
        }
        #endregion

        private void Installer_BeforeUninstall(object sender, InstallEventArgs e)
        {
        }

        private void Installer_Committing(object sender, InstallEventArgs e)
        {
        }
    }
}
