/*
 * Lets the user pick a PKCS #12 file and type its password. On OK the file is read into memory,
 * and the certificate is kept in PrivateCertificate only if it opens and has a private key. Browse
 * only fills the path box. The password box feeds CertificatePassword. A read or decoding failure
 * is shown as a warning and the dialog stays open.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs
{
    /// <summary>
    /// Chooses the private certificate of a federation server: a PKCS #12 file and its password.
    /// The dialog closes with OK only once the certificate opens with that password and holds a
    /// private key.
    /// </summary>
    internal class SelectPrivateCertificate : Form
    {
        internal TextBox txtPathPrivateCertificate;
        private Label lblPath;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnBrowse;
        private Button btnOk;
        private Button btnCancel;

        public SelectPrivateCertificate()
        {
            InitializeComponent();
        }

        /// <summary>The certificate read from the chosen file.</summary>
        internal X509Certificate2 PrivateCertificate { get; private set; }

        internal string CertificatePassword
        {
            get { return txtPassword.Text; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Personal information exchange (*.pfx;*.p12)|*.pfx;*.p12|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtPathPrivateCertificate.Text = dialog.FileName;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The path is trimmed. An empty path makes File.ReadAllBytes throw ArgumentException,
            // which the filter below catches.
            string path = txtPathPrivateCertificate.Text.Trim();
            try
            {
                // Exportable allows the private key to be exported later from this certificate.
                X509Certificate2 certificate = new X509Certificate2(File.ReadAllBytes(path), CertificatePassword, X509KeyStorageFlags.Exportable);
                if (!certificate.HasPrivateKey)
                {
                    throw new CryptographicException("The certificate holds no private key.");
                }
                PrivateCertificate = certificate;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is CryptographicException)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // btnOk already carries DialogResult.OK, so resetting it to None here cancels the
                // close and lets the user correct the path or password. Exceptions of other types
                // are not caught here.
                this.DialogResult = DialogResult.None;
            }
        }

        private void InitializeComponent()
        {
            this.lblPath = new Label();
            this.txtPathPrivateCertificate = new TextBox();
            this.btnBrowse = new Button();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblPath.Text = "Certificate file:";
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 15);
            this.txtPathPrivateCertificate.Location = new System.Drawing.Point(110, 12);
            this.txtPathPrivateCertificate.Width = 280;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Width = 30;
            this.btnBrowse.Location = new System.Drawing.Point(395, 11);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);

            this.lblPassword.Text = "Password:";
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 45);
            this.txtPassword.Location = new System.Drawing.Point(110, 42);
            this.txtPassword.Width = 280;
            this.txtPassword.UseSystemPasswordChar = true;

            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(269, 80);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(350, 80);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(437, 115);
            this.Controls.AddRange(new Control[] { lblPath, txtPathPrivateCertificate, btnBrowse, lblPassword, txtPassword, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select a private certificate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
