/*
 * Lets the user pick a .pfx signing certificate file and its password, then loads and checks the
 * certificate. Once the dialog closes with OK, the loaded certificate, its password and its path
 * are available to the caller. Editing either text box clears Certificate, so OK will not close
 * the dialog until Validate has loaded a certificate from the current inputs. OK then loads the
 * file again and closes only if that reload succeeds and the certificate has not expired.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer.ResourceFiles;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer
{
    internal partial class frmSelectSigningCertificate : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="frmSelectSigningCertificate"/> class.
        /// </summary>
        public frmSelectSigningCertificate()
        {
            InitializeComponent();
            // Both boxes share one handler, so a change to either the path or the password
            // discards any certificate loaded from the old values.
            this.txtCertificatePwd.TextChanged += new EventHandler(this.TxtCertificatePwd_TextChanged);
            this.txtSigningCertPath.TextChanged += new EventHandler(this.TxtCertificatePwd_TextChanged);
        }

        internal X509Certificate2 Certificate { get; set; }

        internal string CertificatePassword { get;  set; }
        internal string CertificatePath { get;  set; }

        private void TxtCertificatePwd_TextChanged(object sender, EventArgs e)
        {
            this.Certificate = null;
        }

        private void btnValidateCerti_Click(object sender, EventArgs e)
        {
            if (this.ValidateCertificate())
            {
                MessageBox.Show(IdentityServerResources.ValidationSuccessful, btnValidateCerti.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.Certificate == null)
            {
                MessageBox.Show(IdentityServerResources.PleaseProvideSigningCerti, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // None keeps the dialog open so the user can correct the inputs and validate
                // again.
                DialogResult = DialogResult.None;
                return;
            }
            // A non-null Certificate only shows that an earlier load worked, so the file is loaded
            // again here before the dialog is allowed to close.
            if (this.ValidateCertificate())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private bool ValidateCertificate()
        {
            try
            {
                string certPath = txtSigningCertPath.Text.Trim();                
                if (!File.Exists(certPath))
                {
                    MessageBox.Show(SR.FileNotFound(certPath), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                try
                {
                    // Loading straight from the path serves only as a check: the object is
                    // dropped, and a bad file or wrong password throws into the catch below.
                    new X509Certificate2(txtSigningCertPath.Text, txtCertificatePwd.Text);
                    
                    FileStream fs = new FileStream(certPath, FileMode.Open, FileAccess.Read);
                    int fsLen = (int)fs.Length;
                    byte[] heByt = new byte[fsLen];
                    fs.Read(heByt, 0, fsLen);
                    fs.Close();
                    fs.Dispose();

                    // Exportable lets the private key of the kept certificate be exported later by
                    // whoever reads Certificate.
                    X509Certificate2 certificate = new X509Certificate2(heByt, this.txtCertificatePwd.Text, X509KeyStorageFlags.Exportable);
                    this.Certificate = certificate;
                    this.CertificatePassword = this.txtCertificatePwd.Text;
                    this.CertificatePath = this.txtSigningCertPath.Text;
                    
                    // NotAfter is given in local time, which is why it is compared with
                    // DateTime.Now and not with UtcNow.
                    if (certificate.NotAfter < DateTime.Now)
                    {
                        MessageBox.Show("Certificate is already expired");
                        return false;
                    }
                }
                catch (Exception certifactoryEx)
                {
                    // Any load failure, such as a wrong password, is shown here as a plain message
                    // box instead of going through the outer handlers.
                    MessageBox.Show(certifactoryEx.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;             
            }
            catch (CryptographicException cryptoEx)
            {
                new UnhandledExceptionForm(cryptoEx, true) { MessageText = cryptoEx.Message }.ShowDialog();
                return false;
            }
            catch (Exception Ex)
            {
                new UnhandledExceptionForm(Ex, true) { MessageText = Ex.Message }.ShowDialog();
                return false;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog()
            {
                Title = "Browse Certificate files",
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = "pfx",
                Filter = "pfx files (*.pfx)|*.pfx",
                RestoreDirectory = true
            };
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                // Setting the text raises TextChanged, which clears any certificate loaded from
                // the previous path.
                txtSigningCertPath.Text = fileDlg.FileName;
            }
        }        
    }
}
