// Stand-in for the DevExpress grid event arguments and delegates (row and cell clicks, custom
// draw, focused row, row style, display text, cell edit) and for GridHitInfo.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        public static DXMouseEventArgs GetMouseArgs(Control control, EventArgs e)
        {
            if (e is MouseEventArgs m) return GetMouseArgs(m);
            var p = control.PointToClient(Control.MousePosition);
            return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex, int rowHandle)
        { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; RowHandle = rowHandle; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        public int RowHandle { get; }
        public bool IsForGroupRow => RowHandle < 0;
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        private GraphicsCache cache;
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance) { Graphics = graphics; Bounds = bounds; Appearance = appearance; }
        public Graphics Graphics { get; }
        public GraphicsCache Cache => cache ?? (cache = new GraphicsCache(Graphics));
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
        internal Action DefaultDrawAction;
        internal bool DefaultDrawn;

        /// <summary>Draws the element as the grid would, before the handler draws over it.</summary>
        public void DefaultDraw()
        {
            // DefaultDraw draws at most once per args object, and only through DefaultDrawAction.
            // With no action assigned, it draws nothing in this stub, unlike DevExpress, whose
            // DefaultDraw paints the element's standard look itself.
            if (DefaultDrawn) return;
            DefaultDrawn = true;
            DefaultDrawAction?.Invoke();
        }
    }

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(graphics, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }

    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(Graphics graphics, Rectangle bounds, object info, int rowHandle, object painter)
            : base(graphics, bounds, (info as GridGroupRowInfo)?.Appearance ?? new AppearanceObject()) { Info = info; RowHandle = rowHandle; Painter = painter; }
        public object Info { get; }
        public int RowHandle { get; }
        public object Painter { get; }
    }

    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow) { RowHandle = rowHandle; Allow = allow; }
        public int RowHandle { get; }
        public bool Allow { get; set; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetData, object row)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetData; Row = row; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Row { get; }
    }


    public class CellToolTipInfo
    {
        public CellToolTipInfo(int rowHandle, GridColumn column, object obj) { RowHandle = rowHandle; Column = column; Object = obj; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Object { get; }
        public override bool Equals(object obj) => obj is CellToolTipInfo o && o.RowHandle == RowHandle && o.Column == Column && Equals(o.Object, Object);
        public override int GetHashCode() => RowHandle ^ (Column?.GetHashCode() ?? 0);
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>The object a grid tooltip belongs to: a view and a cell of it.</summary>
    public class GridToolTipInfo
    {
        public GridToolTipInfo(DevExpress.XtraGrid.Views.Base.BaseView view, object obj) { View = view; Object = obj; }
        public DevExpress.XtraGrid.Views.Base.BaseView View { get; }
        public object Object { get; }
        public override bool Equals(object obj) => obj is GridToolTipInfo o && o.View == View && Equals(o.Object, Object);
        public override int GetHashCode() => (View?.GetHashCode() ?? 0) ^ (Object?.GetHashCode() ?? 0);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    [Flags]
    public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, GridFocused = 4, Dirty = 8 }


    public class RowCellClickEventArgs : DXMouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { RowHandle = rowHandle; Appearance = appearance; State = state; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
        public bool HighPriority { get; set; }
    }


    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }



}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None, Column, ColumnEdge, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, RowEdge,
        EmptyRow, GroupPanel, GroupPanelColumn, Footer, VScrollBar, HScrollBar, FilterPanel, RowPreview, RowDetail
    }

    public class GridHitInfo
    {
        public GridHitInfo() { }
        public Point HitPoint { get; set; }
        public DevExpress.XtraGrid.Views.Base.BaseView View { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; } = GridHitTest.None;
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowGroupButton || HitTest == GridHitTest.Row;
        public bool InRowCell => HitTest == GridHitTest.RowCell && RowHandle >= 0;
        public bool InGroupRow => HitTest == GridHitTest.RowGroupButton || (InRow && RowHandle < 0 && RowHandle > GridControl.AutoFilterRowHandle);
        public bool InGroupColumn => HitTest == GridHitTest.GroupPanelColumn;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel || HitTest == GridHitTest.ColumnEdge;
        public bool InFilterPanel => HitTest == GridHitTest.FilterPanel;
        public bool InGroupPanel => HitTest == GridHitTest.GroupPanel;
        public bool IsValid => HitTest != GridHitTest.None;
    }

    /// <summary>What a group row shows; handed to CustomDrawGroupRow handlers.</summary>
    public class GridGroupRowInfo
    {
        internal GridGroupRowInfo(GridView view, Base.ColumnView.ViewRow line, Rectangle bounds, Graphics graphics, string groupText)
        {
            View = view; Bounds = bounds; Graphics = graphics; GroupText = groupText;
            Column = line.GroupColumn; RowHandle = line.Handle; Level = line.GroupLevel; EditValue = line.GroupValue;
            GroupValueText = line.GroupColumn.ColumnEdit != null ? line.GroupColumn.ColumnEdit.GetDisplayText(line.GroupValue) : line.GroupColumn.DisplayFormat.GetDisplayText(line.GroupValue);
            int indent = 16 * Level;
            ButtonBounds = new Rectangle(bounds.X + indent + 4, bounds.Y + (bounds.Height - 9) / 2, 9, 9);
            Appearance = new AppearanceObject();
            Appearance.Assign(view.Appearance.GroupRow);
        }
        public GridView View { get; }
        public Graphics Graphics { get; }
        public GraphicsCache Cache => new GraphicsCache(Graphics);
        public Rectangle Bounds { get; }
        public Rectangle DataBounds => Bounds;
        public Rectangle ButtonBounds { get; set; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public int Level { get; }
        public object EditValue { get; }
        public string GroupText { get; set; }
        public string GroupValueText { get; set; }
        public bool Expanded { get; set; }
        public bool Selected { get; set; }
        public AppearanceObject Appearance { get; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public class GridGroupRowPainter
    {
        public GridElementsPainter ElementsPainter { get; } = new GridElementsPainter();
    }

    public class GridElementsPainter
    {
        public GridGroupRowElementPainter GroupRow { get; } = new GridGroupRowElementPainter();
    }

    /// <summary>Draws the parts of a group row: background, expand button and text.</summary>
    public class GridGroupRowElementPainter
    {
        public void DrawGroupRowBackground(object info) => DrawGroupRowBackground((GridGroupRowInfo)info);
        public void DrawGroupRowMoreRowsIcon(object info) { }
        public void DrawObject(object info) => DrawObjectCore((GridGroupRowInfo)info);

        internal static void DrawGroupRowBackground(GridGroupRowInfo info)
        {
            // The group row background here is either the highlight colour, the appearance back
            // colour or a fixed RGB value, with a fixed-colour bottom line, whereas DevExpress
            // draws group rows from the active skin.
            var back = info.Selected ? SystemColors.Highlight : info.Appearance.Options.UseBackColor && !info.Appearance.BackColor.IsEmpty ? info.Appearance.BackColor : Color.FromArgb(225, 232, 245);
            using (var b = new SolidBrush(back)) info.Graphics.FillRectangle(b, info.Bounds);
            using (var p = new Pen(Color.FromArgb(180, 190, 210))) info.Graphics.DrawLine(p, info.Bounds.Left, info.Bounds.Bottom - 1, info.Bounds.Right, info.Bounds.Bottom - 1);
        }

        internal static void DrawObjectCore(GridGroupRowInfo info)
        {
            var g = info.Graphics;
            var r = info.ButtonBounds;
            g.FillRectangle(Brushes.White, r);
            g.DrawRectangle(Pens.Gray, r);
            g.DrawLine(Pens.Black, r.Left + 2, r.Top + r.Height / 2, r.Right - 2, r.Top + r.Height / 2);
            if (!info.Expanded) g.DrawLine(Pens.Black, r.Left + r.Width / 2, r.Top + 2, r.Left + r.Width / 2, r.Bottom - 2);
            var textBounds = new Rectangle(r.Right + 6, info.Bounds.Top, Math.Max(0, info.Bounds.Right - r.Right - 6), info.Bounds.Height);
            var fore = info.Selected ? SystemColors.HighlightText : info.Appearance.Options.UseForeColor && !info.Appearance.ForeColor.IsEmpty ? info.Appearance.ForeColor : SystemColors.ControlText;
            using (var f = new Font(info.Appearance.Font, FontStyle.Bold))
            using (var b = new SolidBrush(fore))
            using (var sf = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter })
                g.DrawString(info.GroupText ?? "", f, b, textBounds, sf);
        }
    }
}
