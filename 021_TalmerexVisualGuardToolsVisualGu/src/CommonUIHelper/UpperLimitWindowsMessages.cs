namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    /// <summary>
    /// Window messages sent through Win32API.SendMessage.
    /// </summary>
    public enum UpperLimitWindowsMessages : uint
    {
        /// <summary>Allows (wParam 1) or stops (wParam 0) the redrawing of a window.</summary>
        WM_SETREDRAW = 0x000B
    }
}
