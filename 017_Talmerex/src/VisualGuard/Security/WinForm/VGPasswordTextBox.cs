using System.ComponentModel;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>
    /// Text box for passwords: the typed text is masked, and it can be neither copied nor cut to the
    /// clipboard.
    /// </summary>
    public class VGPasswordTextBox : TextBox
    {
        private const int WM_COPY = 0x0301;
        private const int WM_CUT = 0x0300;

        public VGPasswordTextBox()
        {
            UseSystemPasswordChar = true;
        }

        [DefaultValue(true)]
        public new bool UseSystemPasswordChar
        {
            get { return base.UseSystemPasswordChar; }
            set { base.UseSystemPasswordChar = value; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+C, Ctrl+X, Ctrl+Insert and Shift+Delete would put the password on the clipboard.
            if (keyData == (Keys.Control | Keys.C) || keyData == (Keys.Control | Keys.X)
                || keyData == (Keys.Control | Keys.Insert) || keyData == (Keys.Shift | Keys.Delete))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPY || m.Msg == WM_CUT)
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
