// Stand-in for DevExpress.XtraLayout: a layout control that places its items' controls. A group
// stacks its child groups and flows its items left to right, an item starting a new line when
// StartNewLine is set or when the line is full; each item shows its caption to the left of its
// control. Group captions (with an expand button) are painted by the layout control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }
    public enum LayoutMode { Regular, Flow, Table }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
    }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        private readonly LayoutGroup owner;
        internal LayoutGroupItemCollection(LayoutGroup owner) { this.owner = owner; }
        public BaseLayoutItem FindByName(string name) => this.FirstOrDefault(i => i.Name == name) ?? this.OfType<LayoutGroup>().Select(g => g.Items.FindByName(name)).FirstOrDefault(i => i != null);
        public new void RemoveAt(int index) { var item = this[index]; base.RemoveAt(index); owner.OnItemRemoved(item); }
        public new bool Remove(BaseLayoutItem item) { bool r = base.Remove(item); if (r) owner.OnItemRemoved(item); return r; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AlignInGroups, AlignInLayoutControl }
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups, AlignInGroupsRecursive, AutoSize, CustomSize }
    public enum TextLocation { Default, Top, Left, Right, Bottom }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
        public AppearanceObject ControlFocused { get; } = new AppearanceObject();
        public AppearanceObject ItemCaption { get; } = new AppearanceObject();
        public AppearanceObject GroupCaption { get; } = new AppearanceObject();
    }

    public class OptionsToolTip
    {
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlString { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
    }

    public class RowDefinition { public RowDefinition() { } public RowDefinition(double height, SizeType sizeType) { Height = height; SizeType = sizeType; } public double Height { get; set; } public SizeType SizeType { get; set; } }
    public class ColumnDefinition { public ColumnDefinition() { } public ColumnDefinition(double width, SizeType sizeType) { Width = width; SizeType = sizeType; } public double Width { get; set; } public SizeType SizeType { get; set; } }

    public class OptionsTableLayoutGroup
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public RowDefinition AddRow() { var r = new RowDefinition(); RowDefinitions.Add(r); return r; }
        public ColumnDefinition AddColumn() { var c = new ColumnDefinition(); ColumnDefinitions.Add(c); return c; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutGroup parent;
        private LayoutVisibility visibility;

        public string Name { get; set; }
        private string _text;
        public virtual string Text { get => _text; set { _text = value; Owner?.RequestLayout(); } }
        private bool _textVisible = true;
        public bool TextVisible { get => _textVisible; set { _textVisible = value; Owner?.RequestLayout(); } }
        /// <summary>
        /// TextLocation is only stored. The layout always puts the caption to the left of the
        /// control, while DevExpress places it above, right of or below the control when this is
        /// set.
        /// </summary>
        public TextLocation TextLocation { get; set; }
        private Size _textSize;
        public Size TextSize { get => _textSize; set { _textSize = value; Owner?.RequestLayout(); } }
        public int TextToControlDistance { get; set; } = 5;
        private bool _startNewLine;
        public bool StartNewLine { get => _startNewLine; set { _startNewLine = value; Owner?.RequestLayout(); } }
        /// <summary>
        /// The layout never reads or updates Location, unlike DevExpress, where it reports the
        /// item's position within the layout.
        /// </summary>
        public Point Location { get; set; }
        private Size _size;
        /// <summary>
        /// The layout never reads Size. An item's extent comes from its control's size, MaxSize,
        /// ControlMaxSize and the height of MinSize, whereas setting Size in DevExpress resizes the
        /// item.
        /// </summary>
        public Size Size { get => _size; set { _size = value; Owner?.RequestLayout(); } }
        private Size _minSize;
        public Size MinSize { get => _minSize; set { _minSize = value; Owner?.RequestLayout(); } }
        private Size _maxSize;
        public Size MaxSize { get => _maxSize; set { _maxSize = value; Owner?.RequestLayout(); } }
        /// <summary>
        /// SizeConstraintsType is ignored. MaxSize and MinSize height apply whatever it holds,
        /// while DevExpress applies MinSize and MaxSize only when it is Custom.
        /// </summary>
        public SizeConstraintsType SizeConstraintsType { get; set; }
        /// <summary>
        /// Padding plays no part in placement here. Fixed offsets of 5 pixels are used instead,
        /// unlike DevExpress, which indents the item's content by it.
        /// </summary>
        public Utils.Padding Padding { get; set; } = new Utils.Padding(5);
        public bool AllowHide { get; set; } = true;
        public TextAlignModeItem TextAlignMode { get; set; }
        /// <summary>
        /// Image and ImageAlignment are stored but never drawn, unlike DevExpress, which shows the
        /// image beside the caption.
        /// </summary>
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public OptionsToolTip OptionsToolTip { get; } = new OptionsToolTip();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public object Tag { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }

        /// <summary>
        /// Only Never hides an item in this stub. OnlyInCustomization items stay visible at
        /// runtime, unlike DevExpress, which shows them only while the layout is being customized.
        /// </summary>
        public LayoutVisibility Visibility
        {
            get => visibility;
            set { visibility = value; Owner?.RequestLayout(); }
        }

        public bool IsHidden => visibility == LayoutVisibility.Never;

        public LayoutGroup Parent
        {
            get => parent;
            set
            {
                if (parent == value) return;
                parent?.Items.Remove(this);
                parent = value;
                if (value != null && !value.Items.Contains(this)) { value.Items.Add(this); value.OnItemAdded(this); }
            }
        }

        internal void SetParentField(LayoutGroup g) => parent = g;
        public virtual LayoutControl Owner => parent?.Owner;

        protected override void Dispose(bool disposing)
        {
            if (disposing && parent != null) { var p = parent; parent = null; p.Items.Remove(this); }
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl owner, Control control) { Control = control; owner?.Root?.AddItem(this); }
        public LayoutControlItem(LayoutControlGroup parent, bool unused) { Parent = parent; }

        public Control Control
        {
            get => control;
            set
            {
                if (control == value) return;
                control = value;
                var lc = Owner;
                if (lc != null && control != null && control.Parent != lc) lc.Controls.Add(control);
                lc?.RequestLayout();
            }
        }

        /// <summary>
        /// ControlAlignment is ignored. The control always sits right after the caption and is
        /// centred vertically in its row, while DevExpress aligns it within the item's area.
        /// </summary>
        public ContentAlignment ControlAlignment { get; set; }
        private Size controlMaxSize;
        public Size ControlMaxSize { get => controlMaxSize; set { controlMaxSize = value; Owner?.RequestLayout(); } }
        public bool ShowInCustomizationForm { get; set; } = true;
    }


    public class LayoutGroup : BaseLayoutItem
    {
        internal LayoutControl owner;
        private bool expanded = true;
        private int updateCount;

        public LayoutGroup() { Items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public LayoutType DefaultLayoutType { get; set; } = LayoutType.Vertical;
        /// <summary>
        /// Table mode is not supported. OptionsTableLayoutGroup definitions and each item's
        /// OptionsTableLayoutItem indexes are ignored. Only Flow changes placement, by dropping the
        /// forced line break of vertical groups, whereas DevExpress puts table-mode items into the
        /// defined cells.
        /// </summary>
        public LayoutMode LayoutMode { get; set; }
        /// <summary>
        /// ExpandButtonMode is ignored. OnPaint always draws the same box with a minus sign, or a
        /// plus sign when the group is collapsed.
        /// </summary>
        public DevExpress.Utils.Controls.ExpandButtonMode ExpandButtonMode { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public Utils.Padding DefaultPadding => new Utils.Padding(5);

        public bool Expanded { get => expanded; set { expanded = value; Owner?.RequestLayout(); } }
        public override LayoutControl Owner => owner ?? base.Owner;

        internal void OnItemAdded(BaseLayoutItem item)
        {
            item.SetParentField(this);
            var lc = Owner;
            if (lc == null) return;
            lc.AdoptControls(item);
            lc.RequestLayout();
        }

        internal void OnItemRemoved(BaseLayoutItem item)
        {
            item.SetParentField(null);
            Owner?.RequestLayout();
        }

        public BaseLayoutItem Add(BaseLayoutItem item) => AddItem(item);
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); AddItem(i); return i; }
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text }; AddItem(i); i.Control = control; return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { item.Parent = this; return item; }
        public LayoutControlGroup AddGroup() { var g = new LayoutControlGroup(); g.Parent = this; return g; }
        public LayoutControlGroup AddGroup(string text) { var g = AddGroup(); g.Text = text; return g; }
        public LayoutGroup AddGroup(LayoutGroup group) { group.Parent = this; return group; }

        /// <summary>Takes every item out of the group (their controls stay where their owners put them).</summary>
        public void Clear()
        {
            foreach (var item in Items.ToList())
            {
                item.SetParentField(null);
                if (item is LayoutControlItem li && li.Control != null && li.Control.Parent == Owner) Owner.Controls.Remove(li.Control);
            }
            Items.Clear();
            Owner?.RequestLayout();
        }

        public void BeginUpdate() { updateCount++; Owner?.BeginUpdate(); }
        public void EndUpdate() { if (updateCount > 0) updateCount--; Owner?.EndUpdate(); }
        public void Invalidate() => Owner?.Invalidate();
    }

    public class LayoutControlGroup : LayoutGroup { }


    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;
        private int updateCount;
        private readonly List<(Rectangle caption, LayoutGroup group)> groupCaptions = new List<(Rectangle, LayoutGroup)>();
        private readonly List<(Rectangle bounds, LayoutGroup group)> groupFrames = new List<(Rectangle, LayoutGroup)>();
        private readonly List<(Rectangle bounds, string text, BaseLayoutItem item)> labels = new List<(Rectangle, string, BaseLayoutItem)>();
        private readonly ToolTip tip = new ToolTip();

        public LayoutControl()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                root = value;
                if (root != null) { root.owner = this; AdoptControls(root); }
                RequestLayout();
            }
        }

        /// <summary>
        /// LookAndFeel is only stored, so no skin is applied. Frame and caption colours are fixed
        /// in OnPaint, unlike DevExpress, which paints with the chosen skin.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        /// <summary>
        /// AllowCustomization has no effect. There is no runtime customization menu or form, unlike
        /// DevExpress, which offers one on right-click when this is true.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public Utils.LayoutGroupItemCollection Items => root.Items;
        /// <summary>
        /// ToolTipController is never used. Item tooltips go through a plain WinForms ToolTip,
        /// while DevExpress shows them through the assigned controller.
        /// </summary>
        public ToolTipController ToolTipController { get; set; }

        public void BeginUpdate() { updateCount++; SuspendLayout(); }
        public void EndUpdate() { if (updateCount > 0) updateCount--; ResumeLayout(false); if (updateCount == 0) RequestLayout(); }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
        /// <summary>
        /// BestFit only reruns the layout. Items are not resized to fit their content, as
        /// DevExpress does.
        /// </summary>
        public void BestFit() => RequestLayout();
        public event EventHandler LayoutUpdate;

        /// <summary>Removes every item (and, when asked, disposes their controls).</summary>
        public void Clear() => Clear(false, false);

        /// <summary>
        /// clearHiddenItems is ignored. Every item under the root is removed, hidden or not, and
        /// disposeControls disposes only the controls, not the layout items.
        /// </summary>
        public void Clear(bool clearHiddenItems, bool disposeControls)
        {
            foreach (var item in AllItems(root).OfType<LayoutControlItem>().ToList())
                if (item.Control != null) { Controls.Remove(item.Control); if (disposeControls) item.Control.Dispose(); }
            root.Items.Clear();
            RequestLayout();
        }

        public LayoutControlItem GetItemByControl(Control control) => AllItems(root).OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);

        private static IEnumerable<BaseLayoutItem> AllItems(LayoutGroup g)
        {
            foreach (var i in g.Items)
            {
                yield return i;
                if (i is LayoutGroup sub) foreach (var s in AllItems(sub)) yield return s;
            }
        }

        internal void AdoptControls(BaseLayoutItem item)
        {
            if (item is LayoutControlItem li && li.Control != null && li.Control.Parent != this) Controls.Add(li.Control);
            if (item is LayoutGroup g) foreach (var i in g.Items.ToList()) { i.SetParentField(g); AdoptControls(i); }
        }

        private bool layingOut;

        internal void RequestLayout()
        {
            if (updateCount > 0 || root == null || layingOut) return;
            layingOut = true;
            try { DoLayoutItems(); }
            finally { layingOut = false; }
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); RequestLayout(); }

        private const int CaptionHeight = 22;

        private void DoLayoutItems()
        {
            groupCaptions.Clear();
            groupFrames.Clear();
            labels.Clear();
            int width = ClientSize.Width - (VerticalScroll.Visible ? 0 : SystemInformation.VerticalScrollBarWidth);
            var origin = new Point(AutoScrollPosition.X, AutoScrollPosition.Y);
            int height = LayoutGroupAt(root, new Rectangle(origin.X, origin.Y, Math.Max(100, width), 0), true);
            AutoScrollMinSize = new Size(0, height);
            Invalidate();
            LayoutUpdate?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Places a group's items inside the bounds; returns the height used.</summary>
        private int LayoutGroupAt(LayoutGroup g, Rectangle bounds, bool visible)
        {
            bool border = g.GroupBordersVisible && g != root;
            int top = bounds.Y;
            var inner = bounds;
            if (border)
            {
                var cap = new Rectangle(bounds.X, bounds.Y, bounds.Width, CaptionHeight);
                if (visible) groupCaptions.Add((cap, g));
                inner = new Rectangle(bounds.X + 6, bounds.Y + CaptionHeight + 4, bounds.Width - 12, 0);
            }
            bool showItems = visible && (!border || g.Expanded);
            int x = inner.X, y = inner.Y, lineHeight = 0;
            foreach (var item in g.Items)
            {
                bool shown = showItems && !item.IsHidden;
                if (item is LayoutGroup sub)
                {
                    if (!shown) { HideControls(sub); continue; }
                    if (x > inner.X) { y += lineHeight + 4; x = inner.X; lineHeight = 0; }
                    int h = LayoutGroupAt(sub, new Rectangle(inner.X, y, inner.Width, 0), true);
                    y += h + 6;
                    continue;
                }
                var li = item as LayoutControlItem;
                if (!shown) { if (li?.Control != null) li.Control.Visible = false; continue; }
                string text = item.TextVisible ? item.Text : null;
                int labelWidth = string.IsNullOrEmpty(text) ? 0 : Math.Max(item.TextSize.Width, TextRenderer.MeasureText(text, Font).Width + item.TextToControlDistance);
                Size controlSize = li?.Control?.Size ?? new Size(10, 10);
                if (!item.MaxSize.IsEmpty && item.MaxSize.Width > 0) controlSize.Width = Math.Max(10, item.MaxSize.Width - labelWidth);
                if (!item.MaxSize.IsEmpty && item.MaxSize.Height > 0) controlSize.Height = Math.Min(Math.Max(controlSize.Height, item.MinSize.Height), item.MaxSize.Height);
                if (g.LayoutMode != LayoutMode.Flow && g.DefaultLayoutType == LayoutType.Vertical && item.MaxSize.IsEmpty) controlSize.Width = Math.Max(10, inner.Width - labelWidth - 10);
                if (li != null && li.ControlMaxSize.Width > 0) controlSize.Width = Math.Min(controlSize.Width, li.ControlMaxSize.Width);
                if (li != null && li.ControlMaxSize.Height > 0) controlSize.Height = Math.Min(controlSize.Height, li.ControlMaxSize.Height);
                int itemWidth = labelWidth + controlSize.Width + 10;
                bool newLine = x > inner.X && (item.StartNewLine || x + itemWidth > inner.Right || (g.LayoutMode != LayoutMode.Flow && g.DefaultLayoutType == LayoutType.Vertical));
                if (newLine) { y += lineHeight + 4; x = inner.X; lineHeight = 0; }
                int rowHeight = Math.Max(controlSize.Height, 20);
                if (labelWidth > 0) labels.Add((new Rectangle(x + 5, y, labelWidth, rowHeight), text, item));
                if (li?.Control != null)
                {
                    var c = li.Control;
                    if (c.Parent != this) Controls.Add(c);
                    c.Bounds = new Rectangle(x + 5 + labelWidth, y + (rowHeight - controlSize.Height) / 2, controlSize.Width, controlSize.Height);
                    c.Visible = true;
                    if (!string.IsNullOrEmpty(item.OptionsToolTip.ToolTip)) tip.SetToolTip(c, item.OptionsToolTip.ToolTip);
                }
                x += itemWidth;
                lineHeight = Math.Max(lineHeight, rowHeight);
            }
            y += lineHeight;
            int height = y - top + (border ? 6 : 0);
            if (border && !(g.Expanded && visible)) height = CaptionHeight;
            if (border && visible) groupFrames.Add((new Rectangle(bounds.X, bounds.Y, bounds.Width, height), g));
            return height;
        }

        private void HideControls(LayoutGroup g)
        {
            foreach (var i in AllItems(g).OfType<LayoutControlItem>()) if (i.Control != null) i.Control.Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var back = Appearance.Control.Options.UseBackColor ? Appearance.Control.BackColor : BackColor;
            foreach (var (bounds, group) in groupFrames)
            {
                if (group.AppearanceGroup.Options.UseBackColor) using (var b = new SolidBrush(group.AppearanceGroup.BackColor)) e.Graphics.FillRectangle(b, bounds);
                using (var p = new Pen(Color.FromArgb(200, 205, 215))) e.Graphics.DrawRectangle(p, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
            foreach (var (caption, group) in groupCaptions)
            {
                using (var b = new SolidBrush(Color.FromArgb(235, 238, 243))) e.Graphics.FillRectangle(b, caption);
                int x = caption.X + 6;
                if (group.ExpandButtonVisible)
                {
                    var r = new Rectangle(x, caption.Y + (caption.Height - 9) / 2, 9, 9);
                    e.Graphics.FillRectangle(Brushes.White, r);
                    e.Graphics.DrawRectangle(Pens.Gray, r);
                    e.Graphics.DrawLine(Pens.Black, r.Left + 2, r.Top + 4, r.Right - 2, r.Top + 4);
                    if (!group.Expanded) e.Graphics.DrawLine(Pens.Black, r.Left + 4, r.Top + 2, r.Left + 4, r.Bottom - 2);
                    x += 15;
                }
                using (var f = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(e.Graphics, group.Text ?? "", f, new Rectangle(x, caption.Y, caption.Right - x, caption.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            foreach (var (bounds, text, item) in labels)
                TextRenderer.DrawText(e.Graphics, text, Font, bounds, item.AppearanceItemCaption.Options.UseForeColor ? item.AppearanceItemCaption.ForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var (caption, group) in groupCaptions)
                if (caption.Contains(e.Location) && group.ExpandButtonVisible) { group.Expanded = !group.Expanded; return; }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hit = labels.FirstOrDefault(l => l.bounds.Contains(e.Location));
            string t = hit.item?.OptionsToolTip.ToolTip;
            if (tip.GetToolTip(this) != (t ?? "")) tip.SetToolTip(this, t);
        }

        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); RequestLayout(); }
    }

    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }
    public class OptionsView { public bool UseDefaultDragAndDropRendering { get; set; } public bool AlwaysScrollActiveControlIntoView { get; set; } public bool AllowItemSkinning { get; set; } }
    public class OptionsItemText { public TextAlignMode TextAlignMode { get; set; } public int TextToControlDistance { get; set; } = 5; }
}
