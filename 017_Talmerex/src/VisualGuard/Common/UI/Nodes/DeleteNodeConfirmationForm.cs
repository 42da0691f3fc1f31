/*
 * Builds a fixed-size confirmation dialog in code, with a warning icon, a bold question, a warning
 * text, an optional code box and OK and Cancel buttons that close the form with their
 * DialogResult. NodeName and WarningMessage fill the two labels and together decide the question
 * text. ConfirmationCode shows the code box and keeps OK disabled until the trimmed typed text
 * equals the code. Whenever the warning text changes, FitWarning resizes the label and moves the
 * controls below it and the window height by the same amount.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Asks the user to confirm a deletion: the question names what is deleted, a warning message
    /// tells what else goes with it. OK confirms, Cancel (the default) refuses.
    /// </summary>
    public class DeleteNodeConfirmationForm : Form
    {
        private readonly PictureBox iconPictureBox;
        private readonly Label questionLabel;
        private readonly Label warningLabel;
        private readonly Button okButton;
        private readonly Button cancelButton;
        private readonly TextBox codeTextBox;
        private string nodeName;
        private string confirmationCode;

        /// <summary>
        /// With neither a name nor a warning, the question falls back to the generic delete
        /// question.
        /// </summary>
        public DeleteNodeConfirmationForm()
            : this(string.Empty, string.Empty)
        {
        }

        public DeleteNodeConfirmationForm(string nodeName)
            : this(string.Empty, nodeName)
        {
        }

        public DeleteNodeConfirmationForm(string warningMessage, string nodeName)
        {
            this.Text = Properties.Resources.DeleteConfirmationCaption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 150);

            this.iconPictureBox = new PictureBox();
            this.iconPictureBox.Image = SystemIcons.Warning.ToBitmap();
            this.iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.iconPictureBox.Location = new Point(12, 12);

            this.questionLabel = new Label();
            this.questionLabel.Location = new Point(60, 12);
            this.questionLabel.Size = new Size(348, 36);
            this.questionLabel.Font = new Font(this.Font, FontStyle.Bold);

            this.warningLabel = new Label();
            this.warningLabel.Location = new Point(60, 50);
            this.warningLabel.Size = new Size(348, 52);

            this.okButton = new Button();
            this.okButton.Text = Properties.Resources.OkButtonText;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(252, 112);
            this.okButton.Size = new Size(75, 25);

            this.cancelButton = new Button();
            this.cancelButton.Text = Properties.Resources.CancelButtonText;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(333, 112);
            this.cancelButton.Size = new Size(75, 25);

            this.codeTextBox = new TextBox();
            this.codeTextBox.Location = new Point(60, 112);
            this.codeTextBox.Size = new Size(80, 20);
            this.codeTextBox.Visible = false;
            // Every change in the code box checks again whether OK may be enabled.
            this.codeTextBox.TextChanged += (sender, e) => UpdateOkButton();

            this.Controls.AddRange(new Control[] { this.iconPictureBox, this.questionLabel, this.warningLabel, this.codeTextBox, this.okButton, this.cancelButton });
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            // Cancel has the focus when the dialog opens.
            this.ActiveControl = this.cancelButton;

            // NodeName must be set before WarningMessage, because the WarningMessage setter reads
            // nodeName, which is still null before this line.
            this.NodeName = nodeName;
            this.WarningMessage = warningMessage;
        }

        /// <summary>
        /// The name of what is deleted, shown in the question.
        /// </summary>
        public string NodeName
        {
            get { return this.nodeName; }
            set
            {
                // Null is stored as empty, so the Length checks here and in WarningMessage never
                // meet null.
                this.nodeName = value ?? string.Empty;
                this.questionLabel.Text = this.nodeName.Length == 0
                    ? Properties.Resources.DeleteQuestion
                    : string.Format(Properties.Resources.DeleteNodeQuestion, this.nodeName);
            }
        }

        /// <summary>
        /// When set, the user must type this code before OK is enabled.
        /// </summary>
        public string ConfirmationCode
        {
            get { return this.confirmationCode; }
            set
            {
                // Null and an empty string both mean no code. Only a non-empty code shows the box.
                this.confirmationCode = string.IsNullOrEmpty(value) ? null : value;
                this.codeTextBox.Visible = this.confirmationCode != null;
                // Clearing the box means text typed for an earlier code does not count for the new
                // one.
                this.codeTextBox.Text = string.Empty;
                if (this.confirmationCode != null)
                {
                    // The warning and the typing instruction share the label, with the instruction
                    // on its own line. With no code, the label text is left as it is.
                    this.warningLabel.Text = (this.WarningMessage.Length == 0 ? string.Empty : this.WarningMessage + "\n")
                        + string.Format(Properties.Resources.TypeCodeToConfirm, this.confirmationCode);
                }
                FitWarning();
                UpdateOkButton();
            }
        }

        /// <summary>
        /// The warning label takes the height of its whole text (at least its three lines); the
        /// code box, the buttons and the window move down with it.
        /// </summary>
        private void FitWarning()
        {
            // The text is measured at the label's width with word wrapping, 4 pixels are added,
            // and 52 (the starting height) is the floor. For example, text measuring 80 high gives
            // 84, so grow is 84 - 52 = 32 and the window, code box and buttons move down 32. A
            // later, shorter text gives a negative grow and moves them back up.
            int height = Math.Max(52, TextRenderer.MeasureText(this.warningLabel.Text, this.warningLabel.Font, new Size(this.warningLabel.Width, 0), TextFormatFlags.WordBreak).Height + 4);
            int grow = height - this.warningLabel.Height;
            this.warningLabel.Height = height;
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + grow);
            foreach (Control control in new Control[] { this.codeTextBox, this.okButton, this.cancelButton })
            {
                control.Top += grow;
            }
        }

        private void UpdateOkButton()
        {
            // The trimmed text must equal the code exactly, with case counted: for the code DEL, "
            // DEL " is accepted but "del" is not.
            this.okButton.Enabled = this.confirmationCode == null || this.codeTextBox.Text.Trim() == this.confirmationCode;
        }

        /// <summary>
        /// The warning shown under the question. Without a node name, a warning is the whole
        /// question (the form then confirms something that is not a deletion).
        /// </summary>
        public string WarningMessage
        {
            get { return this.warningLabel.Text; }
            set
            {
                this.warningLabel.Text = value ?? string.Empty;
                // Only without a node name does the warning stand in for the question. A non-empty
                // warning empties the question label, and an empty one brings back the generic
                // question.
                if (this.nodeName.Length == 0)
                {
                    this.questionLabel.Text = this.warningLabel.Text.Length == 0 ? Properties.Resources.DeleteQuestion : string.Empty;
                }
                FitWarning();
            }
        }
    }
}
