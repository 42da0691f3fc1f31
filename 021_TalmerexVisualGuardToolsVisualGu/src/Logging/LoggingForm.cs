using System;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    /// <summary>
    /// The log of a repository or of one of its applications, in its own window: the auditing
    /// control fills it, and the window's size and the control's filters are kept between uses.
    /// </summary>
    public class LoggingForm : Form
    {
        private readonly ucAuditing auditing;
        private readonly Action<ucAuditing> initialize;

        public LoggingForm(RepositoryNode repository)
            : this(repository.DisplayName, control => control.InitializeControls(repository, ucAuditingType.LoggingForm))
        {
        }

        public LoggingForm(ApplicationNode application)
            : this(application.DisplayName, control => control.InitializeControls(application, ucAuditingType.LoggingForm))
        {
        }

        private LoggingForm(string name, Action<ucAuditing> initialize)
        {
            this.initialize = initialize;
            auditing = new ucAuditing { Dock = DockStyle.Fill };
            Controls.Add(auditing);
            // A Close button under the log (also Escape), for windows shown without a title bar.
            Button close = new Button { Text = SR.Keys.GetString("LogCloseButtonText"), DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right, Size = new Size(90, 25) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 33, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(close);
            Controls.Add(buttons);
            CancelButton = close;
            Text = SR.DisplayLogMenuText.TrimEnd('.') + " - " + name;
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            auditing.RestoreValuesFromApplicationStorage(this);
            initialize(auditing);
        }

        // Mono's tool strip keeps Escape while one of its boxes (page, entries a page) has the
        // focus: Escape closes the window from there too.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                ((Button)CancelButton).PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            auditing.SaveValuesToApplicationStorage(this);
            base.OnFormClosing(e);
        }
    }
}
