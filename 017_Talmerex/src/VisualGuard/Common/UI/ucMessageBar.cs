using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// A band that shows the outcome of the last action ("details updated", ...) until it is cleared.
    /// </summary>
    public class ucMessageBar : UserControl
    {
        private readonly Label messageLabel;

        public ucMessageBar()
        {
            this.messageLabel = new Label();
            this.messageLabel.Dock = DockStyle.Fill;
            this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.messageLabel.ForeColor = Color.DarkGreen;
            this.messageLabel.Padding = new Padding(4, 0, 0, 0);
            this.Controls.Add(this.messageLabel);
            this.Height = 24;
            this.Visible = false;
        }

        /// <summary>
        /// The message shown, or an empty text.
        /// </summary>
        public string Message
        {
            get { return this.messageLabel.Text; }
        }

        public void SetMessage(string message)
        {
            this.messageLabel.Text = message ?? string.Empty;
            this.Visible = this.messageLabel.Text.Length > 0;
        }

        public void ClearMessage()
        {
            this.messageLabel.Text = string.Empty;
            this.Visible = false;
        }
    }
}
