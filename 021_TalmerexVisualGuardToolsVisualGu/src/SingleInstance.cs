using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Reflection;
using Talmerex.VisualGuard.Security;
using System.Diagnostics;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// Ensures that only one instance of the application runs at a time.
    /// </summary>
    public class SingleInstance
    {
        #region Constructor

        /// <summary>
        /// Creates a new SingleInstance instance
        /// </summary>
        public SingleInstance()
        {
            // If the mutex cannot be created, the error is only traced and _owned stays false, so
            // this copy counts as not being the first instance.
            try
            {
                // Create a uinque string in which we can use to tell if this instnace 
                // is already running or not.  Try to alkways keep this string unique 
                // with your application.  Get the executible name use that as an extra measure
                _processSync = new Mutex(true, Assembly.GetExecutingAssembly().GetName().Name + VGProductInformation.Version.ToString(2), out _owned);
            }
            catch (Exception exception)
            {
                VGTrace.TraceException(exception);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets whether this process is the first instance
        /// </summary>
        /// <value>
        /// True if this is the first instance of the process
        /// </value>
        public bool IsFirstInstance
        {
            get
            {
                // This stays true until Release is called, even though the mutex lives as long as
                // this object.
                return _owned;
            }
        }

        #endregion

        #region Methods

        // Get the handle for the main window of the given process

        private IntPtr GetMainWindowHandle(int processId)
        {
            MainWindowFinder finder = new MainWindowFinder();
            // This returns IntPtr.Zero if no top-level window without an owner is found.
            return (finder.FindMainWindow(processId));
        }

        /// <summary>
        /// Brings this process to the foreground if this process has been 
        /// previously executed
        /// </summary>
        public void RaiseOtherProcess()
        {
            // Get the current process Id.
            Process currentProcess = Process.GetCurrentProcess();

            // Find all process with the same name as this
            foreach (Process process in Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name))
            {
                // Ensure we are comparing this one process with the original
                // Since there may be more than 1
                if (currentProcess.Id != process.Id)
                {
                    // Found an instance get the MainWindow
                    IntPtr handle = GetMainWindowHandle(process.Id);
                    // A minimized window is restored, and any other window is just shown, before
                    // it is brought to the front.
                    if (IsIconic(handle))
                    {
                        ShowWindowAsync(handle, SW_RESTORE);
                    }
                    else
                    {
                        ShowWindowAsync(handle, SW_SHOW);
                    }
                    // Pop up the user defined window
                    SetForegroundWindow(handle);
                    // Only the first other process found is raised.
                    return;
                }
            }
        }

        #endregion

        #region P/Invoke

        /// <summary>
        /// These are the Win32 ShowWindow command values for restore and show.
        /// </summary>
        private const int SW_RESTORE = 9;
        private const int SW_SHOW = 5;

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// The async variant posts the request without waiting for the other process's UI thread.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("User32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        #endregion

        #region Instance variables

        /// <summary>
        /// Mutex used to provide synchronized access for this process.
        /// </summary>
        private Mutex _processSync;

        /// <summary>
        /// True if this process owns the current 'Lock'
        /// </summary>
        private bool _owned;

        #endregion

        /// <summary>
        /// Release the instance.
        /// </summary>
        public void Release()
        {
            if (this._owned)
            {
                // ReleaseMutex must run on the thread that created the mutex. Clearing _owned
                // makes a second call do nothing instead of throwing.
                _processSync.ReleaseMutex();
                _owned = false;
            }
        }
    }

}
