/*
 * Sends installer messages to several outputs: the install context log set by Init, a desktop text
 * file when one already exists, and, in the development environment, the console and a development
 * log file. LogError also writes an entry to the Windows Application event log under the product
 * name, creating that event source first if it is missing. Init must run before WriteLog produces
 * anything; until then only the other outputs receive messages. All methods are static and share
 * the one stored context.
 */
namespace Talmerex.VisualGuard.Security.Installer
{
    #region Namespaces

    using System;
    using System.Configuration.Install;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    #endregion

    class Logger
    {
        /// <summary>
        /// Null until Init is called, and WriteLog skips the install log while it is null.
        /// </summary>
        private static InstallContext _installContext;

        public static void Init(InstallContext installContext)
        {
            _installContext = installContext;
        }

        /// <summary>
        /// Puts a header line before each message and a separator line after it, so each entry
        /// stands out in the install log.
        /// </summary>
        private static void WriteLog(string message)
        {
            if (_installContext != null)
            {
                _installContext.LogMessage("-------------------  VG Log");
                _installContext.LogMessage(message);
                _installContext.LogMessage("////////////////////////////////////////////////////");
            }
        }
        /// <summary>
        /// Works in this order: install log, a message box in the development environment, event
        /// source creation, event log entry, then the normal message path. A failure in an
        /// event-log step is logged without rethrowing, so the original error is still recorded.
        /// </summary>
        public static void LogError(Exception ex, EventLogEntryType type, int eventId, bool runThrow)
        {
            WriteLog("Event id=>" + eventId.ToString() + Environment.NewLine + ex.ToString());

            if (VGFileSystem.IsDevEnvironment)
            {
                MessageBox.Show(ex.Message, "Event id=>" + eventId.ToString());
            }

            try
            {
                if (!EventLog.SourceExists(VGFileSystem.ProductName))
                {
                    EventLog.CreateEventSource(VGFileSystem.ProductName, "Application");
                    // Waits 100 ms after creating the source, before the entry below is written
                    // under it.
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception iex)
            {
                Logger.IsDevWriteException(iex, false);
            }

            try
            {
                var log = new EventLog("Application")
                {
                    Source = VGFileSystem.ProductName
                };

                log.WriteEntry(string.Format("An error occurs during the installation of {0} ({1})" + Environment.NewLine + "**********************************" + Environment.NewLine + "{2}"
                    , VGFileSystem.ProductName
                    , VGFileSystem.FileVersion
                    , ex)
                    , type, eventId);
            }
            catch (Exception iex)
            {
                Logger.IsDevWriteException(iex, false);
            }

            // Runs last, so with runThrow true in the development environment the caller gets ex
            // only after every log step has finished.
            Logger.IsDevWriteException(ex, runThrow);
        }

        /// <summary>
        /// Always writes the exception text. It rethrows only when both the development environment
        /// and runThrow are true; otherwise it returns normally.
        /// </summary>
        public static void IsDevWriteException(Exception ex, bool runThrow)
        {
            Logger.WriteMessage(ex.ToString());
            if (VGFileSystem.IsDevEnvironment)
            {
                if (runThrow)
                {
                    throw ex;
                }
            }
        }

        public static void WriteMessage(string message)
        {
            WriteLog(message);
            if (VGFileSystem.IsDevEnvironment)
            {
                Console.WriteLine(message);
                File.AppendAllText(VGFileSystem.DevLogFilePath, message + Environment.NewLine);
            }

            // The desktop file is appended to only if it already exists and is never created here,
            // so placing that file on the desktop turns this output on.
            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "VGInstallLog.txt");
            if (File.Exists(filePath))
            {
                File.AppendAllText(filePath, message + Environment.NewLine);

            }
        }
    }
}
