using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.NorthwindSample
{
    /// <summary>
    /// Read-only list grid of the sample. A double click on a cell raises the grid's DoubleClick,
    /// which a plain DataGrid only raises on its empty area. When the list behind a binding source
    /// is replaced by one with another number of rows, the grid is bound again before it moves to
    /// the new current row, so that it never places its current cell on rows it has not laid out.
    /// </summary>
    public class VGDataGrid : DataGrid
    {
        private CurrencyManager watchedManager;
        private int watchedCount;

        /// <summary>
        /// The grid's data source. The position of a binding source is watched from here, before
        /// the grid itself subscribes to it.
        /// </summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                if (watchedManager != null)
                {
                    watchedManager.PositionChanged -= WatchedManager_PositionChanged;
                    watchedManager = null;
                }
                ICurrencyManagerProvider provider = value as ICurrencyManagerProvider;
                if (provider != null && provider.CurrencyManager != null)
                {
                    watchedManager = provider.CurrencyManager;
                    watchedCount = watchedManager.Count;
                    watchedManager.PositionChanged += WatchedManager_PositionChanged;
                }
                base.DataSource = value;
            }
        }

        private void WatchedManager_PositionChanged(object sender, EventArgs e)
        {
            if (watchedManager.Count != watchedCount)
            {
                watchedCount = watchedManager.Count;
                if (IsHandleCreated)
                {
                    // Binding again through no source lays the rows out for the new list; the
                    // current row then starts on the first row, where the manager ends up too.
                    object source = base.DataSource;
                    string member = DataMember;
                    SetDataBinding(null, string.Empty);
                    SetDataBinding(source, member);
                    if (watchedManager.Count > 0 && watchedManager.Position < 0)
                    {
                        watchedManager.Position = 0;
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (hit.Type == HitTestType.Cell || hit.Type == HitTestType.RowHeader)
                {
                    OnDoubleClick(e);
                }
            }
        }
    }
}
