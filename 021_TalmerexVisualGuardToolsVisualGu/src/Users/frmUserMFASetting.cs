/*
 * Lists the second-factor methods a user has enrolled in and resets one after confirmation.
 * FillEnrollments builds the list from user.MFAEnrollments and sets whether Reset is usable; it
 * runs once at start and again after each reset.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using MFATransportMode = Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Shows the second-factor methods a user enrolled in, and resets the enrolment chosen in
    /// the list, so that the user enrols in that method again at the next logon.
    /// </summary>
    internal class frmUserMFASetting : Form
    {
        private VGSecurityRuntime runtime;
        private VGMembershipUser user;
        private Label lblEnrollments;
        private ListBox lstEnrollments;
        private Button btnReset;
        private Button btnClose;

        public frmUserMFASetting(VGSecurityRuntime runtime, VGMembershipUser user)
        {
            this.runtime = runtime;
            this.user = user;
            InitializeComponent();

            this.Text = user.UserName;
            FillEnrollments();
        }

        private void FillEnrollments()
        {
            lstEnrollments.Items.Clear();
            foreach (string enrollment in user.MFAEnrollments)
            {
                lstEnrollments.Items.Add(enrollment);
            }
            // Reset is enabled only when something is listed and the administration allows
            // updating users.
            btnReset.Enabled = lstEnrollments.Items.Count > 0 && runtime.Administration.CanUpdateUser();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection, or when the text doesn't parse as a
            // VGMFATransportMode. This Enum.TryParse overload is case-sensitive and also accepts
            // numeric text.
            string enrollment = lstEnrollments.SelectedItem as string;
            MFATransportMode transportMode;
            if (enrollment == null || !Enum.TryParse(enrollment, out transportMode))
            {
                return;
            }
            if (MessageBox.Show(this, "Reset the enrolment '" + enrollment + "' of " + user.UserName + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Runs only after Yes; the list is then rebuilt from the user's enrolments.
                runtime.MFA.ResetEnrollment(user, transportMode);
                FillEnrollments();
            }
        }

        private void InitializeComponent()
        {
            this.lblEnrollments = new Label();
            this.lstEnrollments = new ListBox();
            this.btnReset = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.lblEnrollments.Text = "Second-factor methods enrolled:";
            this.lblEnrollments.AutoSize = true;
            this.lblEnrollments.Location = new System.Drawing.Point(12, 12);

            this.lstEnrollments.Location = new System.Drawing.Point(12, 32);
            this.lstEnrollments.Size = new System.Drawing.Size(300, 120);

            this.btnReset.Text = "Reset";
            this.btnReset.Location = new System.Drawing.Point(320, 32);
            this.btnReset.Click += new EventHandler(this.btnReset_Click);

            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(320, 160);

            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(407, 195);
            this.Controls.AddRange(new Control[] { lblEnrollments, lstEnrollments, btnReset, btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
