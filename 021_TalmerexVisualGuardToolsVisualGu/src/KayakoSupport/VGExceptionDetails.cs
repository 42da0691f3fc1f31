/*
 * Groups an exception with its message, stack trace text and an optional screenshot attachment.
 */
using System;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{
    internal class VGExceptionDetails
    {
        internal String StackTrace { get; set; }
        internal AttachmentFileItem Screenshot { get; set; }
        internal Exception Exception { get; set; }
        internal String Message { get; set; }
    }
}
