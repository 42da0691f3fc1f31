using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    public partial class WaitForm : Form
    {

        private WaitingForDelegate start;

        // What start threw, kept for ShowDialog to throw again once the form has closed.
        private Exception error;

        public WaitForm(WaitingForDelegate start, string message)
        {
            InitializeComponent();

            // The width is taken before the message is set, to measure how much the label changes.
            int initialWidth = this.label.Width;

            // Save the work to run in the background.
            this.start = start;

            // A null or empty message keeps the designer text.
            if (!string.IsNullOrEmpty(message))
            {
                this.label.Text = message;
            }

            // Resize this form appropriately.
            this.Width += this.label.Width - initialWidth;
        }

        /// <summary>
        /// Shows the form while start runs. An exception start threw is thrown again here, with
        /// its own stack, so the caller meets it as if start had run on its thread.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            DialogResult result = base.ShowDialog();
            if (this.error != null)
            {
                ExceptionDispatchInfo.Capture(this.error).Throw();
            }
            return result;
        }

        private void WaitForm_Load(object sender, EventArgs e)
        {
        }

        private void WaitForm_Shown(object sender, EventArgs e)
        {
            // The form is painted before the work starts, so the wait window is visible while it
            // runs.
            this.Refresh();
            this.backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            using (new WaitCursor())
            {
                // This runs on a worker thread, so start must not touch controls directly.
                this.start();
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This is raised on the UI thread. The form closes even when start threw; ShowDialog
            // then throws the error to its caller.
            this.error = e.Error;
            this.Close();
        }
    }
}
