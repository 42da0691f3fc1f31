// Stand-in for DevExpress.Utils appearance types: colours, font and text options that the
// controls of this stand-in read when they paint.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }

        /// <summary>String format matching these options, used when text is drawn.</summary>
        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            // The Trimming property is ignored here and text is always trimmed with a character
            // ellipsis, whereas the library's text options apply the Trimming value they hold.
            sf.Trimming = StringTrimming.EllipsisCharacter;
            return sf;
        }
    }

    public class AppearanceObject : IDisposable
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        private Font font;

        public AppearanceObject() { }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; } }
        public Font Font { get => font ?? Control_DefaultFont; set { font = value; Options.UseFont = value != null; } }
        public Image Image { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public int FontSizeDelta { get; set; }

        private static Font Control_DefaultFont => System.Windows.Forms.Control.DefaultFont;

        public Brush GetForeBrush(object cache = null) => new SolidBrush(foreColor.IsEmpty ? SystemColors.ControlText : foreColor);
        public Brush GetBackBrush(object cache = null) => new SolidBrush(backColor.IsEmpty ? SystemColors.Window : backColor);

        public void DrawString(object cache, string text, Rectangle bounds)
        {
            var g = GraphicsCache.GraphicsOf(cache);
            using (var b = GetForeBrush())
            using (var sf = TextOptions.GetStringFormat())
                g.DrawString(text ?? "", Font, b, bounds, sf);
        }

        public void DrawString(object cache, string text, Rectangle bounds, Brush brush)
        {
            var g = GraphicsCache.GraphicsOf(cache);
            using (var sf = TextOptions.GetStringFormat())
                g.DrawString(text ?? "", Font, brush, bounds, sf);
        }

        public void DrawBackground(object cache, Rectangle bounds)
        {
            var g = GraphicsCache.GraphicsOf(cache);
            using (var b = GetBackBrush()) g.FillRectangle(b, bounds);
        }

        public void FillRectangle(object cache, Rectangle bounds) => DrawBackground(cache, bounds);

        /// <summary>
        /// Unlike the library's Assign, this copy leaves the Options flags, BackColor2, the font
        /// deltas and TextOptions.Trimming of this object as they were.
        /// </summary>
        public void Assign(AppearanceObject other)
        {
            if (other == null) return;
            backColor = other.backColor; foreColor = other.foreColor; borderColor = other.borderColor; font = other.font;
            Image = other.Image; GradientMode = other.GradientMode;
            TextOptions.HAlignment = other.TextOptions.HAlignment; TextOptions.VAlignment = other.TextOptions.VAlignment; TextOptions.WordWrap = other.TextOptions.WordWrap;
        }

        public void Reset() { backColor = foreColor = borderColor = Color.Empty; font = null; }
        public void Dispose() { }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class AppearanceObjectEx : AppearanceObject { }

    /// <summary>A Graphics holder handed to custom-draw handlers.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(System.Windows.Forms.PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen pen, Rectangle r) => Graphics.DrawRectangle(pen, r);
        public void DrawString(string s, Font font, Brush brush, Rectangle r, StringFormat sf) => Graphics.DrawString(s, font, brush, r, sf);
        public void DrawImage(Image image, Rectangle r) => Graphics.DrawImage(image, r);
        public void Dispose() { }
        internal static Graphics GraphicsOf(object cache) => cache is GraphicsCache gc ? gc.Graphics : (Graphics)cache;
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }
}
