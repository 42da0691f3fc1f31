// Stand-in for DevExpress.XtraEditors buttons, labels, panels, group boxes, list boxes and forms:
// Windows Forms controls with the DevExpress members the callers set.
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

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions
    {
        internal event EventHandler Changed;
        private Image image;
        private ImageList imageList;
        private int imageIndex = -1;
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageList ImageList { get => imageList; set { imageList = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public ImageLocation Location { get; set; }
        public object SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public bool AllowGlyphSkinning { get; set; }
        internal Image Resolve() => image ?? (imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count ? imageList.Images[imageIndex] : null);
    }

    public class SimpleButton : Button, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public SimpleButton()
        {
            ImageOptions.Changed += (s, e) => ApplyImage();
            UseVisualStyleBackColor = true;
        }

        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// The hovered, pressed and disabled appearances are kept but never read here. DevExpress
        /// paints the button with them in those states.
        /// </summary>
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        private string toolTip, toolTipTitle;
        /// <summary>Shown by the default tooltip controller when the mouse rests on the control.</summary>
        public string ToolTip { get => toolTip; set { toolTip = value; (ToolTipController ?? ToolTipController.DefaultController).SetToolTip(this, value); } }
        public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; (ToolTipController ?? ToolTipController.DefaultController).SetTitle(this, value); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        /// <summary>
        /// SuperTip is only stored and never shown. DevExpress shows it as a rich tooltip on hover.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
        public ToolTipController ToolTipController { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        /// <summary>
        /// AllowFocus is only stored, so the button still takes focus. In DevExpress, false keeps
        /// the button from being focused.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public PaintStyles PaintStyle { get; set; }
        public new Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public new ImageList ImageList { get => ImageOptions.ImageList; set => ImageOptions.ImageList = value; }
        public new int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }
        public AutoSizeMode AutoSizeInLayoutControl { get; set; }

        protected virtual void ApplyImage()
        {
            base.Image = ImageOptions.Resolve();
            var a = ImageOptions.ImageToTextAlignment;
            if (base.Image == null) return;
            if (string.IsNullOrEmpty(Text) || ImageOptions.Location == ImageLocation.MiddleCenter) { ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; }
            else if (a == ImageAlignToText.RightCenter || a == ImageAlignToText.RightTop || a == ImageAlignToText.RightBottom) TextImageRelation = TextImageRelation.TextBeforeImage;
            else if (a == ImageAlignToText.TopCenter || a == ImageAlignToText.TopLeft || a == ImageAlignToText.TopRight) TextImageRelation = TextImageRelation.ImageAboveText;
            else TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ApplyImage(); }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty && BackColor != Appearance.BackColor) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty && ForeColor != Appearance.ForeColor) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseFont && Font != Appearance.Font) Font = Appearance.Font;
            base.OnPaint(pevent);
        }
    }

    public enum PaintStyles { Default, Light }

    /// <summary>A button with a drop-down: a click (or a click on its arrow) shows its DropDownControl.</summary>
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ActAsDropDown { get; set; }

        private bool ArrowShown => DropDownArrowStyle == DropDownArrowStyle.Show || DropDownArrowStyle == DropDownArrowStyle.ShowFocus || (DropDownArrowStyle != DropDownArrowStyle.Hide && DropDownControl != null);

        protected override void OnClick(EventArgs e)
        {
            var p = PointToClient(Cursor.Position);
            bool onArrow = ArrowShown && p.X >= Width - 18;
            if (DropDownControl != null && (ActAsDropDown || onArrow || DropDownArrowStyle == DropDownArrowStyle.Show || DropDownArrowStyle == DropDownArrowStyle.ShowFocus || DropDownArrowStyle == DropDownArrowStyle.Hide))
            {
                ShowDropDown();
                if (!ActAsDropDown && !onArrow) base.OnClick(e);
                return;
            }
            base.OnClick(e);
        }

        public void ShowDropDown()
        {
            var pt = PointToScreen(new Point(0, Height));
            if (DropDownControl is DevExpress.XtraBars.PopupMenu menu) menu.ShowPopup(pt);
            else if (DropDownControl is ContextMenuStrip cms) cms.Show(pt);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ArrowShown) return;
            var r = new Rectangle(Width - 16, 0, 14, Height);
            TextRenderer.DrawText(e.Graphics, "▾", Font, r, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (DropDownArrowStyle == DropDownArrowStyle.SplitButton || DropDownArrowStyle == DropDownArrowStyle.Default)
                e.Graphics.DrawLine(SystemPens.ControlDark, Width - 18, 4, Width - 18, Height - 5);
        }
    }

    public class LabelControl : Label, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Vertical turns AutoSize off here, so the label keeps both its size and its height. In
        /// DevExpress, Vertical keeps the width and grows the height to fit wrapped text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; } }
        private LabelAutoSizeMode autoSizeMode;
        /// <summary>
        /// AllowHtmlString is only stored, so the label paints its tags as literal text. DevExpress
        /// renders the supported tags as formatting.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        /// <summary>The text without its HTML tags (AllowHtmlString labels).</summary>
        public string PlainText => System.Text.RegularExpressions.Regex.Replace(Text ?? "", "<[^>]*>", "");
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// The label's ToolTip is only stored and never shown. DevExpress shows it on hover.
        /// </summary>
        public string ToolTip { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public LabelImageOptions ImageOptions { get; } = new LabelImageOptions();

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty && ForeColor != Appearance.ForeColor) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty && BackColor != Appearance.BackColor) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont && Font != Appearance.Font) Font = Appearance.Font;
            if (ImageOptions.Image != null && base.Image != ImageOptions.Image) { base.Image = ImageOptions.Image; ImageAlign = ContentAlignment.MiddleLeft; }
            if (Appearance.TextOptions.WordWrap == WordWrap.Wrap && AutoSize && autoSizeMode != LabelAutoSizeMode.Horizontal) AutoSize = false;
            base.OnPaint(e);
        }
    }

    public class LabelImageOptions { public Image Image { get; set; } public ImageList Images { get; set; } public int ImageIndex { get; set; } = -1; }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private BorderStyles borderStyle;
        public PanelControl() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty && BackColor != Appearance.BackColor) BackColor = Appearance.BackColor;
            base.OnPaint(e);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public GroupControl() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ShowCaption { get => showCaption; set { showCaption = value; Invalidate(); } }
        private bool showCaption = true;
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// The caption image is never drawn in this stub. DevExpress draws it in the caption.
        /// </summary>
        public GroupImageOptions CaptionImageOptions { get; } = new GroupImageOptions();
        public override string Text { get => base.Text; set => base.Text = value; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty && BackColor != Appearance.BackColor) BackColor = Appearance.BackColor;
            if (!showCaption) { ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid); return; }
            base.OnPaint(e);
        }
    }

    public class GroupImageOptions { public Image Image { get; set; } }

    /// <summary>A list box; items come from Items or from DataSource (DisplayMember/ValueMember).</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public ListBoxControl() { IntegralHeight = false; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }

        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;
        public string GetItemText(int index) => GetItemText(GetItem(index));
        /// <summary>
        /// Descending sets Sorted, so the items sort ascending here. DevExpress sorts them in
        /// descending order.
        /// </summary>
        public SortOrder SortOrder { get => Sorted ? SortOrder.Ascending : SortOrder.None; set => Sorted = value != SortOrder.None; }
        public void SelectAll() { for (int i = 0; i < Items.Count; i++) SetSelected(i, true); }
    }





    public class NavigatorBase : BaseControl
    {
        public NavigatorButtonsTextLocation TextLocation { get; set; }
    }

    public class ControlNavigator : NavigatorBase
    {
        public ControlNavigatorButtons Buttons { get; } = new ControlNavigatorButtons();
    }

    public class ControlNavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }

    public class NavigatorButton { public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; }
}
