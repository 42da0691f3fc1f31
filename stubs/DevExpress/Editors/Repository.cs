// Stand-in for DevExpress.XtraEditors.Repository: the in-place editor settings (RepositoryItem*)
// that grid columns and editors carry. A repository item formats a value for display, paints it
// in a grid cell (check box, picture, link, button) and handles a click on that cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event EventHandler PropertiesChanged;
        private bool readOnly;

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get; set; } = true;
        public string NullText { get; set; } = "";
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");

        public event EventHandler EditValueChanged;
        public event EventHandler Click;

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);

        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// BeginInit and BeginUpdate do nothing in this stub, so each setter that calls
        /// OnPropertiesChanged still raises PropertiesChanged at once, and EndInit or EndUpdate
        /// raises it one more time. In DevExpress, changes made between these calls are held until
        /// the matching end call.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
        public void BeginUpdate() { }
        public void EndUpdate() { OnPropertiesChanged(); }

        /// <summary>The text a value shows as, by the display format.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return NullText ?? "";
            return DisplayFormat.GetDisplayText(value);
        }

        public string GetDisplayText(FormatInfo format, object value) => format == null ? GetDisplayText(value) : format.GetDisplayText(value);

        internal virtual bool IsTextEditor => false;

        /// <summary>For a check-like editor, the value a click gives; false for the others.</summary>
        internal virtual bool ToggleOnClick(out object next, object current) { next = null; return false; }

        internal virtual void OnCellClick(object view, int rowHandle, object column, object value, Point location, Rectangle cellBounds) => RaiseClick(view);

        /// <summary>Paints a value in a grid cell.</summary>
        internal virtual void PaintValue(Graphics g, Rectangle r, object value, string text, Font font, Color fore, HorzAlignment align)
        {
            if (value is Image img && !(this is RepositoryItemTextEdit)) { DrawImageCentered(g, r, img); return; }
            var image = ContextImageOptions.Image;
            if (image != null)
            {
                var ir = new Rectangle(r.X, r.Y + (r.Height - Math.Min(16, r.Height)) / 2, Math.Min(16, r.Height), Math.Min(16, r.Height));
                g.DrawImage(image, ir);
                r = new Rectangle(r.X + ir.Width + 3, r.Y, Math.Max(0, r.Width - ir.Width - 3), r.Height);
            }
            var a = new TextOptions { HAlignment = align };
            using (var sf = a.GetStringFormat())
            using (var b = new SolidBrush(fore))
                g.DrawString(text ?? "", font, b, r, sf);
        }

        internal static void DrawImageCentered(Graphics g, Rectangle r, Image img)
        {
            if (img == null) return;
            float scale = Math.Min(1f, Math.Min(r.Width / (float)Math.Max(1, img.Width), r.Height / (float)Math.Max(1, img.Height)));
            int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
            g.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
        }

        /// <summary>
        /// Only ReadOnly, NullText and AutoHeight are copied here, plus TextEditStyle and Buttons
        /// in the button editor. DevExpress copies every setting of the item. Appearance, formats,
        /// events and subclass settings are therefore lost in Assign and in Clone, which is built
        /// on it.
        /// </summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            ReadOnly = item.ReadOnly; NullText = item.NullText; AutoHeight = item.AutoHeight;
        }

        public virtual RepositoryItem Clone()
        {
            var r = (RepositoryItem)Activator.CreateInstance(GetType());
            r.Assign(this);
            return r;
        }
    }

    public class ContextImageOptions
    {
        public Image Image { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
        public ContextImageAlignment Alignment { get; set; }
    }

    public enum ContextImageAlignment { Near, Far }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) => base.AddRange(items);
        public RepositoryItem this[string name] => this.FirstOrDefault(r => r.Name == name);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private bool useSystemPasswordChar;
        private CharacterCasing characterCasing;

        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get => characterCasing; set { characterCasing = value; OnPropertiesChanged(); } }
        private string nullValuePrompt;
        public string NullValuePrompt { get => nullValuePrompt; set { nullValuePrompt = value; OnPropertiesChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool HideSelection { get; set; } = true;
        internal override bool IsTextEditor => true;

        public override string GetDisplayText(object value)
        {
            string s = base.GetDisplayText(value);
            if (passwordChar != '\0' || useSystemPasswordChar) return new string(passwordChar == '\0' ? '*' : passwordChar, s.Length);
            return s;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        /// <summary>
        /// Only an item of exactly this type gets the default button. Derived editors such as the
        /// combo box, date, lookup and checked combo settings start with an empty Buttons
        /// collection here. In DevExpress they start with their own drop-down button.
        /// </summary>
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            // A plain button editor starts with one ellipsis button, as the real one does.
            if (GetType() == typeof(RepositoryItemButtonEdit)) Buttons.Add(Buttons.DefaultButton = new EditorButton());
        }

        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public bool ShowDropDown { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        internal override bool IsTextEditor => textEditStyle == TextEditStyles.Standard;

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(sender, e);
        }

        internal const int ButtonWidth = 18;

        internal Rectangle ButtonArea(Rectangle r)
        {
            int w = 0;
            foreach (var b in Buttons) if (b.Visible) w += b.Width > 0 ? b.Width : (string.IsNullOrEmpty(b.Caption) ? ButtonWidth : 6 + TextRenderer.MeasureText(b.Caption, Control.DefaultFont).Width);
            if (textEditStyle == TextEditStyles.HideTextEditor) return r;
            return new Rectangle(r.Right - w, r.Y, w, r.Height);
        }

        /// <summary>Paints the value without the buttons, as a cell that does not show them.</summary>
        internal void PaintValueWithoutButtons(Graphics g, Rectangle r, object value, string text, Font font, Color fore, HorzAlignment align)
        {
            if (textEditStyle == TextEditStyles.HideTextEditor) PaintValue(g, r, value, text, font, fore, align);
            else base.PaintValue(g, r, value, text, font, fore, align);
        }

        internal override void PaintValue(Graphics g, Rectangle r, object value, string text, Font font, Color fore, HorzAlignment align)
        {
            var area = ButtonArea(r);
            if (textEditStyle != TextEditStyles.HideTextEditor)
                base.PaintValue(g, new Rectangle(r.X, r.Y, Math.Max(0, area.X - r.X), r.Height), value, text, font, fore, align);
            int x = area.X;
            foreach (var b in Buttons)
            {
                if (!b.Visible) continue;
                int w = textEditStyle == TextEditStyles.HideTextEditor && Buttons.Count(v => v.Visible) == 1 ? area.Width : b.Width > 0 ? b.Width : (string.IsNullOrEmpty(b.Caption) ? ButtonWidth : 6 + TextRenderer.MeasureText(b.Caption, font).Width);
                var br = new Rectangle(x, r.Y, w, r.Height);
                b.Paint(g, br, font, b.Enabled && Enabled);
                x += w;
            }
        }

        internal override void OnCellClick(object view, int rowHandle, object column, object value, Point location, Rectangle cellBounds)
        {
            var area = ButtonArea(Rectangle.Inflate(cellBounds, -2, -1));
            int x = area.X;
            foreach (var b in Buttons)
            {
                if (!b.Visible) continue;
                int w = textEditStyle == TextEditStyles.HideTextEditor && Buttons.Count(v => v.Visible) == 1 ? area.Width : b.Width > 0 ? b.Width : (string.IsNullOrEmpty(b.Caption) ? ButtonWidth : 6 + TextRenderer.MeasureText(b.Caption, Control.DefaultFont).Width);
                if (location.X >= x && location.X < x + w && b.Enabled) { RaiseButtonClick(view, b); return; }
                x += w;
            }
            base.OnCellClick(view, rowHandle, column, value, location, cellBounds);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit b) { TextEditStyle = b.TextEditStyle; Buttons.Clear(); Buttons.AddRange(b.Buttons.ToArray()); }
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
        public Color LinkColor { get; set; } = Color.Blue;
        internal override bool IsTextEditor => false;

        internal override void PaintValue(Graphics g, Rectangle r, object value, string text, Font font, Color fore, HorzAlignment align)
        {
            string shown = string.IsNullOrEmpty(Caption) ? text : Caption;
            using (var f = new Font(font, FontStyle.Underline))
                base.PaintValue(g, r, value, shown, f, LinkColor, align);
        }

        /// <summary>
        /// A click here only raises Click; SingleClick is never read and no link is opened.
        /// DevExpress raises OpenLink on a hyperlink cell and then starts the link through the
        /// shell unless a handler stops it.
        /// </summary>
        internal override void OnCellClick(object view, int rowHandle, object column, object value, Point location, Rectangle cellBounds)
        {
            base.OnCellClick(view, rowHandle, column, value, location, cellBounds);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public VertAlignment GlyphVerticalAlignment { get; set; }
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public ImageOptionsCollection ImageOptions { get; } = new ImageOptionsCollection();
        public bool AutoWidth { get; set; }
        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);

        internal CheckState StateOf(object value)
        {
            if (Equals(value, ValueChecked) || (value is bool b && b && ValueChecked is bool)) return CheckState.Checked;
            if (AllowGrayed && (value == null || Equals(value, ValueGrayed))) return CheckState.Indeterminate;
            return CheckState.Unchecked;
        }

        public override string GetDisplayText(object value)
        {
            var s = StateOf(value);
            if (s == CheckState.Checked) return DisplayValueChecked ?? "Checked";
            if (s == CheckState.Indeterminate) return DisplayValueGrayed ?? "";
            return DisplayValueUnchecked ?? "Unchecked";
        }

        internal override bool ToggleOnClick(out object next, object current)
        {
            next = StateOf(current) == CheckState.Checked ? ValueUnchecked : ValueChecked;
            return true;
        }

        /// <summary>
        /// CheckBoxOptions.Style and GlyphVerticalAlignment are not read. The glyph is always the
        /// system check box or one of the given images, vertically centered. DevExpress draws the
        /// glyph chosen by the style, such as a toggle or a star.
        /// </summary>
        internal override void PaintValue(Graphics g, Rectangle r, object value, string text, Font font, Color fore, HorzAlignment align)
        {
            var state = StateOf(value);
            var img = state == CheckState.Checked ? ImageChecked ?? ImageOptions.ImageChecked : ImageUnchecked ?? ImageOptions.ImageUnchecked;
            int size = Math.Min(13, r.Height);
            int x = GlyphAlignment == HorzAlignment.Near ? r.X : GlyphAlignment == HorzAlignment.Far ? r.Right - size : r.X + (r.Width - size) / 2;
            var box = new Rectangle(x, r.Y + (r.Height - size) / 2, size, size);
            if (img != null) { DrawImageCentered(g, box, img); return; }
            var cbState = state == CheckState.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
                        : state == CheckState.Indeterminate ? System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal
                        : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            if (ReadOnly || !Enabled) cbState += 3;
            CheckBoxRenderer.DrawCheckBox(g, box.Location, cbState);
        }
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public enum CheckBoxStyle { Default, SvgCheckBox1, SvgToggle1, SvgFlag1, SvgStar1, SvgHeart1, SvgThumb1, SvgLock1, SvgRadio1, SvgRadio2, Custom }

    public class ImageOptionsCollection
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
        public bool ShowText { get; set; } = true;
        public event EventHandler Toggled;
        internal void RaiseToggled(object sender) => Toggled?.Invoke(sender, EventArgs.Empty);

        public override string GetDisplayText(object value) => StateOf(value) == CheckState.Checked ? OnText : OffText;

        internal override void PaintValue(Graphics g, Rectangle r, object value, string text, Font font, Color fore, HorzAlignment align)
        {
            bool on = StateOf(value) == CheckState.Checked;
            var sw = new Rectangle(r.X + 2, r.Y + (r.Height - 14) / 2, 30, 14);
            ToggleSwitchPainter.Paint(g, sw, on, Enabled && !ReadOnly);
            if (ShowText)
                TextRenderer.DrawText(g, on ? OnText : OffText, font, new Rectangle(sw.Right + 4, r.Y, Math.Max(0, r.Right - sw.Right - 4), r.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    internal static class ToggleSwitchPainter
    {
        public static void Paint(Graphics g, Rectangle sw, bool on, bool enabled)
        {
            var mode = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            var back = !enabled ? Color.Silver : on ? Color.FromArgb(0, 120, 215) : Color.FromArgb(160, 160, 160);
            using (var b = new SolidBrush(back))
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                int d = sw.Height;
                path.AddArc(sw.X, sw.Y, d, d, 90, 180);
                path.AddArc(sw.Right - d, sw.Y, d, d, 270, 180);
                path.CloseFigure();
                g.FillPath(b, path);
                int k = d - 4;
                int x = on ? sw.Right - k - 2 : sw.X + 2;
                g.FillEllipse(Brushes.White, x, sw.Y + 2, k, k);
            }
            g.SmoothingMode = mode;
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode = PictureSizeMode.Clip;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        public double ZoomAccelerationFactor { get; set; } = 1;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public System.Windows.Forms.ImageLayout ImageLayout { get; set; }
        public Image NullImage { get; set; }
        public bool Stretch => SizeMode == PictureSizeMode.Stretch || SizeMode == PictureSizeMode.Zoom || SizeMode == PictureSizeMode.Squeeze;

        public override string GetDisplayText(object value) => value is Image ? "" : base.GetDisplayText(value);

        /// <summary>
        /// SizeMode is ignored here. The image is always centered, and it is shrunk to fit the cell
        /// but never enlarged, stretched or clipped. DevExpress lays the picture out by SizeMode.
        /// </summary>
        internal override void PaintValue(Graphics g, Rectangle r, object value, string text, Font font, Color fore, HorzAlignment align)
        {
            var img = ImageOf(value) ?? NullImage;
            if (img != null) DrawImageCentered(g, r, img);
        }

        internal static Image ImageOf(object value)
        {
            if (value is Image img) return img;
            if (value is byte[] bytes && bytes.Length > 0)
                try { return Image.FromStream(new System.IO.MemoryStream(bytes)); } catch (ArgumentException) { }
            if (value is Icon icon) return icon.ToBitmap();
            return null;
        }
    }

    public class RepositoryItemImageEdit : RepositoryItemPictureEdit
    {
        public RepositoryItemImageEdit() { Buttons = new EditorButtonCollection(); }
        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get; set; }
        public bool ShowIcon { get; set; } = true;
        public object Images { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(this); }
        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public bool AutoComplete { get; set; } = true;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void ItemsChanged() => OnPropertiesChanged();
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public override string GetDisplayText(object value)
        {
            var item = Items.FirstOrDefault(i => Equals(i.Value, value));
            return item != null ? item.Description : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        /// <summary>
        /// In this stub this returns the date item itself, so settings made through it change this
        /// item. In DevExpress it is a separate set of time-editor settings.
        /// </summary>
        public RepositoryItemDateEdit CalendarTimeProperties => this;
        public CalendarView CalendarView { get; set; }
        public DevExpress.XtraEditors.Repository.VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public DateEditMaskSettings EditMask { get; set; }

        public override string GetDisplayText(object value)
        {
            if (value is DateTime d)
                return string.IsNullOrEmpty(DisplayFormat.FormatString) ? d.ToString(string.IsNullOrEmpty(Mask.EditMask) ? "d" : Mask.EditMask) : d.ToString(DisplayFormat.FormatString);
            return base.GetDisplayText(value);
        }
    }

    public class DateEditMaskSettings { }
    public enum CalendarView { Default, Classic, Vista, TouchUI, Fluent }
    [Flags] public enum VistaCalendarViewStyle { Default = 0, MonthView = 1, YearView = 2, YearsGroupView = 4, CenturyView = 8, All = 15 }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public TimeEditStyle TimeEditStyle { get; set; }
        public override string GetDisplayText(object value)
        {
            if (value is DateTime d) return d.ToString(string.IsNullOrEmpty(Mask.EditMask) ? "T" : Mask.EditMask);
            if (value is TimeSpan t) return t.ToString();
            return base.GetDisplayText(value);
        }
    }

    public enum TimeEditStyle { SpinButtons, TouchUI }

    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object dataSource;
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public int DropDownRows { get; set; } = 7;
        public SearchMode SearchMode { get; set; }
        public DevExpress.XtraEditors.PopupFilterMode PopupFilterMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public bool ShowFooter { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }

        internal IList List => dataSource == null ? new object[0] : DevExpress.Data.ListSource.GetList(dataSource);

        internal object ValueOf(object row) => string.IsNullOrEmpty(ValueMember) || row == null ? row : TypeDescriptor.GetProperties(row).Find(ValueMember, true)?.GetValue(row) ?? row;
        internal string TextOf(object row) => row == null ? "" : string.IsNullOrEmpty(DisplayMember) ? row.ToString() : Convert.ToString(TypeDescriptor.GetProperties(row).Find(DisplayMember, true)?.GetValue(row) ?? row);

        public object GetDataSourceRowByKeyValue(object keyValue) => List.Cast<object>().FirstOrDefault(r => Equals(ValueOf(r), keyValue));

        public override string GetDisplayText(object value)
        {
            var row = GetDataSourceRowByKeyValue(value);
            return row != null ? TextOf(row) : base.GetDisplayText(value);
        }
    }

    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        public RepositoryItemCheckedComboBoxEdit() { Items = new CheckedListBoxItemCollection(); }
        public CheckedListBoxItemCollection Items { get; }
        private string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        // Members given after the source apply to its items as well.
        public string DisplayMember { get => displayMember; set { displayMember = value; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnPropertiesChanged(); } }
        public char SeparatorChar { get; set; } = ',';
        public int DropDownRows { get; set; } = 7;
        public bool ShowButtons { get; set; } = true;
        public bool AutoWidth { get; set; }

        public override string GetDisplayText(object value)
        {
            var values = Convert.ToString(value ?? "").Split(new[] { SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            var names = Items.Where(i => values.Contains(Convert.ToString(i.Value))).Select(i => i.Description ?? Convert.ToString(i.Value)).ToList();
            return names.Count > 0 ? string.Join(SeparatorChar + " ", names) : base.GetDisplayText(value);
        }
    }


}
