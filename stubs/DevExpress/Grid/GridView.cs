// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView: shows the view's rows in the grid
// control's DataGridView (virtual mode), paints cells by their in-place editor, raises the
// row, cell, focus, selection and custom-draw events, sorts on header clicks, filters through an
// auto filter row and shows group rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private DataGridView dgv;
        private List<GridColumn> shownColumns = new List<GridColumn>();
        private int lastFocusedHandle = GridControl.InvalidRowHandle;
        private bool loading;

        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int RowHeight { get; set; } = -1;
        public int ViewCaptionHeight { get; set; } = -1;
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";

        public event RowCellClickEventHandler RowCellClick;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event RowStyleEventHandler RowStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event RowEventHandler GroupRowCollapsed;
        public event RowEventHandler GroupRowExpanded;
        public event EventHandler EndGrouping;

        // ----------------------------------------------------------------- wiring
        protected override void OnAttached()
        {
            dgv = GridControl.Grid;
            dgv.VirtualMode = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgv.RowHeadersWidth = 24;
            dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.ColumnHeadersHeight = 24;
            dgv.CellValueNeeded += Dgv_CellValueNeeded;
            dgv.CellValuePushed += Dgv_CellValuePushed;
            dgv.CellPainting += Dgv_CellPainting;
            dgv.RowPrePaint += Dgv_RowPrePaint;
            dgv.RowPostPaint += Dgv_RowPostPaint;
            dgv.CellMouseClick += Dgv_CellMouseClick;
            dgv.CellMouseDoubleClick += Dgv_CellMouseDoubleClick;
            dgv.CellBeginEdit += Dgv_CellBeginEdit;
            dgv.CurrentCellChanged += Dgv_CurrentCellChanged;
            dgv.SelectionChanged += Dgv_SelectionChanged;
            dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
            dgv.ColumnWidthChanged += Dgv_ColumnWidthChanged;
            dgv.DataError += (s, e) => e.ThrowException = false;
            dgv.Paint += Dgv_Paint;
            dgv.MouseDown += Dgv_MouseDown;
            dgv.MouseMove += (s, e) => RaiseMouseMove(e);
            dgv.MouseEnter += (s, e) => RaiseMouseEnter(e);
            dgv.MouseLeave += (s, e) => RaiseMouseLeave(e);
            dgv.Click += (s, e) => RaiseClick(e);
            dgv.DoubleClick += (s, e) => RaiseDoubleClick(e);
            dgv.KeyDown += Dgv_KeyDown;
            if (dgv is GridControl.GridDataGridView gdv) gdv.MouseDownFirst = CheckBoxSelectorMouseDown;
            dgv.KeyPress += (s, e) => RaiseKeyPress(e);
            dgv.GotFocus += (s, e) => RaiseGotFocus(e);
            if (GridControl.DataSource != null) LoadData();
        }

        protected override void OnDetached()
        {
            if (dgv == null) return;
            dgv.CellValueNeeded -= Dgv_CellValueNeeded;
            dgv.CellValuePushed -= Dgv_CellValuePushed;
            dgv.CellPainting -= Dgv_CellPainting;
            dgv.RowPrePaint -= Dgv_RowPrePaint;
            dgv.RowPostPaint -= Dgv_RowPostPaint;
            dgv.CellMouseClick -= Dgv_CellMouseClick;
            dgv.CellMouseDoubleClick -= Dgv_CellMouseDoubleClick;
            dgv.CellBeginEdit -= Dgv_CellBeginEdit;
            dgv.CurrentCellChanged -= Dgv_CurrentCellChanged;
            dgv.SelectionChanged -= Dgv_SelectionChanged;
            dgv.ColumnHeaderMouseClick -= Dgv_ColumnHeaderMouseClick;
            dgv.Paint -= Dgv_Paint;
            dgv = null;
        }

        private bool ShowFilterRow => OptionsView.ShowAutoFilterRow;
        private int FirstLineRow => ShowFilterRow ? 1 : 0;

        internal override void LoadData()
        {
            if (dgv == null) return;
            object focused = GetFocusedRow();
            loading = true;
            try
            {
                if (dgv.IsCurrentCellInEditMode) dgv.CancelEdit();
                ReadSource();
                if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
                BuildGridColumns();
                FillRows();
            }
            finally { loading = false; }
            int h = focused == null ? GridControl.InvalidRowHandle : FindRow(focused);
            if (h == GridControl.InvalidRowHandle && RowCount > 0) h = lines.Count > 0 ? lines[0].Handle : 0;
            SetFocus(h, true);
        }

        /// <summary>Lines of the DataGridView again, after the rows were filtered, sorted or grouped.</summary>
        private void FillRows()
        {
            ApplyViewOptions();
            dgv.RowCount = 0;
            // A grid without columns holds no rows (they could not be shown).
            dgv.RowCount = dgv.ColumnCount == 0 ? 0 : lines.Count + FirstLineRow;
            if (ShowFilterRow && dgv.RowCount > 0) dgv.Rows[0].Frozen = true;
            dgv.Invalidate();
        }

        internal override void OnSortChanged()
        {
            if (dgv == null || GridControl == null || GridControl.IsUpdateLocked || loading) return;
            object focused = GetFocusedRow();
            loading = true;
            try
            {
                BuildRows();
                BuildGridColumns();
                FillRows();
            }
            finally { loading = false; }
            int h = focused == null ? GridControl.InvalidRowHandle : FindRow(focused);
            SetFocus(h == GridControl.InvalidRowHandle && RowCount > 0 ? 0 : h, true);
            if (GroupCount > 0) EndGrouping?.Invoke(this, EventArgs.Empty);
        }

        internal override void OnColumnsChanged()
        {
            if (dgv == null || GridControl == null || GridControl.IsUpdateLocked || loading || !IsLoaded) return;
            OnSortChanged();
        }

        public void PopulateColumns()
        {
            int i = 0;
            foreach (PropertyDescriptor pd in sourceProperties)
            {
                if (!pd.IsBrowsable) continue;
                var c = new GridColumn { FieldName = pd.Name, Name = "col" + pd.Name, Caption = pd.DisplayName };
                c.view = this;
                Columns.Insert(Columns.Count, c);
                c.VisibleIndex = i++;
            }
        }

        private void BuildGridColumns()
        {
            var wanted = Columns.VisibleColumns;
            if (wanted.SequenceEqual(shownColumns) && dgv.ColumnCount == wanted.Count)
            {
                for (int i = 0; i < wanted.Count; i++) UpdateGridColumn(dgv.Columns[i], wanted[i]);
                ApplyViewOptions();
                return;
            }
            shownColumns = wanted;
            dgv.Columns.Clear();
            foreach (var c in wanted)
            {
                var gc = new DataGridViewTextBoxColumn { Name = c.Name ?? c.FieldName, SortMode = DataGridViewColumnSortMode.Programmatic };
                UpdateGridColumn(gc, c);
                dgv.Columns.Add(gc);
            }
        }

        /// <summary>The view options that the DataGridView itself carries.</summary>
        private void ApplyViewOptions()
        {
            dgv.RowHeadersVisible = OptionsView.ShowIndicator;
            dgv.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            dgv.MultiSelect = OptionsSelection.MultiSelect;
            var sizing = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (dgv.AutoSizeColumnsMode != sizing) dgv.AutoSizeColumnsMode = sizing;
            dgv.CellBorderStyle = OptionsView.ShowVerticalLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal;
        }

        private void UpdateGridColumn(DataGridViewColumn gc, GridColumn c)
        {
            gc.HeaderText = c.GetCaption();
            gc.ToolTipText = c.ToolTip;
            if (OptionsView.ColumnAutoWidth) gc.FillWeight = Math.Max(1, c.Width);
            else gc.Width = Math.Max(5, c.Width);
            // A column the auto filter row filters takes text there; its data cells stay closed (Dgv_CellBeginEdit).
            gc.ReadOnly = !CanEdit(c) && !(ShowFilterRow && c.OptionsFilter.AllowAutoFilter && c.OptionsFilter.AllowFilter);
            gc.Frozen = c.Fixed == FixedStyle.Left;
            gc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            var ha = c.AppearanceCell.TextOptions.HAlignment;
            gc.DefaultCellStyle.Alignment = ha == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : ha == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            var hh = c.AppearanceHeader.TextOptions.HAlignment;
            gc.HeaderCell.Style.Alignment = hh == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : hh == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        private bool CanEdit(GridColumn c) => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly;

        private void Dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (loading || OptionsView.ColumnAutoWidth) return;
            int i = e.Column.Index;
            if (i >= 0 && i < shownColumns.Count) shownColumns[i].Width = e.Column.Width;
        }

        // ----------------------------------------------------------------- rows
        private ViewRow LineAt(int gridRow)
        {
            int i = gridRow - FirstLineRow;
            return i >= 0 && i < lines.Count ? lines[i] : null;
        }

        private int GridRowOf(int rowHandle)
        {
            for (int i = 0; i < lines.Count; i++) if (lines[i].Handle == rowHandle) return i + FirstLineRow;
            return -1;
        }

        private GridColumn ColumnAt(int gridColumn) => gridColumn >= 0 && gridColumn < shownColumns.Count ? shownColumns[gridColumn] : null;

        private bool IsFilterRow(int gridRow) => ShowFilterRow && gridRow == 0;

        internal RepositoryItem EditorFor(int rowHandle, GridColumn column)
        {
            var item = column.ColumnEdit;
            if (CustomRowCellEdit != null && rowHandle >= 0)
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
                CustomRowCellEdit(this, e);
                item = e.RepositoryItem;
            }
            return item;
        }

        private void Dgv_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            if (col == null) return;
            if (IsFilterRow(e.RowIndex)) { e.Value = col.FilterText; return; }
            var line = LineAt(e.RowIndex);
            if (line == null || line.IsGroup) { e.Value = null; return; }
            e.Value = GetDisplayText(line.Handle, col, GetListValue(line.SourceIndex, col));
        }

        private void Dgv_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            if (col == null) return;
            if (IsFilterRow(e.RowIndex))
            {
                if ((col.FilterText ?? "") == ((e.Value as string) ?? "")) return;
                col.FilterText = e.Value as string;
                dgv.BeginInvoke(new Action(() => { OnSortChanged(); RaiseColumnFilterChanged(); }));
                return;
            }
            var line = LineAt(e.RowIndex);
            if (line == null || line.IsGroup) return;
            // An editor left without a change pushes back the text it showed: nothing to write.
            if (Convert.ToString(e.Value) == GetDisplayText(line.Handle, col, GetListValue(line.SourceIndex, col))) return;
            SetRowCellValue(line.Handle, col, e.Value);
        }

        private void Dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            if (col == null) { e.Cancel = true; return; }
            if (IsFilterRow(e.RowIndex)) { e.Cancel = !col.OptionsFilter.AllowAutoFilter || !col.OptionsFilter.AllowFilter; return; }
            var line = LineAt(e.RowIndex);
            var item = line == null ? null : EditorFor(line.Handle, col);
            e.Cancel = line == null || line.IsGroup || !CanEdit(col) || (item != null && (item.ReadOnly || !(item.IsTextEditor)));
        }

        protected override void RefreshRow(int rowHandle)
        {
            int r = dgv == null ? -1 : GridRowOf(rowHandle);
            if (r >= 0) dgv.InvalidateRow(r);
        }

        public void RefreshRow(int rowHandle, bool unused) => RefreshRow(rowHandle);

        // ----------------------------------------------------------------- painting
        private AppearanceObject RowAppearance(int gridRow, ViewRow line, DataGridViewElementStates state)
        {
            var a = new AppearanceObject();
            a.Assign(Appearance.Row);
            int dataPos = gridRow - FirstLineRow;
            if (OptionsView.EnableAppearanceEvenRow && dataPos % 2 == 0 && Appearance.EvenRow.Options.UseBackColor) a.BackColor = Appearance.EvenRow.BackColor;
            if (OptionsView.EnableAppearanceOddRow && dataPos % 2 == 1 && Appearance.OddRow.Options.UseBackColor) a.BackColor = Appearance.OddRow.BackColor;
            bool selected = (state & DataGridViewElementStates.Selected) != 0;
            bool focused = dgv.CurrentCell != null && dgv.CurrentCell.RowIndex == gridRow;
            bool highPriority = false;
            if (RowStyle != null && line != null && !line.IsGroup)
            {
                var e = new RowStyleEventArgs(line.Handle, a, (selected ? GridRowCellState.Selected : GridRowCellState.Default) | (focused ? GridRowCellState.Focused : GridRowCellState.Default));
                RowStyle(this, e);
                highPriority = e.HighPriority;
            }
            // The selection colours cover the row's own unless the RowStyle handler asked for priority.
            if (selected && !highPriority)
            {
                var sel = !dgv.ContainsFocus && OptionsSelection.EnableAppearanceHideSelection ? Appearance.HideSelectionRow
                        : focused && OptionsSelection.EnableAppearanceFocusedRow ? Appearance.FocusedRow : Appearance.SelectedRow;
                a.BackColor = sel.Options.UseBackColor && !sel.BackColor.IsEmpty ? sel.BackColor : SystemColors.Highlight;
                a.ForeColor = sel.Options.UseForeColor && !sel.ForeColor.IsEmpty ? sel.ForeColor : (sel == Appearance.HideSelectionRow ? SystemColors.ControlText : SystemColors.HighlightText);
            }
            return a;
        }

        private void Dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var line = LineAt(e.RowIndex);
            if (line != null && line.IsGroup) e.PaintParts &= ~(DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground | DataGridViewPaintParts.Border);
        }

        private void Dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var line = LineAt(e.RowIndex);
            if (CheckBoxSelection && line != null && !line.IsGroup && dgv.RowHeadersVisible)
                DrawCheckBox(e.Graphics, new Rectangle(e.RowBounds.X, e.RowBounds.Y, dgv.RowHeadersWidth, e.RowBounds.Height), (e.State & DataGridViewElementStates.Selected) != 0);
            if (line == null || !line.IsGroup) return;
            int left = dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0;
            var bounds = new Rectangle(left, e.RowBounds.Top, Math.Max(e.RowBounds.Width, dgv.DisplayRectangle.Width) - left, e.RowBounds.Height);
            var info = new GridGroupRowInfo(this, line, bounds, e.Graphics, GroupText(line));
            info.Expanded = GetRowExpanded(line.Handle);
            info.Selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var args = new RowObjectCustomDrawEventArgs(e.Graphics, bounds, info, line.Handle, new GridGroupRowPainter());
            CustomDrawGroupRow?.Invoke(this, args);
            if (!args.Handled)
            {
                GridGroupRowElementPainter.DrawGroupRowBackground(info);
                GridGroupRowElementPainter.DrawObjectCore(info);
            }
        }

        private string GroupText(ViewRow line)
        {
            var col = line.GroupColumn;
            string value = col.GroupFormat.FormatType != FormatType.None ? col.GroupFormat.GetDisplayText(line.GroupValue) : col.ColumnEdit != null ? col.ColumnEdit.GetDisplayText(line.GroupValue) : col.DisplayFormat.GetDisplayText(line.GroupValue);
            // Always builds the text as caption, value and data row count in brackets, and the
            // view's GroupFormat pattern is never read. The real grid builds group row text from
            // GroupFormat.
            return string.Format("{0}: {1} ({2})", col.GetCaption(), value, line.DataRowCount);
        }

        private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 && e.ColumnIndex < 0 && CheckBoxSelection && OptionsSelection.ShowCheckBoxSelectorInColumnHeader != DefaultBoolean.False)
            {
                e.PaintBackground(e.CellBounds, false);
                DrawCheckBox(e.Graphics, e.CellBounds, AllDataRowsSelected());
                e.Handled = true;
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0) return;
            var line = LineAt(e.RowIndex);
            if (IsFilterRow(e.RowIndex))
            {
                e.CellStyle.BackColor = Color.FromArgb(245, 245, 245);
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                return;
            }
            if (line == null) return;
            if (line.IsGroup) { e.Handled = true; return; }
            var col = ColumnAt(e.ColumnIndex);
            if (col == null) return;
            var appearance = RowAppearance(e.RowIndex, line, e.State);
            if (col.AppearanceCell.Options.UseBackColor && (e.State & DataGridViewElementStates.Selected) == 0) appearance.BackColor = col.AppearanceCell.BackColor;
            if (col.AppearanceCell.Options.UseForeColor && (e.State & DataGridViewElementStates.Selected) == 0) appearance.ForeColor = col.AppearanceCell.ForeColor;
            if (col.AppearanceCell.Options.UseFont) appearance.Font = col.AppearanceCell.Font;
            appearance.TextOptions.HAlignment = col.AppearanceCell.TextOptions.HAlignment;
            object value = GetListValue(line.SourceIndex, col);
            string text = GetDisplayText(line.Handle, col, value);
            var item = EditorFor(line.Handle, col);
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, line.Handle, col, value, text);
            bool buttons = ButtonsShownIn(line.Handle, col);
            args.DefaultDrawAction = () => PaintCell(e.Graphics, e.CellBounds, args.Appearance, item, value, args.DisplayText, e, buttons);
            CustomDrawCell?.Invoke(this, args);
            if (!args.Handled && !args.DefaultDrawn) args.DefaultDraw();
            e.Handled = true;
        }

        /// <summary>Paints one cell: background, then the value as its editor shows it.</summary>
        /// <summary>Whether a cell shows its editor's buttons: by the column's button mode, else in the
        /// focused cell only.</summary>
        private bool ButtonsShownIn(int rowHandle, GridColumn col)
        {
            switch (col.ShowButtonMode)
            {
                case ShowButtonModeEnum.ShowAlways: return true;
                case ShowButtonModeEnum.ShowForFocusedRow: return rowHandle == FocusedRowHandle;
                case ShowButtonModeEnum.ShowOnlyInEditor: return false;
                default: return rowHandle == FocusedRowHandle && col == FocusedColumn;
            }
        }

        private void PaintCell(Graphics g, Rectangle bounds, AppearanceObject a, RepositoryItem item, object value, string text, DataGridViewCellPaintingEventArgs e, bool buttons = true)
        {
            var back = a.BackColor.IsEmpty ? dgv.DefaultCellStyle.BackColor : a.BackColor;
            using (var b = new SolidBrush(back)) g.FillRectangle(b, bounds);
            using (var p = new Pen(dgv.GridColor))
            {
                if (OptionsView.ShowHorizontalLines) g.DrawLine(p, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                if (OptionsView.ShowVerticalLines) g.DrawLine(p, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            }
            var inner = Rectangle.Inflate(bounds, -2, -1);
            var fore = a.ForeColor.IsEmpty ? dgv.DefaultCellStyle.ForeColor : a.ForeColor;
            if (item is RepositoryItemButtonEdit be && !buttons)
            {
                be.PaintValueWithoutButtons(g, inner, value, text, a.Font, fore, a.TextOptions.HAlignment);
                return;
            }
            if (item != null)
            {
                item.PaintValue(g, inner, value, text, a.Font, fore, a.TextOptions.HAlignment);
                return;
            }
            if (value is Image img)
            {
                RepositoryItem.DrawImageCentered(g, inner, img);
                return;
            }
            using (var sf = a.TextOptions.GetStringFormat())
            using (var b = new SolidBrush(fore))
                g.DrawString(text ?? "", a.Font ?? dgv.Font, b, inner, sf);
        }

        private void Dgv_Paint(object sender, PaintEventArgs e)
        {
            if (CustomDrawEmptyForeground == null || RowCount > 0) return;
            var top = dgv.ColumnHeadersVisible ? dgv.ColumnHeadersHeight : 0;
            if (ShowFilterRow && dgv.RowCount > 0) top += dgv.Rows[0].Height;
            var bounds = new Rectangle(0, top, dgv.Width, dgv.Height - top);
            CustomDrawEmptyForeground(this, new CustomDrawEventArgs(e.Graphics, bounds, new AppearanceObject()));
        }

        private bool CheckBoxSelection => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        /// <summary>In check-box row selection, a click on a row's check box (in the indicator) adds or
        /// removes that row from the selection, and the header's check box selects all or none.</summary>
        private bool CheckBoxSelectorMouseDown(MouseEventArgs e)
        {
            if (!CheckBoxSelection || e.Button != MouseButtons.Left) return false;
            var h = dgv.HitTest(e.X, e.Y);
            if (h.Type == DataGridViewHitTestType.RowHeader)
            {
                var line = LineAt(h.RowIndex);
                if (line == null || line.IsGroup) return false;
                dgv.Rows[h.RowIndex].Selected = !dgv.Rows[h.RowIndex].Selected;
                dgv.InvalidateRow(h.RowIndex);
                return true;
            }
            if (h.Type == DataGridViewHitTestType.TopLeftHeader && OptionsSelection.ShowCheckBoxSelectorInColumnHeader != DefaultBoolean.False)
            {
                bool all = AllDataRowsSelected();
                loading = true;
                try { for (int r = FirstLineRow; r < dgv.RowCount; r++) { var l = LineAt(r); if (l != null) dgv.Rows[r].Selected = !all && !l.IsGroup; } }
                finally { loading = false; }
                dgv.Invalidate();
                RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
                return true;
            }
            return false;
        }

        private bool AllDataRowsSelected()
        {
            bool any = false;
            for (int r = FirstLineRow; r < dgv.RowCount; r++)
            {
                var l = LineAt(r);
                if (l == null || l.IsGroup) continue;
                any = true;
                if (!dgv.Rows[r].Selected) return false;
            }
            return any;
        }

        private static void DrawCheckBox(Graphics g, Rectangle area, bool on)
        {
            var size = CheckBoxRenderer.GetGlyphSize(g, CheckBoxState.UncheckedNormal);
            var p = new Point(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2);
            CheckBoxRenderer.DrawCheckBox(g, p, on ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        // ----------------------------------------------------------------- mouse and keys
        private void Dgv_MouseDown(object sender, MouseEventArgs e)
        {
            userNavigating = true;
            dgv.BeginInvoke(new Action(() => userNavigating = false));
            var hit = CalcHitInfo(e.Location);
            // A right click focuses the row under the mouse, as a context menu acts on it.
            if (e.Button == MouseButtons.Right && hit.InRow && !IsRowSelected(hit.RowHandle))
                SetFocus(hit.RowHandle, true);
            RaiseMouseDown(e);
        }

        private void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var line = LineAt(e.RowIndex);
            if (line == null) return;
            var hit = CalcHitInfo(dgv.PointToClient(Cursor.Position));
            if (line.IsGroup)
            {
                if (e.Button == MouseButtons.Left) SetRowExpanded(line.Handle, !GetRowExpanded(line.Handle));
                return;
            }
            var col = ColumnAt(e.ColumnIndex);
            if (col != null && e.Button == MouseButtons.Left)
            {
                var item = EditorFor(line.Handle, col);
                if (item != null && CanEdit(col) && !item.ReadOnly && item.ToggleOnClick(out var next, GetListValue(line.SourceIndex, col)))
                {
                    SetRowCellValue(line.Handle, col, next);
                }
                else if (item != null)
                {
                    var cellRect = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    item.OnCellClick(this, line.Handle, col, GetListValue(line.SourceIndex, col), new Point(e.X + cellRect.X, e.Y + cellRect.Y), cellRect);
                }
            }
            var args = new RowCellClickEventArgs(new DXMouseEventArgs(e.Button, e.Clicks, hit.HitPoint.X, hit.HitPoint.Y, e.Delta), line.Handle, col, col == null ? null : GetListValue(line.SourceIndex, col));
            if (col != null) RowCellClick?.Invoke(this, args);
        }

        private void Dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var line = LineAt(e.RowIndex);
            if (line == null || line.IsGroup) return;
            var hit = CalcHitInfo(dgv.PointToClient(Cursor.Position));
            var col = ColumnAt(e.ColumnIndex);
            if (col != null) RowCellClick?.Invoke(this, new RowCellClickEventArgs(new DXMouseEventArgs(e.Button, 2, hit.HitPoint.X, hit.HitPoint.Y, e.Delta), line.Handle, col, GetListValue(line.SourceIndex, col)));
        }

        private void Dgv_KeyDown(object sender, KeyEventArgs e)
        {
            userNavigating = true;
            dgv.BeginInvoke(new Action(() => userNavigating = false));
            RaiseKeyDown(e);
            if (e.Handled) return;
            var line = dgv.CurrentCell == null ? null : LineAt(dgv.CurrentCell.RowIndex);
            if (line != null && line.IsGroup && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract))
            {
                SetRowExpanded(line.Handle, e.KeyCode == Keys.Right || e.KeyCode == Keys.Add);
                e.Handled = true;
            }
        }

        private void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            if (col == null || e.Button != MouseButtons.Left) return;
            if (!OptionsCustomization.AllowSort || col.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            // A click only switches between ascending and descending, and Ctrl is not read. The
            // real grid removes the column's sorting on a Ctrl+click.
            var order = col.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            bool keepOthers = (Control.ModifierKeys & Keys.Shift) != 0;
            loading = true;
            if (!keepOthers) foreach (var c in Columns) if (c != col && c.GroupIndex < 0) { c.sortOrder = ColumnSortOrder.None; c.sortIndex = -1; }
            loading = false;
            col.SortOrder = order;
        }

        // ----------------------------------------------------------------- focus and selection
        public override int FocusedRowHandle
        {
            get
            {
                if (dgv == null || dgv.CurrentCell == null || loading) return lastFocusedHandle;
                if (IsFilterRow(dgv.CurrentCell.RowIndex)) return lastFocusedHandle == GridControl.AutoFilterRowHandle ? GridControl.AutoFilterRowHandle : lastFocusedHandle;
                var line = LineAt(dgv.CurrentCell.RowIndex);
                return line == null ? GridControl.InvalidRowHandle : line.Handle;
            }
            set => SetFocus(value, true);
        }

        private void SetFocus(int rowHandle, bool select)
        {
            if (dgv == null) { lastFocusedHandle = rowHandle; return; }
            int r = rowHandle == GridControl.AutoFilterRowHandle && ShowFilterRow ? 0 : GridRowOf(rowHandle);
            if (r < 0 || dgv.ColumnCount == 0)
            {
                if (rowHandle == GridControl.InvalidRowHandle || RowCount == 0)
                {
                    int prev = lastFocusedHandle;
                    try { dgv.CurrentCell = null; } catch (InvalidOperationException) { }
                    dgv.ClearSelection();
                    lastFocusedHandle = GridControl.InvalidRowHandle;
                    if (prev != lastFocusedHandle && !loading) RaiseFocusedRowChanged(prev, lastFocusedHandle);
                }
                return;
            }
            if (rowHandle == GridControl.AutoFilterRowHandle && lastFocusedHandle != rowHandle)
            {
                int prev = lastFocusedHandle;
                lastFocusedHandle = rowHandle;
                try { dgv.CurrentCell = dgv.Rows[0].Cells[Math.Max(0, dgv.CurrentCell?.ColumnIndex ?? 0)]; } catch (InvalidOperationException) { }
                RaiseFocusedRowChanged(prev, rowHandle);
                return;
            }
            int colIndex = dgv.CurrentCell != null ? dgv.CurrentCell.ColumnIndex : 0;
            if (colIndex < 0 || colIndex >= dgv.ColumnCount) colIndex = 0;
            // Mono's scrolling to the cell fails while the grid shows no rows yet (a page not yet laid out).
            try { dgv.CurrentCell = dgv.Rows[r].Cells[colIndex]; } catch (InvalidOperationException) { } catch (ArgumentOutOfRangeException) { }
            if (select && !CheckBoxSelection)
            {
                if (!OptionsSelection.MultiSelect || (Control.ModifierKeys & (Keys.Control | Keys.Shift)) == 0) dgv.ClearSelection();
                dgv.Rows[r].Selected = true;
            }
            CheckFocusChanged();
        }

        private bool userNavigating;

        private void Dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            // The DataGridView puts its current cell on its first line (the auto filter row) when it
            // is shown; only the user moves the focus there.
            if (loading) return;
            if (dgv.CurrentCell != null && IsFilterRow(dgv.CurrentCell.RowIndex) && userNavigating && lastFocusedHandle != GridControl.AutoFilterRowHandle)
            {
                int prev = lastFocusedHandle;
                lastFocusedHandle = GridControl.AutoFilterRowHandle;
                RaiseFocusedRowChanged(prev, lastFocusedHandle);
                return;
            }
            if (dgv.CurrentCell != null && IsFilterRow(dgv.CurrentCell.RowIndex) && lastFocusedHandle != GridControl.AutoFilterRowHandle)
            {
                int keep = lastFocusedHandle;
                if (dgv.IsHandleCreated) dgv.BeginInvoke(new Action(() => { if (dgv != null && dgv.CurrentCell != null && IsFilterRow(dgv.CurrentCell.RowIndex)) SetFocus(IsValidRowHandle(keep) ? keep : lines.Count > 0 ? lines[0].Handle : GridControl.InvalidRowHandle, true); }));
                return;
            }
            CheckFocusChanged();
        }

        private void CheckFocusChanged()
        {
            if (dgv == null || dgv.CurrentCell == null || loading) return;
            int now = FocusedRowHandle;
            if (dgv.CurrentCell.ColumnIndex >= 0) FocusedColumn = ColumnAt(dgv.CurrentCell.ColumnIndex);
            if (now == lastFocusedHandle) return;
            int prev = lastFocusedHandle;
            lastFocusedHandle = now;
            RaiseFocusedRowChanged(prev, now);
        }

        private void Dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (loading) return;
            RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        public override int[] GetSelectedRows()
        {
            if (dgv == null) return new int[0];
            var result = new List<int>();
            foreach (DataGridViewRow r in dgv.SelectedRows)
            {
                var line = LineAt(r.Index);
                if (line != null && !(line.IsGroup && CheckBoxSelection)) result.Add(line.Handle);
            }
            if (result.Count == 0 && !OptionsSelection.MultiSelect && IsValidRowHandle(FocusedRowHandle)) result.Add(FocusedRowHandle);
            return result.OrderBy(h => GridRowOf(h)).ToArray();
        }

        public override void SelectRow(int rowHandle)
        {
            int r = dgv == null ? -1 : GridRowOf(rowHandle);
            if (r < 0) return;
            if (!OptionsSelection.MultiSelect) { SetFocus(rowHandle, true); return; }
            dgv.Rows[r].Selected = true;
        }

        public override void UnselectRow(int rowHandle)
        {
            int r = dgv == null ? -1 : GridRowOf(rowHandle);
            if (r >= 0) dgv.Rows[r].Selected = false;
        }

        public override bool IsRowSelected(int rowHandle)
        {
            int r = dgv == null ? -1 : GridRowOf(rowHandle);
            return r >= 0 && dgv.Rows[r].Selected;
        }

        public override void ClearSelection() => dgv?.ClearSelection();

        public override void SelectAll()
        {
            if (dgv == null) return;
            if (!OptionsSelection.MultiSelect) return;
            loading = true;
            try { dgv.SelectAll(); if (ShowFilterRow && dgv.RowCount > 0) dgv.Rows[0].Selected = false; }
            finally { loading = false; }
            RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        public int TopRowIndex
        {
            get => dgv == null ? 0 : Math.Max(0, dgv.FirstDisplayedScrollingRowIndex - FirstLineRow);
            set { if (dgv != null && value + FirstLineRow < dgv.RowCount && value >= 0) dgv.FirstDisplayedScrollingRowIndex = value + FirstLineRow; }
        }

        public void MakeRowVisible(int rowHandle)
        {
            int r = dgv == null ? -1 : GridRowOf(rowHandle);
            if (r >= 0 && !dgv.Rows[r].Displayed) try { dgv.FirstDisplayedScrollingRowIndex = r; } catch (InvalidOperationException) { }
        }

        public void MakeRowVisible(int rowHandle, bool invalidate) => MakeRowVisible(rowHandle);

        public override bool PostEditor()
        {
            if (dgv != null && dgv.IsCurrentCellInEditMode) return dgv.EndEdit();
            return true;
        }

        public override void CloseEditor() => PostEditor();
        public override void ShowEditor() { if (dgv != null && dgv.CurrentCell != null) dgv.BeginEdit(true); }
        public override void HideEditor() { if (dgv != null && dgv.IsCurrentCellInEditMode) dgv.CancelEdit(); }

        // ----------------------------------------------------------------- groups
        /// <summary>How many columns group the rows; setting it drops the grouping of the columns beyond that count.</summary>
        public int GroupCount
        {
            get => Columns.Count(c => c.GroupIndex >= 0);
            set
            {
                foreach (var c in Columns.Where(c => c.GroupIndex >= value).ToList()) c.groupIndex = -1;
                OnSortChanged();
            }
        }
        public List<GridColumn> GroupedColumns => Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();

        public bool IsGroupRow(int rowHandle) => groupRows.ContainsKey(rowHandle);

        public int GetRowLevel(int rowHandle)
        {
            if (groupRows.TryGetValue(rowHandle, out var g)) return g.GroupLevel;
            return GroupCount;
        }

        public bool GetRowExpanded(int rowHandle) => groupRows.TryGetValue(rowHandle, out var g) && IsGroupExpanded(GroupPath(g));

        internal override bool GroupsExpandedByDefault => OptionsBehavior.AutoExpandAllGroups;

        public void SetRowExpanded(int rowHandle, bool expanded) => SetRowExpanded(rowHandle, expanded, false);

        /// <summary>
        /// The recursive flag is not read, so only this group row changes. The real grid applies
        /// the same state to the nested group rows as well.
        /// </summary>
        public void SetRowExpanded(int rowHandle, bool expanded, bool recursive)
        {
            if (!groupRows.TryGetValue(rowHandle, out var g)) return;
            if (GetRowExpanded(rowHandle) == expanded) return;
            var allow = new RowAllowEventArgs(rowHandle, true);
            if (!expanded) GroupRowCollapsing?.Invoke(this, allow);
            if (!allow.Allow) return;
            string path = GroupPath(g);
            groupExpanded[path] = expanded;
            RegroupKeepingFocus(rowHandle, g);
            (expanded ? GroupRowExpanded : GroupRowCollapsed)?.Invoke(this, new RowEventArgs(rowHandle));
        }

        private void RegroupKeepingFocus(int rowHandle, ViewRow g)
        {
            if (dgv == null) { BuildRows(); return; }
            string path = GroupPath(g);
            loading = true;
            try { BuildRows(); FillRows(); }
            finally { loading = false; }
            var same = groupRows.Values.FirstOrDefault(x => x.GroupLevel == g.GroupLevel && GroupPath(x) == path);
            if (same != null) SetFocus(same.Handle, true);
        }

        public void ExpandGroupRow(int rowHandle) => SetRowExpanded(rowHandle, true);
        /// <summary>
        /// Passes recursive on, but SetRowExpanded ignores it, so nested groups stay as they were,
        /// unlike in the real grid.
        /// </summary>
        public void ExpandGroupRow(int rowHandle, bool recursive) => SetRowExpanded(rowHandle, true, recursive);

        public void ExpandAllGroups()
        {
            groupExpanded.Clear();
            allGroupsExpanded = true;
            if (dgv != null) { loading = true; try { BuildRows(); FillRows(); } finally { loading = false; } }
        }

        public void CollapseAllGroups()
        {
            groupExpanded.Clear();
            allGroupsExpanded = false;
            if (dgv != null) { loading = true; try { BuildRows(); FillRows(); } finally { loading = false; } }
        }


        public int GetParentRowHandle(int rowHandle)
        {
            int level = GetRowLevel(rowHandle) - 1;
            int i = lines.FindIndex(l => l.Handle == rowHandle);
            for (int k = i - 1; k >= 0; k--)
                if (lines[k].IsGroup && lines[k].GroupLevel == level) return lines[k].Handle;
            return GridControl.InvalidRowHandle;
        }

        // ----------------------------------------------------------------- hit test
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hit = new GridHitInfo { HitPoint = pt, View = this };
            if (dgv == null) return hit;
            var h = dgv.HitTest(pt.X, pt.Y);
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell:
                case DataGridViewHitTestType.RowHeader:
                    if (IsFilterRow(h.RowIndex)) { hit.RowHandle = GridControl.AutoFilterRowHandle; hit.Column = ColumnAt(h.ColumnIndex); hit.HitTest = GridHitTest.RowCell; break; }
                    var line = LineAt(h.RowIndex);
                    if (line == null) break;
                    hit.RowHandle = line.Handle;
                    if (line.IsGroup) { hit.HitTest = GridHitTest.RowGroupButton; hit.Column = line.GroupColumn; break; }
                    hit.Column = ColumnAt(h.ColumnIndex);
                    hit.HitTest = h.Type == DataGridViewHitTestType.RowHeader ? GridHitTest.RowIndicator : GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    hit.Column = ColumnAt(h.ColumnIndex);
                    hit.HitTest = GridHitTest.Column;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    hit.HitTest = GridHitTest.ColumnPanel;
                    break;
                case DataGridViewHitTestType.HorizontalScrollBar:
                    hit.HitTest = GridHitTest.HScrollBar; break;
                case DataGridViewHitTestType.VerticalScrollBar:
                    hit.HitTest = GridHitTest.VScrollBar; break;
                default:
                    hit.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return hit;
        }

        internal Rectangle CellBounds(int rowHandle, GridColumn column)
        {
            int r = GridRowOf(rowHandle), c = shownColumns.IndexOf(column);
            return r < 0 || c < 0 || dgv == null ? Rectangle.Empty : dgv.GetCellDisplayRectangle(c, r, false);
        }

        internal Rectangle RowBounds(int rowHandle)
        {
            int r = GridRowOf(rowHandle);
            return r < 0 || dgv == null ? Rectangle.Empty : dgv.GetRowDisplayRectangle(r, false);
        }

        // ----------------------------------------------------------------- sizes, print
        public void BestFitColumns()
        {
            if (dgv == null) return;
            loading = true;
            try
            {
                var mode = dgv.AutoSizeColumnsMode;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                for (int i = 0; i < shownColumns.Count; i++) shownColumns[i].Width = dgv.Columns[i].Width;
                if (OptionsView.ColumnAutoWidth)
                {
                    for (int i = 0; i < shownColumns.Count; i++) dgv.Columns[i].FillWeight = Math.Max(1, dgv.Columns[i].Width);
                    dgv.AutoSizeColumnsMode = mode;
                }
            }
            finally { loading = false; }
        }

        public void BestFitColumns(bool unused) => BestFitColumns();

        internal override void BestFitColumn(GridColumn c)
        {
            int i = shownColumns.IndexOf(c);
            if (dgv == null || i < 0) return;
            dgv.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
            c.Width = dgv.Columns[i].Width;
        }

        internal override void ShowPrintPreview() => new DevExpress.XtraPrinting.GridPrinter(this).ShowPreview();
        internal override void Print() => new DevExpress.XtraPrinting.GridPrinter(this).Print();
        /// <summary>
        /// Writes the xlsx format even when asked for XLS, whereas the real method writes the older
        /// binary XLS format.
        /// </summary>
        public void ExportToXls(string path) => ExportToXlsx(path);
        public void ExportToXlsx(string path) => ExportToXlsx(path, new DevExpress.XtraPrinting.XlsxExportOptions());

        private (List<string> header, List<IList<string>> rows) Table()
        {
            // A grouped column leaves the grid's columns but its values stay in the data written.
            var cols = GroupedColumns.Where(c => c.Visible).Concat(Columns.VisibleColumns).ToList();
            var header = cols.Select(c => c.GetCaption()).ToList();
            var rows = new List<IList<string>>();
            for (int h = 0; h < RowCount; h++) rows.Add(cols.Select(c => GetRowCellDisplayText(h, c)).ToList());
            return (header, rows);
        }

        /// <summary>Writes the grouped and visible columns of the rows that pass the filter, in the shown order.</summary>
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options)
        {
            PrepareForExport();
            var (header, rows) = Table();
            DevExpress.XtraPrinting.XlsxWriter.Write(path, options?.SheetName, header, rows);
        }

        public void ExportToPdf(string path)
        {
            PrepareForExport();
            var (header, rows) = Table();
            DevExpress.XtraPrinting.PdfWriter.WriteTable(path, header, rows);
        }

        /// <summary>A view not shown yet (a grid made only to export) reads its data source first.</summary>
        private void PrepareForExport()
        {
            if (GridControl == null) return;
            if (dgv == null || !IsLoaded) { ReadSource(); if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns(); BuildRows(); }
        }

        /// <summary>Copies another view's columns and options (not its rows).</summary>
        public void Assign(BaseView source, bool copyEvents)
        {
            // copyEvents is never read, so only the columns, options and appearances listed below
            // are copied and no event handlers. The real Assign copies handlers when it is true.
            if (!(source is GridView v)) return;
            loading = true;
            try
            {
                Columns.Clear();
                foreach (var c in v.Columns)
                {
                    var n = new GridColumn
                    {
                        Name = c.Name, FieldName = c.FieldName, Caption = c.Caption, Width = c.Width, ColumnEdit = c.ColumnEdit,
                        UnboundType = c.UnboundType, SortMode = c.SortMode, FilterMode = c.FilterMode, Tag = c.Tag, ToolTip = c.ToolTip
                    };
                    n.DisplayFormat.FormatType = c.DisplayFormat.FormatType;
                    n.DisplayFormat.FormatString = c.DisplayFormat.FormatString;
                    n.AppearanceCell.Assign(c.AppearanceCell);
                    n.AppearanceHeader.Assign(c.AppearanceHeader);
                    n.view = this;
                    Columns.Insert(Columns.Count, n);
                    n.VisibleIndex = c.VisibleIndex;
                    n.sortOrder = c.sortOrder; n.sortIndex = c.sortIndex; n.groupIndex = c.groupIndex;
                }
                OptionsView.ShowGroupPanel = v.OptionsView.ShowGroupPanel;
                OptionsView.ShowAutoFilterRow = v.OptionsView.ShowAutoFilterRow;
                OptionsView.ShowIndicator = v.OptionsView.ShowIndicator;
                OptionsView.ColumnAutoWidth = v.OptionsView.ColumnAutoWidth;
                OptionsView.EnableAppearanceEvenRow = v.OptionsView.EnableAppearanceEvenRow;
                OptionsView.EnableAppearanceOddRow = v.OptionsView.EnableAppearanceOddRow;
                OptionsBehavior.Editable = v.OptionsBehavior.Editable;
                OptionsBehavior.ReadOnly = v.OptionsBehavior.ReadOnly;
                OptionsSelection.MultiSelect = v.OptionsSelection.MultiSelect;
                OptionsSelection.MultiSelectMode = v.OptionsSelection.MultiSelectMode;
                Appearance.EvenRow.Assign(v.Appearance.EvenRow);
                Appearance.OddRow.Assign(v.Appearance.OddRow);
                Appearance.FocusedRow.Assign(v.Appearance.FocusedRow);
                Appearance.SelectedRow.Assign(v.Appearance.SelectedRow);
                Appearance.GroupRow.Assign(v.Appearance.GroupRow);
            }
            finally { loading = false; }
            OnColumnsChanged();
        }

        internal DataGridView Grid => dgv;
        internal List<GridColumn> ShownColumns => shownColumns;
    }


}
