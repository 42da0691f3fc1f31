/*
 * Declares a P/Invoke binding to user32's SendMessage, which delivers a window message
 * synchronously and returns the window procedure's result.
 */
using System.Runtime.InteropServices;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper{
 public static class Win32API
    {
        [DllImport("user32.dll")]
        public static extern System.IntPtr SendMessage(
            System.IntPtr hWnd,
            uint Msg,
            System.IntPtr wParam,
            System.IntPtr lParam);

        private const string USER32 = "user32.dll";

    }
}
