using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// Shows the wait cursor until disposed (using (new WaitCursor()) { ... }); nested uses keep it
    /// until the outermost ends.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        [ThreadStatic]
        private static int depth;

        private Cursor previous;
        private bool disposed;

        public WaitCursor()
        {
            if (depth++ == 0)
            {
                this.previous = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
            if (--depth == 0)
            {
                Cursor.Current = this.previous ?? Cursors.Default;
            }
        }
    }
}
