/*
 * Runs the license-request step of the repository-creation wizard on a background worker. It
 * authenticates against the new repository, builds a key request from the form's contact fields,
 * submits it through PacsRuntime, polls for approval, downloads the key and writes the serial
 * number into the repository. The DoWork handler calls these steps in a fixed order. Each step
 * reports failure by setting e.Cancel, which the handler checks after every call. Steps wrap
 * form-control reads and message boxes in Invoke. The remaining handlers manage the ready page's
 * buttons and result, the SQL Server database list, the basic/advanced panel swap and Oracle
 * connection testing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Talmerex.PACS.Runtime;
using Talmerex.PACS.Runtime.Model;
using Talmerex.VisualGuard;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.License;
using Talmerex.VisualGuard.Security.SQLServer;
using Talmerex.VisualGuard.Security.VGIdentityServerClient;
using Talmerex.VisualGuard.Security.VGServerClient;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Oracle.ManagedDataAccess.Client;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public partial class AddRepositoryWizard : Form
    {
        #region enum
        /// <summary>
        /// Repository storage kinds the wizard distinguishes, including NotAvailable for a kind
        /// that cannot be used.
        /// </summary>
        internal enum RepositoryTypes
        {
            File,
            SQLServer,
            Oracle,
            VGServer,
            ActiveDirectory,
            NotAvailable,
            VGIdentityServer
        }

        /// <summary>
        /// Three-way result of validating a repository path, with explicit integer values.
        /// </summary>
        private enum RepositoryPathValidationStatus : int
        {
            NotValid = 0,
            Cancel = 1,
            Valid = 2
        }

        private enum FileRepositoryValidation : int
        {
            AlreadyDeclared = 0,
            Valid = 1,
            Invalid = 2,
        }

        /// <summary>
        /// Result of checking a database connection: the storage must be created, dropped and
        /// recreated, is already usable, or the user cancelled.
        /// </summary>
        private enum ConnectionValidationStatus : int
        {
            MustCreate = 0,
            MustDropAndCreate = 1,
            Cancel = 2,
            Valid = 3
        }
        #endregion

        #region event
        /// <summary>
        /// Drives the whole request: repository, connection check, request build, send, second
        /// connection check, approval wait, download, install, then navigation to the ready page.
        /// Later steps depend on state left by earlier ones, such as this.Runtime from
        /// GetRepository and info.Status from DownloadLicenseKey.
        /// </summary>
        private void _workerRequestLic_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // A new reporter per run means a rerun starts again from step 0 of 25.
                Progress = new VGProgressReporter();
                Progress.Primary.Title = "Waiting ...";
                Progress.Primary.CurrentStep = 0;
                Progress.Primary.TotalStep = 25;

                VGLicenseRequestInfo infoReturned = null;

                KeyRequest objKeyRequest = new KeyRequest();

                // Authenticates against the new repository and sets this.Runtime, which
                // SetSerialNumberToRepository later reads. If null comes back, the body is skipped
                // and the wizard stays on its current page.
                VGRepository repository = GetRepository();

                if (repository != null)
                {
                    Progress.Primary.SetIncrease("Checking Internet Connection...");

                    CheckInternetConnection(e);
                    // Checking e.Cancel right after each step stops the chain before a later step
                    // runs without a request id, approval or key.
                    if (e.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    Progress.Primary.SetIncrease("Preparing License Request...");

                    objKeyRequest = PrepareLicenseRequest(repository);
                    if (e.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    Progress.Primary.SetIncrease("License Request Information prepared...");

                    Progress.Primary.SetIncrease("Sending License Request...");


                    // On failure this returns null with e.Cancel already set, so the check below
                    // stops before infoReturned is dereferenced.
                    infoReturned = SendLicenseRequest(objKeyRequest, repository, e);

                    if (e.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    Progress.Primary.SetIncrease("Downloading of license key Initialized...");
                    // The connection is checked again because the approval wait that follows can
                    // poll for well over a minute.
                    Progress.Primary.SetIncrease("Checking Internet Connection...");

                    CheckInternetConnection(e);
                    if (e.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    Progress.Primary.SetIncrease("Waiting for the license Approval...");
                    // Sets e.Cancel unless the polled status ends as Used.
                    Talmerex.PACS.Runtime.Model.KeyStatus status = WaitForLicenseApproval(infoReturned, e);

                    if (e.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    Progress.Primary.SetIncrease("Your license is Approved...");
                    Progress.Primary.SetIncrease("Downloading the license...");

                    // Besides returning the key, this rewrites infoReturned.Status to Accepted or
                    // Rejected, and InstallLicenseKey branches on that value.
                    Talmerex.PACS.Runtime.Model.KeyLicense keyLicense = DownloadLicenseKey(infoReturned, repository, e);
                    if (e.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    Progress.Primary.SetIncrease("Downloading of license completed...");
                    Progress.Primary.SetIncrease("Installation of license key Initialized...");

                    InstallLicenseKey(infoReturned, keyLicense, repository, e);
                    if (e.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    Progress.Primary.SetIncrease("Installation of license key completed...");
                    // Forces the bar to full, whatever count the increments above reached.
                    Progress.Primary.CurrentStep = Progress.Primary.TotalStep;

                    // Wizard state must be changed on the UI thread. Back and Cancel are disabled
                    // because the key is already stored in the repository by this point.
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.wizard.BackEnabled = false;
                        this.wizard.NextEnabled = true;
                        this.wizard.CancelEnabled = false;
                        _timerRequestLic.Stop();
                        this.wizard.NextTo(this.RepositorReadyWizard);
                    });
                }
            }
            catch (Exception exception)
            {
                // Exceptions thrown inside any step's Invoke call propagate back to this thread
                // and are reported here on the UI thread, ending the run as cancelled.
                this.Invoke((MethodInvoker)delegate
                {
                    UnhandledExceptionForm.ShowException(this, exception, true, true, exception.Message,
                        SR.RequestLicenseKeyCaption);
                    e.Cancel = true;
                    this.DialogResult = DialogResult.Cancel;
                });
                return;
            }
        }

        /// <summary>
        /// Acts on info.Status as left by DownloadLicenseKey. An Accepted request becomes Installed
        /// and its ReturnedData, the downloaded key, is applied to the repository. A Rejected
        /// request is reset to InProgress and stored, then cancelled. An InProgress request is
        /// reported as not yet available and cancelled.
        /// </summary>
        private void InstallLicenseKey(VGLicenseRequestInfo info, PACS.Runtime.Model.KeyLicense keyLicense,
            VGRepository repository, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    switch (info.Status)
                    {
                        case VGLicenseRequestInfo.RequestStatus.InProgress:
                            MessageBox.Show(SR.LicenseKeyNotYetAvailable, SR.RequestLicenseKeyCaption);
                            e.Cancel = true;
                            // This return leaves only the delegate; the cancellation reaches
                            // DoWork through e.Cancel.
                            return;

                        case VGLicenseRequestInfo.RequestStatus.Rejected:
                            // An empty ReturnedData falls back to the generic refusal text.
                            MessageBox.Show(info.ReturnedData.Length == 0 ? SR.LicenseRequestRefused : info.ReturnedData,
                                SR.RequestLicenseKeyCaption);
                            info.Status = VGLicenseRequestInfo.RequestStatus.InProgress;
                            repository.LicenseRequestInfo = info;
                            e.Cancel = true;
                            return;

                        case VGLicenseRequestInfo.RequestStatus.Accepted:
                            string serialNumber = info.ReturnedData;
                            // Status is set to Installed before SetSerialNumberToRepository runs.
                            // That method can show a message and return without applying the key,
                            // and the stored status stays Installed either way.
                            info.Status = VGLicenseRequestInfo.RequestStatus.Installed;
                            SetSerialNumberToRepository(serialNumber, repository);
                            repository.LicenseRequestInfo = info;
                            if (keyLicense != null)
                            {
                                // Only marks the key installed on the PACS side when a key object
                                // was actually downloaded.
                                PacsRuntime.SetInstalled(keyLicense.RequestIdentifier);
                            }
                            break;

                        default:
                            // Any other status throws inside Invoke; the exception surfaces in
                            // DoWork's catch.
                            throw VGTrace.TraceException(new NotSupportedException(string.Format("the value {0} is not supported", info.Status)));
                    }
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Downloads the key for info.RequestId and converts the returned string to a KeyLicense
        /// through the type's explicit conversion. Used and Installed mark the request Accepted
        /// with the key as ReturnedData. Refused marks it Rejected and cancels. None, Waiting and
        /// GenerationInProgress cancel without changing the status. Any other status, such as
        /// Generated, changes nothing and does not cancel. InstallLicenseKey then still sees
        /// InProgress and reports the key as not yet available.
        /// </summary>
        private PACS.Runtime.Model.KeyLicense DownloadLicenseKey(VGLicenseRequestInfo info, VGRepository repository,
            System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                string downloadedLicKey = string.Empty;
                PACS.Runtime.Model.KeyLicense keyLic = null;
                this.Invoke((MethodInvoker)delegate
                {
                    downloadedLicKey = PacsRuntime.DownloadLicenseKey(info.RequestId);
                    keyLic = (PACS.Runtime.Model.KeyLicense)downloadedLicKey;

                    switch (keyLic.KeyStatus)
                    {
                        case PACS.Runtime.Model.KeyStatus.Used:
                        case PACS.Runtime.Model.KeyStatus.Installed:
                            info.ReturnedData = keyLic.LicenseKey;
                            info.Status = VGLicenseRequestInfo.RequestStatus.Accepted;
                            repository.LicenseRequestInfo = info;
                            break;

                        case PACS.Runtime.Model.KeyStatus.Refused:
                            info.Status = VGLicenseRequestInfo.RequestStatus.Rejected;
                            repository.LicenseRequestInfo = info;

                            MessageBox.Show(SR.PleaseRequestNewLicense, SR.GetLicenseKeyMenuText,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                            e.Cancel = true;
                            break;

                        case PACS.Runtime.Model.KeyStatus.None:
                        case PACS.Runtime.Model.KeyStatus.Waiting:
                        case PACS.Runtime.Model.KeyStatus.GenerationInProgress:
                            MessageBox.Show(SR.PleaseRequestNewLicense, SR.GetLicenseKeyMenuText,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                            e.Cancel = true;
                            break;

                        default:
                            break;
                    }
                });

                // The key object is returned even when e.Cancel was set, so callers must check
                // e.Cancel first.
                return keyLic;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Polls the request status until it leaves Generated. Only a final status of Used passes;
        /// every other outcome shows the "request a new license" message and cancels, including
        /// Installed.
        /// </summary>
        private Talmerex.PACS.Runtime.Model.KeyStatus WaitForLicenseApproval(VGLicenseRequestInfo info,
            System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Placeholder only; the first query below overwrites it before any comparison.
                var status = Talmerex.PACS.Runtime.Model.KeyStatus.Generated;
                this.Invoke((MethodInvoker)delegate
                {
                    status = PacsRuntime.GetStatusByRequestIdentifier(info.RequestId);
                    if (status == Talmerex.PACS.Runtime.Model.KeyStatus.None ||
                        status == Talmerex.PACS.Runtime.Model.KeyStatus.Waiting ||
                        status == Talmerex.PACS.Runtime.Model.KeyStatus.GenerationInProgress)
                    {
                        MessageBox.Show(SR.PleaseRequestNewLicense, SR.GetLicenseKeyMenuText,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                });
                if (e.Cancel)
                {
                    return status;
                }

                // Trace: polls run at retrycount 0 through 50, one second apart, about 51 seconds
                // in all. At 51 the PACS runtime field is replaced with a new PACSRuntime and this
                // loop exits.
                int retrycount = 0;
                while (status == PACS.Runtime.Model.KeyStatus.Generated)
                {
                    if (retrycount > 50)
                    {
                        this._pacsRuntime = null;
                        this._pacsRuntime = new PACSRuntime();
                        break;
                    }

                    // The sleep runs on the worker thread, so the form stays responsive while
                    // polling.
                    System.Threading.Thread.Sleep(1000 * 1);
                    this.Invoke((MethodInvoker)delegate
                    {
                        status = PacsRuntime.GetStatusByRequestIdentifier(info.RequestId);
                    });
                    retrycount += 1;
                }

                if (status == PACS.Runtime.Model.KeyStatus.Generated)
                {
                    // Second phase: polls without any delay at retrycount 51 through 150, 100 more
                    // queries, then throws when retrycount reaches 151.
                    while (status == PACS.Runtime.Model.KeyStatus.Generated)
                    {
                        if (retrycount > 150)
                        {
                            throw new VGInvalidOperationException("Retry count exceeded, could not find the license approval, Please contact Talmerex Support");
                        }
                        this.Invoke((MethodInvoker)delegate
                        {
                            status = PacsRuntime.GetStatusByRequestIdentifier(info.RequestId);
                        });
                        retrycount += 1;
                    }
                }

                this.Invoke((MethodInvoker)delegate
                {
                    if (status != PACS.Runtime.Model.KeyStatus.Used)
                    {
                        MessageBox.Show(SR.PleaseRequestNewLicense, SR.GetLicenseKeyMenuText, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                });
                return status;
            }
            catch (Exception ex)
            {
                throw ex; ;
            }
        }

        /// <summary>
        /// Submits the prepared request and converts the returned string back to a KeyRequest. An
        /// empty RequestIdentifier means the server did not accept it: an error is shown, e.Cancel
        /// is set and null is returned. Otherwise the identifier is stored in the requestIdentifier
        /// field and a VGLicenseRequestInfo is built from the form fields. Exceptions are shown
        /// here rather than propagated, again returning null with e.Cancel set.
        /// </summary>
        private VGLicenseRequestInfo SendLicenseRequest(KeyRequest objKeyRequest,
            VGRepository repository, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                VGLicenseRequestInfo info = null;
                VGLicenseRequestInfo.RequestedNumberOfUser requestedNumberOfUser =
                    new VGLicenseRequestInfo.RequestedNumberOfUser(
                        VGLicenseRequestInfo.RequestedNumberType.SpecifiedNumber);
                string result = string.Empty;
                this.Invoke((MethodInvoker)delegate
                {
                    result = PacsRuntime.CreateRequest(objKeyRequest);
                    objKeyRequest = (KeyRequest)result;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    if (string.IsNullOrEmpty(objKeyRequest.RequestIdentifier))
                    {
                        MessageBox.Show(this, SR.LicenseRequestFailed,
                            SR.RequestLicenseKeyCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    requestIdentifier = objKeyRequest.RequestIdentifier;
                    // The machine id sent with the request is the serial number currently held by
                    // the repository runtime's license.
                    string machineId = repository.Runtime.Licence.SerialNumber;
                    string selectedProduct = repositoryNameTextBox.Text.Trim();

                    // The request culture comes from the selected country's LanguageId, so a
                    // country must be selected or this cast fails.
                    CultureInfo cultureInfo = new CultureInfo(((Talmerex.PACS.Runtime.Model.Country)countryComboBox.SelectedItem).LanguageId);

                    info = new VGLicenseRequestInfo(repository.Id, emailTextBox.Text.Trim(),
                        nameTextBox.Text.Trim(), txtLastName.Text.Trim(),
                        companyTextBox.Text.Trim(), phoneNumberTextBox.Text.Trim(), cultureInfo,
                        stateTextBox.Text.Trim(), string.Empty, requestedNumberOfUser,
                        machineId, selectedProduct);
                    info.RequestId = objKeyRequest.RequestIdentifier;
                    info.Status = VGLicenseRequestInfo.RequestStatus.InProgress;
                });
                return info;
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this,
                    ex, true, true, SR.InvalidLicenseRequest(SR.VisualGuardSupportEmail), SR.RequestLicenseKeyCaption);
                e.Cancel = true;
                return null;
            }
        }

        /// <summary>
        /// Fills a KeyRequest from the repository and the contact fields. Repository values are
        /// read on the worker thread; control values are read on the UI thread. The product
        /// identity, process name and process type are fixed values.
        /// </summary>
        private KeyRequest PrepareLicenseRequest(VGRepository repository)
        {
            string computerId = repository.ComputerId.ToString();
            int maxUserNumber = repository.LicenseMaxUsers;

            string buildnumber = CommonUIHelperFunctions.GetBuildNumber(Assembly.GetExecutingAssembly());

            KeyRequest objKeyRequest = new KeyRequest();
            this.Invoke((MethodInvoker)delegate
            {
                string repositoryCategory = RepositoryType.ToString();

                objKeyRequest.ProductIdentityName = "VG";

                objKeyRequest.Version = VGProductInformation.VersionForNewRepository.ToString(2);

                objKeyRequest.RepositoryId = repository.Id.ToString();
                objKeyRequest.ComputerId = computerId;
                objKeyRequest.EmailAddress = emailTextBox.Text.Trim();
                objKeyRequest.FirstName = nameTextBox.Text.Trim();
                objKeyRequest.LastName = txtLastName.Text.Trim();
                objKeyRequest.CompanyName = companyTextBox.Text.Trim();
                objKeyRequest.PhoneNumber = phoneNumberTextBox.Text.Trim();
                // SelectedValue is unboxed to int; with no selection this throws, and the
                // exception reaches DoWork's catch.
                objKeyRequest.CountryId = (int)countryComboBox.SelectedValue;
                objKeyRequest.State = stateTextBox.Text.Trim();
                objKeyRequest.Comments = string.Empty;
                objKeyRequest.LicenseProcessName = "VGExpress";
                objKeyRequest.LicenseProcessType = LicenseProcessType.IdentityServer;
                objKeyRequest.Build = buildnumber;

                VGLicenseRequestInfo.RequestedNumberOfUser requestedNumberOfUser =
                        new VGLicenseRequestInfo.RequestedNumberOfUser(
                            VGLicenseRequestInfo.RequestedNumberType.SpecifiedNumber);

                // CustomData packs the repository category, the repository's maximum user count
                // and the requested-user setting into one string.
                string Customdata = CommonUIHelperFunctions.PrepareCustomData(repositoryCategory, maxUserNumber.ToString(), requestedNumberOfUser);

                objKeyRequest.CustomData = Customdata;
            });
            return objKeyRequest;
        }

        /// <summary>
        /// Loops on the UI thread until a connection is found or the user gives up. Each failed
        /// check offers OK to retry and Cancel to stop, and Cancel sets e.Cancel. An exception from
        /// the check is shown and also cancels. The return statements leave the delegate, which
        /// also ends the loop.
        /// </summary>
        private void CheckInternetConnection(System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
            {
                do
                {
                    bool tempConnected = false;
                    try
                    {
                        tempConnected = PacsRuntime.HasInternetConnection();
                    }
                    catch (Exception ex)
                    {
                        UnhandledExceptionForm.ShowException(this, ex);
                        e.Cancel = true;
                        return;
                    }

                    if (!tempConnected)
                    {
                        // Resets the progress bar to step 4 while the user decides whether to
                        // retry.
                        Progress.Primary.CurrentStep = 4;

                        if (MessageBox.Show(this, SR.InternetConnectionNotValid,
                            SR.RequestLicenseKeyCaption, MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1) != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                } while (true);
            });
        }

        /// <summary>
        /// Picks a credential matching the chosen account type from the wizard's user fields, then
        /// authenticates a new security runtime over RepositoryData. An account type not listed
        /// leaves the credential null. Any status other than Success throws instead of returning.
        /// </summary>
        private VGRepository GetRepository()
        {
            try
            {
                VGICredential objCredential = null;
                Progress.Primary.SetIncrease("Getting repository Information...");
                this.Invoke((MethodInvoker)delegate
                {
                    switch (UserType)
                    {
                        case UserType.VisualGuardUser:
                            {
                                objCredential = new VGNamePasswordCredential(usernameTextBox.Text,
                                    this.newPasswordTextBox.Text);
                                break;
                            }

                        case UserType.WindowsAccount:
                            {
                                objCredential = new VGWindowsCredential();
                                break;
                            }

                        case UserType.DatabaseAccount:
                            {
                                objCredential = new VGDatabaseCredential(usernameTextBox.Text,
                                    this.newPasswordTextBox.Text);
                                break;
                            }
                    }
                });
                // Stored on the form because SetSerialNumberToRepository later updates the
                // repository and license through this runtime.
                this.Runtime = new VGSecurityRuntime(RepositoryData);
                Progress.Primary.SetIncrease("Authenticating Runtime...");
                VGAuthenticationResult authResult = this.Runtime.Authenticate(objCredential);

                if (authResult.Status == VGAuthenticationStatus.Success)
                {
                    Progress.Primary.SetIncrease("Getting current repository...");
                    return this.Runtime.Repository.GetCurrentRepository();
                }
                throw new InvalidOperationException("Could not create runtime for new repository, please contact support");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void GenerateLicenseProgressWizard_ShowFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
        {
        }

        /// <summary>
        /// Closing from Next on the ready page is the wizard's successful exit.
        /// </summary>
        private void RepositorReadyWizard_CloseFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Applies a key only if its normalized form differs, ignoring case, from the runtime's
        /// current serial number. Otherwise nothing happens. The key is checked in this order:
        /// format (the SerialNumber setter throws), version validity, then expiry against the
        /// current UTC time. Each failure shows a message and leaves the repository unchanged.
        /// </summary>
        private void SetSerialNumberToRepository(string value, VGRepository repository)
        {
            if (!VGLicenseManager.Normalize(value).Equals(VGLicenseManager.Normalize(Runtime.Licence.SerialNumber), StringComparison.InvariantCultureIgnoreCase))
            {
                DateTime now = DateTime.UtcNow;
                // The license is bound to the repository id and the unique identifier of its store
                // before saving.
                VGLicense license = new VGLicense(repository.Id, repository.RepositoryBeforeSaving.RepositoryStoreInfo.UniqueIdentifier);

                try
                {
                    license.SerialNumber = value;
                }
                catch (Exception)
                {
                    MessageBox.Show(SR.InvalidLicenseKey, SR.LicenseModificationCaption);
                    return;
                }
                if (!license.IsLicenseVersionValid)
                {
                    MessageBox.Show(SR.InvalidLicenseKeyVersion, SR.LicenseModificationCaption);
                    return;
                }
                else if (license.IsLicenseExpired(now))
                {
                    MessageBox.Show(SR.LicenseKeyAlreadyExpired, SR.LicenseModificationCaption);
                    return;
                }

                // Attaches the license, persists the repository, then updates the runtime's serial
                // number so later comparisons see the new key.
                repository.SetLicence(license);

                Runtime.Repository.UpdateRepository(repository);
                Runtime.Licence.SerialNumber = value;
                repository = Runtime.Repository.GetCurrentRepository();


            }
        }

        /// <summary>
        /// Once the ready page is shown, Back and Cancel stay off because the repository already
        /// exists with its license.
        /// </summary>
        private void RepositorReadyWizard_AfterShowFromNext(object sender, System.EventArgs e)
        {
            this.wizard.BackEnabled = false;
            this.wizard.CancelEnabled = false;
        }

        private void RepositorReadyWizard_ShowFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
        {
            this.wizard.BackEnabled = false;
        }
        /// <summary>
        /// The flag is set while the list is built, so an Enter raised during the build does not
        /// start a second build. It is cleared afterwards, so each later entry rebuilds the list.
        /// </summary>
        private void sqlServerDatabaseComboBox_Enter(object sender, EventArgs e)
        {
            if (!isAlreadyBuildingDBList)
            {
                isAlreadyBuildingDBList = true;
                BuildSqlServerDatabaseList();
            }

            isAlreadyBuildingDBList = false;
        }
        /// <summary>
        /// Puts either the basic or the advanced panel into cell (0,0) of the layout, depending on
        /// rdbtnBasic. The other panel is removed first, so the two never share the cell.
        /// </summary>
        private void rdAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnBasic.Checked == true)
            {
                this.pnlBasicInfo.Visible = true;
                this.pnlAdvancedInfo.Visible = false;
                if (this.tableLayoutPanel1.Controls.Contains(this.pnlAdvancedInfo))
                {
                    this.tableLayoutPanel1.Controls.Remove(this.pnlAdvancedInfo);
                }
                this.tableLayoutPanel1.Controls.Add(this.pnlBasicInfo, 0, 0);
                this.pnlBasicInfo.Dock = DockStyle.Fill;
            }
            else
            {
                this.pnlBasicInfo.Visible = false;
                this.pnlAdvancedInfo.Visible = true;
                if (this.tableLayoutPanel1.Controls.Contains(this.pnlBasicInfo))
                {
                    this.tableLayoutPanel1.Controls.Remove(this.pnlBasicInfo);
                }
                this.tableLayoutPanel1.Controls.Add(this.pnlAdvancedInfo, 0, 0);
                this.pnlAdvancedInfo.Dock = DockStyle.Fill;
            }
        }

        private void btnViewConnectionHelp_Click(object sender, EventArgs e)
        {
            // Opens the Oracle connection-string help as a modal dialog.
            OracleConnstringHelperForm oracleConnstringHelperForm = new OracleConnstringHelperForm();
            oracleConnstringHelperForm.ShowDialog();
        }

        /// <summary>
        /// Tests the Oracle settings on the form after they pass validation. BadSchema is reported
        /// as an error, and any other status except DatabaseUnavailable as success. For
        /// DatabaseUnavailable, a direct OracleConnection is opened, and if it succeeds a
        /// partial-success warning is shown. A failure anywhere goes to the exception form.
        /// </summary>
        private void btnOracleTestConnection_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())

            {
                try
                {
                    if (ValidateOracleRepoCreationUIControls() == false)
                    {
                        return;
                    }

                    string connectionString = ConstructOracleConnectionString(DBUserName, DBPassword,
                       DBTrustedConnection, false);

                    VGRepositoryData repositoryData = VGRepositoryManager.CreateRepositoryDataForOracle(
                            VGAuthenticationMode.Default, connectionString, txtOracleServerSchema.Text);

                    VGConnectionStorageStatus connectionStatus =
                        VGRepositoryManager.CheckConnectionOnStorage(repositoryData);

                    if (connectionStatus == VGConnectionStorageStatus.BadSchema)
                    {
                        MessageBox.Show(this, RepositoryResources.SchemaFailedMessage,
                        RepositoryResources.TestConnectionCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    }
                    else if (connectionStatus != VGConnectionStorageStatus.DatabaseUnavailable)
                    {
                        MessageBox.Show(this, RepositoryResources.TestConnectionSucceeded,
                        RepositoryResources.TestConnectionCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    }
                    else
                    {
                        //check the connection to the oracle here and warn user that exception could have occured because of the missing ssl handshaking
                        using (OracleConnection connection = new OracleConnection())
                        {
                            // Pass a valid connection string.
                            connection.ConnectionString = connectionString;
                            // Open a connection
                            connection.Open();

                            // Close Connection
                            connection.Close();
                            MessageBox.Show(this, RepositoryResources.TestConnectionSucceededPartially,
                                            RepositoryResources.TestConnectionCaption, MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                        }

                    }

                }
                catch (Exception ex)
                {
                    // AllowsToQuit is turned off so this error dialog cannot close the
                    // application, only itself.
                    UnhandledExceptionForm exceptionForm = new UnhandledExceptionForm(ex, true);
                    exceptionForm.AllowsToQuit = false;
                    exceptionForm.MessageText = SR.ExceptionDuringConnectionProcess(ex.Message);
                    exceptionForm.Text = SR.DatabaseConnectionFailed;
                    exceptionForm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Enables the service-name or SID text box according to which radio button is checked.
        /// Both states are read, so the handler gives the same result whichever button raised it.
        /// </summary>
        private void rdServiceName_CheckedChanged(object sender, EventArgs e)
        {
            txtOracleServerServiceName.Enabled = rdServiceName.Checked;
            txtOracleServerSID.Enabled = rdSID.Checked;
        }
        #endregion
    }
}
