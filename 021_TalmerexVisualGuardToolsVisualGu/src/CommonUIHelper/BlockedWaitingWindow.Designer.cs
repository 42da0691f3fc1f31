namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    using System.Windows.Forms;

    public class BlockedWaitingWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gets the action to execute. 
        /// The delegate has its own separate thread, so don't update any GUI control directly from in it
        /// </summary>
        /// <value>
        /// The worker.
        /// </value>
        internal System.Action Worker { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockedWaitingWindow"/> class.
        /// </summary>
        /// <param name="actionTitle">The message to display at the top of the form.</param>
        /// <param name="worker">The action to execute. 
        /// The delegate has its own separate thread, so don't update any GUI control directly from in it </param>
        public BlockedWaitingWindow(string actionTitle, System.Action worker)
        {
            InitializeComponent();

            lblTitle.Text = actionTitle;
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 20;

            if (worker == null)
            {
                throw new System.ArgumentNullException();
            }

            this.Worker = worker;
        }

        /// <summary>
        /// Windows to load event handler
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BlockedWaitingWindow1_Load(object sender, System.EventArgs e)
        {
            var task = System.Threading.Tasks.Task.Factory
                .StartNew(Worker)
                .ContinueWith(t =>
                {
                    isOperationCompleted = true;
                    if (t.Exception != null)
                    {
                        MessageBox.Show(this, t.Exception.GetBaseException().Message, lblTitle.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.DialogResult = DialogResult.Abort;
                    }
                    this.Close();
                }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Called when window is closing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void BlockedWaitingWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!isOperationCompleted)
                e.Cancel = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockedWaitingWindow));
            this.lblTitle = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            //
            // lblTitle
            //
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            //
            // progressBar1
            //
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.MarqueeAnimationSpeed = 40;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            //
            // BlockedWaitingWindow1
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlockedWaitingWindow";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlockedWaitingWindow_FormClosing);
            this.Load += new System.EventHandler(this.BlockedWaitingWindow1_Load);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ProgressBar progressBar1;
        private bool isOperationCompleted;
    }
}
