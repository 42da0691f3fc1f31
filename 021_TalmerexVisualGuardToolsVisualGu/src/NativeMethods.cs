/*
 * Declares the user32 functions used to find a process's top-level windows. EnumWindows calls the
 * delegate for each window until it returns false, and GetWindowThreadProcessId gives a window's
 * process id. GetWindow looks up a related window such as its owner.
 */
using System;
using System.Runtime.InteropServices;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
	/// <summary>
	/// Regroups all unmanaged method calls.
	/// </summary>
	internal class NativeMethods
	{
		#region Declarations

		public delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

		#endregion

		#region API
		
		[DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
		public static extern IntPtr GetWindow(HandleRef hWnd, int uCmd);


		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool EnumWindows(EnumThreadWindowsCallback callback, IntPtr extraData);


		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern int GetWindowThreadProcessId(HandleRef handle, out int processId);

		#endregion
	}
}
