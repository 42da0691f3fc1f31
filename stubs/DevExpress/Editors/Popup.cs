// Stand-in for DevExpress.XtraEditors.Popup.PopupContainerForm: the drop-down window of the
// checked combo editor, a check list with OK and Cancel buttons.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup
{
    public class PopupContainerForm : Form
    {
        private readonly RepositoryItemCheckedComboBoxEdit properties;
        private readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false, Dock = DockStyle.Fill };
        internal event EventHandler Applied;
        private bool closing;

        internal PopupContainerForm(RepositoryItemCheckedComboBoxEdit properties, int width)
        {
            this.properties = properties;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            // Only the repository items are listed here, with no "(Select All)" row; the
            // DevExpress checked combo popup shows that row by default.
            foreach (var item in properties.Items) list.Items.Add(item, item.CheckState == CheckState.Checked);
            // The buttons are children of the form itself, where callers look for them.
            list.Dock = DockStyle.None;
            var cancel = new SimpleButton { Text = "Cancel", Size = new Size(60, 23) };
            var ok = new SimpleButton { Text = "OK", Size = new Size(60, 23) };
            cancel.Click += (s, e) => Close();
            ok.Click += (s, e) => Apply();
            if (!properties.ShowButtons) list.ItemCheck += (s, e) => BeginInvoke(new Action(ApplyChecks));
            int rows = Math.Min(Math.Max(1, properties.DropDownRows), Math.Max(1, properties.Items.Count));
            int listHeight = rows * list.ItemHeight + 6;
            int buttonsHeight = properties.ShowButtons ? 30 : 0;
            ClientSize = new Size(width, listHeight + buttonsHeight + 2);
            list.Bounds = new Rectangle(1, 1, width - 2, listHeight);
            ok.Location = new Point(width - 130, listHeight + 5);
            cancel.Location = new Point(width - 65, listHeight + 5);
            ok.Visible = cancel.Visible = properties.ShowButtons;
            Controls.Add(list);
            Controls.Add(ok);
            Controls.Add(cancel);
            BackColor = SystemColors.ControlDark;
            Paint += (s, e) => e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            Deactivate += (s, e) => { if (!closing) Close(); };
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); else if (e.KeyCode == Keys.Enter) Apply(); };
        }

        public SimpleButton OkButton => Controls.OfType<SimpleButton>().FirstOrDefault();

        private void ApplyChecks()
        {
            for (int i = 0; i < list.Items.Count; i++) ((DevExpress.XtraEditors.Controls.CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
            Applied?.Invoke(this, EventArgs.Empty);
        }

        private void Apply()
        {
            ApplyChecks();
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e) { closing = true; base.OnFormClosing(e); }
    }
}
