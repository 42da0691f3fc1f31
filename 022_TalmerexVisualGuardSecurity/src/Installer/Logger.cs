/*
 * Routes installer diagnostics to several outputs: the setup log of the InstallContext handed to
 * Init, the Windows Application event log, and, when VGFileSystem reports a dev environment, a
 * message box, the console and a dev log file. LogError is the full error path. It writes to the
 * install log, makes sure an event source named after the product exists, writes an event entry,
 * and then hands off to IsDevWriteException. That call can rethrow, but only in a dev environment.
 * All state is static and shared, so Init should run before any messages are meant to reach the
 * setup log.
 */
using System;
using System.Diagnostics;
using System.Configuration.Install;
using Talmerex.VisualGuard.Security.Sample.ProjectInstaller.VGUtils.PB;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Security.Installer
{
    internal class Logger
    {
        static InstallContext _installContext;

        public static void Init(InstallContext installContext)
        {
            _installContext = installContext;
        }

        /// <summary>
        /// Does nothing until Init has stored a non-null context, so messages sent earlier reach
        /// only the console, dev file and desktop file outputs.
        /// </summary>
        static private void WriteLog(string message)
        {
            if (_installContext != null)
            {
                _installContext.LogMessage("-------------------  VG Log");
                _installContext.LogMessage(message);
                _installContext.LogMessage("////////////////////////////////////////////////////");
            }
        }

        public static void LogError(Exception ex, EventLogEntryType type, int eventId, bool runThrow)
        {
            WriteLog("Event id=>" + eventId.ToString() + Environment.NewLine + ex.ToString());

            if (VGFileSystem.IsDevEnvironment)
                MessageBox.Show(ex.Message, "Event id=>" + eventId.ToString());

            // Failing to create the source is reported with runThrow false, so the event log write
            // below is still attempted.
            try
            {
                if (!EventLog.SourceExists(VGFileSystem.ProductName))
                {
                    EventLog.CreateEventSource(VGFileSystem.ProductName, "Application");
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception ex2)
            {
                IsDevWriteException(ex2, false);
            }

            try
            {
                EventLog myLog = new EventLog("Application");
                myLog.Source = VGFileSystem.ProductName;

                myLog.WriteEntry(String.Format(
                    "An error occurs during the installation of {0} ({1})" + Environment.NewLine +
                    "**********************************" + Environment.NewLine +
                    "{2}", VGFileSystem.ProductName, VGFileSystem.FileVersion, ex), type, eventId);
            }
            catch (Exception ex3)
            {
                IsDevWriteException(ex3, false);
            }

            // The original exception is written a second time through WriteMessage. It is rethrown
            // only when both runThrow and the dev flag are set.
            IsDevWriteException(ex, runThrow);
        }

        public static void IsDevWriteException(Exception ex, bool runThrow)
        {
            WriteMessage(ex.ToString());
            if (VGFileSystem.IsDevEnvironment)
                if (runThrow)
                    throw ex;
        }

        public static void WriteMessage(string message)
        {
            WriteLog(message);

            // Write message to console
            if (VGFileSystem.IsDevEnvironment)
            {
                System.Console.WriteLine(message);
                System.IO.File.AppendAllText(VGFileSystem.DevLogFilePath, message + Environment.NewLine);
            }

            // Write message to desktop log file
            string logPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "VGInstallLog.txt");
            // The desktop file is only appended to, never created. Logging there happens only if
            // the file has been placed on the desktop beforehand.
            if (System.IO.File.Exists(logPath))
            {
                System.IO.File.AppendAllText(logPath, message + Environment.NewLine);
            }
        }
    }
}
