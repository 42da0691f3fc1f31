// Stand-in for DevExpress.Utils tooltips (ToolTipController, DefaultToolTipController,
// SuperToolTip, ToolTipControlInfo), image collections and key shortcuts. The controller shows a
// Windows Forms ToolTip for the controls it was given texts for, and asks its
// GetActiveObjectInfo handlers for the text of the object under the mouse.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipStyle { Default, Windows7, WindowsXP }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public ToolTipControlInfo(object obj, string text, ToolTipIconType iconType) : this(obj, text) { IconType = iconType; }
        public ToolTipControlInfo(object obj, string text, string title, ToolTipIconType iconType) : this(obj, text, title) { IconType = iconType; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public ToolTipIconType IconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public bool AllowHtmlText { get; set; }
        public DefaultBoolean AllowHtmlTextDefault { get; set; } = DefaultBoolean.Default;
        public int Interval { get; set; } = -1;
        public ToolTipLocation ToolTipLocation { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object obj, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; SelectedObject = obj; Info = info; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }

    public class ToolTipController : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private static ToolTipController defaultController;
        private readonly ToolTip tip = new ToolTip { ShowAlways = true };
        private readonly Dictionary<Control, ToolTipControlInfo> texts = new Dictionary<Control, ToolTipControlInfo>();
        private readonly HashSet<Control> hooked = new HashSet<Control>();
        private object shownObject;
        private Control shownOn;

        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }
        public bool Active { get => tip.Active; set => tip.Active = value; }
        /// <summary>
        /// Rounded, ShowBeak, AllowHtmlText, ToolTipStyle, ToolTipType, ToolTipLocation, IconType
        /// and both appearance objects are only stored in this stub. The library's controller
        /// applies them when it draws its own tooltip window.
        /// </summary>
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipStyle ToolTipStyle { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipIconType IconType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();

        private ToolTipControlInfo InfoOf(Control c)
        {
            if (!texts.TryGetValue(c, out var info)) { info = new ToolTipControlInfo(c, null); texts[c] = info; }
            Hook(c);
            return info;
        }

        public void SetToolTip(Control control, string text) { if (control != null) { InfoOf(control).Text = text; Refresh(control); } }
        public void SetTitle(Control control, string title) { if (control != null) { InfoOf(control).Title = title; Refresh(control); } }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { if (control != null) { InfoOf(control).IconType = type; Refresh(control); } }
        public void SetAllowHtmlText(Control control, DefaultBoolean allow) { if (control != null) InfoOf(control).AllowHtmlTextDefault = allow; }
        public void SetSuperTip(Control control, SuperToolTip superTip) { if (control != null) { InfoOf(control).SuperTip = superTip; Refresh(control); } }
        public string GetToolTip(Control control) => control != null && texts.TryGetValue(control, out var i) ? i.Text : null;

        private void Refresh(Control c)
        {
            var info = texts[c];
            string text = TextOf(info);
            tip.SetToolTip(c, string.IsNullOrEmpty(text) ? null : text);
        }

        private static string TextOf(ToolTipControlInfo info)
        {
            string text = info.Text;
            if (string.IsNullOrEmpty(text) && info.SuperTip != null) text = info.SuperTip.ToString();
            if (!string.IsNullOrEmpty(info.Title) && !string.IsNullOrEmpty(text)) text = info.Title + Environment.NewLine + text;
            return text;
        }

        /// <summary>Watches a control's mouse so that GetActiveObjectInfo handlers are asked.</summary>
        internal void Hook(Control c)
        {
            if (c == null || !hooked.Add(c)) return;
            HookPart(c, c);
        }

        /// <summary>The mouse over a control or over one of its parts (a grid's rows) counts for the control.</summary>
        private void HookPart(Control owner, Control part)
        {
            if (part is DataGridView dgv) dgv.ShowCellToolTips = false;
            part.MouseMove += (s, e) => OnMouseMove(owner, part == owner ? e.Location : owner.PointToClient(part.PointToScreen(e.Location)), part);
            part.MouseLeave += (s, e) => { if (shownOn == owner) { tip.Hide(part); shownOn = null; shownObject = null; } };
            foreach (Control child in part.Controls) HookPart(owner, child);
        }

        private void OnMouseMove(Control c, Point p, Control target)
        {
            if (GetActiveObjectInfo == null) return;
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(c, null, null, p);
            GetActiveObjectInfo(this, e);
            if (e.Info == null || string.IsNullOrEmpty(TextOf(e.Info)))
            {
                if (shownOn == c && !texts.ContainsKey(c)) { tip.Hide(target); shownOn = null; shownObject = null; }
                return;
            }
            if (shownOn == c && Equals(shownObject, e.Info.Object)) return;
            shownOn = c;
            shownObject = e.Info.Object;
            tip.ToolTipTitle = e.Info.Title ?? "";
            // A Windows Forms ToolTip offers only error, warning and info icons, so Question,
            // Application, WindLogo and the other icon types show no icon in this stub. The
            // library's controller draws the requested icon.
            tip.ToolTipIcon = e.Info.IconType == ToolTipIconType.Error || e.Info.IconType == ToolTipIconType.Hand ? ToolTipIcon.Error
                : e.Info.IconType == ToolTipIconType.Warning || e.Info.IconType == ToolTipIconType.Exclamation ? ToolTipIcon.Warning
                : e.Info.IconType == ToolTipIconType.Information || e.Info.IconType == ToolTipIconType.Asterisk ? ToolTipIcon.Info : ToolTipIcon.None;
            var local = target.PointToClient(c.PointToScreen(p));
            // The tip shows at a fixed offset from the cursor, and the info's ToolTipLocation,
            // Interval and AllowHtmlText go unused here. The library's controller honours them.
            tip.Show(e.Info.Text ?? e.Info.SuperTip?.ToString() ?? "", target, local.X + 12, local.Y + 18, tip.AutoPopDelay > 0 ? tip.AutoPopDelay : 5000);
        }

        /// <summary>
        /// Nothing appears here when no form of the application is active, whereas the library
        /// shows the hint at the given screen point.
        /// </summary>
        public void ShowHint(string text, Point screenPoint) { var f = Form.ActiveForm; if (f != null) tip.Show(text, f, f.PointToClient(screenPoint), 5000); }
        public void ShowHint(ToolTipControlInfo info) => ShowHint(info.Text, Control.MousePosition);

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) : this() { container?.Add(this); }
        public ToolTipController DefaultController { get; } = new ToolTipController();
        public void SetToolTip(Control control, string text) => DefaultController.SetToolTip(control, text);
        public void SetTitle(Control control, string title) => DefaultController.SetTitle(control, title);
        public void SetToolTipIconType(Control control, ToolTipIconType type) => DefaultController.SetToolTipIconType(control, type);
        public void SetAllowHtmlText(Control control, DefaultBoolean allow) => DefaultController.SetAllowHtmlText(control, allow);
        public void SetSuperTip(Control control, SuperToolTip superTip) => DefaultController.SetSuperTip(control, superTip);
        public string GetToolTip(Control control) => DefaultController.GetToolTip(control);
    }

    [Serializable]
    public class SuperToolTip
    {
        public SuperToolTipItemCollection Items { get; } = new SuperToolTipItemCollection();
        public bool AllowHtmlText { get; set; }
        public DefaultBoolean AllowHtmlTextDefault { get; set; } = DefaultBoolean.Default;
        public int MaxWidth { get; set; }
        /// <summary>
        /// A super tooltip is flattened to its item texts, one per line, so item images and
        /// appearances are dropped. The library draws each item with them.
        /// </summary>
        public override string ToString() => string.Join(Environment.NewLine, Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)));
    }

    [Serializable]
    public class SuperToolTipItemCollection : List<ToolTipItem>
    {
        public ToolTipItem Add(string text) { var t = new ToolTipItem { Text = text }; Add(t); return t; }
    }

    [Serializable] public class ToolTipItem { public string Text { get; set; } public Image Image { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); public bool AllowHtmlText { get; set; } }


    /// <summary>A list of images, as a Windows Forms ImageList keeps them.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        public ImageCollection() { }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }
        public ImageList.ImageCollection Images => list.Images;
        public Size ImageSize { get => list.ImageSize; set => list.ImageSize = value; }
        public Color TransparentColor { get => list.TransparentColor; set => list.TransparentColor = value; }
        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(this);
            set
            {
                if (value?.Stream != null) list.ImageStream = value.Stream;
                else if (value?.Source != null && value.Source != this) foreach (Image i in value.Source.Images) list.Images.Add(i);
            }
        }
        public void AddImage(Image image) => list.Images.Add(image);

        /// <summary>Adds an image under a key (the designer lists them in index order).</summary>
        public void InsertImage(Image image, string name, Type resourceType, int index) => Insert(image, name, index);
        public void InsertGalleryImage(string name, string galleryPath, Image image, int index) => Insert(image, name, index);

        private void Insert(Image image, string name, int index)
        {
            if (image == null) return;
            if (index >= list.Images.Count) { list.Images.Add(name, image); return; }
            var items = new List<(string key, Image img)>();
            for (int i = 0; i < list.Images.Count; i++) items.Add((list.Images.Keys[i], list.Images[i]));
            items.Insert(Math.Max(0, index), (name, image));
            list.Images.Clear();
            foreach (var (key, img) in items) list.Images.Add(key ?? "", img);
        }
        public void AddImage(Image image, string key) => list.Images.Add(key, image);
        public ImageList ToImageList() => list;
        public static implicit operator ImageList(ImageCollection c) => c?.list;
        public static Image GetImageListImage(object images, int index)
        {
            if (images is ImageCollection c) images = c.list;
            return images is ImageList l && index >= 0 && index < l.Images.Count ? l.Images[index] : null;
        }
    }

    /// <summary>The images of an image collection as a form's resources keep them: a Windows Forms image list stream.</summary>
    [Serializable]
    public class ImageCollectionStreamer : System.Runtime.Serialization.ISerializable
    {
        [NonSerialized] internal ImageCollection Source;
        [NonSerialized] internal ImageListStreamer Stream;
        public ImageCollectionStreamer(ImageCollection source) { Source = source; }
        protected ImageCollectionStreamer(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Stream = (ImageListStreamer)info.GetValue("Images", typeof(ImageListStreamer));
        }
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Images", Source?.ToImageList().ImageStream, typeof(ImageListStreamer));
        }
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
        public override string ToString() => Key == Keys.None ? "" : new KeysConverter().ConvertToString(Key);
    }
}

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public BehaviorManager() { }
        public BehaviorManager(System.ComponentModel.IContainer container) : this() { container?.Add(this); }
    }
}

namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode { Normal, Inverted }
}

namespace DevExpress.Utils.Win
{
    /// <summary>A control that opens a popup window (the checked combo's drop-down).</summary>
    public interface IPopupControl
    {
        System.Windows.Forms.Control PopupWindow { get; }
    }
}

namespace DevExpress.Images
{
    /// <summary>
    /// The named images of the icon gallery. The stand-in has no gallery: it draws a 16x16 icon
    /// showing the image's short name (for example "xls" for "images/export/exporttoxls_16x16.png").
    /// </summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();
        private readonly System.Collections.Generic.Dictionary<string, System.Drawing.Image> cache = new System.Collections.Generic.Dictionary<string, System.Drawing.Image>();

        public System.Drawing.Image GetImage(string path)
        {
            if (cache.TryGetValue(path ?? "", out var img)) return img;
            string name = System.IO.Path.GetFileNameWithoutExtension(path ?? "");
            int us = name.IndexOf('_');
            if (us > 0) name = name.Substring(0, us);
            if (name.StartsWith("exportto")) name = name.Substring(8);
            var bmp = new System.Drawing.Bitmap(16, 16);
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            using (var f = new System.Drawing.Font("Tahoma", 5.5f, System.Drawing.FontStyle.Bold))
            {
                g.Clear(System.Drawing.Color.Transparent);
                g.FillRectangle(System.Drawing.Brushes.White, 2, 1, 12, 14);
                g.DrawRectangle(System.Drawing.Pens.DimGray, 2, 1, 11, 13);
                string label = name.Length > 3 ? name.Substring(0, 3) : name;
                g.DrawString(label, f, System.Drawing.Brushes.SteelBlue, new System.Drawing.RectangleF(0, 4, 16, 10), new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center });
            }
            cache[path ?? ""] = bmp;
            return bmp;
        }
    }
}
