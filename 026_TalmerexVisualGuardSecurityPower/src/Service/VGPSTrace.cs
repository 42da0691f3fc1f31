/*
 * Process-wide tracing helper built on System.Diagnostics. The static constructor reads the
 * starting level from a TraceSwitch; VGPSMiddleware may overwrite it through Level and attach a
 * file listener through DefaultListener. WriteInfo, WriteWarning and WriteVerbose prefix a
 * timestamp and funnel into WriteLineIf, which writes under one lock to Trace and to the file
 * listener. TraceException and TraceExceptionIf log an exception once and hand it back, so callers
 * can throw the result. Methods marked Conditional("TRACE") are dropped from call sites compiled
 * without the TRACE symbol.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.PowerServer.Service
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class VGPSTrace
    {
        #region Variables

        /// <summary>
        /// Guards firstTrace, listener and lastException, which every caller shares across threads.
        /// </summary>
        private static readonly System.Object critSec = new System.Object();
        /// <summary>
        /// Cleared by the first written message, so the separator line appears once per process.
        /// </summary>
        private static bool firstTrace = true;
        private static TraceListener listener;
        /// <summary>
        /// A weak reference, so remembering the last traced exception does not keep it alive; it is
        /// used to skip tracing the same object twice.
        /// </summary>
        private static WeakReference lastException;
        // when trace is on with level defined as Verbose, all messages, including the verbose messages, will be output
        private static TraceLevel level;

        #endregion

        #region Constructor

        private VGPSTrace()
        { }

        /// <summary>
        /// Under a debugger, any level other than Verbose becomes Info, so Off, Error and Warning
        /// are all raised to Info.
        /// </summary>
        static VGPSTrace()
        {
            try
            {
                TraceSwitch traceSwitch = new TraceSwitch("VisualGuard", "Visual Guard Module");

                level = traceSwitch.Level;

                if (Debugger.IsAttached && level != TraceLevel.Verbose)
                {
                    level = TraceLevel.Info;
                }
            }
            catch (Exception ex)
            {
                // If there are any problems with our config file, we should let the user know and turn on the Info level
                try
                {
                    level = TraceLevel.Info;
                    Trace.TraceError(ex.Message);
                    Console.WriteLine(ex.Message);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }
        #endregion

        #region Properties

        public static TraceLevel Level
        {
            get => level;
            set => level = value;
        }

        /// <summary>
        /// TraceLevel rises from Off (0) to Verbose (4), so &gt;= means "at least this detailed".
        /// With Info (3), TraceInfo, TraceWarning and TraceError are true and TraceVerbose is
        /// false.
        /// </summary>
        public static bool TraceVerbose => level >= TraceLevel.Verbose;

        public static bool TraceWarning => level >= TraceLevel.Warning;

        public static bool TraceOff => level == TraceLevel.Off;
        public static bool TraceInfo => level >= TraceLevel.Info;
        public static bool TraceError => level >= TraceLevel.Error;

        #endregion Properties

        #region Trace Methods

        /// <summary>
        /// Both the condition and Level are checked, because callers such as TraceExceptionIf pass
        /// their own flag. Each line goes to Trace under a fixed category and, when attached, to
        /// the listener. The listener is flushed every time so the file stays current while the
        /// process runs.
        /// </summary>
        [Conditional("TRACE")]
        public static void WriteLineIf(bool condition, string text)
        {
            if (!condition || Level == TraceLevel.Off)
            {
                return;
            }

            lock (critSec)
            {
                if (firstTrace)
                {
                    firstTrace = false;
                    System.Diagnostics.Trace.WriteLine("*******************************************************", "Visual Guard");
                    if (listener != null)
                    {
                        listener.WriteLine("*******************************************************");
                    }
                }

                System.Diagnostics.Trace.WriteLine(text, "Visual Guard");

                if (listener != null)
                {
                    listener.WriteLine(text);
                    listener.Flush();
                }
            }
        }

        [Conditional("TRACE")]
        public static void WriteInfo(string text)
        {
            if (level >= TraceLevel.Info)
            {
                // Uses local time in the sortable "u" pattern. The closing <== marker is added
                // only for multi-line text, and text that starts with a newline (index 0) does not
                // get it.
                string newText = "==> " + DateTime.Now.ToString("u") + ": " + text;

                if (text.IndexOf(Environment.NewLine) > 0)
                {
                    newText = newText + Environment.NewLine + "<==";
                }

                WriteLineIf(true, newText);
            }
        }

        [Conditional("TRACE")]
        public static void WriteWarning(string text)
        {
            if (level >= TraceLevel.Warning)
            {
                string newText = "==> " + DateTime.Now.ToString("u") + ": " + text;

                if (text.IndexOf(Environment.NewLine) > 0)
                {
                    newText = newText + Environment.NewLine + "<==";
                }

                WriteLineIf(true, newText);
            }
        }

        [Conditional("TRACE")]
        public static void WriteWarning(string text, params object[] args)
        {
            // The level is tested before string.Format, so filtered messages are never formatted;
            // a format string that does not match args throws FormatException.
            if (TraceLevel.Warning <= level)
            {
                WriteWarning(string.Format(text, args));
            }
        }

        [Conditional("TRACE")]
        public static void WriteVerbose(string text, params object[] args)
        {
            if (TraceLevel.Verbose <= level)
            {
                WriteVerbose(string.Format(text, args));
            }
        }

        [Conditional("TRACE")]
        public static void WriteVerbose(string text)
        {
            if (TraceLevel.Verbose <= level)
            {
                string newText = "==> " + DateTime.Now.ToString("u") + ": " + text;

                if (text.IndexOf(Environment.NewLine) > 0)
                {
                    newText = newText + Environment.NewLine + "<==";
                }

                WriteLineIf(true, newText);
            }
        }

        /// <summary>
        /// Returns ex itself, traced only when tracing is on, so it can be used directly in a throw
        /// statement.
        /// </summary>
        public static Exception TraceException(Exception ex)
        {
            if (Level != TraceLevel.Off)
            {
                return TraceExceptionIf(true, ex);
            }
            else return ex;

        }

        /// <summary>
        /// Returns ex untouched when condition is false, when Level is Off, or when ex is the same
        /// object traced last; an exception traced, rethrown and traced again therefore appears
        /// once. Otherwise it walks the chain from ex through the exceptions that have an inner
        /// exception. At the first UnauthorizedAccessException it prefixes the current Windows
        /// identity name, then appends the full ex.ToString() text.
        /// </summary>
        public static Exception TraceExceptionIf(bool condition, Exception ex)
        {
            if (!condition || Level == TraceLevel.Off)
            {
                return ex;
            }

            lock (critSec)
            {
                // Do not double catch and trace exceptions
                if (null != lastException)
                {
                    if (lastException.IsAlive &&
                        object.ReferenceEquals(ex, lastException.Target))
                    {
                        return ex;
                    }
                }

                lastException = new WeakReference(ex);

                string message = string.Empty;
                Exception e = ex;
                while (e.InnerException != null)
                {
                    // check for the AccessDeniedException and display both the CurrentUserName
                    if (e is UnauthorizedAccessException)
                    {
                        message = string.Format("--> Current Windows Identity '{0}'<--", WindowsIdentity.GetCurrent().Name);
                        break;
                    }

                    e = e.InnerException;
                }

                message = message + string.Format("--> Exception '{0}' <--", ex.ToString());

                WriteLineIf(condition, message);

                return ex;
            }
        }
        #endregion

        #region Trace Listener
        /// <summary>
        /// Setting the same instance does nothing. Replacing a listener flushes the old one, which
        /// is not closed or disposed here.
        /// </summary>
        public static TraceListener DefaultListener
        {
            get => listener;
            set
            {
                lock (critSec)
                {
                    if (listener == value)
                    {
                        return;
                    }

                    if (listener != null)
                    {
                        listener.Flush();
                    }

                    listener = value;
                }
            }
        }

        #endregion
    }
}
