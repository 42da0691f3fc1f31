using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    public partial class WaitForm : Form
    {

        private WaitingForDelegate start;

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
            // This is raised on the UI thread. The form closes even when start threw, and the
            // error is not rethrown here.
            this.Close();
        }
    }
}
