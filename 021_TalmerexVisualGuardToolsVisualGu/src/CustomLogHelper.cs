using System;
using System.IO;
using System.Text;

using Talmerex.VisualGuard.Security.Common;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// This class allows user to write logs.
    /// The log file will be saved in the common application data folder with name as "LogName_CurrentDateTime"
    /// </summary>
    public class CustomLogHelper
    {
        /// <summary>
        /// Initializes static members of the class
        /// </summary>
        static CustomLogHelper()
        {
            // Setting the application data folder path to write log for Vista and XP users.
            path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Field initializers run before this body, so path and directory start empty and are
            // set here. The folder is created once, at first use of the class.
            directory = Path.Combine(path, "Talmerex", "VisualGuard", "Log");
            if (!Directory.Exists(directory))
            {
                _ = Directory.CreateDirectory(directory);
            }
        }

        #region Members

        /// <summary>
        /// Used to store the application data folder path
        /// </summary>
        private static string path = string.Empty;

        /// <summary>
        /// Used to store the log folder
        /// </summary>
        private static string directory = string.Empty;

        /// <summary>
        /// Used to write the log text to the file
        /// </summary>
        private static StreamWriter stream = null;

        /// <summary>
        /// Used to store privously used logtype
        /// Helps to create log files again if logtype is changed
        /// </summary>
        private static CustomLogType _LastSelectedLogType = CustomLogType.None;

        /// <summary>
        /// Logtype to choose
        /// </summary>
        public enum CustomLogType
        {
            DownloadLicense,
            None
        }

        public static CustomLogType LastSelectedLogType { get => _LastSelectedLogType; private set => _LastSelectedLogType = value; }

        /// <summary>
        /// Can be used to write CustomLog ,
        /// If this flag is set to false ,then it will not write any logs
        /// This is default one without using this class.
        /// If included, then by default it will be enabled(true value).
        /// </summary>
        internal static bool InternalLogTracingEnabled = true;
        #endregion

        #region Methods

        /// <summary>
        /// Set the log type to create the log file specific to the logtype
        /// </summary>
        /// <param name="logtype">log type instance</param>
        public static void SetLogType(CustomLogType logtype)
        {
            // Switching the type closes the current file; a new file named after the new type is
            // opened below.
            if (LastSelectedLogType != logtype)
            {
                if (stream != null)
                {
                    stream.Flush();
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }

                LastSelectedLogType = logtype;
            }
            // Calling again with the same type keeps the open file. After CloseLogFile a new file
            // with a fresh timestamp is opened.
            if (stream == null)
            {
                // Gives names like DownloadLicense_yyyy_MM_dd-HH_mm_ss.txt. With one-second
                // resolution, two opens in the same second map to the same file.
                string fileName = LastSelectedLogType.ToString() + "_" + System.DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss") + ".txt";
                // Concatenating with the application data folder path to write log for Vista and XP users.
                fileName = Path.Combine(directory, fileName);
                // Both branches start the file empty; neither appends to an existing file.
                if (!File.Exists(fileName))
                {
                    FileInfo fileInformation = new FileInfo(fileName);
                    stream = new StreamWriter(fileInformation.Create());
                }
                else
                {
                    stream = new StreamWriter(fileName);
                }
            }
        }

        /// <summary>
        /// Static method to write the  log text to the file
        /// </summary>
        /// <param name="message">log message string</param>
        public static void WriteLog(string message)
        {
            // When this flag is off, no logs are written.
            if (!InternalLogTracingEnabled)
            {
                return;
            }

            // Null or empty messages reach neither the file nor the trace.
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            // Without a prior SetLogType nothing goes to a file, but the message is still traced.
            if (stream != null)
            {
                stream.Write($"{message}{Environment.NewLine}");
                // Flushed after every write, so the text is on disk even if CloseLogFile is never
                // called.
                stream.Flush();
            }

            VGTrace.WriteInfo(message);
        }

        /// <summary>
        /// Static method to write the  log text to the file
        /// </summary>
        /// <param name="ex">log detail</param>
        public static void WriteLog(Exception ex)
        {
            // Unlike the string overload, this one does not check InternalLogTracingEnabled.
            if (ex == null)
            {
                return;
            }
            if (stream != null)
            {
                StringBuilder strBuilder = new StringBuilder();
                _ = strBuilder.AppendLine(ex.Message);
                _ = strBuilder.AppendLine(ex.StackTrace);

                stream.Write(strBuilder.ToString());
                stream.Flush();
            }

            _ = VGTrace.TraceException(ex);
        }

        /// <summary>
        /// Can be used to close the file ,if required
        /// </summary>
        public static void CloseLogFile()
        {
            // A second call does nothing. The next SetLogType opens a new file.
            if (stream != null)
            {
                stream.Close();
                stream.Dispose();
                stream = null;
            }
        }
        #endregion
    }
}
