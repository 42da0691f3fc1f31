// Stand-in for DevExpress.XtraEditors.Controls and .Mask: editor buttons, item collections of the
// combo and list editors, event arguments and the enumerations the designers set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, Plus, Minus, Redo, Undo, Delete, OK, Search, Clear, Separator, SpinUp, SpinDown, SpinRight, SpinLeft }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch, AutoSuggest }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }



    public class EditorButtonImageOptions
    {
        public EditorButtonImageOptions() { }
        public EditorButtonImageOptions(Image image) { Image = image; }
        private Image image;
        public Image Image { get => image ?? DevExpress.Utils.ImageCollection.GetImageListImage(ImageList, ImageIndex); set => image = value; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public DevExpress.XtraEditors.ImageAlignToText ImageToTextAlignment { get; set; }
        public ImageLocation Location { get; set; }
        public object SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    /// <summary>A button of a button editor (in a grid cell or beside the text).</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }

        /// <summary>
        /// The shortcut, the hovered, pressed and disabled appearances and the tooltip anchor are
        /// accepted but not stored in this stub, so Shortcut stays null. DevExpress keeps them on
        /// the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut = null, SerializableAppearanceObject appearance = null,
            SerializableAppearanceObject appearanceHovered = null, SerializableAppearanceObject appearancePressed = null,
            SerializableAppearanceObject appearanceDisabled = null, string toolTip = "", object tag = null, SuperToolTip superTip = null, ToolTipAnchor toolTipAnchor = ToolTipAnchor.Default)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); ToolTip = toolTip; Tag = tag; SuperTip = superTip;
            if (appearance != null) Appearance.Assign(appearance);
        }

        /// <summary>
        /// enableImageTransparency is ignored in this stub.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut = null, SerializableAppearanceObject appearance = null,
            string toolTip = "", object tag = null, SuperToolTip superTip = null, bool enableImageTransparency = true)
            : this(kind, caption, width, enabled, visible, isLeft, new EditorButtonImageOptions(image) { Location = imageLocation }, shortcut, appearance, null, null, null, toolTip, tag, superTip) { }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, string toolTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, null, null, null, null, toolTip) { }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public KeyShortcut Shortcut { get; set; }

        /// <summary>Paints the button: its image, its caption or the glyph of its kind.</summary>
        internal void Paint(Graphics g, Rectangle r, Font font, bool enabled)
        {
            ButtonRenderer.DrawButton(g, r, enabled ? System.Windows.Forms.VisualStyles.PushButtonState.Normal : System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
            var img = ImageOptions.Image;
            if (img != null)
            {
                int s = Math.Min(16, Math.Min(r.Width, r.Height) - 2);
                g.DrawImage(img, r.X + (r.Width - s) / 2, r.Y + (r.Height - s) / 2, s, s);
                return;
            }
            string text = !string.IsNullOrEmpty(Caption) ? Caption : GlyphText(Kind);
            TextRenderer.DrawText(g, text, font, r, enabled ? SystemColors.ControlText : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        internal static string GlyphText(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "▾";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "▴";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "◂";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "▸";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "✕";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "−";
                case ButtonPredefines.OK: return "✓";
                case ButtonPredefines.Search: return "🔍";
                case ButtonPredefines.Glyph: return "";
                default: return "…";
            }
        }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        /// <summary>The button a new button editor starts with; the designer's list of buttons replaces it.</summary>
        internal EditorButton DefaultButton;
        public new void AddRange(IEnumerable<EditorButton> buttons)
        {
            if (Count == 1 && this[0] == DefaultButton) Clear();
            DefaultButton = null;
            base.AddRange(buttons);
        }
        public EditorButton this[string caption] => this.FirstOrDefault(b => b.Caption == caption);
    }

    public class ComboBoxItemCollection : List<object>
    {
        private readonly DevExpress.XtraEditors.Repository.RepositoryItemComboBox owner;
        public ComboBoxItemCollection() { }
        internal ComboBoxItemCollection(DevExpress.XtraEditors.Repository.RepositoryItemComboBox owner) { this.owner = owner; }
        public new void Add(object item) { base.Add(item); owner?.ItemsChanged(); }
        public new void AddRange(IEnumerable<object> items) { base.AddRange(items); owner?.ItemsChanged(); }
        public void AddRange(object[] items) { base.AddRange(items); owner?.ItemsChanged(); }
        public new void Clear() { base.Clear(); owner?.ItemsChanged(); }
        public new bool Remove(object item) { bool r = base.Remove(item); owner?.ItemsChanged(); return r; }
        public new void RemoveAt(int index) { base.RemoveAt(index); owner?.ItemsChanged(); }
        public new void Insert(int index, object item) { base.Insert(index, item); owner?.ItemsChanged(); }
        /// <summary>
        /// Does nothing in this stub, so every Add, Remove or Clear between BeginUpdate and
        /// EndUpdate still calls ItemsChanged at once. DevExpress holds change notifications until
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => owner?.ItemsChanged();
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex = -1) { Description = description; Value = value; ImageIndex = imageIndex; }
        public ImageComboBoxItem(object value) { Value = value; Description = Convert.ToString(value); }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : List<ImageComboBoxItem>
    {
        public void Add(string description, object value, int imageIndex) => Add(new ImageComboBoxItem(description, value, imageIndex));
        public new void AddRange(IEnumerable<ImageComboBoxItem> items) => base.AddRange(items);
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; CheckState = state; }
        public CheckedListBoxItem(object value, string description, CheckState state, bool enabled) : this(value, description, state) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        internal event EventHandler Changed;
        public void Add(object value) => Add(new CheckedListBoxItem(value));
        public void Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public void Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
        public void Add(object value, string description, CheckState state, bool enabled) => Add(new CheckedListBoxItem(value, description, state, enabled));
        public new void Add(CheckedListBoxItem item) { base.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public new void AddRange(IEnumerable<CheckedListBoxItem> items) { base.AddRange(items); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public CheckedListBoxItem this[object value] => this.FirstOrDefault(i => Equals(i.Value, value));

        /// <summary>The values of the checked items.</summary>
        public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
        /// <summary>
        /// Does nothing in this stub, so each Add or Clear made during an update still raises
        /// Changed. DevExpress defers the notification until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public new void AddRange(IEnumerable<LookUpColumnInfo> items) => base.AddRange(items);
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, TimeSpanAdvancingCaret }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }

    /// <summary>
    /// Has no members in this stub. The DevExpress class carries the mask settings.
    /// </summary>
    public class MaskSettings
    {
    }
}
