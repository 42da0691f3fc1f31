/*
 * Modal progress dialog. The three constructors reduce an Action or a bool function to a single
 * Func<RepositoryState>, and OnShown starts that operation on a background thread. A 200 ms
 * WinForms timer polls the reporter's Primary and Secondary steps on the UI thread to fill two
 * label and bar pairs. When the operation returns or throws, Run queues a call back to the UI
 * thread that stops the timer, sets DialogResult and closes the form. Nothing runs until the form
 * is shown.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Repository.RepositoryData.Information;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    /// <summary>
    /// Runs a long operation on another thread while showing the two progress steps it reports
    /// (Primary and Secondary), and closes itself when the operation ends. An exception thrown by
    /// the operation is kept in <see cref="Exception"/>; a state returned by it in
    /// <see cref="RepoState"/> (and <see cref="result"/>).
    /// </summary>
    public class ProgressWindow : Form
    {
        private readonly VGIProgressReporter reporter;
        private readonly Func<RepositoryState> operation;
        private readonly Label primaryLabel;
        private readonly ProgressBar primaryBar;
        private readonly Label secondaryLabel;
        private readonly ProgressBar secondaryBar;
        private readonly System.Windows.Forms.Timer timer;
        private Thread worker;

        public ProgressWindow(VGIProgressReporter reporter, Action action)
            : this(reporter, () => { action(); return RepositoryState.Success; })
        {
        }

        /// <summary>
        /// true maps to Success and false to Failed.
        /// </summary>
        public ProgressWindow(VGIProgressReporter reporter, Func<bool> operation)
            : this(reporter, () => operation() ? RepositoryState.Success : RepositoryState.Failed)
        {
        }

        public ProgressWindow(VGIProgressReporter reporter, Func<RepositoryState> operation)
        {
            this.reporter = reporter;
            this.operation = operation;
            primaryLabel = new Label { Location = new Point(12, 12), Size = new Size(396, 18) };
            primaryBar = new ProgressBar { Location = new Point(12, 32), Size = new Size(396, 20) };
            secondaryLabel = new Label { Location = new Point(12, 62), Size = new Size(396, 18) };
            secondaryBar = new ProgressBar { Location = new Point(12, 82), Size = new Size(396, 20) };
            Controls.AddRange(new Control[] { primaryLabel, primaryBar, secondaryLabel, secondaryBar });
            ClientSize = new Size(420, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Application.ProductName;
            // The timer ticks on the UI thread, so ShowProgress updates the controls from the
            // thread that owns them. It starts only in OnShown.
            timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) => ShowProgress();
        }

        /// <summary>The exception the operation threw, or null.</summary>
        public Exception Exception { get; private set; }

        /// <summary>The state the operation returned (Success for an action that ended normally).</summary>
        public RepositoryState RepoState { get; private set; }

        /// <summary>True when the operation ended normally and reported success.</summary>
        public bool result => Exception == null && RepoState == RepositoryState.Success;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            timer.Start();
            // Starting the worker in OnShown means the window handle already exists when Run calls
            // BeginInvoke. A background thread does not keep the process alive.
            worker = new Thread(Run) { IsBackground = true, Name = "ProgressWindow" };
            worker.Start();
        }

        private void Run()
        {
            try
            {
                RepoState = operation();
            }
            catch (Exception ex)
            {
                // The exception is kept rather than rethrown, and the state becomes Failed, so
                // result is false.
                Exception = ex;
                RepoState = RepositoryState.Failed;
            }
            // Closing is queued to the UI thread. Abort marks a thrown exception, and OK marks any
            // returned state, including Failed.
            BeginInvoke((MethodInvoker)delegate
            {
                timer.Stop();
                DialogResult = Exception == null ? DialogResult.OK : DialogResult.Abort;
                Close();
            });
        }

        private void ShowProgress()
        {
            if (reporter == null)
            {
                // With no reporter the bars stay empty and the dialog only waits.
                return;
            }
            Show(reporter.Primary, primaryLabel, primaryBar);
            Show(reporter.Secondary, secondaryLabel, secondaryBar);
        }

        private static void Show(VGProgressStep step, Label label, ProgressBar bar)
        {
            if (step == null)
            {
                // A missing step leaves its label and bar as they were last shown.
                return;
            }
            label.Text = step.Title;
            // Maximum is at least 1 and Value is clamped to 0..Maximum, because ProgressBar
            // rejects values outside its range. For example, TotalStep 0 and CurrentStep 5 give
            // Maximum 1 and Value 1.
            bar.Maximum = Math.Max(1, step.TotalStep);
            bar.Value = Math.Max(0, Math.Min(bar.Maximum, step.CurrentStep));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is not in Controls, so it is disposed here.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
