using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// Shows an error: a message, and on demand the details of the exception. Continue (when
    /// allowed) goes on, Quit (when allowed) ends the program; otherwise OK closes the window.
    /// A wrapped exception is presented as an unexpected error, its own message following; an
    /// exception the repository sent is presented with the repository's message as it came.
    /// </summary>
    public class UnhandledExceptionForm : Form
    {
        private readonly Exception exception;
        private readonly Label messageLabel;
        private readonly TextBox detailsTextBox;
        private readonly Button detailsButton;
        private readonly Button continueButton;
        private readonly Button quitButton;
        private readonly PictureBox icon;
        private bool allowsToQuit;
        private bool allowsToContinue;

        public UnhandledExceptionForm(Exception exception, bool shouldWrapException = false, bool exHaveBeenSentFromRepository = false)
        {
            this.exception = exception;
            this.Text = Properties.Resources.ErrorCaption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(460, 150);

            PictureBox icon = this.icon = new PictureBox();
            icon.Image = SystemIcons.Error.ToBitmap();
            icon.SizeMode = PictureBoxSizeMode.AutoSize;
            icon.Location = new Point(12, 12);

            this.messageLabel = new Label();
            this.messageLabel.Location = new Point(60, 12);
            this.messageLabel.Size = new Size(388, 84);
            string message = exception == null ? string.Empty : exception.Message;
            this.messageLabel.Text = shouldWrapException && !exHaveBeenSentFromRepository ? Properties.Resources.UnexpectedError + Environment.NewLine + message : message;

            this.detailsTextBox = new TextBox();
            this.detailsTextBox.Multiline = true;
            this.detailsTextBox.ReadOnly = true;
            this.detailsTextBox.ScrollBars = ScrollBars.Both;
            this.detailsTextBox.Location = new Point(12, 150);
            this.detailsTextBox.Size = new Size(436, 180);
            this.detailsTextBox.Text = exception == null ? string.Empty : exception.ToString();
            this.detailsTextBox.Visible = false;

            this.detailsButton = MakeButton(Properties.Resources.DetailsButtonText, new Point(12, 112), DialogResult.None);
            this.detailsButton.Click += (sender, e) => ToggleDetails();
            this.continueButton = MakeButton(Properties.Resources.ContinueButtonText, new Point(292, 112), DialogResult.OK);
            this.quitButton = MakeButton(Properties.Resources.QuitButtonText, new Point(373, 112), DialogResult.Abort);

            this.Controls.AddRange(new Control[] { icon, this.messageLabel, this.detailsTextBox, this.detailsButton, this.continueButton, this.quitButton });
            this.AllowsToContinue = true;
            this.AllowsToQuit = true;
        }

        private static Button MakeButton(string text, Point location, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.Location = location;
            button.Size = new Size(75, 25);
            button.DialogResult = result;
            return button;
        }

        public Exception Exception
        {
            get { return this.exception; }
        }

        /// <summary>
        /// The message shown above the details (the exception's message unless set).
        /// </summary>
        public string MessageText
        {
            get { return this.messageLabel.Text; }
            set { this.messageLabel.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// Whether the Details button that shows the exception's text is offered.
        /// </summary>
        public bool ShowDetails
        {
            get { return this.detailsButton.Visible; }
            set { this.detailsButton.Visible = value; }
        }

        /// <summary>
        /// Whether the error icon is shown beside the message.
        /// </summary>
        public bool ShowImage
        {
            get { return this.icon.Visible; }
            set { this.icon.Visible = value; }
        }

        /// <summary>
        /// Whether a link to the support site is offered; this form has no such link to show.
        /// </summary>
        public bool ShowSupportUrlLink { get; set; } = true;

        public bool AllowsToQuit
        {
            get { return this.allowsToQuit; }
            set
            {
                this.allowsToQuit = value;
                UpdateButtons();
            }
        }

        public bool AllowsToContinue
        {
            get { return this.allowsToContinue; }
            set
            {
                this.allowsToContinue = value;
                UpdateButtons();
            }
        }

        /// <summary>
        /// Continue reads OK when the error can only be acknowledged.
        /// </summary>
        private void UpdateButtons()
        {
            this.quitButton.Visible = this.allowsToQuit;
            this.continueButton.Text = this.allowsToContinue ? Properties.Resources.ContinueButtonText : Properties.Resources.OkButtonText;
            this.continueButton.Visible = this.allowsToContinue || !this.allowsToQuit;
            this.AcceptButton = this.continueButton.Visible ? this.continueButton : this.quitButton;
            this.CancelButton = this.AcceptButton;
        }

        private void ToggleDetails()
        {
            this.detailsTextBox.Visible = !this.detailsTextBox.Visible;
            this.ClientSize = new Size(460, this.detailsTextBox.Visible ? 342 : 150);
        }

        /// <summary>
        /// Shows the error owned by owner, with Continue and Quit.
        /// </summary>
        public static DialogResult ShowException(IWin32Window owner, Exception e)
        {
            return ShowException(owner, e, true, true, null, null);
        }

        /// <summary>
        /// Shows the error owned by owner: Quit (showActions) ends the program, Continue
        /// (shouldContinueAfterException) goes on; message and caption replace the defaults.
        /// </summary>
        public static DialogResult ShowException(IWin32Window owner, Exception e, bool showActions, bool shouldContinueAfterException, string message, string caption)
        {
            using (UnhandledExceptionForm form = new UnhandledExceptionForm(e, true))
            {
                form.AllowsToQuit = showActions;
                form.AllowsToContinue = shouldContinueAfterException;
                if (!string.IsNullOrEmpty(message))
                {
                    form.MessageText = message;
                }
                if (!string.IsNullOrEmpty(caption))
                {
                    form.Text = caption;
                }
                DialogResult result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
                if (result == DialogResult.Abort)
                {
                    Application.Exit();
                }
                return result;
            }
        }
    }
}
