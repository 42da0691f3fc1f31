/*
 * Collects a user's contact details and requested user count, then submits a license key request
 * for one repository through a PACS runtime object. The constructor fills the country list and
 * restores the last saved entries from application storage. The OK handler validates every field,
 * saves the entries back to storage, and builds two objects from the same input: a KeyRequest sent
 * by CreateRequest, and a VGLicenseRequestInfo that gets the returned request id. The repository
 * node then keeps that info object as its LicenseRequestInfo.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Common;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Security.Repository.License;
using Talmerex.PACS.Runtime;
using Talmerex.PACS.Runtime.Model;

#endregion using

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.RequestLicense
{
	/// <summary>
	/// Dialog used to request a license key.
	/// </summary>
	public class RequestLicenseKeyForm : Form
	{
		#region construction

		#region constructors

		public RequestLicenseKeyForm(RepositoryNode repo)
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
			// Assigns the field, not the Repository property, so the setter's prefill from
			// LicenseRequestInfo does not run here; the fields are filled from application storage
			// further down instead.
			repository = repo;
			// Keeps the countries in the order the runtime returns them; WinForms does not allow
			// Sorted to be true on a data-bound ComboBox.
			countryComboBox.Sorted = false;
			List<Country> countries = pacsRuntime.GetCountryList();
			countryComboBox.DataSource = countries;
			// Items show Name, and SelectedValue is the int Id that storage and
			// KeyRequest.CountryId both use.
			countryComboBox.DisplayMember = "Name";
			countryComboBox.ValueMember = "Id";
			// In the express edition the user-count choices are hidden and forced to express, and
			// isExpressEdition later picks the express request type in okButton_Click.
			if (CommonUIHelperFunctions.IsVGExpressEdition)
			{
				pnlMiddle.Visible = false;
				groupBoxMaxUsers.Enabled = false;

				expressEditionRadiobutton.Checked = true;
				isExpressEdition = true;
			}
			// Runs after the country binding, so the stored country id can select an item.
			GetValuesFromApplicationStorage();
		}

		#endregion constructors

		#endregion construction

		#region properties

		/// <summary>
		/// Gets or sets a target.
		/// </summary>
		/// <value>The target.</value>
		private RepositoryNode Repository
		{
			get
			{
				return repository;
			}
			set
			{
				// Copies the contact fields from the repository's earlier request info, if there
				// is one, into the text boxes.
				this.repository = value;
				if ((repository != null) && (repository.LicenseRequestInfo != null))
				{
					this.emailTextBox.Text = repository.LicenseRequestInfo.Email;
					this.nameTextBox.Text = repository.LicenseRequestInfo.Name;
					this.companyTextBox.Text = repository.LicenseRequestInfo.Company;
					this.phoneNumberTextBox.Text = repository.LicenseRequestInfo.PhoneNumber;
					this.stateTextBox.Text = repository.LicenseRequestInfo.State;
					this.txtLastName.Text = repository.LicenseRequestInfo.LastName;
				}
				if (repository.License.SerialNumberLicenseType != VGLicenseType.ExpressEdition)
				{
					DateTime utcDate = Repository.UtcNow;
					// Either of these two SerialNumberMaxUsers values checks the unlimited option;
					// any other value checks limited and loads the license's current MaxUsers for
					// the repository's UTC time.
					if ((repository.License.SerialNumberMaxUsers == 16000000) || (repository.License.SerialNumberMaxUsers == 4095))
					{
						unlimitedRadioButton.Checked = true;
					}
					else
					{
						limitedRadioButton.Checked = true;
						maxUsersNumericUpDown.Value = repository.License.MaxUsers(utcDate);
					}
				}
			}
		}


		#endregion properties

		#region methods

		/// <summary>
		/// Gets the last values saved in the application storage.
		/// </summary>
		private void GetValuesFromApplicationStorage()
		{
			VGRequestLicStorageInfo lastState = null;
			// A missing entry yields null, which becomes a default object below, so the fields get
			// that object's default values.
			lastState = VGApplicationStorage.GetValue<VGRequestLicStorageInfo>("VGRequestLicStorageInfo", null);
			if (lastState == null)
			{
				//nothing to restore
				lastState = new VGRequestLicStorageInfo();
			}
			if (lastState != null)
			{
				emailTextBox.Text = lastState.Email;
				nameTextBox.Text = lastState.FirstName;
				txtLastName.Text = lastState.LastName;
				companyTextBox.Text = lastState.CompanyName;
				phoneNumberTextBox.Text = lastState.Phone;
				stateTextBox.Text = lastState.State;
				int countryId = lastState.Country;
				// If assigning the stored id throws, -1 is assigned instead; a SelectedIndex below
				// zero is then rejected by okButton_Click.
				try
				{
					countryComboBox.SelectedValue = countryId;
				}
				catch
				{
					countryComboBox.SelectedValue = -1;
				}
				additionalInformationTextBox.Text = lastState.AdditionalInfo;
			}
		}

		/// <summary>
		/// Sets the values in the application storage.
		/// </summary>
		private void SetValuesToApplicationStorage()
		{
			// Called only after okButton_Click's checks pass, so only entries that passed
			// validation are saved, all of them trimmed.
			VGRequestLicStorageInfo lastState = new VGRequestLicStorageInfo();
			lastState.Email = emailTextBox.Text.Trim();
			lastState.FirstName = nameTextBox.Text.Trim();
			lastState.LastName = txtLastName.Text.Trim();
			lastState.CompanyName = companyTextBox.Text.Trim();
			lastState.Phone = phoneNumberTextBox.Text.Trim();
			lastState.State = stateTextBox.Text.Trim();
			lastState.AdditionalInfo = additionalInformationTextBox.Text.Trim();
	
			// -1 is stored when no country is selected; GetValuesFromApplicationStorage reads it
			// back as the country id.
			int country = -1;
			
			if(countryComboBox.SelectedValue!=null)
			{
				country=(int)countryComboBox.SelectedValue;
			}
			lastState.Country = country;
		
			if (lastState != null)
			{
				VGApplicationStorage.SetValue("VGRequestLicStorageInfo", lastState, true);
			}
		}
		#endregion methods

		#region event handlers

		/// <summary>
		/// okButton has DialogResult.OK, so the form closes after this handler unless DialogResult
		/// is set to None; each failed check does that to keep the dialog open and focuses the
		/// field.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			using (new WaitCursor())
			{
				try
				{

					// Validates the  email address.
					if (emailTextBox.Text.Trim().Length == 0)
					{
						MessageBox.Show((IWin32Window)this, SR.FieldIsRequired(SR.EmailFieldName));
						emailTextBox.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					string pattern = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
					// Tests the untrimmed text, so leading or trailing spaces fail the match even
					// though the empty check trimmed them.
					if (!Regex.IsMatch(emailTextBox.Text, pattern))
					{
						MessageBox.Show((IWin32Window)this, SR.ExceptionInvalidEmail);
						emailTextBox.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					if (nameTextBox.Text.Trim().Length == 0)
					{
						MessageBox.Show((IWin32Window)this, SR.FieldIsRequired(SR.NameFieldName));
						nameTextBox.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					if (txtLastName.Text.Trim().Length == 0)
					{
						MessageBox.Show((IWin32Window)this, SR.FieldIsRequired(SR.LastNamePropertyName));
						txtLastName.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					if (companyTextBox.Text.Trim().Length == 0)
					{
						MessageBox.Show((IWin32Window)this, SR.FieldIsRequired(SR.CompanyFieldName));
						companyTextBox.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					if (phoneNumberTextBox.Text.Trim().Length == 0)
					{
						MessageBox.Show((IWin32Window)this, SR.FieldIsRequired(SR.PhoneFieldName));
						phoneNumberTextBox.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					if (countryComboBox.SelectedIndex < 0)
					{
						MessageBox.Show((IWin32Window)this, SR.FieldIsRequired(SR.CountryFieldName));
						countryComboBox.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					// Zero users is only rejected for the limited option; the other options ignore
					// the numeric value.
					if (limitedRadioButton.Checked && ((int)maxUsersNumericUpDown.Value) == 0)
					{

						MessageBox.Show((IWin32Window)this, SR.FieldIsRequired(SR.NumberOfUserFieldName));
						maxUsersNumericUpDown.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					//save the values
					SetValuesToApplicationStorage();

					// Inputs and buttons stay disabled during the request; the finally block in
					// the loop enables them again on every exit.
					this.tableLayoutPanel1.Enabled = false;
					okButton.Enabled = false;
					cancelButton.Enabled = false;
					KeyRequest keyRequest = new KeyRequest();
					Talmerex.VisualGuard.Security.License.VGLicenseRequestInfo.RequestedNumberOfUser maxUserNumber;

					// The first checked case wins; maxAllowedRadioButton is checked by default in
					// the designer, and unlimited is the fallback.
					if (isExpressEdition || expressEditionRadiobutton.Checked)// Case : express edition
					{
						maxUserNumber = new VGLicenseRequestInfo.RequestedNumberOfUser(VGLicenseRequestInfo.RequestedNumberType.Express);
					}
					else if (limitedRadioButton.Checked)
					{
						maxUserNumber = new VGLicenseRequestInfo.RequestedNumberOfUser((int)maxUsersNumericUpDown.Value);
					}
					else if (maxAllowedRadioButton.Checked)
					{
						maxUserNumber = new VGLicenseRequestInfo.RequestedNumberOfUser(VGLicenseRequestInfo.RequestedNumberType.MaximumAllowed);
					}
					else
					{
						maxUserNumber = new VGLicenseRequestInfo.RequestedNumberOfUser(VGLicenseRequestInfo.RequestedNumberType.Unlimited);
					}

					String productbuild = CommonUIHelperFunctions.GetBuildNumber(System.Reflection.Assembly.GetExecutingAssembly());

					keyRequest.ProductIdentityName = "VG";
					keyRequest.Version = VGProductInformation.VersionForNewRepository.ToString(2);
					keyRequest.RepositoryId = Repository.Id.ToString();
					keyRequest.ComputerId = Repository.ComputerId.ToString();
					keyRequest.EmailAddress = emailTextBox.Text.Trim();
					keyRequest.FirstName = nameTextBox.Text.Trim();
					keyRequest.LastName = txtLastName.Text.Trim();
					keyRequest.CompanyName = companyTextBox.Text.Trim();
					keyRequest.PhoneNumber = phoneNumberTextBox.Text.Trim();
					// The cast holds because SelectedIndex was checked to be zero or more, and the
					// bound value is the Country Id.
					keyRequest.CountryId = (int)countryComboBox.SelectedValue;
					keyRequest.State = stateTextBox.Text.Trim();
					keyRequest.Comments = additionalInformationTextBox.Text.Trim();



					// Express requests get a fixed process name and type; all others leave the
					// name empty and the type unspecified.
					if (CommonUIHelperFunctions.IsVGExpressEdition || expressEditionRadiobutton.Checked)
					{
						keyRequest.LicenseProcessName = "VGExpress";
						keyRequest.LicenseProcessType = LicenseProcessType.Express;
					}
					else
					{
						keyRequest.LicenseProcessName = string.Empty;
						keyRequest.LicenseProcessType = LicenseProcessType.Unspecified;
					}

					keyRequest.Build = productbuild;
					// Packs the requested user type, count and repository type as XML in the
					// request's CustomData.
					string customData = PrepareCustomData(repository.RepositoryTypeName, repository.MaxUserNumber, maxUserNumber);
					keyRequest.CustomData = customData;
					// The CultureInfo is built from the selected country's LanguageId; an id the
					// framework does not know throws and is caught by the outer handler.
					Talmerex.VisualGuard.Security.License.VGLicenseRequestInfo info = new Talmerex.VisualGuard.Security.License.VGLicenseRequestInfo(
						Repository.Id,
						emailTextBox.Text.Trim(),
						nameTextBox.Text.Trim(),
						txtLastName.Text.Trim(),
						companyTextBox.Text.Trim(),
						phoneNumberTextBox.Text.Trim(),
						new System.Globalization.CultureInfo(((Country)countryComboBox.SelectedItem).LanguageId),
						stateTextBox.Text.Trim(),
						additionalInformationTextBox.Text.Trim(),
						 maxUserNumber,
						VGLicenseManager.Format(repository.License.SerialNumber),	//to keep a compatibility with the repository property Serial, where the serial 
																				//number is always formatted XX-XX-XX-XX-XX-XX-XX-XX
						repository.DisplayName);

					// Loops only to retry the connection check: OK on the prompt repeats it,
					// Cancel closes the dialog with DialogResult.Cancel.
					while (true)
					{
						try
						{
							if (!(pacsRuntime.HasInternetConnection()))
							{
								if (System.Windows.Forms.MessageBox.Show(
									this,
									SR.InternetConnectionNotValid,
									SR.RequestLicenseKeyCaption,
									System.Windows.Forms.MessageBoxButtons.OKCancel,
									System.Windows.Forms.MessageBoxIcon.Question,
									System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
								{
									continue;
								}
								else
								{
									this.DialogResult = DialogResult.Cancel;
									Close();
									return;
								}
							}
							// The runtime returns the request object, and its RequestIdentifier
							// shows whether the server accepted the request.
							keyRequest = (KeyRequest)pacsRuntime.CreateRequest(keyRequest);
							
							// An empty identifier ends the handler after an error message, without
							// storing request info on the repository.
							if (string.IsNullOrEmpty(keyRequest.RequestIdentifier))
							{
								System.Windows.Forms.MessageBox.Show(
									this,
									SR.LicenseRequestFailed,
									SR.RequestLicenseKeyCaption,
									System.Windows.Forms.MessageBoxButtons.OK,
									System.Windows.Forms.MessageBoxIcon.Error);
								return;
							}

							// Links the stored info to the server request so later steps can find
							// it by this id.
							info.RequestId = keyRequest.RequestIdentifier;
							info.Status = VGLicenseRequestInfo.RequestStatus.RequestInProgress;
						}
						catch (Exception exc)
						{
							// Failures from the connection check or CreateRequest are shown with
							// the support email and end with DialogResult.Cancel.
							UnhandledExceptionForm.ShowException(this, exc, true, true, SR.InvalidLicenseRequest(SR.VisualGuardSupportEmail), SR.RequestLicenseKeyCaption);
							this.DialogResult = DialogResult.Cancel;
							return;
						}
						finally
						{
							// Also runs on continue, so the controls are enabled again before each
							// retry prompt.
							this.tableLayoutPanel1.Enabled = true;
							okButton.Enabled = true;
							cancelButton.Enabled = true;
						}
						break;
					}

					// Either way the repository ends up holding info; a completed request first
					// fetches the key, while an in-progress one only tells the user the request is
					// registered.
					if(info.Status == VGLicenseRequestInfo.RequestStatus.ProcessComplete)
					{
						Repository.GetLicenseKeyAction();
						Repository.LicenseRequestInfo = info;
					}
					else
					{
						Repository.LicenseRequestInfo = info;
						if (info.Status == VGLicenseRequestInfo.RequestStatus.RequestInProgress)
						{
							MessageBox.Show(
								this,
								SR.RequestRegistered,
								SR.RequestLicenseKeyCaption,
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
					}
				}
				catch (System.Exception exc)
				{
					// Catches exceptions from the request setup, such as an unknown culture id,
					// and closes with Cancel.
					UnhandledExceptionForm.ShowException(this, exc, true, true, SR.InvalidLicenseRequest(SR.VisualGuardSupportEmail), SR.RequestLicenseKeyCaption);
					this.DialogResult = DialogResult.Cancel;
				}
			}
		}

		/// <summary>
		/// Runs after the constructor, so a first name restored from storage takes precedence over
		/// the Windows user name.
		/// </summary>
		private void EditConfigurationForm_Load(object sender, EventArgs e)
		{
			if (nameTextBox.Text.Length == 0)
			{
				nameTextBox.Text = Environment.UserName;
			}
		}

		private void limitedRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Raised when limitedRadioButton changes either way, so the numeric field is editable
			// only while that option is checked.
			maxUsersNumericUpDown.Enabled = limitedRadioButton.Checked;
		}

		/// <summary>
		/// The second parameter is not written to the XML. For a limited request of 25 users the
		/// body is
		/// &lt;CustomData&gt;&lt;VGLicenseRequest&gt;&lt;LicenseType&gt;…&lt;/LicenseType&gt;&lt;UsersNumber&gt;25&lt;/UsersNumber&gt;&lt;RepositoryType&gt;…&lt;/RepositoryType&gt;&lt;/VGLicenseRequest&gt;&lt;/CustomData&gt;,
		/// after an XML declaration naming utf-16, the encoding a StringWriter reports.
		/// </summary>
		private string PrepareCustomData(string RepositoryType, string numOfUsersDeclaredInRepository, VGLicenseRequestInfo.RequestedNumberOfUser numOfUsersEnum)
		{
			string strTemp = string.Empty;

			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter xw = new XmlTextWriter(sw))
				{
					xw.WriteStartDocument();
					xw.WriteStartElement("CustomData");
					xw.WriteStartElement("VGLicenseRequest");
					xw.WriteElementString("LicenseType", numOfUsersEnum.Type.ToString());
					xw.WriteElementString("UsersNumber", numOfUsersEnum.NumberOfUser.ToString());
					xw.WriteElementString("RepositoryType", RepositoryType);
					xw.WriteEndElement();
					xw.WriteEndElement();
					xw.WriteEndDocument();
					// Read inside the inner using, after WriteEndDocument has closed both open
					// elements.
					strTemp = sw.ToString();
				}
			}

			return strTemp;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Matches cancelButton's designer DialogResult, so the form closes as cancelled.
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion event handlers

		#region attributes

		/// <summary>
		/// The node whose Id, ComputerId, license and type feed the request, and which receives the
		/// resulting LicenseRequestInfo.
		/// </summary>
		private RepositoryNode repository;
		/// <summary>
		/// Set only in the constructor, for the express edition; the express radio button can
		/// select the same request type.
		/// </summary>
		private bool isExpressEdition;

		/// <summary>
		/// One runtime per form supplies the country list, the connection check and CreateRequest.
		/// </summary>
		private Talmerex.PACS.Runtime.PACSRuntime pacsRuntime = new PACSRuntime();

		#endregion attributes

		#region Designer

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds every panel, so disabling it during the request locks all inputs at once.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel pnlUpper;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Panel pnlLower;
		private System.Windows.Forms.Panel pnlMiddle;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox additionalInformationTextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBoxMaxUsers;
		/// <summary>
		/// Checked by the constructor in the express edition; in other editions it is a choice the
		/// user can make.
		/// </summary>
		private RadioButton expressEditionRadiobutton;
		private System.Windows.Forms.RadioButton maxAllowedRadioButton;
		/// <summary>
		/// The designer sets steps of 10 and a maximum of 16700000; okButton_Click casts the value
		/// to int.
		/// </summary>
		private System.Windows.Forms.NumericUpDown maxUsersNumericUpDown;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.RadioButton unlimitedRadioButton;
		private System.Windows.Forms.RadioButton limitedRadioButton;
		private Label label10;
		private TextBox txtLastName;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private ComboBox countryComboBox;
		private Label label1;
		private TextBox stateTextBox;
		private TextBox phoneNumberTextBox;
		private TextBox emailTextBox;
		private TextBox companyTextBox;
		private TextBox nameTextBox;
		private Label lblNote;
		private Label label11;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestLicenseKeyForm));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlUpper = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.countryComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.stateTextBox = new System.Windows.Forms.TextBox();
			this.phoneNumberTextBox = new System.Windows.Forms.TextBox();
			this.emailTextBox = new System.Windows.Forms.TextBox();
			this.companyTextBox = new System.Windows.Forms.TextBox();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.lblNote = new System.Windows.Forms.Label();
			this.pnlLower = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.additionalInformationTextBox = new System.Windows.Forms.TextBox();
			this.pnlMiddle = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBoxMaxUsers = new System.Windows.Forms.GroupBox();
			this.expressEditionRadiobutton = new System.Windows.Forms.RadioButton();
			this.maxAllowedRadioButton = new System.Windows.Forms.RadioButton();
			this.maxUsersNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.unlimitedRadioButton = new System.Windows.Forms.RadioButton();
			this.limitedRadioButton = new System.Windows.Forms.RadioButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlUpper.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.pnlLower.SuspendLayout();
			this.pnlMiddle.SuspendLayout();
			this.groupBoxMaxUsers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxUsersNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.pnlUpper, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.pnlLower, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.pnlMiddle, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// pnlUpper
			// 
			this.pnlUpper.Controls.Add(this.label10);
			this.pnlUpper.Controls.Add(this.txtLastName);
			this.pnlUpper.Controls.Add(this.label6);
			this.pnlUpper.Controls.Add(this.label5);
			this.pnlUpper.Controls.Add(this.label4);
			this.pnlUpper.Controls.Add(this.label3);
			this.pnlUpper.Controls.Add(this.label2);
			this.pnlUpper.Controls.Add(this.countryComboBox);
			this.pnlUpper.Controls.Add(this.label1);
			this.pnlUpper.Controls.Add(this.stateTextBox);
			this.pnlUpper.Controls.Add(this.phoneNumberTextBox);
			this.pnlUpper.Controls.Add(this.emailTextBox);
			this.pnlUpper.Controls.Add(this.companyTextBox);
			this.pnlUpper.Controls.Add(this.nameTextBox);
			resources.ApplyResources(this.pnlUpper, "pnlUpper");
			this.pnlUpper.Name = "pnlUpper";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// txtLastName
			// 
			this.txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			resources.ApplyResources(this.txtLastName, "txtLastName");
			this.txtLastName.Name = "txtLastName";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// countryComboBox
			// 
			this.countryComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.countryComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.countryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.countryComboBox.DropDownWidth = 200;
			resources.ApplyResources(this.countryComboBox, "countryComboBox");
			this.countryComboBox.FormattingEnabled = true;
			this.countryComboBox.Name = "countryComboBox";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// stateTextBox
			// 
			resources.ApplyResources(this.stateTextBox, "stateTextBox");
			this.stateTextBox.Name = "stateTextBox";
			// 
			// phoneNumberTextBox
			// 
			resources.ApplyResources(this.phoneNumberTextBox, "phoneNumberTextBox");
			this.phoneNumberTextBox.Name = "phoneNumberTextBox";
			// 
			// emailTextBox
			// 
			resources.ApplyResources(this.emailTextBox, "emailTextBox");
			this.emailTextBox.Name = "emailTextBox";
			// 
			// companyTextBox
			// 
			this.companyTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			resources.ApplyResources(this.companyTextBox, "companyTextBox");
			this.companyTextBox.Name = "companyTextBox";
			// 
			// nameTextBox
			// 
			this.nameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.label11);
			this.pnlButtons.Controls.Add(this.okButton);
			this.pnlButtons.Controls.Add(this.cancelButton);
			this.pnlButtons.Controls.Add(this.lblNote);
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			this.pnlButtons.Name = "pnlButtons";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// lblNote
			// 
			resources.ApplyResources(this.lblNote, "lblNote");
			this.lblNote.Name = "lblNote";
			// 
			// pnlLower
			// 
			this.pnlLower.Controls.Add(this.label7);
			this.pnlLower.Controls.Add(this.additionalInformationTextBox);
			resources.ApplyResources(this.pnlLower, "pnlLower");
			this.pnlLower.Name = "pnlLower";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// additionalInformationTextBox
			// 
			resources.ApplyResources(this.additionalInformationTextBox, "additionalInformationTextBox");
			this.additionalInformationTextBox.Name = "additionalInformationTextBox";
			// 
			// pnlMiddle
			// 
			resources.ApplyResources(this.pnlMiddle, "pnlMiddle");
			this.pnlMiddle.Controls.Add(this.label9);
			this.pnlMiddle.Controls.Add(this.groupBoxMaxUsers);
			this.pnlMiddle.Name = "pnlMiddle";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// groupBoxMaxUsers
			// 
			this.groupBoxMaxUsers.Controls.Add(this.expressEditionRadiobutton);
			this.groupBoxMaxUsers.Controls.Add(this.maxAllowedRadioButton);
			this.groupBoxMaxUsers.Controls.Add(this.maxUsersNumericUpDown);
			this.groupBoxMaxUsers.Controls.Add(this.label8);
			this.groupBoxMaxUsers.Controls.Add(this.unlimitedRadioButton);
			this.groupBoxMaxUsers.Controls.Add(this.limitedRadioButton);
			resources.ApplyResources(this.groupBoxMaxUsers, "groupBoxMaxUsers");
			this.groupBoxMaxUsers.Name = "groupBoxMaxUsers";
			this.groupBoxMaxUsers.TabStop = false;
			// 
			// expressEditionRadiobutton
			// 
			resources.ApplyResources(this.expressEditionRadiobutton, "expressEditionRadiobutton");
			this.expressEditionRadiobutton.Name = "expressEditionRadiobutton";
			this.expressEditionRadiobutton.UseVisualStyleBackColor = true;
			// 
			// maxAllowedRadioButton
			// 
			resources.ApplyResources(this.maxAllowedRadioButton, "maxAllowedRadioButton");
			this.maxAllowedRadioButton.Checked = true;
			this.maxAllowedRadioButton.Name = "maxAllowedRadioButton";
			this.maxAllowedRadioButton.TabStop = true;
			this.maxAllowedRadioButton.UseVisualStyleBackColor = true;
			// 
			// maxUsersNumericUpDown
			// 
			this.maxUsersNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			resources.ApplyResources(this.maxUsersNumericUpDown, "maxUsersNumericUpDown");
			this.maxUsersNumericUpDown.Maximum = new decimal(new int[] {
            16700000,
            0,
            0,
            0});
			this.maxUsersNumericUpDown.Name = "maxUsersNumericUpDown";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// unlimitedRadioButton
			// 
			resources.ApplyResources(this.unlimitedRadioButton, "unlimitedRadioButton");
			this.unlimitedRadioButton.Name = "unlimitedRadioButton";
			this.unlimitedRadioButton.UseVisualStyleBackColor = true;
			// 
			// limitedRadioButton
			// 
			resources.ApplyResources(this.limitedRadioButton, "limitedRadioButton");
			this.limitedRadioButton.Name = "limitedRadioButton";
			this.limitedRadioButton.UseVisualStyleBackColor = true;
			this.limitedRadioButton.CheckedChanged += new System.EventHandler(this.limitedRadioButton_CheckedChanged);
			// 
			// RequestLicenseKeyForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RequestLicenseKeyForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.EditConfigurationForm_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.pnlUpper.ResumeLayout(false);
			this.pnlUpper.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.pnlButtons.PerformLayout();
			this.pnlLower.ResumeLayout(false);
			this.pnlLower.PerformLayout();
			this.pnlMiddle.ResumeLayout(false);
			this.pnlMiddle.PerformLayout();
			this.groupBoxMaxUsers.ResumeLayout(false);
			this.groupBoxMaxUsers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxUsersNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Designer

		#endregion
	}
}
