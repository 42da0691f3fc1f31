/*
 * Routes installer diagnostics to several places. Messages go to the install context's log once
 * Init has stored a context, and to the console and a developer log file when the developer marker
 * file exists. They also go to VGInstallLog.txt on the desktop if that file is already present,
 * and errors additionally go to the Windows Application event log. If Init has not run, context
 * output is skipped without error. All state is static and shared by the whole process.
 */
using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Security.Installer
{
    #region Logger

    class Logger
    {
        #region vars

        private static InstallContext _installContext;
        #endregion

        #region "methodes"
        public static void Init(InstallContext installContext)
        {
            _installContext = installContext;
        }

        /// <summary>
        /// Brackets each message with marker lines so it stands out in the install log. It does
        /// nothing before Init, or after Init(null).
        /// </summary>
        static void WriteLog(string message)
        {
            if (_installContext != null)
            {
                _installContext.LogMessage("-------------------  VG Log");
                _installContext.LogMessage(message);
                _installContext.LogMessage("////////////////////////////////////////////////////");
            }
        }

        /// <summary>
        /// The two event-log steps are each wrapped, so their own failures are only logged. Only
        /// the final call can throw, and only in the developer environment with runThrow set.
        /// </summary>
        public static void LogError(Exception ex, System.Diagnostics.EventLogEntryType type, int eventId, bool runThrow)
        {
            WriteLog("Event id=>" + eventId + Environment.NewLine + ex.ToString());
            if (VGFileSystem.IsDevEnvironment)
            {
                MessageBox.Show(ex.Message,"Event id=>" + eventId);
            }
            try
            {
                if (!EventLog.SourceExists(VGFileSystem.ProductName))
                {
                    // Creating a source registers it under the Application log before the first
                    // entry is written with it.
                    EventLog.CreateEventSource(VGFileSystem.ProductName, "Application");

                    Thread.Sleep(100);
                }
            }
            catch (Exception e)
            {
                IsDevWriteException(e, false);
            }

            try
            {
                EventLog myLog = new EventLog("Application");
                myLog.Source = VGFileSystem.ProductName;

                myLog.WriteEntry(string.Format(
                                     "An error occurs during the installation of {0} ({1})" + Environment.NewLine +
                                     "**********************************" + Environment.NewLine + "{2}",
                                     VGFileSystem.ProductName, VGFileSystem.FileVersion, ex), type, eventId);
            }
            catch (Exception e)
            {
                IsDevWriteException(e, false);
            }

            IsDevWriteException(ex, runThrow);
        }

        public static void IsDevWriteException(Exception ex, bool runThrow)
        {
            WriteMessage(ex.ToString());
            if (VGFileSystem.IsDevEnvironment)
            {
                if (runThrow)
                {
                    throw ex;
                }
            }
        }
        
        public static void WriteMessage(string  message)
        {
            WriteLog(message);
            if (VGFileSystem.IsDevEnvironment)
            {
                Console.WriteLine(message);
                File.AppendAllText(VGFileSystem.DevLogFilePath, message + Environment.NewLine);
            }
            // The desktop file is appended to only when it already exists. Nothing here creates
            // it, so creating it by hand is what turns this output on.
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                "VGInstallLog.txt");
            if (File.Exists(path))
            {
                File.AppendAllText(path, message + Environment.NewLine);
            }
        }
        #endregion
    }
    #endregion
}
