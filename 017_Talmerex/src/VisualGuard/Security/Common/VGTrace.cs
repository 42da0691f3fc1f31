/*
 * Gates trace output on one process-wide TraceSwitch and writes through System.Diagnostics.Trace
 * with the category "VGTrace", so every listener in Trace.Listeners receives it. Each WriteX
 * method passes its level's flag to WriteLineIf, and the overloads taking class and method names
 * prefix the message. DefaultListener adds one listener of its own to Trace.Listeners and swaps it
 * out when set again.
 */
using System;
using System.Diagnostics;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>The runtime's diagnostic trace, filtered by a level (TraceSwitch "VGTrace", Warning by default).</summary>
    public static class VGTrace
    {
        /// <summary>
        /// The third argument is the level used when configuration gives this switch none. At
        /// Warning, TraceError and TraceWarning are true while TraceInfo and TraceVerbose are
        /// false.
        /// </summary>
        private static readonly TraceSwitch traceSwitch = new TraceSwitch("VGTrace", "Runtime trace", "Warning");
        private static TraceListener defaultListener;

        public static TraceLevel Level
        {
            get { return traceSwitch.Level; }
            // Setting the level affects every caller in the process, since the switch is static.
            set { traceSwitch.Level = value; }
        }

        public static bool TraceError => traceSwitch.TraceError;
        public static bool TraceWarning => traceSwitch.TraceWarning;
        public static bool TraceInfo => traceSwitch.TraceInfo;
        public static bool TraceVerbose => traceSwitch.TraceVerbose;

        /// <summary>A listener added to the trace (replacing the one set before).</summary>
        public static TraceListener DefaultListener
        {
            get { return defaultListener; }
            set
            {
                // Removing the previous listener first keeps at most one listener from this
                // property in Trace.Listeners; setting null only removes it.
                if (defaultListener != null)
                {
                    Trace.Listeners.Remove(defaultListener);
                }
                defaultListener = value;
                if (value != null)
                {
                    Trace.Listeners.Add(value);
                }
            }
        }

        /// <summary>Writes the exception at error level and returns it, for "throw VGTrace.TraceException(e)".</summary>
        public static T TraceException<T>(T exception) where T : Exception
        {
            // Writes unless the level is Off.
            return TraceExceptionIf(TraceError, exception);
        }

        public static T TraceExceptionIf<T>(bool condition, T exception) where T : Exception
        {
            // A null exception writes nothing and is returned as null.
            if (condition && exception != null)
            {
                Trace.WriteLine(exception.ToString(), "VGTrace");
            }
            return exception;
        }

        public static void WriteLineIf(bool condition, string message)
        {
            if (condition)
            {
                Trace.WriteLine(message, "VGTrace");
            }
        }

        public static void WriteError(string message) => WriteLineIf(TraceError, message);
        public static void WriteError(string message, string className, string methodName) => WriteLineIf(TraceError, Format(message, className, methodName));
        public static void WriteWarning(string message) => WriteLineIf(TraceWarning, message);
        public static void WriteWarning(string message, string className, string methodName) => WriteLineIf(TraceWarning, Format(message, className, methodName));
        public static void WriteInfo(string message) => WriteLineIf(TraceInfo, message);
        public static void WriteInfo(string message, string className, string methodName) => WriteLineIf(TraceInfo, Format(message, className, methodName));
        public static void WriteVerbose(string message) => WriteLineIf(TraceVerbose, message);
        public static void WriteVerbose(string message, string className, string methodName) => WriteLineIf(TraceVerbose, Format(message, className, methodName));

        /// <summary>
        /// For example, message "x", class "A" and method "B" give "A.B: x".
        /// </summary>
        private static string Format(string message, string className, string methodName) => className + "." + methodName + ": " + message;
    }
}
