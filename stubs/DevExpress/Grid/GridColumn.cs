// Stand-in for DevExpress.XtraGrid.Columns.GridColumn and its collection: a column of a grid view
// (field, caption, visible position, width, sort, group, filter, in-place editor).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        internal ColumnView view;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        internal ColumnSortOrder sortOrder = ColumnSortOrder.None;
        internal int sortIndex = -1;
        internal int groupIndex = -1;
        private string caption;
        private string filterText;
        private RepositoryItem columnEdit;

        public GridColumn() { }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public object Tag { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public string ToolTip { get; set; }
        public int AbsoluteIndex => view == null ? -1 : view.Columns.IndexOf(this);
        public ColumnView View => view;

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = view == null ? 0 : view.Columns.Count(c => c.visible && c != this);
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int ImageIndex { get; set; } = -1;
        public System.Drawing.Image Image { get; set; }
        public ColumnImageOptions ImageOptions { get; } = new ColumnImageOptions();

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set { sortOrder = value; if (value != ColumnSortOrder.None && sortIndex < 0) sortIndex = view == null ? 0 : view.Columns.Count(c => c.sortIndex >= 0); if (value == ColumnSortOrder.None) sortIndex = -1; view?.OnSortChanged(); }
        }

        public int SortIndex
        {
            get => sortIndex;
            set { sortIndex = value; if (value < 0) sortOrder = ColumnSortOrder.None; else if (sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending; view?.OnSortChanged(); }
        }

        public int GroupIndex
        {
            get => groupIndex;
            set { groupIndex = value; view?.OnSortChanged(); }
        }

        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public UnboundColumnType UnboundType { get; set; } = UnboundColumnType.Bound;
        public Type ColumnType => view == null ? typeof(object) : view.ColumnTypeOf(this);

        /// <summary>Text a row's display text must contain to pass the column's filter (auto filter row).</summary>
        public string FilterText
        {
            get => filterText;
            set { filterText = value; }
        }

        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        /// <summary>
        /// Gives only the editor set through ColumnEdit, so it is null for a column without one.
        /// The real grid returns the default editor it uses for such a column.
        /// </summary>
        public RepositoryItem RealColumnEdit => columnEdit;

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public FixedStyle Fixed { get; set; }

        public string GetCaption() => string.IsNullOrEmpty(caption) ? (FieldName ?? Name ?? "") : caption;

        public void BestFit() => view?.BestFitColumn(this);

        private void Changed() => view?.OnColumnsChanged();

        public override string ToString() => GetCaption();
    }

    public enum FixedStyle { None, Left, Right }

    public class ColumnImageOptions
    {
        public System.Drawing.Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public System.Drawing.StringAlignment Alignment { get; set; }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public FilterPopupMode FilterPopupMode { get; set; }
    }

    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public new void Add(GridColumn column)
        {
            if (column == null || Contains(column)) return;
            column.view = view;
            base.Add(column);
            view.OnColumnsChanged();
        }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        public GridColumn AddVisible(string fieldName)
        {
            var c = AddField(fieldName);
            c.Visible = true;
            return c;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = AddVisible(fieldName);
            c.Caption = caption;
            return c;
        }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (var c in columns) { if (c == null || Contains(c)) continue; c.view = view; base.Add(c); }
            view.OnColumnsChanged();
        }

        public new bool Remove(GridColumn column)
        {
            bool r = base.Remove(column);
            if (r) { column.view = null; view.OnColumnsChanged(); }
            return r;
        }

        public new void Clear()
        {
            foreach (var c in this) c.view = null;
            base.Clear();
            view.OnColumnsChanged();
        }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal));
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        /// <summary>The visible columns, left to right.</summary>
        public List<GridColumn> VisibleColumns => this.Where(c => c.Visible && c.GroupIndex < 0).OrderBy(c => c.VisibleIndex).ThenBy(c => IndexOf(c)).ToList();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection
    {
        private readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            int i = view.Columns.Count(c => c.sortIndex >= 0);
            foreach (var info in infos) { info.Column.sortOrder = info.SortOrder; info.Column.sortIndex = i++; }
            view.OnSortChanged();
        }

        public void Add(GridColumnSortInfo info) => AddRange(new[] { info });
        public void Clear() => view.ClearSorting();
        public int Count => view.Columns.Count(c => c.sortIndex >= 0);
        public int GroupCount => view.Columns.Count(c => c.groupIndex >= 0);
    }

    public class GridColumnSummaryItemCollection : List<GridSummaryItem>
    {
        public new void AddRange(IEnumerable<GridSummaryItem> items) => base.AddRange(items);
    }
}

namespace DevExpress.XtraGrid
{
    public enum SummaryItemType { None, Sum, Min, Max, Count, Average, Custom }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
    }
}
