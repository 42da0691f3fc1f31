// Stand-in for the DevExpress.XtraEditors controls: each editor wraps a Windows Forms control and
// keeps its value (EditValue, Text, Checked, IsOn) with the events the callers handle.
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
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ShowNullValuePromptOptions { Default = 0, NullValue = 1, EmptyValue = 2, EditorFocused = 4, EditorReadOnly = 8 }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide, ShowFocus }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum NavigatorButtonsTextLocation { None, Center, End }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum PopupFilterMode { Default, StartsWith, Contains }

    /// <summary>Base of the stand-in's controls: look-and-feel and tooltip settings.</summary>
    public class BaseControl : UserControl, ISupportInitialize
    {
        public BaseControl() { }
        /// <summary>
        /// Both do nothing in this stub, so property changes made between them take effect at once
        /// rather than being held until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        private string toolTip, toolTipTitle;
        /// <summary>Shown by the default tooltip controller when the mouse rests on the control.</summary>
        public string ToolTip { get => toolTip; set { toolTip = value; (ToolTipController ?? ToolTipController.DefaultController).SetToolTip(this, value); } }
        public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; (ToolTipController ?? ToolTipController.DefaultController).SetTitle(this, value); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; } = DefaultBoolean.Default;
        private ToolTipController toolTipController;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Hook(this); } }
        /// <summary>
        /// Only stored in this stub: no border style reaches the hosted control. TextEdit gives its
        /// box a fixed single border regardless of this value.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public bool IsDesignMode => DesignMode;
        public bool AutoSizeInLayoutControl { get; set; }
    }


    /// <summary>An editor that hosts one Windows Forms control and holds an edit value.</summary>
    public abstract class BaseEdit : BaseControl
    {
        protected object editValue;
        private bool settingValue;

        protected BaseEdit() { SetStyle(ControlStyles.Selectable, true); }

        public RepositoryItem Properties => PropertiesCore;
        protected abstract RepositoryItem PropertiesCore { get; }
        protected abstract Control Inner { get; }

        public event EventHandler EditValueChanged;
        public event EventHandler Modified;

        public bool IsModified { get; set; }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public string EditorTypeName => Properties.EditorTypeName;
        public virtual bool IsEditorActive => Inner != null && Inner.Focused;
        /// <summary>
        /// Only stored in this stub. EditValueChanged fires at once even in Buffered mode, where
        /// DevExpress delays it.
        /// </summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance => Properties.Appearance;

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value) && (value == null || editValue?.GetType() == value.GetType())) return;
                editValue = value;
                settingValue = true;
                try { ShowValue(); } finally { settingValue = false; }
                OnEditValueChanged();
            }
        }

        public object OldEditValue { get; private set; }

        protected virtual void OnEditValueChanged()
        {
            IsModified = true;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
            Modified?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Called by the hosted control when the user changed the value.</summary>
        protected void SetValueFromInner(object value)
        {
            if (settingValue) return;
            if (Equals(editValue, value)) return;
            OldEditValue = editValue;
            editValue = value;
            OnEditValueChanged();
        }

        protected bool SettingValue => settingValue;

        /// <summary>Shows the edit value in the hosted control.</summary>
        protected abstract void ShowValue();

        private bool relayoutPending;

        protected void HostInner(Control inner)
        {
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            // A text box takes back its one-line height after its window is made; lay it out again.
            inner.SizeChanged += (s, e) =>
            {
                if (relayoutPending || inner.Dock != DockStyle.Fill || inner.Size == ClientSize || !IsHandleCreated) return;
                relayoutPending = true;
                BeginInvoke(new Action(() => { relayoutPending = false; PerformLayout(); }));
            };
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseClick += (s, e) => OnMouseClick(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            // Enter, Leave and validation reach the editor by itself, as the parent of the focused control.
            inner.GotFocus += (s, e) => base.OnGotFocus(e);
            inner.LostFocus += (s, e) => OnLostFocus(e);
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        protected virtual void ApplyProperties() { if (Inner != null) Inner.Enabled = Enabled; }

        /// <summary>The focus goes on to the hosted control, whose GotFocus is the editor's.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (Inner != null && !Inner.Focused && Inner.CanFocus) { Inner.Focus(); return; }
        }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (Inner != null) Inner.BackColor = BackColor.A == 255 ? BackColor : Color.Empty; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (Inner != null) Inner.ForeColor = ForeColor; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (Inner != null) Inner.Font = Font; }

        public new bool Validate() { var e = new CancelEventArgs(); OnValidating(e); if (!e.Cancel) OnValidated(EventArgs.Empty); return !e.Cancel; }
        public virtual void SelectAll() { }
        public virtual void Reset() => EditValue = null;
        /// <summary>
        /// ClosePopup and ShowPopup do nothing here, so calling them on a ComboBoxEdit or
        /// LookUpEdit opens no drop-down as DevExpress does. Only CheckedComboBoxEdit supplies its
        /// own versions, and those are reached only through that type, not through BaseEdit.
        /// </summary>
        public void ClosePopup() { }
        public void ShowPopup() { }
        public void RefreshEditValue() => ShowValue();
    }

    // ------------------------------------------------------------------ text editors
    public class TextEdit : BaseEdit
    {
        private readonly RepositoryItemTextEdit properties;
        internal readonly TextBox Box;
        private readonly Label prompt;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            Box = CreateBox();
            Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            HostInner(Box);
            Box.TextChanged += (s, e) => { if (!SettingValue) { SetValueFromInner(Box.Text); } OnTextChanged(e); UpdatePrompt(); };
            prompt = new Label { ForeColor = SystemColors.GrayText, BackColor = SystemColors.Window, AutoSize = true, Location = new Point(3, 3), Visible = false };
            prompt.Click += (s, e) => Box.Focus();
            Controls.Add(prompt);
            prompt.BringToFront();
            Box.GotFocus += (s, e) => UpdatePrompt();
            Box.LostFocus += (s, e) => UpdatePrompt();
            Size = new Size(100, 20);
            editValue = "";
            ApplyProperties();
        }

        protected virtual TextBox CreateBox() => new TextBox();

        protected override RepositoryItem PropertiesCore => properties;
        public new RepositoryItemTextEdit Properties => properties;
        protected override Control Inner => Box;

        public override string Text
        {
            get => Box == null ? base.Text : Box.Text;
            set { if (Box == null) { base.Text = value; return; } EditValue = value; }
        }

        public override object EditValue
        {
            get => editValue;
            set => base.EditValue = value;
        }

        protected override void ShowValue()
        {
            string s = editValue == null || editValue == DBNull.Value ? "" : properties.DisplayFormat.FormatType != FormatType.None && !Focused ? properties.DisplayFormat.GetDisplayText(editValue) : Convert.ToString(editValue);
            if (Box.Text != s) Box.Text = s;
            UpdatePrompt();
        }

        private void UpdatePrompt()
        {
            if (prompt == null) return;
            prompt.Text = properties.NullValuePrompt ?? "";
            prompt.Visible = !string.IsNullOrEmpty(prompt.Text) && Box.TextLength == 0 && (properties.NullValuePromptShowForEmptyValue || (properties.ShowNullValuePrompt & ShowNullValuePromptOptions.EditorFocused) != 0 || !Box.Focused);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null) return;
            // A MaxLength of zero or less gives the TextBox default of 32767 characters. In
            // DevExpress, zero means no limit.
            Box.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            Box.PasswordChar = properties.PasswordChar;
            Box.UseSystemPasswordChar = properties.UseSystemPasswordChar;
            Box.ReadOnly = properties.ReadOnly;
            Box.CharacterCasing = properties.CharacterCasing;
            Box.HideSelection = properties.HideSelection;
            UpdatePrompt();
        }

        public int SelectionStart { get => Box.SelectionStart; set => Box.SelectionStart = value; }
        public int SelectionLength { get => Box.SelectionLength; set => Box.SelectionLength = value; }
        public string SelectedText { get => Box.SelectedText; set => Box.SelectedText = value; }
        public int TextLength => Box.TextLength;
        public override void SelectAll() => Box.SelectAll();
        public void Select(int start, int length) => Box.Select(start, length);
        public void Copy() => Box.Copy();
        public int MaxLength { get => properties.MaxLength; set => properties.MaxLength = value; }
        public AutoCompleteMode AutoCompleteMode { get => Box.AutoCompleteMode; set => Box.AutoCompleteMode = value; }
        public AutoCompleteSource AutoCompleteSource { get => Box.AutoCompleteSource; set => Box.AutoCompleteSource = value; }
        public AutoCompleteStringCollection AutoCompleteCustomSource { get => Box.AutoCompleteCustomSource; set => Box.AutoCompleteCustomSource = value; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Box.AcceptsReturn = true;
            Box.ScrollBars = ScrollBars.Vertical;
            Box.WordWrap = true;
            Size = new Size(100, 96);
        }

        /// <summary>The text box is multi-line from the start, so that docking gives it the editor's height.</summary>
        protected override TextBox CreateBox() => new TextBox { Multiline = true, AutoSize = false };

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => Box.Lines; set => Box.Lines = value; }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null || !(base.Properties is RepositoryItemMemoEdit p)) return;
            Box.ScrollBars = p.ScrollBars;
            Box.WordWrap = p.WordWrap;
            Box.AcceptsReturn = p.AcceptsReturn;
            Box.AcceptsTab = p.AcceptsTab;
        }
    }

    /// <summary>A text editor with buttons beside the text (raises ButtonClick).</summary>


    // ------------------------------------------------------------------ combo editors
    /// <summary>A drop-down list editor over a ComboBox; its items are Properties.Items.</summary>
    public class ComboBoxEdit : BaseEdit
    {
        private readonly RepositoryItemComboBox properties;
        internal readonly ComboBox Combo = new ComboBox();
        private bool filling;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        protected ComboBoxEdit(RepositoryItemComboBox p)
        {
            properties = p;
            HostInner(Combo);
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (filling) return;
                if (!SettingValue) SetValueFromInner(Combo.SelectedIndex >= 0 ? ItemValue(Combo.SelectedIndex) : Combo.Text);
                SelectedIndexChanged?.Invoke(this, e);
                SelectedValueChanged?.Invoke(this, e);
                properties.RaiseSelectedIndexChanged(this);
            };
            Combo.TextChanged += (s, e) =>
            {
                if (filling) return;
                if (!SettingValue && Combo.DropDownStyle == ComboBoxStyle.DropDown && Combo.SelectedIndex < 0) SetValueFromInner(Combo.Text);
                OnTextChanged(e);
            };
            Size = new Size(100, 20);
            ApplyProperties();
        }

        protected override RepositoryItem PropertiesCore => properties;
        public new RepositoryItemComboBox Properties => properties;
        protected override Control Inner => Combo;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected virtual IList Items => properties.Items;
        protected virtual object ItemValue(int index) => Items[index];

        public int SelectedIndex
        {
            get => Combo.SelectedIndex;
            set { if (value < Items.Count) { Combo.SelectedIndex = value; EditValue = value < 0 ? null : ItemValue(value); } }
        }

        public object SelectedItem
        {
            get => Combo.SelectedIndex >= 0 ? Items[Combo.SelectedIndex] : null;
            set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
        }

        public override string Text
        {
            get => Combo == null ? base.Text : Combo.Text;
            set { if (Combo == null) { base.Text = value; return; } int i = Combo.FindStringExact(value); if (i >= 0) SelectedIndex = i; else { Combo.Text = value; if (Combo.DropDownStyle == ComboBoxStyle.DropDown) EditValue = value; } }
        }

        protected override void ShowValue()
        {
            RefillIfNeeded();
            int i = -1;
            for (int k = 0; k < Items.Count; k++) if (Equals(ItemValue(k), editValue)) { i = k; break; }
            filling = true;
            try
            {
                if (Combo.SelectedIndex != i) Combo.SelectedIndex = i;
                if (i < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Convert.ToString(editValue);
            }
            finally { filling = false; }
        }

        private int filledCount = -1;

        private void RefillIfNeeded()
        {
            var items = Items;
            if (filledCount == items.Count && Combo.Items.Count == items.Count) return;
            Refill();
        }

        protected void Refill()
        {
            filling = true;
            try
            {
                var items = Items;
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (var o in items) Combo.Items.Add(DisplayOf(o));
                Combo.EndUpdate();
                filledCount = items.Count;
                int i = -1;
                for (int k = 0; k < items.Count; k++) if (Equals(ItemValue(k), editValue)) { i = k; break; }
                Combo.SelectedIndex = i;
            }
            finally { filling = false; }
        }

        protected virtual object DisplayOf(object item) => item;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Combo == null || properties == null) return;
            Combo.DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.MaxDropDownItems = Math.Max(1, properties.DropDownRows);
            Combo.Enabled = Enabled && !properties.ReadOnly;
            Refill();
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Combo.Enabled = Enabled && !properties.ReadOnly; }
    }


    /// <summary>A drop-down over a data source: shows DisplayMember, holds ValueMember.</summary>
    public class LookUpEdit : ComboBoxEdit
    {
        private readonly RepositoryItemLookUpEdit lookUp = new RepositoryItemLookUpEdit();

        /// <summary>
        /// The rows are shown in a plain ComboBox with one display text per row, where DevExpress
        /// opens a multi-column popup list.
        /// </summary>
        public LookUpEdit() : base(new RepositoryItemComboBox { TextEditStyle = TextEditStyles.DisableTextEditor })
        {
            lookUp.PropertiesChanged += (s, e) => Refill();
        }

        public new RepositoryItemLookUpEdit Properties => lookUp;
        protected override IList Items => lookUp.List;
        protected override object ItemValue(int index) => lookUp.ValueOf(lookUp.List[index]);
        protected override object DisplayOf(object item) => lookUp.TextOf(item);
        public object GetSelectedDataRow() => SelectedIndex >= 0 ? lookUp.List[SelectedIndex] : null;
        public string GetDisplayText(object value) => lookUp.GetDisplayText(value);
    }

    /// <summary>A drop-down of check boxes; EditValue holds the checked values joined by the separator.
    /// The drop-down is a PopupContainerForm with OK and Cancel buttons; OK applies the checks.</summary>
    public class CheckedComboBoxEdit : BaseEdit, DevExpress.Utils.Win.IPopupControl
    {
        private readonly RepositoryItemCheckedComboBoxEdit properties = new RepositoryItemCheckedComboBoxEdit();
        private readonly TextBox box = new TextBox { ReadOnly = true, BackColor = SystemColors.Window };
        private readonly Button arrow = new Button { Dock = DockStyle.Right, Width = 20, Text = "\u25BE", FlatStyle = FlatStyle.System };
        private DevExpress.XtraEditors.Popup.PopupContainerForm popup;
        private object loadedSource;
        private string loadedMembers;

        public CheckedComboBoxEdit()
        {
            HostInner(box);
            Controls.Add(arrow);
            arrow.Click += (s, e) => ShowPopup();
            box.Click += (s, e) => ShowPopup();
            properties.Items.Changed += (s, e) => ShowText();
            properties.PropertiesChanged += (s, e) => LoadDataSource();
            Size = new Size(100, 20);
            editValue = "";
        }

        protected override RepositoryItem PropertiesCore => properties;
        public new RepositoryItemCheckedComboBoxEdit Properties => properties;
        protected override Control Inner => box;
        public Control PopupWindow => popup;
        public bool IsPopupOpen => popup != null && popup.Visible;
        public event EventHandler Popup;
        public override string Text { get => box == null ? base.Text : box.Text; set { if (box == null) base.Text = value; else EditValue = value; } }

        private void LoadDataSource()
        {
            string members = properties.DisplayMember + "\n" + properties.ValueMember;
            if (properties.DataSource == null || (ReferenceEquals(loadedSource, properties.DataSource) && loadedMembers == members)) return;
            loadedSource = properties.DataSource;
            loadedMembers = members;
            var rows = DevExpress.Data.ListSource.GetList(properties.DataSource);
            properties.Items.Clear();
            if (rows == null) return;
            foreach (var row in rows)
            {
                var pdv = string.IsNullOrEmpty(properties.ValueMember) ? null : TypeDescriptor.GetProperties(row).Find(properties.ValueMember, true);
                var pdd = string.IsNullOrEmpty(properties.DisplayMember) ? null : TypeDescriptor.GetProperties(row).Find(properties.DisplayMember, true);
                properties.Items.Add(new CheckedListBoxItem(pdv != null ? pdv.GetValue(row) : row, pdd != null ? Convert.ToString(pdd.GetValue(row)) : row.ToString()));
            }
        }

        /// <summary>Opens the check list under the editor.</summary>
        public new void ShowPopup()
        {
            if (!Enabled || properties.ReadOnly) return;
            LoadDataSource();
            ClosePopupForm();
            popup = new DevExpress.XtraEditors.Popup.PopupContainerForm(properties, Math.Max(Width, 160));
            popup.Applied += (s, e) => UpdateValueFromItems();
            Popup?.Invoke(this, EventArgs.Empty);
            popup.Location = PointToScreen(new Point(0, Height));
            popup.Show(FindForm());
        }

        private void ClosePopupForm()
        {
            if (popup != null && !popup.IsDisposed) popup.Close();
            popup = null;
        }

        public new void ClosePopup() => ClosePopupForm();

        private void UpdateValueFromItems()
        {
            string value = string.Join(properties.SeparatorChar + " ", properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
            SetValueFromInner(value);
            ShowText();
        }

        protected override void ShowValue()
        {
            LoadDataSource();
            var values = Convert.ToString(editValue ?? "").Split(new[] { properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            foreach (var item in properties.Items) item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            ShowText();
        }

        private void ShowText()
        {
            if (box == null) return;
            box.Text = string.Join(properties.SeparatorChar + " ", properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
        }

        public void CheckAll() { foreach (var i in properties.Items) i.CheckState = CheckState.Checked; UpdateValueFromItems(); }
        public new void RefreshEditValue() => ShowValue();
    }

    // ------------------------------------------------------------------ check editors
    public class CheckEdit : BaseEdit
    {
        private readonly RepositoryItemCheckEdit properties;
        internal readonly CheckBox Box = new CheckBox { AutoSize = false };

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        protected CheckEdit(RepositoryItemCheckEdit p)
        {
            properties = p;
            editValue = false;
            HostInner(Box);
            Box.CheckStateChanged += (s, e) =>
            {
                if (SettingValue) return;
                SetValueFromInner(Box.CheckState == CheckState.Checked ? properties.ValueChecked : Box.CheckState == CheckState.Indeterminate ? properties.ValueGrayed : properties.ValueUnchecked);
            };
            Size = new Size(75, 19);
            ApplyProperties();
        }

        protected override RepositoryItem PropertiesCore => properties;
        public new RepositoryItemCheckEdit Properties => properties;
        protected override Control Inner => Box;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => properties.StateOf(editValue) == CheckState.Checked;
            set => EditValue = value ? properties.ValueChecked : properties.ValueUnchecked;
        }

        public CheckState CheckState
        {
            get => properties.StateOf(editValue);
            set => EditValue = value == CheckState.Checked ? properties.ValueChecked : value == CheckState.Indeterminate ? properties.ValueGrayed : properties.ValueUnchecked;
        }

        public override string Text { get => properties == null ? base.Text : properties.Caption ?? ""; set { if (properties == null) { base.Text = value; return; } properties.Caption = value; ApplyProperties(); } }

        protected override void ShowValue() => Box.CheckState = properties.StateOf(editValue);

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseCheckedChanged(this);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null || properties == null) return;
            Box.Text = properties.Caption;
            Box.ThreeState = properties.AllowGrayed;
            Box.AutoCheck = !properties.ReadOnly;
            Box.CheckAlign = properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            if (properties.GlyphAlignment == HorzAlignment.Center && string.IsNullOrEmpty(properties.Caption)) Box.CheckAlign = ContentAlignment.MiddleCenter;
        }

        public void Toggle() => Checked = !Checked;
    }

    /// <summary>An on/off switch: IsOn, Toggled, OnText/OffText.</summary>
    public class ToggleSwitch : BaseEdit
    {
        private readonly RepositoryItemToggleSwitch properties = new RepositoryItemToggleSwitch();
        private readonly SwitchPanel panel;

        private class SwitchPanel : Control
        {
            private readonly ToggleSwitch owner;
            public SwitchPanel(ToggleSwitch owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
                Cursor = Cursors.Hand;
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(owner.BackColor.IsEmpty ? SystemColors.Control : owner.BackColor);
                var sw = new Rectangle(2, (Height - 16) / 2, 36, 16);
                ToggleSwitchPainter.Paint(e.Graphics, sw, owner.IsOn, owner.Enabled && !owner.properties.ReadOnly);
                if (owner.properties.ShowText)
                    TextRenderer.DrawText(e.Graphics, owner.IsOn ? owner.properties.OnText : owner.properties.OffText, Font,
                        new Rectangle(sw.Right + 6, 0, Math.Max(0, Width - sw.Right - 6), Height), owner.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                if (Focused) ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(0, 0, Width, Height));
            }
            protected override void OnClick(EventArgs e) { Focus(); if (owner.Enabled && !owner.properties.ReadOnly) owner.Toggle(); base.OnClick(e); }
            protected override void OnKeyDown(KeyEventArgs e) { if (e.KeyCode == Keys.Space && !owner.properties.ReadOnly) owner.Toggle(); base.OnKeyDown(e); }
            protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
            protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        }

        public ToggleSwitch()
        {
            editValue = false;
            panel = new SwitchPanel(this);
            HostInner(panel);
            Size = new Size(95, 24);
        }

        protected override RepositoryItem PropertiesCore => properties;
        public new RepositoryItemToggleSwitch Properties => properties;
        protected override Control Inner => panel;

        public event EventHandler Toggled;

        public bool IsOn
        {
            get => properties.StateOf(editValue) == CheckState.Checked;
            set => EditValue = value ? properties.ValueChecked : properties.ValueUnchecked;
        }

        public void Toggle() => IsOn = !IsOn;

        protected override void ShowValue() => panel?.Invalidate();

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Toggled?.Invoke(this, EventArgs.Empty);
            properties.RaiseToggled(this);
            panel?.Invalidate();
        }

        protected override void ApplyProperties() { base.ApplyProperties(); panel?.Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); panel?.Invalidate(); }
    }

    // ------------------------------------------------------------------ pictures and dates
    public class PictureEdit : BaseEdit
    {
        private readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
        private readonly PictureBox box = new PictureBox { SizeMode = PictureBoxSizeMode.CenterImage };

        public PictureEdit() { HostInner(box); ApplyProperties(); }

        protected override RepositoryItem PropertiesCore => properties;
        public new RepositoryItemPictureEdit Properties => properties;
        protected override Control Inner => box;

        public Image Image { get => box.Image; set => EditValue = value; }

        protected override void ShowValue() => box.Image = RepositoryItemPictureEdit.ImageOf(editValue);

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (box == null) return;
            // StretchHorizontal, StretchVertical and Squeeze all map to Zoom in this stub. As a
            // result, a small image in Squeeze mode is enlarged to fit, whereas DevExpress shows
            // it at its own size and only shrinks images larger than the editor.
            box.SizeMode = properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.CenterImage : properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
        }
    }



}
