using System;
using System.Windows;
using System.Windows.Input;

namespace Talmerex.VisualGuard.Security.WPF
{
    /// <summary>
    /// A class that shows the wait cursor while an operation is in progress.
    /// </summary>
    internal sealed class WaitCursor : IDisposable
    {
        #region internal variables

        /// <summary>
        /// The current cursor.
        /// </summary>
        private Cursor oldCursor;

        private Window CurrentWindow;

        #endregion

        #region internal methods

        /// <summary>
        /// Initializes a new instance the <see cref="WaitCursor"/> class.
        /// </summary>
        public WaitCursor(Window _CurrentWindow)
        {
            // Save the current cursor and set the wait cursor.
            CurrentWindow = _CurrentWindow;
            // Stores the window's own Cursor value, which may be null when none was set, so that
            // Dispose restores exactly that value.
            oldCursor = _CurrentWindow.Cursor;
            // Meant to be used in a using block, so the cursor is restored even when the operation
            // throws.
            CurrentWindow.Cursor = Cursors.Wait;
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // Restore the cursor.
            CurrentWindow.Cursor = this.oldCursor;
        }

        #endregion
    }
}
