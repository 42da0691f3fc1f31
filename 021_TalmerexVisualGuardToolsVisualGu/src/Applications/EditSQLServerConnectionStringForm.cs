/*
 * Plain OK/Cancel dialog around a multi-line text box. The caller sets ConnectionString before
 * showing it and reads it back afterwards.
 */
using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Edits a SQL Server connection string as text, with its credentials readable; the caller
    /// encrypts them again when the dialog closes with OK.
    /// </summary>
    internal class EditSQLServerConnectionStringForm : Form
    {
        private Label lblConnectionString;
        private TextBox txtConnectionString;
        private Button btnOk;
        private Button btnCancel;

        public EditSQLServerConnectionStringForm()
        {
            InitializeComponent();
        }

        public string ConnectionString
        {
            // Reading trims surrounding spaces and line breaks, so a value that is set and read
            // back unedited can differ in its whitespace.
            get { return txtConnectionString.Text.Trim(); }
            set { txtConnectionString.Text = value; }
        }

        private void InitializeComponent()
        {
            this.lblConnectionString = new Label();
            this.txtConnectionString = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblConnectionString.Text = "Connection string:";
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Location = new System.Drawing.Point(12, 12);

            this.txtConnectionString.Multiline = true;
            this.txtConnectionString.ScrollBars = ScrollBars.Vertical;
            this.txtConnectionString.Location = new System.Drawing.Point(12, 32);
            this.txtConnectionString.Size = new System.Drawing.Size(413, 80);

            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(269, 122);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(350, 122);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(437, 157);
            this.Controls.AddRange(new Control[] { lblConnectionString, txtConnectionString, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SQL Server connection string";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
