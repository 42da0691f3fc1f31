using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
	
	/// <summary>
	/// Finds the first top-level window of a process that has no owner window.
	/// </summary>
	internal class MainWindowFinder
	{
		#region Instance variables

		IntPtr	bestHandle;
		int		processId;

		#endregion


		#region Constructors

		public MainWindowFinder()
		{
		}

		#endregion


		#region Methods
		
        /// <summary>
        /// Callback method that will be called for each top-level window.
        /// </summary>
        /// <param name="hWnd">Window handle</param>
        /// <param name="lParam">User param</param>
        /// <returns>yes/no</returns>
        private bool EnumWindowsCallback(IntPtr hWnd, IntPtr lParam)
		{
			int	processId;
			NativeMethods.GetWindowThreadProcessId(new HandleRef(this,hWnd), out processId);
			// Windows of other processes are skipped, and enumeration continues.
			if (processId == this.processId) 
			{
				if (IsMainWindow(hWnd)) 
				{
					this.bestHandle = hWnd;
					// Returning false stops EnumWindows after the first match.
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Find the main window.
        /// </summary>
        /// <param name="processId">Process Id</param>
        /// <returns>Handle of the windows.</returns>
        public IntPtr FindMainWindow(int processId)
		{
			// The fields are reset on every call, so reusing a finder returns Zero when nothing
			// matches. Two calls on one finder at the same time would share these fields.
			this.bestHandle = IntPtr.Zero;
			this.processId = processId;

			NativeMethods.EnumThreadWindowsCallback callback = new NativeMethods.EnumThreadWindowsCallback(EnumWindowsCallback);
			NativeMethods.EnumWindows(callback, IntPtr.Zero);
  
			// This keeps the delegate reachable until the native enumeration returns, so it is not
			// collected while Windows still calls it.
			GC.KeepAlive(callback);
			return this.bestHandle;
		}


		private bool IsMainWindow(IntPtr handle)
		{
			// 4 is GW_OWNER. An owned window, such as a dialog, is never treated as the main
			// window.
			if (NativeMethods.GetWindow(new HandleRef(this,handle), 4 /* GW_OWNER */) != (IntPtr)0) 
			{
				return false;
			}
			return true;
		}

		#endregion
    }
}
