// Stand-in for DevExpress.XtraTreeList: a tree with columns, drawn in a DataGridView whose first
// column shows each node indented with its expand button and image. Nodes hold one value a column.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly TreeList owner;
        internal readonly Dictionary<int, object> values = new Dictionary<int, object>();
        private bool expanded;

        internal TreeListNode(TreeList owner, TreeListNode parent) { this.owner = owner; ParentNode = parent; Nodes = new TreeListNodes(owner, this); }

        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode { get; }
        public TreeList TreeList => owner;
        public object Tag { get; set; }
        public int Id { get; internal set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState { get; set; }
        public bool Visible { get; set; } = true;
        public bool HasChildren => Nodes.Count > 0;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool Focused => owner.FocusedNode == this;
        public bool Selected => owner.Selection.Contains(this);

        public bool Expanded
        {
            get => expanded;
            set { if (expanded == value) return; expanded = value; owner.RefreshRows(); }
        }

        internal void SetExpandedQuiet(bool value) => expanded = value;

        public object GetValue(object column)
        {
            int i = owner.ColumnIndexOf(column);
            return i >= 0 && values.TryGetValue(i, out var v) ? v : null;
        }

        /// <summary>
        /// DevExpress returns the text as the cell shows it. This ignores the column's format and
        /// ColumnEdit and gives the plain Convert.ToString of the value.
        /// </summary>
        public string GetDisplayText(object column) => Convert.ToString(GetValue(column));

        public void SetValue(object column, object value)
        {
            int i = owner.ColumnIndexOf(column);
            if (i >= 0) { values[i] = value; owner.Invalidate(true); }
        }

        public object this[object column] { get => GetValue(column); set => SetValue(column, value); }

        public void ExpandAll() { SetExpandedQuiet(true); foreach (var n in Nodes) n.ExpandAll(); owner.RefreshRows(); }
        public void Expand() => Expanded = true;
    }

    public class TreeListNodes : List<TreeListNode>
    {
        private readonly TreeList owner;
        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; ParentNode = parent; }
        public TreeListNode ParentNode { get; }
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;
        public TreeListNode LastNode => Count > 0 ? this[Count - 1] : null;
        public new void Clear() { base.Clear(); owner.RefreshRows(); }
        public new bool Remove(TreeListNode node) { bool r = base.Remove(node); owner.RefreshRows(); return r; }
        public TreeListNode Add(params object[] values) => owner.AppendNode(values, ParentNode);
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        internal TreeList owner;
        private bool visible;
        private int visibleIndex = -1;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; }
        public int ImageIndex { get; set; } = -1;
        public RepositoryItem ColumnEdit { get; set; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public FormatInfo Format { get; } = new FormatInfo();
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public int AbsoluteIndex => owner == null ? -1 : owner.Columns.IndexOf(this);
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = owner?.Columns.Count(c => c.visible && c != this) ?? 0; if (!value) visibleIndex = -1; owner?.RebuildColumns(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; owner?.RebuildColumns(); } }
        public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName ?? Name : Caption;
        /// <summary>
        /// This does nothing here; in DevExpress it sizes the column to fit its content.
        /// </summary>
        public void BestFit() { }
    }

    public class TreeListOptionsColumn { public bool AllowEdit { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowMove { get; set; } = true; public bool ReadOnly { get; set; } public bool AllowFocus { get; set; } = true; public bool FixedWidth { get; set; } public bool ShowInCustomizationForm { get; set; } = true; }
    public class TreeListOptionsColumnFilter { public bool AllowFilter { get; set; } = true; public bool AllowAutoFilter { get; set; } = true; }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        private readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public new void Add(TreeListColumn c) { c.owner = owner; base.Add(c); owner.RebuildColumns(); }
        public new void AddRange(IEnumerable<TreeListColumn> cols) { foreach (var c in cols) { c.owner = owner; base.Add(c); } owner.RebuildColumns(); }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, Button, Column, ColumnEdge, SelectImage, StateImage, RowIndicator, Empty, Row, VScrollBar, HScrollBar }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Point MousePoint { get; internal set; }
        public bool InRow => Node != null;
        public TreeListHitInfo HitTest => this;
        public bool InRowCell => HitInfoType == HitInfoType.Cell;
        public bool InColumn => HitInfoType == HitInfoType.Column;
    }



    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } public bool EnableFiltering { get; set; } public bool AllowExpandOnDblClick { get; set; } = true; public bool AutoPopulateColumns { get; set; } = true; }
    public class TreeListOptionsCustomization { public bool AllowSort { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowColumnMoving { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; }
    public class TreeListOptionsView { public bool ShowColumns { get; set; } = true; public bool ShowIndicator { get; set; } = true; public bool ShowHorzLines { get; set; } = true; public bool ShowButtons { get; set; } = true; public bool EnableAppearanceEvenRow { get; set; } public bool EnableAppearanceOddRow { get; set; } public bool AutoWidth { get; set; } = true; public bool ShowCheckBoxes { get; set; } }
    public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; }
    public class TreeListOptionsSelection { public bool MultiSelect { get; set; } public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; }
    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class TreeList : UserControl, ISupportInitialize
    {
        private readonly DataGridView dgv = new DataGridView();
        private readonly List<TreeListNode> rows = new List<TreeListNode>();
        private List<TreeListColumn> shown = new List<TreeListColumn>();
        private TreeListNode focused;
        private int nextId;
        private int lockCount;
        internal readonly List<TreeListNode> Selection = new List<TreeListNode>();

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            dgv.Dock = DockStyle.Fill;
            dgv.VirtualMode = true;
            // Cells are never edited in place here, whatever OptionsBehavior.Editable or a
            // column's ColumnEdit say; DevExpress edits cells in place by default.
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgv.RowHeadersWidth = 20;
            dgv.CellPainting += Dgv_CellPainting;
            dgv.CellMouseClick += Dgv_CellMouseClick;
            dgv.CellMouseDoubleClick += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < rows.Count && OptionsBehavior.AllowExpandOnDblClick) rows[e.RowIndex].Expanded = !rows[e.RowIndex].Expanded; };
            dgv.CurrentCellChanged += (s, e) => SetFocused(dgv.CurrentCell == null || dgv.CurrentCell.RowIndex >= rows.Count ? null : rows[dgv.CurrentCell.RowIndex], false);
            dgv.CellValueNeeded += (s, e) => { };
            dgv.DataError += (s, e) => e.ThrowException = false;
            dgv.MouseDown += (s, e) => OnMouseDown(e);
            dgv.MouseUp += (s, e) => OnMouseUp(e);
            dgv.MouseMove += (s, e) => OnMouseMove(e);
            dgv.MouseClick += (s, e) => OnMouseClick(e);
            dgv.DoubleClick += (s, e) => OnDoubleClick(e);
            dgv.KeyDown += Dgv_KeyDown;
            dgv.MouseLeave += (s, e) => OnMouseLeave(e);
            Controls.Add(dgv);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        private ToolTipController toolTipController;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Hook(this); } }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public object ColumnsImageList { get; set; }
        /// <summary>
        /// This is only stored: no nodes are built from it, and RefreshDataSource just redraws the
        /// existing nodes. DevExpress creates nodes from the bound data.
        /// </summary>
        public object DataSource { get; set; }
        public int AllNodesCount => All(Nodes).Count();


        public TreeListNode FocusedNode { get => focused; set => SetFocused(value, true); }
        public TreeListColumn FocusedColumn { get; set; }

        internal int ColumnIndexOf(object column)
        {
            if (column is TreeListColumn c) return Columns.IndexOf(c);
            if (column is int i) return i;
            if (column is string s) { var col = Columns[s]; return col == null ? -1 : Columns.IndexOf(col); }
            return -1;
        }

        /// <summary>Adds a node whose values are given column by column, under the parent (or at the root).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, parentNode) { Id = nextId++ };
            if (nodeData is object[] values) for (int i = 0; i < values.Length; i++) node.values[i] = values[i];
            ((List<TreeListNode>)(parentNode?.Nodes ?? Nodes)).Add(node);
            RefreshRows();
            return node;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag) { var n = AppendNode(nodeData, parentNode); n.Tag = tag; return n; }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId));
        public TreeListNode FindNodeByID(int id) => All(Nodes).FirstOrDefault(n => n.Id == id);
        public void BeginUnboundLoad() => lockCount++;
        public void EndUnboundLoad() { if (lockCount > 0) lockCount--; RefreshRows(); }
        public void BeginUpdate() => lockCount++;
        public void EndUpdate() { if (lockCount > 0) lockCount--; RefreshRows(); }
        public void BeginInit() => lockCount++;
        public void EndInit() { if (lockCount > 0) lockCount--; RebuildColumns(); }
        public void ExpandAll() { foreach (var n in All(Nodes)) n.SetExpandedQuiet(true); RefreshRows(); }
        public void BestFitColumns() => dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        public void RefreshDataSource() => RefreshRows();

        private static IEnumerable<TreeListNode> All(IEnumerable<TreeListNode> nodes)
        {
            foreach (var n in nodes) { yield return n; foreach (var c in All(n.Nodes)) yield return c; }
        }

        internal void RebuildColumns()
        {
            if (lockCount > 0) return;
            shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            dgv.Columns.Clear();
            foreach (var c in shown)
            {
                // Headers never sort and a column's SortOrder is not applied, whereas in
                // DevExpress a header click sorts the nodes.
                var gc = new DataGridViewTextBoxColumn { HeaderText = c.GetCaption(), FillWeight = Math.Max(1, c.Width), SortMode = DataGridViewColumnSortMode.NotSortable };
                dgv.Columns.Add(gc);
            }
            dgv.AutoSizeColumnsMode = OptionsView.AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            dgv.ColumnHeadersVisible = OptionsView.ShowColumns;
            dgv.RowHeadersVisible = OptionsView.ShowIndicator;
            RefreshRows();
        }

        internal void RefreshRows()
        {
            if (lockCount > 0) return;
            rows.Clear();
            void Add(IEnumerable<TreeListNode> nodes) { foreach (var n in nodes.Where(n => n.Visible)) { rows.Add(n); if (n.Expanded) Add(n.Nodes); } }
            Add(Nodes);
            dgv.RowCount = 0;
            dgv.RowCount = rows.Count;
            if (focused != null && rows.Contains(focused) && dgv.ColumnCount > 0) try { dgv.CurrentCell = dgv.Rows[rows.IndexOf(focused)].Cells[0]; } catch (InvalidOperationException) { }
            dgv.Invalidate();
        }

        private void SetFocused(TreeListNode node, bool moveCell)
        {
            if (focused == node) return;
            focused = node;
            // Only the focused node is ever selected, so OptionsSelection.MultiSelect has no
            // effect here; DevExpress lets it select several nodes.
            Selection.Clear();
            if (node != null) Selection.Add(node);
            if (moveCell && node != null)
            {
                for (var p = node.ParentNode; p != null; p = p.ParentNode) p.SetExpandedQuiet(true);
                RefreshRows();
            }
        }

        private static Image ImageAt(object list, int index)
        {
            if (index < 0) return null;
            if (list is ImageList il) return index < il.Images.Count ? il.Images[index] : null;
            if (list is ImageCollection ic) return index < ic.Images.Count ? ic.Images[index] : null;
            return null;
        }

        private const int Indent = 18;

        private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= rows.Count) return;
            var node = rows[e.RowIndex];
            var col = shown[e.ColumnIndex];
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var sel = dgv.ContainsFocus ? Appearance.FocusedRow : Appearance.HideSelectionRow;
            // Only the FocusedRow and HideSelectionRow appearances are used, and only for selected
            // rows; other rows take system colors. Row, EvenRow, OddRow and SelectedRow settings,
            // which DevExpress applies, therefore show no effect. No check boxes are drawn either,
            // whatever OptionsView.ShowCheckBoxes says.
            var back = selected ? (sel.Options.UseBackColor && !sel.BackColor.IsEmpty ? sel.BackColor : SystemColors.Highlight) : SystemColors.Window;
            var fore = selected ? (!sel.ForeColor.IsEmpty ? sel.ForeColor : SystemColors.HighlightText) : SystemColors.ControlText;
            var g = e.Graphics;
            var r = e.CellBounds;
            using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
            if (OptionsView.ShowHorzLines) using (var p = new Pen(dgv.GridColor)) g.DrawLine(p, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
            int x = r.X + 2;
            if (e.ColumnIndex == 0)
            {
                x += node.Level * Indent;
                if (node.HasChildren && OptionsView.ShowButtons)
                {
                    var box = new Rectangle(x + 3, r.Y + (r.Height - 9) / 2, 9, 9);
                    g.FillRectangle(Brushes.White, box);
                    g.DrawRectangle(Pens.Gray, box);
                    g.DrawLine(Pens.Black, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
                    if (!node.Expanded) g.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                }
                x += Indent;
                // Only one image is drawn: the state image when there is one, otherwise the select
                // image. DevExpress shows both side by side.
                var img = ImageAt(StateImageList, node.StateImageIndex) ?? ImageAt(SelectImageList, node.Focused ? (node.SelectImageIndex >= 0 ? node.SelectImageIndex : node.ImageIndex) : node.ImageIndex);
                if (img != null) { g.DrawImage(img, x, r.Y + (r.Height - 16) / 2, 16, 16); x += 19; }
            }
            var inner = new Rectangle(x, r.Y, Math.Max(0, r.Right - x - 2), r.Height);
            object value = node.GetValue(col);
            RepositoryItem item = col.ColumnEdit;
            if (item != null) item.PaintValue(g, inner, value, item.GetDisplayText(value), dgv.Font, fore, col.AppearanceCell.TextOptions.HAlignment);
            else if (value is Image image) RepositoryItem.DrawImageCentered(g, inner, image);
            else TextRenderer.DrawText(g, col.Format.GetDisplayText(value), dgv.Font, inner, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        private void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex != 0) return;
            var node = rows[e.RowIndex];
            int buttonLeft = node.Level * Indent + 2;
            if (node.HasChildren && e.X >= buttonLeft && e.X < buttonLeft + Indent)
            {
                node.Expanded = !node.Expanded;
            }
        }

        private void Dgv_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (focused == null || e.Handled) return;
            if (e.KeyCode == Keys.Right && focused.HasChildren) { focused.Expanded = true; e.Handled = true; }
            else if (e.KeyCode == Keys.Left) { if (focused.Expanded) focused.Expanded = false; else if (focused.ParentNode != null) FocusedNode = focused.ParentNode; e.Handled = true; }
        }

        /// <summary>What is under a point: node, column and part (button, image or cell).</summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var hit = new TreeListHitInfo { MousePoint = pt, HitInfoType = HitInfoType.None };
            var h = dgv.HitTest(pt.X, pt.Y);
            if (h.Type == DataGridViewHitTestType.ColumnHeader) { hit.HitInfoType = HitInfoType.Column; hit.Column = h.ColumnIndex >= 0 && h.ColumnIndex < shown.Count ? shown[h.ColumnIndex] : null; return hit; }
            if (h.Type == DataGridViewHitTestType.RowHeader && h.RowIndex < rows.Count) { hit.HitInfoType = HitInfoType.RowIndicator; hit.Node = rows[h.RowIndex]; return hit; }
            if (h.Type != DataGridViewHitTestType.Cell || h.RowIndex >= rows.Count) { hit.HitInfoType = HitInfoType.Empty; return hit; }
            hit.Node = rows[h.RowIndex];
            hit.Column = shown[h.ColumnIndex];
            hit.HitInfoType = HitInfoType.Cell;
            if (h.ColumnIndex == 0)
            {
                int local = pt.X - dgv.GetCellDisplayRectangle(0, h.RowIndex, false).X;
                int buttonLeft = hit.Node.Level * Indent + 2;
                if (local < buttonLeft) hit.HitInfoType = HitInfoType.Row;
                else if (local < buttonLeft + Indent) hit.HitInfoType = hit.Node.HasChildren ? HitInfoType.Button : HitInfoType.Row;
                else if (local < buttonLeft + Indent + 19 && ImageAt(SelectImageList, hit.Node.ImageIndex) != null) hit.HitInfoType = HitInfoType.SelectImage;
            }
            return hit;
        }

        /// <summary>
        /// The preview is a single page holding a snapshot of the control as it looks on screen,
        /// scaled down to fit, so scrolled-off nodes are missing. DevExpress lays the rows out as a
        /// report over as many pages as needed.
        /// </summary>
        public void ShowPrintPreview() => new DevExpress.XtraPrinting.ControlPrinter(this, (g, r) => { using (var bmp = new Bitmap(Width, Height)) { DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height)); g.DrawImage(bmp, r.Location); } }).ShowPreview();
    }
}
