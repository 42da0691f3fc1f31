using System;
using System.Collections;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Adds a check box column to a grid view and keeps the rows whose box is checked in
    /// <see cref="selection"/> (the row objects, so the selection survives sorting and filtering).
    /// With IsSingleSelct, checking a row unchecks the others.
    /// </summary>
    public class GridCheckMarksSelection
    {
        private readonly GridView view;
        private readonly GridColumn column;

        /// <summary>The checked rows, in the order they were checked.</summary>
        public ArrayList selection = new ArrayList();

        /// <summary>Only one row can be checked at a time.</summary>
        public bool IsSingleSelct { get; set; }

        /// <summary>Raised when the user has checked every row through the column's header.</summary>
        public event EventHandler chkAllSelcted;

        /// <summary>Raised when the user has unchecked every row through the column's header.</summary>
        public event EventHandler chkAllUnselected;

        public GridCheckMarksSelection(GridView view)
        {
            this.view = view;
            RepositoryItemCheckEdit edit = new RepositoryItemCheckEdit();
            view.GridControl.RepositoryItems.Add(edit);
            column = new GridColumn();
            column.FieldName = "CheckMarkSelection";
            column.Caption = " ";
            column.UnboundType = UnboundColumnType.Boolean;
            column.ColumnEdit = edit;
            column.Visible = true;
            column.VisibleIndex = 0;
            column.Width = 30;
            view.Columns.Add(column);
            view.CustomUnboundColumnData += View_CustomUnboundColumnData;
            view.MouseDown += View_MouseDown;
            view.KeyDown += View_KeyDown;
        }

        /// <summary>The check box column.</summary>
        public GridColumn CheckMarkColumn
        {
            get { return column; }
        }

        public int SelectedCount
        {
            get { return selection.Count; }
        }

        public bool IsRowSelected(int rowHandle)
        {
            object row = view.GetRow(rowHandle);
            return row != null && selection.Contains(row);
        }

        public void SelectRow(int rowHandle, bool select)
        {
            SelectRowObject(view.GetRow(rowHandle), select);
        }

        public void ClearSelection(bool invalidate)
        {
            selection.Clear();
            if (invalidate)
            {
                view.Invalidate();
            }
        }

        private void SelectRowObject(object row, bool select)
        {
            if (row == null || selection.Contains(row) == select)
            {
                return;
            }
            if (select)
            {
                if (IsSingleSelct)
                {
                    selection.Clear();
                }
                selection.Add(row);
            }
            else
            {
                selection.Remove(row);
            }
            view.Invalidate();
        }

        /// <summary>A left click on a row's box checks or unchecks that row; a click on the
        /// column's header checks every row, or unchecks them all when all are checked. The
        /// row's new state is in place before the view raises its cell click.</summary>
        private void View_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left || (e is DevExpress.Utils.DXMouseEventArgs dx && dx.Handled))
            {
                return;
            }
            GridHitInfo hit = view.CalcHitInfo(e.Location);
            if (hit.Column != column)
            {
                return;
            }
            if (hit.InRowCell)
            {
                SelectRow(hit.RowHandle, !IsRowSelected(hit.RowHandle));
            }
            else if (hit.InColumn && !IsSingleSelct)
            {
                bool all = view.RowCount > 0 && selection.Count == view.RowCount;
                if (all)
                {
                    ClearSelection(true);
                    chkAllUnselected?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    for (int i = 0; i < view.RowCount; i++)
                    {
                        SelectRow(i, true);
                    }
                    chkAllSelcted?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Space on the check box column checks or unchecks the focused row.</summary>
        private void View_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Space && view.FocusedColumn == column && view.FocusedRowHandle >= 0)
            {
                SelectRow(view.FocusedRowHandle, !IsRowSelected(view.FocusedRowHandle));
            }
        }

        private void View_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column != column)
            {
                return;
            }
            if (e.IsGetData)
            {
                e.Value = selection.Contains(e.Row);
            }
            else
            {
                SelectRowObject(e.Row, Convert.ToBoolean(e.Value));
            }
        }
    }
}
