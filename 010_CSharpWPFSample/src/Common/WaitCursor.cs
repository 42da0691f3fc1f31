/*
 * Shows the wait cursor while an instance lives: the constructor saves the current override cursor
 * and sets Wait, and Dispose puts the saved cursor back.
 */
using System;
using System.Windows.Input;

namespace CSharpWPFSample.Common
{
    /// <summary>
    /// This class allows you to set Wait Cursor 
    /// </summary>
    internal sealed class WaitCursor : IDisposable
    {
        private Cursor oldCursor;

        public WaitCursor()
        {
            oldCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Mouse.OverrideCursor = oldCursor;
        }

        #endregion
    }
}
