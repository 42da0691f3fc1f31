/*
 * Carries an exception raised during authentication to event handlers. It also holds a Continue
 * flag that handlers may set; the flag starts false, and the exception is fixed at construction.
 */
using System;

namespace Talmerex.VisualGuard.Security.WPF
{
    /// <summary>
    /// Provides data for the <see cref="AuthenticationControl.VGAuthenticationExceptionOccured"/> event.
    /// </summary>
    public sealed class VGAuthenticationExceptionEventArgs : EventArgs
    {
        private Exception _exception;

        private bool _continue;

        public VGAuthenticationExceptionEventArgs(Exception exception)
        {
            _exception = exception;
        }

        public Exception Exception
        {
            get
            {
                return _exception;
            }
        }

        public bool Continue
        {
            get
            {
                return _continue;
            }

            set
            {
                _continue = value;
            }
        }
    }
}
