/*
 * Contract for showing an exception in a dialog and returning the user's choice. The overloads add
 * whether quitting and continuing are offered, plus a message and a caption.
 */
using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{

    /// <summary>
    /// The service to display unhandled exceptions.
    /// </summary>
    interface IDisplayUnhandledExceptionService
    {
        DialogResult ShowException(Exception e);

        DialogResult ShowException(Exception e, bool allowsToQuit, bool allowsToContinue);

        DialogResult ShowException(Exception e, bool allowsToQuit, bool allowsToContinue, string message);

        DialogResult ShowException(Exception e, bool allowsToQuit, bool allowsToContinue, string message, string caption);
    }
} 
