using System;

namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>An exception thrown while the login dialog authenticated the user.</summary>
    public sealed class VGAuthenticationExceptionEventArgs : EventArgs
    {
        public VGAuthenticationExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        /// <summary>Set by a handler that has dealt with the error; the dialog then shows no message.</summary>
        public bool Continue { get; set; }
    }
}
