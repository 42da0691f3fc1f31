/*
 * Drives a four-page support wizard. The user first chooses between opening the support web page
 * and sending a ticket, then identifies by email: the address is looked up, or a new user is
 * registered. Next the user fills in ticket details and attachments, and a progress page follows
 * while a background worker posts the ticket, its attachments and a system note through
 * KayakoHelper. Each CloseFromNext handler validates its page and cancels navigation on failure;
 * each ShowFromNext handler prepares its page. CurrentUser and IsNewUser come from the email
 * lookup, lstAttachedFiles feeds both the grid and the ticket, and args is built on the UI thread
 * before the worker reads it.
 */
using Talmerex.KayakoRestApi.Core.Tickets;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{
    public partial class ContactSupportWizard : Form
    {
        /// <summary>
        /// Page opened in a browser, instead of sending a ticket, when the support-center option is
        /// chosen.
        /// </summary>
        private string supportUrl = "http://support.example/index.php?/guest/Knowledgebase/List/Index/28";

        /// <summary>
        /// Storage key under which the last accepted email address is saved, so the login page can
        /// prefill it next time.
        /// </summary>
        private const string ContactSupport_EmailAddress_Key = "ContactSupport_EmailAddress";

        /// <summary>
        /// Ticket arguments; rebuilt from the form fields when the finish page is shown, then read
        /// by the background worker.
        /// </summary>
        private KayakoTicketArgs args = new KayakoTicketArgs();
        /// <summary>
        /// Attachments keyed by full file path, so the same path can be attached only once; the
        /// grid binds to its Values.
        /// </summary>
        private Dictionary<string, AttachmentFileItem> lstAttachedFiles = new Dictionary<string, AttachmentFileItem>();
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and may update the progress bar
        /// and label directly.
        /// </summary>
        private System.Windows.Forms.Timer progressTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Progress sink written by the worker and polled by progressTimer; created on first use in
        /// StartPostingTicket.
        /// </summary>
        private VGIProgressReporter Progress;
        /// <summary>
        /// Stays null until posting starts; wizard_CloseFromCancel uses a non-null value to mean
        /// "posting in progress".
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// Token of the latest email lookup; each text change replaces it, so older lookups can
        /// tell they are stale and drop their result.
        /// </summary>
        private Guid guid;
        /// <summary>
        /// Result of the last regex check in txtEmailAddress_TextChanged; ValidateEmailAddress
        /// reads this flag instead of re-checking.
        /// </summary>
        private bool isEmailAddressValid;
        private VGExceptionDetails objExceptionDetails;
        /// <summary>
        /// Set when the wizard is opened with exception details; enables auto-advance, disables
        /// Back on the login page and prefills the ticket.
        /// </summary>
        internal bool isFromExceptionForm;
        /// <summary>
        /// True only after a lookup found no user for the typed address; the login page then
        /// requires and submits sign-up details.
        /// </summary>
        private bool IsNewUser { get; set; }
        string UserName { get; set; }
        /// <summary>
        /// User the ticket is posted for: the looked-up user, or the one built for registration. It
        /// is cleared when the address becomes invalid or unknown.
        /// </summary>
        private KayakoUser CurrentUser { get; set; }
        /// <summary>
        /// Maps the selected priority text to its numeric id through KayakoHelper.lstPriorities; -1
        /// when nothing is selected or the stored id is not an integer. Example: text mapped to "3"
        /// gives 3, text mapped to "abc" gives -1.
        /// </summary>
        private int SelectedPriorityId
        {
            get
            {
                int PriorityId = -1;
                if (cboPriorty.SelectedIndex >= 0)
                {
                    string priorityText = cboPriorty.SelectedItem.ToString();
                    string priorityId_String = KayakoHelper.lstPriorities[priorityText];
                    try
                    {
                        PriorityId = Convert.ToInt32(priorityId_String);
                    }
                    catch (Exception)
                    {
                        PriorityId = -1;
                    }
                }
                return PriorityId;
            }
        }

        /// <summary>
        /// Same lookup as SelectedPriorityId, but over cboType and KayakoHelper.lstTicketTypes,
        /// with -1 for no selection or a non-numeric id.
        /// </summary>
        private int SelectedTicketTypeId
        {
            get
            {
                int TypeId = -1;
                if (cboType.SelectedIndex >= 0)
                {
                    string typeText = cboType.SelectedItem.ToString();
                    string typeId_String = KayakoHelper.lstTicketTypes[typeText];
                    try
                    {
                        TypeId = Convert.ToInt32(typeId_String);
                    }
                    catch (Exception)
                    {
                        TypeId = -1;
                    }
                }
                return TypeId;
            }
        }

        /// <summary>
        /// Builds the controls, checks the internet connection and initializes the API through
        /// InitializeControls.
        /// </summary>
        internal ContactSupportWizard()
        {
            InitializeControls();
        }

        /// <summary>
        /// Chains to the default constructor first, so controls exist before the exception details
        /// and the send-ticket option are set.
        /// </summary>
        internal ContactSupportWizard(VGExceptionDetails exceptionDetails)
            : this()
        {
            objExceptionDetails = exceptionDetails;
            isFromExceptionForm = true;

            rdbtn_SendTicket.Checked = true;
        }

        /// <summary>
        /// In exception mode, moves past the option page at once with the send-ticket option
        /// selected.
        /// </summary>
        private void wizard_Load(object sender, EventArgs e)
        {
            if (isFromExceptionForm)
            {
                rdbtn_SendTicket.Checked = true;
                wizard.Next();
            }
        }

        /// <summary>
        /// Runs on entering the login page. With the support-center option it opens the browser and
        /// closes the form with OK instead of showing the page.
        /// </summary>
        private void Login_wizardPage_ShowFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
        {
            if (rdbtn_AccessSupportCenter.Checked)
            {
                LaunchBrowser(supportUrl);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            // Setting Text fires txtEmailAddress_TextChanged, so a stored address starts its
            // validation and user lookup right away.
            txtEmailAddress.Text = VGApplicationStorage.GetValue(ContactSupport_EmailAddress_Key, string.Empty);
            txtEmailAddress.Select();
            txtEmailAddress.Focus();
        }

        /// <summary>
        /// Blocks leaving the login page until the address is valid. For an unknown address it also
        /// validates the sign-up fields and registers the user; if registration fails, navigation
        /// is cancelled and the user stays on the page.
        /// </summary>
        private void Login_wizardPage_CloseFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
        {
            if (!ValidateEmailAddress())
            {
                e.Cancel = true;
                return;
            }

            if (IsNewUser)
            {
                if (!ValidateUserSignUp())
                {
                    e.Cancel = true;
                    return;
                }

                CurrentUser = new KayakoUser();
                CurrentUser.FullName = txtFullName.Text.Trim();
                CurrentUser.EmailAddres = txtEmailAddress.Text.Trim();
                CurrentUser.Password = txtPassword.Text;

                if (!KayakoHelper.RegisterNewUser(CurrentUser))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// In exception mode there is no option page to return to, so Back is turned off when this
        /// page is reached from the next page.
        /// </summary>
        private void Login_wizardPage_ShowFromBack(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
        {
            if (isFromExceptionForm)
                wizard.BackEnabled = false;
        }

        /// <summary>
        /// Saves the address for next time, refills both combo boxes (which resets them to their
        /// defaults) and then, in exception mode, overrides them with the exception values.
        /// </summary>
        private void PostTicket_wizardPage_ShowFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
        {
            VGApplicationStorage.SetValue(ContactSupport_EmailAddress_Key, txtEmailAddress.Text.Trim());

            FillPriorities();
            FillTicketTypes();

            EnableDisable_AttachmentButtons();
            if (isFromExceptionForm)
            {
                FillExceptionDetails();
            }

        }

        /// <summary>
        /// Cancels navigation to the finish page while any ticket field is missing;
        /// ValidateTicketDetails has already shown the message.
        /// </summary>
        private void PostTicket_wizardPage_CloseFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
        {
            if (!ValidateTicketDetails())
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Builds the text of the ticket note: one "label: value" line per product and repository
        /// fact from VGInformationForKayako, each ending in a newline. The worker sends it as a
        /// separate note after the ticket.
        /// </summary>
        string PrepareNote()
        {
            string note = "Sent by VisualGuard Software" + Environment.NewLine +
                          "Version: " + VGInformationForKayako.ProductVersion + Environment.NewLine +
                          "Repository Name: " + VGInformationForKayako.RepositoryName + Environment.NewLine +
                          "Repository Id: " + VGInformationForKayako.RepositoryId + Environment.NewLine +
                          "Repository Type: " + VGInformationForKayako.RepositoryType + Environment.NewLine +
                          "Product Edition: " + VGInformationForKayako.ProductEdition + Environment.NewLine +
                          "Build Number: " + VGInformationForKayako.BuildNumber + Environment.NewLine +
                          "License Number: " + VGInformationForKayako.LicenseInformation + Environment.NewLine +
                          "Repository Request Identifier: " + VGInformationForKayako.RequestIdentifer + Environment.NewLine;
            return note;

        }

        /// <summary>
        /// Once the worker exists, cancel only requests cancellation and keeps the form open. The
        /// worker then stops at its next checkpoint, and RunWorkerCompleted closes the form. Before
        /// posting starts, cancel closes the wizard as usual.
        /// </summary>
        private void wizard_CloseFromCancel(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                _worker.CancelAsync();
                e.Cancel = true;
            }
            return;
        }

        /// <summary>
        /// Runs when the progress page appears. It disables navigation, copies the form state into
        /// a fresh args and starts the background posting.
        /// </summary>
        private void Finish_wizardPage_AfterShowFromNext(object sender, EventArgs e)
        {
            wizard.NextEnabled = false;
            wizard.BackEnabled = false;
            try
            {
                args = new KayakoTicketArgs();
                // CurrentUser comes from the lookup or the registration step on the login page; if
                // it is null here, the exception is caught below and shown.
                args.UserId = Convert.ToInt32(CurrentUser.UserID);
                args.FullName = CurrentUser.FullName;
                args.Email = CurrentUser.EmailAddres;
                args.AutoUserId = false;
                args.DeptId = KayakoHelper.DepartmentId;
                args.TktStatusId = KayakoHelper.TicketStatusId;
                args.TktTypeId = this.SelectedTicketTypeId;
                args.TktPriorityId = this.SelectedPriorityId;

                args.Version = VGInformationForKayako.ProductVersion;
                args.ProjectName = VGInformationForKayako.RepositoryName;

                args.Subject = txtSubject.Text.Trim();
                args.StaffId = null;
                // Operating system details are put before the user's description in the ticket
                // content.
                string strContent = KayakoHelper.GetOperatingSystemDetails() + txtDescription.Text.Trim();
                args.Content = strContent;
                args.Note = PrepareNote();
                // Copies the attachments into a new list, so the worker reads a fixed set even if
                // the dictionary changes later.
                args.Attachedfiles = new List<AttachmentFileItem>();
                foreach (AttachmentFileItem file in lstAttachedFiles.Values)
                {
                    args.Attachedfiles.Add(file);
                }
                StartPostingTicket();
            }
            catch (OperationCanceledException ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool IsEmailAddressEmpty()
        {
            return string.IsNullOrEmpty(txtEmailAddress.Text.Trim());
        }

        /// <summary>
        /// Runs on every edit. Empty or invalid input shows a warning, hides the sign-up fields and
        /// clears CurrentUser. Valid input starts a background lookup tagged with a new Guid, so
        /// only the newest keystroke's lookup can change the form.
        /// </summary>
        private void txtEmailAddress_TextChanged(object sender, EventArgs e)
        {
            bool isEmailAddressEmpty = IsEmailAddressEmpty();
            if (isEmailAddressEmpty || !(IsValidEmailAddress(txtEmailAddress.Text.Trim())))
            {
                // The empty message is chosen over the invalid one, so whitespace-only text
                // reports "empty".
                lblMessage.Text = isEmailAddressEmpty ? Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.EmailCantBeEmpty : Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.InvalidEmail;

                CurrentUser = null;
                picWarning.Visible = true;
                lblMessage.Visible = true;

                ShowHide_SignupControls(false);

                pictureBox_Success.Visible = false;

                txtEmailAddress.Focus();

                isEmailAddressValid = false;
            }
            else
            {
                picWarning.Visible = false;
                isEmailAddressValid = true;

                guid = Guid.NewGuid();
                // The lookup runs on its own background STA thread, so the UI stays responsive
                // during the network call and the thread does not keep the process alive.
                Thread thread = new Thread(CheckIfUserExistsInKayako);
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start(guid);
            }
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            AddAttachmentFile();
        }

        private void btnRemoveFiles_Click(object sender, EventArgs e)
        {
            RemoveFile();
        }

        private const string VGScreenshot = "VG_Screenshot";
        /// <summary>
        /// Minimizes the form, captures the screen, restores the form and adds the capture. The
        /// DoEvents calls and short sleeps let the window finish minimizing, so the form itself is
        /// not in the capture.
        /// </summary>
        private void btnAttachScreenshot_Click(object sender, EventArgs e)
        {
            // Captures are recognized by their file path starting with VG_Screenshot; with five
            // already attached, a sixth is refused.
            int count = lstAttachedFiles.Values.Count(x => x.FilePath.StartsWith(VGScreenshot));
            if (count >= 5)
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.MaxScreenshotsWarning, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.MinimizeBox = true;
            Application.DoEvents();
            this.WindowState = FormWindowState.Minimized;
            Application.DoEvents();
            Thread.Sleep(100);
            AttachmentFileItem screenShotFileItem = KayakoHelper.TakeScreenshot(false);
            Thread.Sleep(100);
            this.WindowState = FormWindowState.Normal;
            this.MinimizeBox = false;
            Application.DoEvents();
            // A capture whose path is already attached is not added again.
            if (!lstAttachedFiles.ContainsKey(screenShotFileItem.FilePath))
            {
                lstAttachedFiles.Add(screenShotFileItem.FilePath, screenShotFileItem);
            }
            // Setting the DataSource to null first forces the grid to rebind to the same Values
            // collection and show the change.
            grdFiles.DataSource = null;
            grdFiles.DataSource = lstAttachedFiles.Values;
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void grdViewFiles_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EnableDisable_AttachmentButtons();
        }

        /// <summary>
        /// Last grid row under the mouse, recorded by grdViewFiles_MouseMove; DoubleClick uses it
        /// to tell a row double-click from one on headers or empty space.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = null;
        private void grdViewFiles_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the file only when the last recorded hit was inside a row cell.
                if (downHitInfo != null && downHitInfo.InRowCell)
                {
                    btnOpenFile_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        private void grdViewFiles_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Leaves downHitInfo unchanged while any modifier key is held.
                if (ModifierKeys != Keys.None)
                    return;
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                downHitInfo = null;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                // Negative row handles (headers, empty area) leave downHitInfo null, so a
                // double-click there opens nothing.
                if (hitInfo.RowHandle < 0)
                    return;
                downHitInfo = hitInfo;
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Without an internet connection it shows an error, closes the form and skips API
        /// initialization. Otherwise it prepares the API and hides the sign-up group and message
        /// until a lookup needs them.
        /// </summary>
        void InitializeControls()
        {
            InitializeComponent();
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdFiles);

            if (!KayakoHelper.PacsRuntime.HasInternetConnection())
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.NotHaveInternetConnection, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            KayakoHelper.InitializeKayakoApi();

            ShowHide_SignupControls(false);
            lblMessage.Visible = false;

        }

        /// <summary>
        /// Runs on the lookup thread started in txtEmailAddress_TextChanged. The Guid is compared
        /// before the network call and again inside each UI-thread delegate, so a result that
        /// arrives after a newer keystroke is dropped.
        /// </summary>
        void CheckIfUserExistsInKayako(object obj)
        {
            Guid objGuid = (Guid)obj;
            string emailAddress = txtEmailAddress.Text.Trim();
            if (string.IsNullOrWhiteSpace(emailAddress)) return;

            using (new WaitCursor())
            {
                try
                {
                    if (objGuid != this.guid)
                        return;

                    // A null result means the address is unknown: the UI delegate then shows the
                    // sign-up group and sets IsNewUser. A user result is stored in CurrentUser,
                    // and in exception mode the wizard jumps straight to the ticket page.
                    KayakoUser user = KayakoHelper.GetRegisteredUser(emailAddress);

                    if (user == null)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                if (objGuid != this.guid)
                                    return;
                                pictureBox_Success.Visible = false;
                                CurrentUser = null;
                                picWarning.Visible = true;

                                lblMessage.Text = Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.EmailIdNotFoundInKayako;
                                lblMessage.Visible = true;

                                ShowHide_SignupControls(true);

                                IsNewUser = true;
                                return;
                            }));
                        }
                    }
                    else
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                if (objGuid != this.guid)
                                    return;
                                pictureBox_Success.Visible = true;
                                CurrentUser = user;
                                IsNewUser = false;

                                picWarning.Visible = false;
                                lblMessage.Visible = false;
                                ShowHide_SignupControls(false);
                                if (isFromExceptionForm)
                                {
                                    wizard.NextTo(this.PostTicket_wizardPage);
                                }
                            }));
                        }
                    }
                    return;
                }
                catch (Exception ex)
                {
                    new UnhandledExceptionForm(ex, true) { MessageText = Environment.NewLine + ex.Message }.ShowDialog();
                }
            }
        }

        bool IsValidEmailAddress(string strEmailAddress)
        {
            // Accepts a local part made of dot-separated runs without spaces or special
            // characters, or a quoted string, then "@". The host is either a bracketed dotted
            // four-number address or dot-separated labels ending in at least two letters.
            return Regex.IsMatch(strEmailAddress, @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
        }

        /// <summary>
        /// Prefills the ticket from the exception: Critical and Issue when those entries exist, a
        /// subject quoting the message, and a description of subject, "Comments:" and "Stack
        /// Trace:" lines, a separator line and then the stack trace.
        /// </summary>
        void FillExceptionDetails()
        {
            if (cboPriorty.Items.Contains("Critical"))
            {
                cboPriorty.SelectedItem = "Critical";
            }
            if (cboType.Items.Contains("Issue"))
            {
                cboType.SelectedItem = "Issue";
            }

            txtSubject.Text = string.Format("Issue - '{0}' ", objExceptionDetails.Message);

            string Space = "================================================================";
            txtDescription.Text = string.Format("{0}{1}Comments:{1}Stack Trace:{1}{3}{1}{2}", txtSubject.Text, Environment.NewLine, objExceptionDetails.StackTrace, Space);

            // The exception screenshot is keyed by its path, so entering this page again does not
            // add it twice.
            if (!lstAttachedFiles.ContainsKey(objExceptionDetails.Screenshot.FilePath))
            {
                lstAttachedFiles.Add(objExceptionDetails.Screenshot.FilePath, objExceptionDetails.Screenshot);
            }
            grdFiles.DataSource = lstAttachedFiles.Values.ToList();

            txtDescription.Focus();
        }

        /// <summary>
        /// Remove and Open are enabled only for a focused data row. An automatic exception
        /// screenshot can still be opened but never removed.
        /// </summary>
        private void EnableDisable_AttachmentButtons()
        {
            if (grdViewFiles.DataRowCount == 0)
            {
                btnRemoveFiles.Enabled = false;
                btnOpenFile.Enabled = false;
                return;
            }

            if (grdViewFiles.FocusedRowHandle < 0)
            {
                btnRemoveFiles.Enabled = false;
                btnOpenFile.Enabled = false;
                return;
            }
            var fileItem = grdViewFiles.GetRow(grdViewFiles.FocusedRowHandle) as AttachmentFileItem;
            if (fileItem == null || fileItem.IsExceptionScreenshotAuto)
            {
                btnRemoveFiles.Enabled = false;
            }
            else
            {
                btnRemoveFiles.Enabled = true;
            }
            btnOpenFile.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the list from KayakoHelper.lstPriorities on each call and selects "High" if
        /// present; otherwise nothing is selected, and ValidateTicketDetails will require a choice.
        /// </summary>
        void FillPriorities()
        {
            cboPriorty.Items.Clear();
            foreach (string priorityText in KayakoHelper.lstPriorities.Keys)
            {
                cboPriorty.Items.Add(priorityText);
            }

            if (cboPriorty.Items.Contains("High"))
            {
                cboPriorty.SelectedItem = "High";
            }
        }

        /// <summary>
        /// Rebuilds the list from KayakoHelper.lstTicketTypes and selects "Issue" if present.
        /// </summary>
        void FillTicketTypes()
        {
            cboType.Items.Clear();
            foreach (string typeText in KayakoHelper.lstTicketTypes.Keys)
            {
                cboType.Items.Add(typeText);
            }
            if (cboType.Items.Contains("Issue"))
            {
                cboType.SelectedItem = "Issue";
            }
        }

        /// <summary>
        /// Reads the per-user ProgId chosen for http links and picks a browser executable whose
        /// name appears in it (case-insensitive). If the key, the value or a match is missing, it
        /// falls back to the fixed executable. The URL is passed as the process argument.
        /// </summary>
        void LaunchBrowser(string url)
        {
            string default_browser_path = "iexplore.exe";
            using (RegistryKey keyHKLM = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
            {

                if (keyHKLM != null)
                {
                    Object val = keyHKLM.GetValue("Progid");
                    if (val != null)
                    {
                        if (val.ToString().ToLower().Contains("chrome"))
                        {
                            default_browser_path = "chrome.exe";
                        }
                        else if (val.ToString().ToLower().Contains("firefox"))
                        {
                            default_browser_path = "firefox.exe";
                        }
                        else if (val.ToString().ToLower().Contains("safari"))
                        {
                            default_browser_path = "safari.exe";
                        }
                        else if (val.ToString().ToLower().Contains("opera"))
                        {
                            default_browser_path = "opera.exe";
                        }
                    }
                }
            }
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(default_browser_path, url);
            System.Diagnostics.Process.Start(startInfo);
        }

        /// <summary>
        /// The emptiness check comes first so its message takes priority; validity comes from the
        /// flag set during typing, not a fresh regex run.
        /// </summary>
        bool ValidateEmailAddress()
        {
            if (string.IsNullOrEmpty(txtEmailAddress.Text.Trim()))
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseEnterEmailRegisterdWithSupport, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEmailAddress.Focus();
                txtEmailAddress.Select();
                return false;
            }

            if (!isEmailAddressValid)
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.InvalidEmail, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEmailAddress.Focus();
                txtEmailAddress.Select();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the sign-up fields in order and stops at the first problem. Emptiness is tested
        /// on trimmed text, so a whitespace-only password fails; the match test compares the
        /// untrimmed texts exactly.
        /// </summary>
        bool ValidateUserSignUp()
        {
            if (string.IsNullOrEmpty(txtFullName.Text.Trim()))
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseEnterFullName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFullName.Select();
                return false;
            }
            if (string.IsNullOrEmpty(txtEmailAddress.Text.Trim()))
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseEnterEmail, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEmailAddress.Focus();
                txtEmailAddress.Select();
                return false;
            }
            if (string.IsNullOrEmpty(txtPassword.Text.Trim()))
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseEnterPassword, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Select();
                return false;
            }
            if (string.IsNullOrEmpty(txtConfirmPwd.Text.Trim()))
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseEnterConfirmPassword, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtConfirmPwd.Select();
                return false;
            }
            if (!string.Equals(txtPassword.Text, txtConfirmPwd.Text, StringComparison.InvariantCulture))
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PasswordConfirmPwdDoesNotMatch, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows or hides the whole sign-up group (full name, username, passwords) together.
        /// </summary>
        void ShowHide_SignupControls(bool isShow)
        {
            grpSignup.Visible = isShow;
        }

        /// <summary>
        /// Reads the whole stream into one buffer, closes the stream and returns Base64 with no
        /// line breaks.
        /// </summary>
        string ToBase64_NoBreaks(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);
            stream.Close();
            return Convert.ToBase64String(bytes, 0, bytes.Length, Base64FormattingOptions.None);
        }

        /// <summary>
        /// Each "+" in the Base64 text becomes "%2B" (for example "ab+c" becomes "ab%2Bc"). If
        /// reading fails, the error is traced and an empty string is returned, and the worker then
        /// skips that file.
        /// </summary>
        string ConvertAttchmentToBase64(string filepath)
        {
            try
            {
                Stream fileStream = File.OpenRead(filepath);
                return ToBase64_NoBreaks(fileStream).Replace("+", "%2B");
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Checks priority, type, subject and description in that order and stops at the first
        /// missing one. The subject is trimmed but the description is not, so a whitespace-only
        /// description passes.
        /// </summary>
        bool ValidateTicketDetails()
        {
            bool isValidData = false;

            if (cboPriorty.SelectedIndex < 0)
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseSelectPriority, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return isValidData;
            }

            if (cboType.SelectedIndex < 0)
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseSelectType, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return isValidData;
            }
            if (string.IsNullOrEmpty(txtSubject.Text.Trim()))
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseEnterSubject, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return isValidData;
            }

            if (string.IsNullOrEmpty(txtDescription.Text))
            {
                MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.PleaseEnterDescription, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return isValidData;
            }
            return true;
        }

        /// <summary>
        /// Opens the focused attachment with its associated program; a path that no longer exists
        /// does nothing.
        /// </summary>
        void OpenFile()
        {
            if (grdViewFiles.FocusedRowHandle >= 0)
            {
                AttachmentFileItem afileItem = grdViewFiles.GetRow(grdViewFiles.FocusedRowHandle) as AttachmentFileItem;
                if (afileItem != null)
                {
                    if (File.Exists(afileItem.FilePath))
                    {
                        System.Diagnostics.Process.Start(afileItem.FilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick several files; FileNames and SafeFileNames are read by the same index
        /// to pair each full path with its file name. A path already attached gets an error message
        /// and is skipped, and the other files are still added.
        /// </summary>
        void AddAttachmentFile()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Multiselect = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    int count = ofd.FileNames.Count();
                    for (int i = 0; i < count; i++)
                    {
                        AttachmentFileItem file = new AttachmentFileItem(ofd.FileNames[i], ofd.SafeFileNames[i], false);
                        if (lstAttachedFiles.Values.Any(p => p.FilePath == file.FilePath))
                        {
                            MessageBox.Show(string.Format(Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles.KayakoSupportResources.FileAlreadyExistsInAttachment, file.FilePath), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            lstAttachedFiles.Add(file.FilePath, file);
                        }
                    }
                }

            }
            grdFiles.DataSource = null;
            grdFiles.DataSource = lstAttachedFiles.Values;
        }

        /// <summary>
        /// Removes the focused attachment by path, except an automatic exception screenshot, and
        /// rebinds the grid.
        /// </summary>
        void RemoveFile()
        {
            if (grdViewFiles.FocusedRowHandle >= 0)
            {
                AttachmentFileItem fileItem = grdViewFiles.GetRow(grdViewFiles.FocusedRowHandle) as AttachmentFileItem;
                if (fileItem.IsExceptionScreenshotAuto)
                    return;
                if (fileItem != null)
                {
                    if (lstAttachedFiles.ContainsKey(fileItem.FilePath))
                    {
                        lstAttachedFiles.Remove(fileItem.FilePath);
                    }
                }
            }
            grdFiles.DataSource = null;
            grdFiles.DataSource = lstAttachedFiles.Values;
        }

        /// <summary>
        /// Creates the progress sink on first use and starts the 200 ms progress poll. It then
        /// starts a cancellable BackgroundWorker that posts the ticket; exceptions raised while
        /// setting up are passed on to the caller.
        /// </summary>
        void StartPostingTicket()
        {
            try
            {
                if (Progress == null)
                {
                    Progress = new VGProgressReporter();
                }
                progressTimer.Tick += new EventHandler(progressTimer_Tick);
                progressTimer.Interval = 200;
                progressTimer.Start();

                _worker = new BackgroundWorker();
                _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.WorkerSupportsCancellation = true;
                _worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the worker's step count, current step and title to the progress bar and label.
        /// Exceptions are ignored, so the timer keeps running even when a value is out of range.
        /// </summary>
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                progressBar1.Maximum = Progress.Primary.TotalStep;
                progressBar1.Value = Progress.Primary.CurrentStep;
                lblProgress.Text = Progress.Primary.Title;
            }
            catch (Exception)
            {

            }
        }

        Exception ThrowOperationCanceledException()
        {
            throw new OperationCanceledException("Operation cancelled...");
        }

        /// <summary>
        /// Posts the ticket in ten reported steps; the short sleeps only pace the display.
        /// Cancellation is checked before the ticket is created, after it is created, after the
        /// attachments and before the note, and a pending cancel ends the run with
        /// OperationCanceledException. Nothing here deletes a ticket that was already created.
        /// </summary>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Progress.Primary.SetProgress(1, 10, KayakoSupportResources.InitOpreation);
                Thread.Sleep(200);

                Progress.Primary.SetProgress(2, 10, KayakoSupportResources.CollectingSysDetails);
                string strContent = KayakoHelper.GetOperatingSystemDetails() + this.txtDescription.Text;
                Thread.Sleep(200);

                Progress.Primary.SetProgress(3, 10, KayakoSupportResources.CollectingRepoDetails);
                Thread.Sleep(200);

                Progress.Primary.SetProgress(4, 10, KayakoSupportResources.PreparingTicketRequest);

                TicketRequest ticketRequest = new TicketRequest();
                ticketRequest.Subject = args.Subject;
                ticketRequest.FullName = args.FullName;
                ticketRequest.Email = args.Email;
                // Content and note are URL-encoded before sending; attachment contents are handled
                // by ConvertAttchmentToBase64 instead.
                ticketRequest.Contents = HttpUtility.UrlEncode(args.Content);
                ticketRequest.DepartmentId = args.DeptId;
                ticketRequest.TicketStatusId = args.TktStatusId;
                ticketRequest.TicketPriorityId = args.TktPriorityId;
                ticketRequest.TicketTypeId = args.TktTypeId;
                ticketRequest.UserId = args.UserId;
                ticketRequest.StaffId = args.StaffId;
                ticketRequest.AutoUserId = null;

                Thread.Sleep(1000);
                if (_worker.CancellationPending)
                {
                    Progress.Primary.SetProgress(5, 10, KayakoSupportResources.OperationCancelled);
                    e.Cancel = true;
                    this.ThrowOperationCanceledException();
                }
                var ticket = KayakoHelper.client.Tickets.CreateTicket(ticketRequest);

                Progress.Primary.SetProgress(5, 10, KayakoSupportResources.TicketCreatedSuccessfully);
                if (_worker.CancellationPending)
                {
                    Progress.Primary.SetProgress(5, 10, KayakoSupportResources.OperationCancelled);
                    e.Cancel = true;
                    this.ThrowOperationCanceledException();
                }

                Progress.Primary.SetProgress(6, 10, KayakoSupportResources.CheckingForAttachments);

                foreach (AttachmentFileItem file in args.Attachedfiles)
                {
                    string strBase64Content = ConvertAttchmentToBase64(file.FilePath);
                    if (!string.IsNullOrEmpty(strBase64Content))
                    {
                        TicketAttachmentRequest attrequest = new TicketAttachmentRequest
                        {
                            Contents = strBase64Content,
                            FileName = file.FileName,
                            TicketId = ticket.Id,
                            TicketPostId = ticket.Posts.Max(p => p.Id)
                        };
                        KayakoHelper.client.Tickets.AddTicketAttachment(attrequest);
                    }
                }

                Progress.Primary.SetProgress(7, 10, KayakoSupportResources.AttachmentsUploadedSuccessfully);

                if (_worker.CancellationPending)
                {
                    Progress.Primary.SetProgress(7, 10, KayakoSupportResources.OperationCancelled);
                    e.Cancel = true;
                    this.ThrowOperationCanceledException();
                }

                Progress.Primary.SetProgress(8, 10, KayakoSupportResources.CreatingTicketNote);

                // The note is sent only when PrepareNote produced text, which it always does here,
                // so steps 8 and 9 normally both run.
                if (!string.IsNullOrEmpty(args.Note))
                {
                    TicketNoteRequest note = new TicketNoteRequest();
                    note.TicketId = ticket.Id;
                    note.StaffId = null;
                    note.FullName = ticket.FullName.Trim();
                    note.Content = HttpUtility.UrlEncode(args.Note);
                    if (_worker.CancellationPending)
                    {
                        Progress.Primary.SetProgress(8, 10, KayakoSupportResources.OperationCancelled);
                        e.Cancel = true;
                        this.ThrowOperationCanceledException();
                    }
                    KayakoHelper.client.Tickets.AddTicketNote(note);

                    Progress.Primary.SetProgress(9, 10, KayakoSupportResources.TicketNoteCreated);
                    Thread.Sleep(500);
                }
                Progress.Primary.SetProgress(10, 10, KayakoSupportResources.TicketPosted);
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                // Any failure or cancel marks the work cancelled, shows the message and rethrows.
                // BackgroundWorker hands the exception to RunWorkerCompleted, which still closes
                // the form.
                e.Cancel = true;
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Runs on success, failure and cancel alike: stops polling progress and closes the wizard.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressTimer.Stop();
            this.Close();
            return;
        }
        /// <summary>
        /// Empty handler for the designer's Load subscription on headerPostTicket; removing it also
        /// means removing that subscription.
        /// </summary>
        private void headerPostTicket_Load(object sender, EventArgs e)
        {

        }
    }
}
