// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView and ColumnView: the data side of a grid
// view (rows of the data source, filter, sort, groups, focused and selected rows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }
        public string PaintStyleName { get; set; }
        public string ViewCaption { get; set; }
        public object Tag { get; set; }
        public bool IsLoaded { get; protected set; }

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainViewField == null) value.MainView = this;
            }
        }

        internal void Attach(GridControl grid)
        {
            gridControl = grid;
            OnAttached();
        }

        internal void Detach() => OnDetached();

        protected virtual void OnAttached() { }
        protected virtual void OnDetached() { }

        internal abstract void LoadData();
        internal abstract void ShowPrintPreview();
        internal abstract void Print();
        internal abstract void ExportToText(string path, string separator);

        public virtual void RefreshData() => gridControl?.RefreshDataSource();
        public virtual object GetRow(int rowHandle) => null;
        public virtual int RowCount => 0;
        public object DataSource => gridControl?.DataSource;
        public void Invalidate() => gridControl?.Grid.Invalidate();
        public bool IsFocusedView => gridControl != null && gridControl.ContainsFocus;

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler GotFocus;

        protected void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        protected void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        // A view hands its handlers the DevExpress mouse arguments, which they may mark handled.
        protected void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));
        protected void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        protected void RaiseMouseEnter(EventArgs e) => MouseEnter?.Invoke(this, e);
        protected void RaiseMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);
        protected void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        protected void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        protected void RaiseGotFocus(EventArgs e) => GotFocus?.Invoke(this, e);

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void BeginUpdate() => gridControl?.BeginUpdate();
        public virtual void EndUpdate() => gridControl?.EndUpdate();
    }

    /// <summary>A view with columns: holds the rows read from the grid's data source.</summary>
    public abstract class ColumnView : BaseView
    {
        /// <summary>One line of the view: a data row (index into the source list) or a group row.</summary>
        internal class ViewRow
        {
            public int SourceIndex = -1;         // data row: index in the source list
            public int GroupLevel = -1;          // group row: level (0 = outermost)
            public GridColumn GroupColumn;
            public object GroupValue;
            public int FirstDataRow;             // group row: first data row handle under it
            public int DataRowCount;             // group row: number of data rows under it
            public int Handle;                   // data rows: 0.., group rows: -1, -2, ...
            public bool IsGroup => GroupLevel >= 0;
        }

        protected IList sourceList = new object[0];
        protected PropertyDescriptorCollection sourceProperties = new PropertyDescriptorCollection(null);
        internal List<int> dataRows = new List<int>();           // row handle -> source index
        internal List<ViewRow> lines = new List<ViewRow>();      // what is shown, in order
        internal Dictionary<int, ViewRow> groupRows = new Dictionary<int, ViewRow>();
        /// <summary>Groups the user or the code expanded or collapsed, by the path of their values.</summary>
        internal Dictionary<string, bool> groupExpanded = new Dictionary<string, bool>();
        /// <summary>Set by ExpandAllGroups/CollapseAllGroups; else groups open as AutoExpandAllGroups says.</summary>
        internal bool? allGroupsExpanded;
        internal virtual bool GroupsExpandedByDefault => false;

        internal bool IsGroupExpanded(string path) => groupExpanded.TryGetValue(path, out var v) ? v : allGroupsExpanded ?? GroupsExpandedByDefault;
        private readonly Dictionary<(int, string), object> unboundValues = new Dictionary<(int, string), object>();

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo => new GridColumnSortInfoCollection(this);

        public GridColumn FocusedColumn { get; set; }

        public bool ActiveFilterEnabled { get; set; } = true;
        public string FindFilterText { get; set; } = "";

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler RowCountChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>Number of data rows that pass the filter.</summary>
        public override int RowCount => dataRows.Count;
        public int DataRowCount => dataRows.Count;

        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (rowHandle < 0 && groupRows.TryGetValue(rowHandle, out var g)) rowHandle = g.FirstDataRow;
            return rowHandle >= 0 && rowHandle < dataRows.Count ? dataRows[rowHandle] : -1;
        }

        public int GetRowHandle(int dataSourceIndex) { int h = dataRows.IndexOf(dataSourceIndex); return h < 0 ? GridControl.InvalidRowHandle : h; }

        public bool IsValidRowHandle(int rowHandle) => (rowHandle >= 0 && rowHandle < dataRows.Count) || groupRows.ContainsKey(rowHandle);

        /// <summary>The object behind a row; for a group row, the first data row under it.</summary>
        public override object GetRow(int rowHandle)
        {
            // Unlike DevExpress, where GetRow on a group row handle gives null, this stub gives
            // the object of the first data row under that group.
            int i = GetDataSourceRowIndex(rowHandle);
            return i >= 0 && i < sourceList.Count ? sourceList[i] : null;
        }

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            if (groupRows.TryGetValue(rowHandle, out var g) && g.GroupColumn == column) return g.GroupValue;
            return GetListValue(GetDataSourceRowIndex(rowHandle), column);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var col = Columns.ColumnByFieldName(fieldName);
            if (col != null) return GetRowCellValue(rowHandle, col);
            int i = GetDataSourceRowIndex(rowHandle);
            var pd = sourceProperties.Find(fieldName, true);
            return i >= 0 && pd != null ? pd.GetValue(sourceList[i]) : null;
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);

        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0 || column == null) return;
            var pd = column.FieldName == null ? null : sourceProperties.Find(column.FieldName, true);
            if (pd != null && !pd.IsReadOnly)
                pd.SetValue(sourceList[i], value is DBNull ? null : ConvertValue(value, pd.PropertyType));
            else
            {
                unboundValues[(i, column.FieldName ?? column.Name)] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, i, value, false, sourceList[i]));
            }
            OnCellValueChanged(rowHandle, column, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        private static object ConvertValue(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            try { return t.IsEnum ? Enum.ToObject(t, value) : Convert.ChangeType(value, t); } catch { return value; }
        }

        internal void OnCellValueChanged(int rowHandle, GridColumn column, object value)
        {
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RefreshRow(rowHandle);
        }


        internal object GetListValue(int sourceIndex, GridColumn column)
        {
            if (sourceIndex < 0 || sourceIndex >= sourceList.Count) return null;
            var row = sourceList[sourceIndex];
            // A column whose field name names a field of the source shows that field, whatever its unbound type.
            var pd = string.IsNullOrEmpty(column.FieldName) ? null : sourceProperties.Find(column.FieldName, true);
            if (pd != null) return pd.GetValue(row);
            if (row is System.Data.DataRowView drv && !string.IsNullOrEmpty(column.FieldName) && drv.Row.Table.Columns.Contains(column.FieldName)) return drv[column.FieldName];
            // Unbound column: the value kept for it, else the one the handler supplies.
            unboundValues.TryGetValue((sourceIndex, column.FieldName ?? column.Name), out var value);
            if (CustomUnboundColumnData != null)
            {
                var e = new CustomColumnDataEventArgs(column, sourceIndex, value, true, row);
                CustomUnboundColumnData(this, e);
                value = e.Value;
            }
            return value;
        }

        internal string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return "";
            // The column's own display format comes before its in-place editor's.
            bool columnFormat = column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString) && value is IFormattable;
            string text = column.ColumnEdit != null && !columnFormat ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (column.ColumnEdit == null && value is bool) text = value.ToString();
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, GetDataSourceRowIndex(rowHandle), rowHandle);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        // ---- focus and selection, kept by the GridView over its DataGridView ----
        public abstract int FocusedRowHandle { get; set; }
        public abstract int[] GetSelectedRows();
        public abstract void SelectRow(int rowHandle);
        public abstract void UnselectRow(int rowHandle);
        public abstract bool IsRowSelected(int rowHandle);
        public abstract void ClearSelection();
        public abstract void SelectAll();
        protected abstract void RefreshRow(int rowHandle);
        public int SelectedRowsCount => GetSelectedRows().Length;

        protected void RaiseFocusedRowChanged(int prev, int focused) => FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        protected void RaiseSelectionChanged(DevExpress.Data.SelectionChangedEventArgs e) => SelectionChanged?.Invoke(this, e);
        protected void RaiseRowCountChanged() => RowCountChanged?.Invoke(this, EventArgs.Empty);
        internal void RaiseColumnFilterChanged() => ColumnFilterChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Reads the data source, filters, sorts and groups its rows.</summary>
        internal void ReadSource()
        {
            var grid = GridControl;
            object ds = grid?.DataSource;
            sourceList = ds == null ? new object[0] : DevExpress.Data.ListSource.GetList(ds, grid.DataMember);
            WatchList(sourceList as IBindingList);
            sourceProperties = DevExpress.Data.ListSource.GetItemProperties(sourceList);
            unboundValues.Clear();
            BuildRows(true);
            IsLoaded = true;
        }

        private IBindingList watched;
        private bool refreshQueued;

        /// <summary>A binding list that changes (rows added, removed or edited) is shown again.</summary>
        private void WatchList(IBindingList list)
        {
            if (ReferenceEquals(watched, list)) return;
            if (watched != null) watched.ListChanged -= Watched_ListChanged;
            watched = list;
            if (watched != null) watched.ListChanged += Watched_ListChanged;
        }

        private void Watched_ListChanged(object sender, ListChangedEventArgs e)
        {
            var grid = GridControl;
            if (grid == null || refreshQueued || grid.IsUpdateLocked) return;
            if (!grid.IsHandleCreated) { grid.RefreshDataSource(); return; }
            // This stub rebuilds the rows on a later pass of the message loop, so code that reads
            // the view right after changing the list still sees the old rows. The DevExpress data
            // controller updates on the ListChanged event itself.
            refreshQueued = true;
            grid.BeginInvoke(new Action(() => { refreshQueued = false; grid.RefreshDataSource(); }));
        }

        /// <summary>Rows again; the row count event also follows a binding (as the real grid's does).</summary>
        internal void BuildRows(bool bound = false)
        {
            int oldCount = dataRows.Count;
            var rows = new List<int>();
            var filters = Columns.Where(c => !string.IsNullOrEmpty(c.FilterText)).ToList();
            for (int i = 0; i < sourceList.Count; i++)
            {
                if (ActiveFilterEnabled && filters.Count > 0 && !filters.All(c => RowPassesColumnFilter(i, c))) continue;
                if (!string.IsNullOrEmpty(FindFilterText) && !Columns.Where(c => c.Visible).Any(c => (DisplayTextOfSource(i, c) ?? "").IndexOf(FindFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0)) continue;
                rows.Add(i);
            }
            var groupCols = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            var sortCols = groupCols.Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != DevExpress.Data.ColumnSortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex)).ToList();
            if (sortCols.Count > 0)
            {
                var keys = rows.ToDictionary(r => r, r => sortCols.Select(c => SortKey(r, c)).ToArray());
                var comparer = Comparer<object>.Create(CompareValues);
                rows.Sort((a, b) =>
                {
                    for (int k = 0; k < sortCols.Count; k++)
                    {
                        int c = comparer.Compare(keys[a][k], keys[b][k]);
                        if (sortCols[k].SortOrder == DevExpress.Data.ColumnSortOrder.Descending) c = -c;
                        if (c != 0) return c;
                    }
                    return a.CompareTo(b);
                });
            }
            dataRows = rows;
            lines = new List<ViewRow>();
            groupRows.Clear();
            int nextGroupHandle = -1;
            AddLines(0, rows.Count, 0, groupCols, "", ref nextGroupHandle);
            if (bound || oldCount != dataRows.Count) RaiseRowCountChanged();
        }

        private void AddLines(int from, int to, int level, List<GridColumn> groupCols, string path, ref int nextGroupHandle)
        {
            if (level >= groupCols.Count)
            {
                for (int h = from; h < to; h++) lines.Add(new ViewRow { SourceIndex = dataRows[h], Handle = h });
                return;
            }
            var col = groupCols[level];
            int start = from;
            while (start < to)
            {
                object key = GetListValue(dataRows[start], col);
                int end = start + 1;
                while (end < to && CompareValues(GetListValue(dataRows[end], col), key) == 0) end++;
                var g = new ViewRow { GroupLevel = level, GroupColumn = col, GroupValue = key, FirstDataRow = start, DataRowCount = end - start, Handle = nextGroupHandle-- };
                groupRows[g.Handle] = g;
                lines.Add(g);
                string gpath = path + "/" + Convert.ToString(key);
                if (IsGroupExpanded(gpath)) AddLines(start, end, level + 1, groupCols, gpath, ref nextGroupHandle);
                start = end;
            }
        }

        internal string GroupPath(ViewRow g)
        {
            // the path of a group row: the values of its group and of the groups above it
            var sb = new StringBuilder();
            var groupCols = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            for (int l = 0; l <= g.GroupLevel; l++) sb.Append('/').Append(Convert.ToString(GetListValue(dataRows[g.FirstDataRow], groupCols[l])));
            return sb.ToString();
        }

        private object SortKey(int sourceIndex, GridColumn c)
        {
            object v = GetListValue(sourceIndex, c);
            return c.SortMode == ColumnSortMode.DisplayText ? (object)DisplayTextOfSource(sourceIndex, c) : v;
        }

        private string DisplayTextOfSource(int sourceIndex, GridColumn c)
        {
            object v = GetListValue(sourceIndex, c);
            return c.ColumnEdit != null ? c.ColumnEdit.GetDisplayText(v) : c.DisplayFormat.GetDisplayText(v);
        }

        private bool RowPassesColumnFilter(int sourceIndex, GridColumn c)
        {
            string text = DisplayTextOfSource(sourceIndex, c) ?? "";
            return text.IndexOf(c.FilterText, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        internal static int CompareValues(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        internal Type ColumnTypeOf(GridColumn column)
        {
            var pd = column.FieldName == null ? null : sourceProperties.Find(column.FieldName, true);
            return pd?.PropertyType ?? typeof(object);
        }

        internal virtual void BestFitColumn(GridColumn c) { }

        public void ClearSorting()
        {
            foreach (var c in Columns) { c.sortOrder = DevExpress.Data.ColumnSortOrder.None; c.sortIndex = -1; }
            OnSortChanged();
        }

        public void ClearGrouping()
        {
            foreach (var c in Columns) c.groupIndex = -1;
            OnSortChanged();
        }

        public void BeginSort() => GridControl?.BeginUpdate();
        public void EndSort() => GridControl?.EndUpdate();

        internal virtual void OnSortChanged()
        {
            if (GridControl == null || GridControl.IsUpdateLocked) return;
            LoadData();
        }

        internal virtual void OnColumnsChanged() => OnSortChanged();

        /// <summary>Finds the first row whose value in the field equals the given value.</summary>
        public int LocateByValue(string fieldName, object value, params object[] unused)
        {
            // The extra arguments are ignored and the search always runs synchronously. In
            // DevExpress they are callbacks that run when an asynchronous search completes.
            var col = Columns.ColumnByFieldName(fieldName);
            for (int h = 0; h < dataRows.Count; h++)
            {
                object v = col != null ? GetRowCellValue(h, col) : GetRowCellValue(h, fieldName);
                if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) return h;
            }
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int h = Math.Max(0, startRowHandle); h < dataRows.Count; h++)
                if (Equals(GetRowCellValue(h, column), value)) return h;
            return GridControl.InvalidRowHandle;
        }

        public int FindRow(object row)
        {
            for (int h = 0; h < dataRows.Count; h++) if (Equals(sourceList[dataRows[h]], row)) return h;
            return GridControl.InvalidRowHandle;
        }

        public void DeleteRow(int rowHandle)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0 || sourceList.IsReadOnly || sourceList.IsFixedSize) return;
            sourceList.RemoveAt(i);
            LoadData();
        }

        public virtual bool PostEditor() => true;
        public virtual void CloseEditor() { }
        public virtual void ShowEditor() { }
        public virtual void HideEditor() { }

        internal override void ExportToText(string path, string separator)
        {
            var cols = Columns.VisibleColumns;
            using (var w = new StreamWriter(path, false, Encoding.UTF8))
            {
                w.WriteLine(string.Join(separator, cols.Select(c => c.GetCaption())));
                for (int h = 0; h < RowCount; h++)
                    w.WriteLine(string.Join(separator, cols.Select(c => GetRowCellDisplayText(h, c))));
            }
        }
    }
}
