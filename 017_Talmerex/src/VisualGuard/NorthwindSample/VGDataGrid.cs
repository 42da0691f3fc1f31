using System.Windows.Forms;

namespace Talmerex.VisualGuard.NorthwindSample
{
    /// <summary>
    /// Read-only list grid of the sample. A double click on a cell raises the grid's DoubleClick,
    /// which a plain DataGrid only raises on its empty area.
    /// </summary>
    public class VGDataGrid : DataGrid
    {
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
