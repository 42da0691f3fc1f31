/*
 * Provides a dialog for editing the repository-wide MFA policy. The constructor fills the three
 * combo boxes, loads the policy through the runtime, shows it in the controls, then limits the
 * five transport/auth toggles by licence. Internal properties convert between combo selections,
 * matched by their localized resource text, and the policy enums. On Save, the handler checks
 * permission and validation, rebuilds the preference list from the toggles, copies the other
 * settings into the same loaded policy object and sends it back through the runtime. If loading
 * gave null or failed, every save is rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.MFA.Policy;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.MFAPolicy
{
	public partial class frmMFARepositoryPolicy : Form
	{
		#region fields
		/// <summary>
		/// Loaded once by GetRepositoryMFAPolicy and changed in place on save. It stays null when
		/// loading returned null or threw, and ValidateControls then refuses to save.
		/// </summary>
		private VGMFARepositoryPolicy RepositoryPolicy { get; set; }
		private VGSecurityRuntime _runtime;
		/// <summary>
		/// Permission read once in the constructor. btnSave_Click checks it again instead of
		/// relying only on the button's Enabled state.
		/// </summary>
		private bool canUpdate;
		#endregion

		#region constructor
		public frmMFARepositoryPolicy(VGSecurityRuntime runtime)
		{
			InitializeComponent();
			toolTip1.SetToolTip(this.picSessionDurationInfo, RepositoryResources.SessionDurationTooltip);
			this.toolTip1.SetToolTip(this.nmSessionScopeDuration, RepositoryResources.SessionDurationTooltip);
			this.toolTip1.SetToolTip(this.txtEnrollmentUrl, RepositoryResources.MFAEnrollmentUrlTooltip);
			this.toolTip1.SetToolTip(this.EnrollmentUrlPic, RepositoryResources.MFAEnrollmentUrlTooltip);
			this.toolTip1.SetToolTip(this.nmGraceLogins, RepositoryResources.GraceLoginTooltip);
			this.toolTip1.SetToolTip(this.picGraceLogins, RepositoryResources.GraceLoginTooltip);
			this._runtime = runtime;
			btnSave.Enabled = canUpdate = _runtime.Administration.CanUpdateMFAPolicy();
			// The combos must be filled before GetRepositoryMFAPolicy, because the property
			// setters select items by their text, which must already be in Items.
			FillSessionDurationTypes();
			FillSessionScopeTypes();
			FillEnrollmentUrlTypes();
			GetRepositoryMFAPolicy();
		}

		/// <summary>
		/// Runs after the toggles are set from the stored policy. A stored preference the licence
		/// forbids is switched off and locked, so the next save drops it from the preference list.
		/// </summary>
		private void CheckMFALicenseForEnableDisable()
		{
			toggleOTPEmail.Enabled = toggleLinkEmail.Enabled = _runtime.MFALicence.AllowEmail;
			toggleLinkSMS.Enabled = toggleOTPSMS.Enabled = _runtime.MFALicence.AllowSMS;
			toggleMicrosoftTOTP.Enabled = _runtime.MFALicence.AllowTOTP;

			if (!_runtime.MFALicence.AllowEmail)
			{
				toggleOTPEmail.IsOn = toggleLinkEmail.IsOn = false;
			}
			if (!_runtime.MFALicence.AllowSMS)
			{
				toggleOTPSMS.IsOn = toggleLinkSMS.IsOn = false;
			}
			if (!_runtime.MFALicence.AllowTOTP)
			{
				toggleMicrosoftTOTP.IsOn =  false;
			}
		}

		private void FillEnrollmentUrlTypes()
		{
			this.cboEnrollmentType.Items.Add(RepositoryResources.IdentityServerUrl);
			this.cboEnrollmentType.Items.Add(RepositoryResources.Custom);
			// Setting SelectedIndex raises SelectedIndexChanged, which was wired in
			// InitializeComponent. This shows the identity-server label from the start.
			this.cboEnrollmentType.SelectedIndex = 0;
		}

		private void FillSessionScopeTypes()
		{
			this.cboSessionScopeType.Items.Add(RepositoryResources.Repository);
			this.cboSessionScopeType.Items.Add(RepositoryResources.Application);
			this.cboSessionScopeType.SelectedIndex = 0;
		}

		private void FillSessionDurationTypes()
		{
			this.cboSessionDurationTypes.Items.Add(RepositoryResources.Mins);
			this.cboSessionDurationTypes.Items.Add(RepositoryResources.Hours);
			this.cboSessionDurationTypes.Items.Add(RepositoryResources.Days);
			this.cboSessionDurationTypes.SelectedIndex = 0;
		}

		/// <summary>
		/// Matches the displayed string against the resource text. A null selection or any text
		/// other than Custom gives identityserver.
		/// </summary>
		private VGMFAEnrollmentUrlType GetSelectedEnrollmentUrlType()
		{
			VGMFAEnrollmentUrlType result = VGMFAEnrollmentUrlType.identityserver;
			if (this.cboEnrollmentType.SelectedItem != null)
			{
				if (this.cboEnrollmentType.SelectedItem.ToString() == RepositoryResources.Custom)
				{
					result = VGMFAEnrollmentUrlType.custom;
				}
				else
				{
					result = VGMFAEnrollmentUrlType.identityserver;
				}
			}
			return result;
		}

		/// <summary>
		/// A null selection or unknown text falls back to minutes.
		/// </summary>
		private VGMFAPolicySessionDurationType GetSelectedDurationType()
		{
			VGMFAPolicySessionDurationType result = VGMFAPolicySessionDurationType.minutes;

			if (this.cboSessionDurationTypes.SelectedItem != null)
			{
				string selectedDurationType = this.cboSessionDurationTypes.SelectedItem.ToString();
				if (selectedDurationType == RepositoryResources.Days)
				{
					result = VGMFAPolicySessionDurationType.days;
				}
				else if (selectedDurationType == RepositoryResources.Hours)
				{
					result = VGMFAPolicySessionDurationType.hours;
				}
				else if (selectedDurationType == RepositoryResources.Mins)
				{
					result = VGMFAPolicySessionDurationType.minutes;
				}
			}
			return result;
		}

		/// <summary>
		/// A null selection or unknown text falls back to Repository.
		/// </summary>
		private VGMFAScopeInformation GetSelectedSessionScope()
		{
			VGMFAScopeInformation result = VGMFAScopeInformation.Repository;
			if (this.cboSessionScopeType.SelectedItem != null)
			{
				string scopeType = this.cboSessionScopeType.SelectedItem.ToString();
				if (scopeType == RepositoryResources.Repository)
				{
					result = VGMFAScopeInformation.Repository;
				}
				else if (scopeType == RepositoryResources.Application)
				{
					result = VGMFAScopeInformation.Application;
				}
			}
			return result;
		}

		internal VGMFAPolicySessionDurationType SessionDurationType
		{
			get
			{
				return GetSelectedDurationType();
			}
			set
			{
				// Any enum value other than days or hours selects the Mins item.
				if (value == VGMFAPolicySessionDurationType.days)
				{
					this.cboSessionDurationTypes.SelectedItem = RepositoryResources.Days;
				}
				else if (value == VGMFAPolicySessionDurationType.hours)
				{
					this.cboSessionDurationTypes.SelectedItem = RepositoryResources.Hours;
				}
				else
				{
					this.cboSessionDurationTypes.SelectedItem = RepositoryResources.Mins;
				}

			}
		}

		internal VGMFAScopeInformation SessionScope
		{
			get
			{
				return GetSelectedSessionScope();
			}
			set
			{
				// Values other than Repository or Application also select the Repository item.
				if (value == VGMFAScopeInformation.Repository)
				{
					this.cboSessionScopeType.SelectedItem = RepositoryResources.Repository;
				}
				else if (value == VGMFAScopeInformation.Application)
				{
					this.cboSessionScopeType.SelectedItem = RepositoryResources.Application;
				}
				else
				{
					this.cboSessionScopeType.SelectedItem = RepositoryResources.Repository;
				}
			}
		}

		internal VGMFAEnrollmentUrlType EnrollmentUrlType
		{
			get
			{
				return GetSelectedEnrollmentUrlType();
			}
			set
			{
				// Any value other than custom selects the identity-server item.
				if (value == VGMFAEnrollmentUrlType.custom)
				{
					this.cboEnrollmentType.SelectedItem = RepositoryResources.Custom;
				}
				else
				{
					this.cboEnrollmentType.SelectedItem = RepositoryResources.IdentityServerUrl;
				}
			}
		}

		internal int GraceLogin
		{
			get
			{
				// Converts the decimal spinner value to int. Maximum is int.MaxValue, so the value
				// fits.
				return Convert.ToInt32(nmGraceLogins.Value);
			}
			set
			{
				// NumericUpDown throws ArgumentOutOfRangeException for values outside its
				// Minimum..Maximum range. During loading, the catch in GetRepositoryMFAPolicy
				// would report that.
				this.nmGraceLogins.Value = value;
			}
		}

		internal string EnrollmentUrl
		{
			get
			{
				// Whitespace-only text passes this check but trims to an empty string below.
				if (string.IsNullOrEmpty(txtEnrollmentUrl.Text))
				{
					return string.Empty;
				}
				return txtEnrollmentUrl.Text.Trim();
			}
			set
			{
				txtEnrollmentUrl.Text = value;
			}
		}

		internal int ScopeSessionDuration
		{
			get
			{
				return Convert.ToInt32(nmSessionScopeDuration.Value);
			}
			set
			{
				nmSessionScopeDuration.Value = value;
			}
		}
		#endregion

		#region events
		/// <summary>
		/// Save button handler.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// The wait cursor covers the whole handler, including validation message boxes and the
			// error dialog.
			using (new WaitCursor())
			{
				if (!canUpdate) return;
				// ValidateControls may rewrite txtEnrollmentUrl through CheckEnrollmentUrl, so the
				// EnrollmentUrl read below gets the normalized value.
				if (!ValidateControls())
				{
					return;
				}
				try
				{
					RepositoryPolicy.GraceLogin = this.GraceLogin;

					List<MFAPriority> selectedMFAPriorities = this.GetSelectedMFAPriorities();

					// Horrible clear all existing just for the news.
					RepositoryPolicy.Preference.Clear();

					foreach (MFAPriority mfaPriority in selectedMFAPriorities)
					{
						RepositoryPolicy.Preference.Add(mfaPriority);
					}

					// Each setting is copied straight from the control-backed properties into the
					// loaded policy object.
					RepositoryPolicy.SessionDurationType = this.SessionDurationType;
					RepositoryPolicy.Scope = this.SessionScope;
					RepositoryPolicy.SessionDuration = this.ScopeSessionDuration;
					RepositoryPolicy.EnrollmentUrlType = this.EnrollmentUrlType;
					RepositoryPolicy.EnrollmentUrl = this.EnrollmentUrl;

					// The dialog closes with OK only if the update call returns. If it throws, the
					// form stays open and the in-memory policy already holds the edited values.
					_runtime.MFA.UpdatePolicy(RepositoryPolicy);
					DialogResult = DialogResult.OK;
					Close();
				}
				catch (Exception ex)
				{
					var form = new UnhandledExceptionForm(ex, true);
					form.MessageText = ex.Message;
					form.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Cancel button handler.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void GetRepositoryMFAPolicy()
		{
			using (new WaitCursor())
			{
				try
				{
					// A null result disables Save and zeroes the fields. Every other case shows
					// the stored values.
					RepositoryPolicy = _runtime.MFA.GetRepositoryPolicy();
					if(RepositoryPolicy == null)
					{
						GraceLogin = 0;
						EnrollmentUrl = string.Empty;
						btnSave.Enabled = false;
						VGTrace.WriteVerbose("GetRepositoryMFAPolicy()-> RepositoryPolicy is Null");
					}
					else
					{
						// Each toggle reflects whether the policy has a preference for that
						// transport and auth mode pair. The order of the stored preferences is not
						// shown.
						toggleLinkEmail.IsOn = RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.MagicLink);
						toggleOTPEmail.IsOn = RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
						toggleLinkSMS.IsOn = RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.MagicLink);
						toggleOTPSMS.IsOn = RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
						toggleMicrosoftTOTP.IsOn = RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.TOTP, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

						// A missing grace-login count is shown as 0.
						if (RepositoryPolicy.GraceLogin.HasValue)
						{
							GraceLogin = RepositoryPolicy.GraceLogin.Value;
						}
						else
						{
							GraceLogin = 0;
						}

						this.SessionScope = RepositoryPolicy.Scope;
						this.SessionDurationType = RepositoryPolicy.SessionDurationType;
						// A missing session duration is shown as 0.
						if(RepositoryPolicy.SessionDuration != null)
						{
							this.ScopeSessionDuration = RepositoryPolicy.SessionDuration.Value;
						}
						else
						{
							this.ScopeSessionDuration=0;
						}
						// The URL text is set before the type. The type setter changes the
						// selection, which toggles the label visibility.
						this.EnrollmentUrl = RepositoryPolicy.EnrollmentUrl;
						this.EnrollmentUrlType = RepositoryPolicy.EnrollmentUrlType;
					}
					// Runs for both the null and the loaded case, so licence limits always apply
					// to the toggles.
					CheckMFALicenseForEnableDisable();
				}
				catch (Exception ex)
				{
					var form = new UnhandledExceptionForm(ex, true);
					form.MessageText = ex.Message;
					form.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Builds preferences in a fixed order: link by email, link by SMS, OTP by email, OTP by
		/// SMS, then TOTP. Save replaces the stored list with this order, whatever order was stored
		/// before.
		/// </summary>
		private List<MFAPriority> GetSelectedMFAPriorities()
		{
			List<MFAPriority> result = new List<MFAPriority>();
			if (toggleLinkEmail.IsOn)
			{
				result.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.MagicLink));
			}
			if (toggleLinkSMS.IsOn)
			{
				result.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.MagicLink));
			}
			if (toggleOTPEmail.IsOn)
			{
				result.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP));
			}
			if (toggleOTPSMS.IsOn)
			{
				result.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP));
			}
			if (toggleMicrosoftTOTP.IsOn)
			{
				result.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.TOTP, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP));
			}
			return result;
		}

		private bool ValidateControls()
		{
			// Returns false without a message. Save simply does nothing when no policy was loaded.
			if (RepositoryPolicy == null)
			{
				return false;
			}
			// At least one toggle must be on.
			var priorities = GetSelectedMFAPriorities();
			if(priorities.Count ==0)
			{
				MessageBox.Show(RepositoryResources.PleaseSelectAtleaseOnePreference, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			// Validation for enrollment url
			if (string.IsNullOrEmpty(txtEnrollmentUrl.Text))
			{
				MessageBox.Show(RepositoryResources.PleaseProvideEnrollmentUrl, this.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			// Normalizes identity-server URLs before the checks below, so those checks see the
			// rewritten text.
			CheckEnrollmentUrl();
			// Validation #2 : Check the URL is valid
			if (!ValidateUrl(this.EnrollmentUrl))
			{
				MessageBox.Show(RepositoryResources.InvalidEnrollmentUrl, this.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			//Validation #3 : Check the url contains <%RequestId%> if url type is custom.
			if (GetSelectedEnrollmentUrlType() == VGMFAEnrollmentUrlType.custom &&
				  !EnrollmentUrl.ToLower().Contains("<%requestId%>".ToLower()))
			{
				MessageBox.Show(RepositoryResources.CuromEnrollmentUrlValidation, this.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Accepts only absolute URIs with the http or https scheme. A bare host with a path fails
		/// as not absolute, and an ftp URI fails on scheme.
		/// </summary>
		private bool ValidateUrl(string uriName)
		{
			Uri uri;
			return Uri.TryCreate(uriName, UriKind.Absolute, out uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		private void cboEnrollmentType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Shows the hint label that matches the selected enrollment type.
			if (GetSelectedEnrollmentUrlType() == VGMFAEnrollmentUrlType.identityserver)
			{
				this.lblIdServerUrl.Visible = true;
				this.lblCustomUrl.Visible = false;
			}
			else
			{
				this.lblIdServerUrl.Visible =false;
				this.lblCustomUrl.Visible = true;
			}
		}

		/// <summary>
		/// For the identity-server type, reduces the text to scheme, host and port, dropping path
		/// and query, and appends a trailing slash, lowercasing when it does so. Custom URLs are
		/// left as typed.
		/// </summary>
		private void CheckEnrollmentUrl()
		{
			if (string.IsNullOrEmpty(txtEnrollmentUrl.Text))
			{
				return;
			}
			string serverurl = this.txtEnrollmentUrl.Text.Trim();
			if (this.EnrollmentUrlType == VGMFAEnrollmentUrlType.identityserver)
			{
				try
				{
					//Validate the idenetity url is correct
					Uri uri = new Uri(serverurl);
					var authority = uri.GetLeftPart(UriPartial.Authority);
					if (!authority.ToLower().EndsWith("/"))
					{
						authority = authority.ToLower() + "/";
					}
					this.txtEnrollmentUrl.Text = authority;
				}
				catch (Exception ex)
				{
					VGTrace.TraceException(ex);
					VGTrace.WriteVerbose("Error while parsing identity serverurl:" + ex.Message);
				}
			}
		}

		private void txtEnrollmentUrl_Leave(object sender, EventArgs e)
		{
			// Normalizes on focus loss, so the user sees the rewritten URL before saving.
			CheckEnrollmentUrl();
		}
		#endregion
	}
}
