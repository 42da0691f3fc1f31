/*
 * A dialog for adding or editing an ADFS server entry. It collects a name, an ADFS address, a
 * description, a relying party address and, for new entries, a private certificate with its
 * password. Pressing OK validates the fields, copies the trimmed text into the internal properties
 * and rejects names or addresses already used by another server in the repository. It then asks
 * the repository runtime to check both services, and sets DialogResult to OK only if nothing
 * failed. Leaving either address box swaps a bare IPv4 host for its DNS host name. The code that
 * opened the form reads the internal properties after OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using System.Text.RegularExpressions;
using System.Net;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs
{
    /// <summary>This class is used to add or modify a VGADFSServer</summary>
    public class AddADFSServerForm : Form
    {
        /// <summary>Repositories Node</summary>
        private RepositoryNode objRepositoryNode;
        /// <summary>
        /// Set to true only by the edit constructor. In edit mode the certificate is optional, and
        /// the server being edited is left out of the duplicate check.
        /// </summary>
        internal bool blnIsEdit;
        /// <summary>
        /// Becomes true once a certificate has been picked in the sub-dialog. Nothing in this form
        /// reads it, but it is internal, so the calling code can see whether the certificate
        /// changed.
        /// </summary>
        internal bool blnIsCertificateEdited;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAdfsUrl;
        private System.Windows.Forms.TextBox txtADFSServerURL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblAdfsServer;
        private System.Windows.Forms.TextBox txtADFSServerName;
        private System.Windows.Forms.Label lblADFSServerNameRequired;
        private System.Windows.Forms.Label lblADFSUrlRequired;
        private System.Windows.Forms.Label lblFormAddCaption;
        private System.Windows.Forms.Label lblFormEditCaption;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblADFSUrlNotValid;
        private System.Windows.Forms.Label lblADFSAlreadyExists;
        private System.Windows.Forms.OpenFileDialog _openPrivateCertificateFileDialog;
        private System.Windows.Forms.TextBox txtRelayingPartyURL;
        private System.Windows.Forms.Label lblRelayingPartyUrl;
        private System.Windows.Forms.Label lblPrivateCertificate;
        private System.Windows.Forms.TextBox txtPathPrivateCertificate;
        private System.Windows.Forms.Button btnSelectPrivateCertificate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblChangeCerti;
        private System.Windows.Forms.Label lblPleaseSelectCertiWithPassword;
        private System.Windows.Forms.Label lblInvalidRelyingParty;
        private System.Windows.Forms.Label lblRequiredRelyingParty;

        internal string ADFSUrl
        {
            set;
            get;
        }

        internal string ADFSName
        {
            set;
            get;
        }

        internal string ADFSDescription
        {
            set;
            get;
        }

        internal string RelyingPartyURL
        {
            set;
            get;
        }

        /// <summary>
        /// Filled only from the SelectPrivateCertificate dialog and null until then. In add mode,
        /// validation requires this and CertificatePassword.
        /// </summary>
        internal System.Security.Cryptography.X509Certificates.X509Certificate2 PrivateCertificate
        {
            set;
            get;
        }

        /// <summary>
        /// Empty until a certificate is picked. In add mode, an empty value fails validation even
        /// if a certificate is set.
        /// </summary>
        internal string CertificatePassword
        {
            set;
            get;
        }

        /// <summary>
        /// Null in add mode. IsADFSServerAlreadyExist reads its Id only when blnIsEdit is true,
        /// because the || short-circuits.
        /// </summary>
        internal VGAdfsServer objSelectedAdfsServer
        {
            set;
            get;
        }
        
        /// <summary>This contructor is used to add an ADFS server.</summary>
        /// <param name="repository">repository node</param>
        public AddADFSServerForm(
            RepositoryNode repository)
        {
            InitializeComponent();
            this.InitializeControls(repository);
        }

        /// <summary>This contructor is used to edit an ADFS server.</summary>
        /// <param name="objVGAdfsServer">ADFS object to edit.</param>
        /// <param name="repository">repository node</param>
        public AddADFSServerForm(
            VGAdfsServer objVGAdfsServer,
            RepositoryNode repository)
        {
            this.InitializeComponent();
            this.InitializeControls(repository);
            this.blnIsEdit = true;
            // The button caption and the form title come from the localized text of
            // resource-loaded labels, so edit mode shows different wording.
            btnSelectPrivateCertificate.Text = lblChangeCerti.Text;
            this.Text = this.lblFormEditCaption.Text;
            this.objSelectedAdfsServer = objVGAdfsServer;
            // The certificate is not preloaded, so PrivateCertificate stays null here. That is why
            // validation checks the certificate only when not in edit mode.
            this.txtADFSServerName.Text = objVGAdfsServer.Name.ToString();
            this.txtADFSServerURL.Text = objVGAdfsServer.Url;
            this.txtDescription.Text = objVGAdfsServer.Description;
            this.txtRelayingPartyURL.Text = objVGAdfsServer.RelyingPartyUrl;
        }

        /// <summary> Initialize controls. </summary>
        /// <param name="repository">The repository node.</param>
        private void InitializeControls(
            RepositoryNode repository)
        {
            // The node's Runtime supplies both the list of existing ADFS servers and the service
            // checks used on OK.
            this.objRepositoryNode = repository;
        }

        /// <summary>Ok btn click event.</summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // On the first invalid field, validation shows a message and returns false, and
                // the form stays open with that field focused.
                if (ValidateADFSServer())
                {
                    // The trimmed values must be stored before the duplicate check, because
                    // IsADFSServerAlreadyExist compares against ADFSName and ADFSUrl rather than
                    // the text boxes. They stay stored even if a later step fails.
                    this.ADFSName = this.txtADFSServerName.Text.Trim();
                    this.ADFSUrl = this.txtADFSServerURL.Text.Trim();
                    this.ADFSDescription = this.txtDescription.Text.Trim();
                    this.RelyingPartyURL = this.txtRelayingPartyURL.Text.Trim();
                    using (new WaitCursor())
                    {
                        //Check if ADFS server already exist
                        if (!this.IsADFSServerAlreadyExist())
                        {
                            //Check access to the ADFS and relying party services
                            this.objRepositoryNode.Runtime.ADFSAuthenticateService.CheckAdfsService(ADFSUrl);
                            // If either check throws, the catch below shows the error and
                            // DialogResult is never set, so the dialog remains open for
                            // correction.
                            this.objRepositoryNode.Runtime.ADFSAuthenticateService.CheckRelayingPartyService(RelyingPartyURL);
                            
                            // Setting DialogResult on a modal form closes it, and the caller then
                            // reads the properties filled above.
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUIHelperFunctions.ShowExceptionDialog(this, ex, this.Text);
            }
        }

        /// <summary>Select private certificate btn click event.</summary>
        private void btnSearchPrivateCertificate_Click(object sender, EventArgs e)
        {
            // If this sub-dialog is cancelled, any certificate, password and path picked earlier
            // are kept unchanged.
            SelectPrivateCertificate frmSelectPrivateCertificate = new SelectPrivateCertificate();
            DialogResult result = frmSelectPrivateCertificate.ShowDialog();

            if (result == DialogResult.OK)
            {
                this.txtPathPrivateCertificate.Text = frmSelectPrivateCertificate.txtPathPrivateCertificate.Text;
                this.CertificatePassword = frmSelectPrivateCertificate.CertificatePassword;
                this.PrivateCertificate = frmSelectPrivateCertificate.PrivateCertificate;
                blnIsCertificateEdited = true;
            }
        }

        /// <summary>Cancel btn click event.</summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets DialogResult.Cancel on this button and makes it the form's
            // CancelButton, so Esc ends the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>Check if ADFS url is a IP adress .</summary>
        private void txtADFSServerURL_Leave(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                if (!string.IsNullOrEmpty(this.txtADFSServerURL.Text.Trim()))
                {
                    if (this.IsAdfsAddressByIPAddress(this.txtADFSServerURL.Text))
                    {
                        //Resolve URL
                        this.txtADFSServerURL.Text = ResolveHostName(this.txtADFSServerURL.Text);
                    }
                }
            }
        }

        /// <summary>Check if ADFS relaying party is a IP adress .</summary>
        private void txtRelayingPartyURL_Leave(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                if (!string.IsNullOrEmpty(this.txtRelayingPartyURL.Text.Trim()))
                {
                    //Resolve adress
                    string strRelayingPartyURL = this.txtRelayingPartyURL.Text;

                    //Retrieve Only address
                    string[] strDecomposeAdress = strRelayingPartyURL.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                    if (strDecomposeAdress.Length > 1 && this.IsAdfsAddressByIPAddress(strDecomposeAdress[0]))
                    {
                        //Resolve URL
                        strRelayingPartyURL = ResolveHostName(strDecomposeAdress[0]);

                        //Add relaying party
                        strRelayingPartyURL = strRelayingPartyURL + "/" + string.Join("/", strDecomposeAdress, 1, strDecomposeAdress.Length - 1);
                        // If the lookup failed, the resolved host is empty, so the box ends up
                        // holding only the path, such as "/app/sts".
                        this.txtRelayingPartyURL.Text = strRelayingPartyURL;
                    }
                }
            }
        }

        /// <summary>This function is used to verify if the ADFS Server is valid.</summary>
        /// <returns>true if success</returns>
        private bool ValidateADFSServer()
        {
            // The checks run in a fixed order: the three required fields, then the format of the
            // ADFS address, then the format of the relying party address, then the certificate.
            // Only the first failure is reported.
            if (this.txtADFSServerName.Text.Trim() == string.Empty)
            {
                CommonUIHelperFunctions.ShowInformationDialog(this, this.lblADFSServerNameRequired.Text, this.lblAdfsServer.Text);
                this.txtADFSServerName.Focus();
                return false;
            }
            if (this.txtADFSServerURL.Text.Trim() == string.Empty)
            {
                CommonUIHelperFunctions.ShowInformationDialog(this, this.lblADFSUrlRequired.Text, this.lblAdfsUrl.Text);
                this.txtADFSServerURL.Focus();
                return false;
            }
            if (this.txtRelayingPartyURL.Text.Trim() == string.Empty)
            {
                CommonUIHelperFunctions.ShowInformationDialog(this, this.lblRequiredRelyingParty.Text, this.lblRelayingPartyUrl.Text);
                this.txtRelayingPartyURL.Focus();
                return false;
            }
            if (this.txtADFSServerURL.Text.Trim().Contains(" ")
                || this.txtADFSServerURL.Text.Trim().Contains("http"))
            {
                CommonUIHelperFunctions.ShowInformationDialog(this, this.lblADFSUrlNotValid.Text, this.lblAdfsUrl.Text);
                this.txtADFSServerURL.Focus();
                this.txtADFSServerURL.SelectAll();
                return false;
            }
            if (this.txtRelayingPartyURL.Text.Trim().Contains(" ")
                || this.txtRelayingPartyURL.Text.Trim().Contains("http"))
            {
                CommonUIHelperFunctions.ShowInformationDialog(this, this.lblInvalidRelyingParty.Text, this.lblRelayingPartyUrl.Text);
                this.txtRelayingPartyURL.Focus();
                this.txtRelayingPartyURL.SelectAll();
                return false;
            }
            // The relying party must contain a path after the host, so "sts.corp" alone fails and
            // "sts.corp/rp" passes.
            if (!this.txtRelayingPartyURL.Text.Contains("/"))
            {
                CommonUIHelperFunctions.ShowInformationDialog(this, this.lblInvalidRelyingParty.Text, this.lblRelayingPartyUrl.Text);
                this.txtRelayingPartyURL.Focus();
                this.txtRelayingPartyURL.SelectAll();
                return false;
            }

            if (!this.blnIsEdit)
            {
                // A new server needs both a certificate and a non-empty password. Edits may keep
                // the existing certificate by not picking one.
                if (this.PrivateCertificate == null || string.IsNullOrEmpty(this.CertificatePassword))
                {
                    CommonUIHelperFunctions.ShowInformationDialog(this, this.lblPleaseSelectCertiWithPassword.Text, this.btnSelectPrivateCertificate.Text);
                    return false;
                }
            }

            return true;
        }

        /// <summary>This function is used to verify if the ADFS server already exist.</summary>
        /// <returns>true if success</returns>
        private bool IsADFSServerAlreadyExist()
        {
            // The scan stops at the first conflict. The caller then leaves the dialog open without
            // running the service checks.
            foreach (VGAdfsServer objVGAdfsServer in this.objRepositoryNode.Runtime.AdfsServers.GetAllAdfsServer())
            {
                // In edit mode, the entry with the same Id is the server being edited, so it must
                // not count as its own duplicate.
                if (!this.blnIsEdit || objSelectedAdfsServer.Id != objVGAdfsServer.Id)
                {
                    // Both comparisons ignore case, so "STS.corp" clashes with "sts.corp". A
                    // server matching on both URL and name is reported as a URL clash, since the
                    // URL is tested first.
                    if (objVGAdfsServer.Url.ToLower() == this.ADFSUrl.ToLower())
                    {
                        CommonUIHelperFunctions.ShowInformationDialog(this, this.lblADFSAlreadyExists.Text, this.lblAdfsUrl.Text);
                        return true;
                    }
                    else if (objVGAdfsServer.Name.ToLower() == this.ADFSName.ToLower())
                    {
                        CommonUIHelperFunctions.ShowInformationDialog(this, this.lblADFSAlreadyExists.Text, this.lblAdfsServer.Text);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether an address is an address by ip address or not
        /// </summary>
        /// <param name="addr">The ip address</param>
        /// <returns>
        /// <c>true</c> if the specified addr is an address by ip; otherwise, <c>false</c>.
        /// </returns>
        public bool IsAdfsAddressByIPAddress(string addr)
        {
            //Create the regex
            var pattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
            var regex = new Regex(pattern);

            //Test to the regex
            var validIpAddress = false;
            // An empty string counts as not an IP. Both callers pass only non-empty text.
            if (addr == "")
            {
                validIpAddress = false;
            }
            else
            {
                validIpAddress = regex.IsMatch(addr, 0);
            }

            return validIpAddress;
        }

        /// <summary>
        /// Find DNS from IPaddress.
        /// </summary>
        /// <param name="strIPAddress">IP Address.</param>
        /// <returns> 
        /// Corresponding hostname.
        /// </returns>
        private string ResolveHostName(string strIPAddress)
        {
            try
            {
                // This is a reverse DNS lookup. Dns.GetHostEntry given an IP string returns the
                // host entry, and HostName holds the resolved name.
                return Dns.GetHostEntry(strIPAddress).HostName;
            }
            catch (Exception Exception)
            {
                // Every lookup failure is reported here with the ADFS address caption and focuses
                // the ADFS address box, even when the relying party box triggered the lookup.
                CommonUIHelperFunctions.ShowExceptionDialog(this, Exception, this.lblAdfsUrl.Text);
                this.txtADFSServerURL.Focus();
                this.txtADFSServerURL.SelectAll();
                return string.Empty;
            }
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. ApplyResources loads each control's text and layout from the form's
        /// resources, so the message labels act as holders for localized strings. Leave handlers
        /// are attached to both address boxes, OK is the AcceptButton, and Cancel is the
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddADFSServerForm));
            this.lblAdfsUrl = new System.Windows.Forms.Label();
            this.txtADFSServerURL = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblAdfsServer = new System.Windows.Forms.Label();
            this.txtADFSServerName = new System.Windows.Forms.TextBox();
            this.lblADFSServerNameRequired = new System.Windows.Forms.Label();
            this.lblADFSUrlRequired = new System.Windows.Forms.Label();
            this.lblFormAddCaption = new System.Windows.Forms.Label();
            this.lblFormEditCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblADFSUrlNotValid = new System.Windows.Forms.Label();
            this.lblADFSAlreadyExists = new System.Windows.Forms.Label();
            this._openPrivateCertificateFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.txtRelayingPartyURL = new System.Windows.Forms.TextBox();
            this.lblRelayingPartyUrl = new System.Windows.Forms.Label();
            this.lblPrivateCertificate = new System.Windows.Forms.Label();
            this.txtPathPrivateCertificate = new System.Windows.Forms.TextBox();
            this.btnSelectPrivateCertificate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblChangeCerti = new System.Windows.Forms.Label();
            this.lblPleaseSelectCertiWithPassword = new System.Windows.Forms.Label();
            this.lblInvalidRelyingParty = new System.Windows.Forms.Label();
            this.lblRequiredRelyingParty = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAdfsUrl
            // 
            resources.ApplyResources(this.lblAdfsUrl, "lblAdfsUrl");
            this.lblAdfsUrl.ImageKey = "";
            this.lblAdfsUrl.Name = "lblAdfsUrl";
            // 
            // txtADFSServerURL
            // 
            resources.ApplyResources(this.txtADFSServerURL, "txtADFSServerURL");
            this.txtADFSServerURL.Name = "txtADFSServerURL";
            this.txtADFSServerURL.Leave += new System.EventHandler(this.txtADFSServerURL_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ImageKey = "";
            this.label4.Name = "label4";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageKey = "";
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageKey = "";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblAdfsServer
            // 
            resources.ApplyResources(this.lblAdfsServer, "lblAdfsServer");
            this.lblAdfsServer.ImageKey = "";
            this.lblAdfsServer.Name = "lblAdfsServer";
            // 
            // txtADFSServerName
            // 
            resources.ApplyResources(this.txtADFSServerName, "txtADFSServerName");
            this.txtADFSServerName.Name = "txtADFSServerName";
            // 
            // lblADFSServerNameRequired
            // 
            resources.ApplyResources(this.lblADFSServerNameRequired, "lblADFSServerNameRequired");
            this.lblADFSServerNameRequired.ImageKey = "";
            this.lblADFSServerNameRequired.Name = "lblADFSServerNameRequired";
            // 
            // lblADFSUrlRequired
            // 
            resources.ApplyResources(this.lblADFSUrlRequired, "lblADFSUrlRequired");
            this.lblADFSUrlRequired.ImageKey = "";
            this.lblADFSUrlRequired.Name = "lblADFSUrlRequired";
            // 
            // lblFormAddCaption
            // 
            resources.ApplyResources(this.lblFormAddCaption, "lblFormAddCaption");
            this.lblFormAddCaption.ImageKey = "";
            this.lblFormAddCaption.Name = "lblFormAddCaption";
            // 
            // lblFormEditCaption
            // 
            resources.ApplyResources(this.lblFormEditCaption, "lblFormEditCaption");
            this.lblFormEditCaption.ImageKey = "";
            this.lblFormEditCaption.Name = "lblFormEditCaption";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = "";
            this.label2.Name = "label2";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // lblADFSUrlNotValid
            // 
            resources.ApplyResources(this.lblADFSUrlNotValid, "lblADFSUrlNotValid");
            this.lblADFSUrlNotValid.ImageKey = "";
            this.lblADFSUrlNotValid.Name = "lblADFSUrlNotValid";
            // 
            // lblADFSAlreadyExists
            // 
            resources.ApplyResources(this.lblADFSAlreadyExists, "lblADFSAlreadyExists");
            this.lblADFSAlreadyExists.ImageKey = "";
            this.lblADFSAlreadyExists.Name = "lblADFSAlreadyExists";
            // 
            // _openPrivateCertificateFileDialog
            // 
            this._openPrivateCertificateFileDialog.FileName = "openFileDialog1";
            this._openPrivateCertificateFileDialog.Filter = "";
            this._openPrivateCertificateFileDialog.Title = "";
            // 
            // txtRelayingPartyURL
            // 
            resources.ApplyResources(this.txtRelayingPartyURL, "txtRelayingPartyURL");
            this.txtRelayingPartyURL.Name = "txtRelayingPartyURL";
            this.txtRelayingPartyURL.Leave += new System.EventHandler(this.txtRelayingPartyURL_Leave);
            // 
            // lblRelayingPartyUrl
            // 
            resources.ApplyResources(this.lblRelayingPartyUrl, "lblRelayingPartyUrl");
            this.lblRelayingPartyUrl.ImageKey = "";
            this.lblRelayingPartyUrl.Name = "lblRelayingPartyUrl";
            // 
            // lblPrivateCertificate
            // 
            resources.ApplyResources(this.lblPrivateCertificate, "lblPrivateCertificate");
            this.lblPrivateCertificate.ImageKey = "";
            this.lblPrivateCertificate.Name = "lblPrivateCertificate";
            // 
            // txtPathPrivateCertificate
            // 
            resources.ApplyResources(this.txtPathPrivateCertificate, "txtPathPrivateCertificate");
            this.txtPathPrivateCertificate.Name = "txtPathPrivateCertificate";
            // 
            // btnSelectPrivateCertificate
            // 
            resources.ApplyResources(this.btnSelectPrivateCertificate, "btnSelectPrivateCertificate");
            this.btnSelectPrivateCertificate.ImageKey = "";
            this.btnSelectPrivateCertificate.Name = "btnSelectPrivateCertificate";
            this.btnSelectPrivateCertificate.UseVisualStyleBackColor = true;
            this.btnSelectPrivateCertificate.Click += new System.EventHandler(this.btnSearchPrivateCertificate_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = "";
            this.label1.Name = "label1";
            // 
            // lblChangeCerti
            // 
            resources.ApplyResources(this.lblChangeCerti, "lblChangeCerti");
            this.lblChangeCerti.ImageKey = "";
            this.lblChangeCerti.Name = "lblChangeCerti";
            // 
            // lblPleaseSelectCertiWithPassword
            // 
            resources.ApplyResources(this.lblPleaseSelectCertiWithPassword, "lblPleaseSelectCertiWithPassword");
            this.lblPleaseSelectCertiWithPassword.ImageKey = "";
            this.lblPleaseSelectCertiWithPassword.Name = "lblPleaseSelectCertiWithPassword";
            // 
            // lblInvalidRelyingParty
            // 
            resources.ApplyResources(this.lblInvalidRelyingParty, "lblInvalidRelyingParty");
            this.lblInvalidRelyingParty.ImageKey = "";
            this.lblInvalidRelyingParty.Name = "lblInvalidRelyingParty";
            // 
            // lblRequiredRelyingParty
            // 
            resources.ApplyResources(this.lblRequiredRelyingParty, "lblRequiredRelyingParty");
            this.lblRequiredRelyingParty.ImageKey = "";
            this.lblRequiredRelyingParty.Name = "lblRequiredRelyingParty";
            // 
            // AddADFSServerForm
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblRequiredRelyingParty);
            this.Controls.Add(this.lblInvalidRelyingParty);
            this.Controls.Add(this.lblPleaseSelectCertiWithPassword);
            this.Controls.Add(this.lblChangeCerti);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSelectPrivateCertificate);
            this.Controls.Add(this.txtPathPrivateCertificate);
            this.Controls.Add(this.lblPrivateCertificate);
            this.Controls.Add(this.txtRelayingPartyURL);
            this.Controls.Add(this.lblRelayingPartyUrl);
            this.Controls.Add(this.lblADFSAlreadyExists);
            this.Controls.Add(this.lblADFSUrlNotValid);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblFormEditCaption);
            this.Controls.Add(this.lblFormAddCaption);
            this.Controls.Add(this.lblADFSUrlRequired);
            this.Controls.Add(this.lblADFSServerNameRequired);
            this.Controls.Add(this.txtADFSServerName);
            this.Controls.Add(this.lblAdfsServer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtADFSServerURL);
            this.Controls.Add(this.lblAdfsUrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddADFSServerForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
