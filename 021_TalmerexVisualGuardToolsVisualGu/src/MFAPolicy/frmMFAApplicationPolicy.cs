/*
 * Loads one application's MFA policy and the repository-wide MFA policy, shows them in this
 * dialog, and writes the application's overrides back on Save. For each of three sections
 * (delivery preferences, grace logins, session scope and duration), the application policy either
 * holds its own value or holds null or an empty list, which means the repository value applies.
 * getApplicationMFAPolicy fills the controls once. toggleIsEnabled_Toggled and the three override
 * handlers then refill each section from whichever policy applies. btnSave_Click reverses the
 * mapping, turning unchecked sections back into null or cleared values before UpdatePolicy. The
 * licence flags hide any delivery mode the licence does not include.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.MFA.Policy;
using Talmerex.VisualGuard.Security.Tools;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.MFAPolicy
{
	public partial class frmMFAApplicationPolicy : Form
	{
		#region Fields
    /// <summary>
    /// Gives access to the administration permission check, the MFA licence flags and the MFA
    /// service that reads and writes both policies.
    /// </summary>
    private VGSecurityRuntime _runtime;
		private VGApplication _application;
		/// <summary>
		/// Cached result of CanUpdateMFAPolicy. btnSave_Click checks it again, so Save does nothing
		/// even if the button were enabled.
		/// </summary>
		private bool canUpdate;
		#endregion

		#region Constructors
		public frmMFAApplicationPolicy(VGSecurityRuntime runtime, VGApplication objApplication)
		{
			InitializeComponent();
			toolTip1.SetToolTip(picSessionScope, RepositoryResources.SessionDurationTooltip);
			toolTip1.SetToolTip(nmSessionScopeDuration, RepositoryResources.SessionDurationTooltip);
			toolTip1.SetToolTip(nmGraceLogins, RepositoryResources.GraceLoginTooltip);
			toolTip1.SetToolTip(picGraceLogins, RepositoryResources.GraceLoginTooltip);

			toolTip1.SetToolTip(chkSkipUserIfNotMFAEnabled, RepositoryResources.MFACanSkipUserTooltip);
			toolTip1.SetToolTip(picSkipUser, RepositoryResources.MFACanSkipUserTooltip);

			_runtime = runtime;
			_application = objApplication;
			// The permission check runs once, when the form is built; a permission change while
			// the dialog is open is not picked up.
			this.btnSave.Enabled = this.canUpdate = this._runtime.Administration.CanUpdateMFAPolicy(objApplication);

			AllowEmail = _runtime.MFALicence.AllowEmail;
			AllowSMS = _runtime.MFALicence.AllowSMS;
			AllowTOTP = _runtime.MFALicence.AllowTOTP;
			// The combo lists must be filled before the policy loads, because the SessionScope and
			// SessionDurationType setters select an existing item by its resource string.
			FillSessionDurationTypes();
			FillSessionScopeTypes();
			// If loading throws, the error dialog is shown and either policy property may still be
			// null, which is why the call below is guarded.
			getApplicationMFAPolicy();
			// This runs only once the policy has loaded. It sets the groups' Enabled state from the
			// toggle, then calls the three override handlers. Each handler refills its section
			// from the application policy when its box is checked, or from the repository policy
			// when it is not.
			if (this.RepositoryPolicy != null && this.ApplicationPolicy != null)
			{
				// The handlers ignore sender and e, so passing null is enough to run them
				// directly.
				toggleIsEnabled_Toggled(null, null);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Licence flags copied from the runtime. The handlers AND them with the stored
		/// preferences, so an unlicensed mode never shows as on.
		/// </summary>
		internal bool AllowEmail { get; set; }

		internal bool AllowSMS { get; set; }

		internal bool AllowTOTP { get; set; }

		/// <summary>
		/// Reads the spinner's decimal as an int. NumericUpDown.Value throws
		/// ArgumentOutOfRangeException outside Minimum..Maximum; the designer raises Maximum to
		/// int.MaxValue and leaves Minimum at its default of zero, so only negative values would
		/// fail here.
		/// </summary>
		internal int ScopeSessionDuration
		{
			get { return Convert.ToInt32(nmSessionScopeDuration.Value); }
			set { nmSessionScopeDuration.Value = value; }
		}

		/// <summary>
		/// The setter selects the localized resource string that matches the enum. Any value other
		/// than Days or Hours selects Mins.
		/// </summary>
		internal VGMFAPolicySessionDurationType SessionDurationType
		{
			get { return GetSelectedDurationType(); }
			set
			{
				if (value == VGMFAPolicySessionDurationType.Days)
				{
					cboSessionDurationTypes.SelectedItem = RepositoryResources.Days;
				}
				else if (value == VGMFAPolicySessionDurationType.Hours)
				{
					cboSessionDurationTypes.SelectedItem = RepositoryResources.Hours;
				}
				else
				{
					cboSessionDurationTypes.SelectedItem = RepositoryResources.Mins;
				}
			}
		}

		/// <summary>
		/// Any scope other than Application selects the Repository entry, so the combo never keeps
		/// a value it cannot show.
		/// </summary>
		internal VGMFAScopeInformation SessionScope
		{
			get { return GetSelectedSessionScope(); }
			set
			{
				if (value == VGMFAScopeInformation.Repository)
				{
					cboSessionScopeType.SelectedItem = RepositoryResources.Repository;
				}
				else if (value == VGMFAScopeInformation.Application)
				{
					cboSessionScopeType.SelectedItem = RepositoryResources.Application;
				}
				else
				{
					cboSessionScopeType.SelectedItem = RepositoryResources.Repository;
				}

			}
		}

		/// <summary>
		/// Same range rule as ScopeSessionDuration: a negative grace-login count assigned here
		/// throws from NumericUpDown.
		/// </summary>
		internal int GraceLogin
		{
			get { return Convert.ToInt32(nmGraceLogins.Value); }
			set { nmGraceLogins.Value = value; }
		}

		internal bool IsEnabled
		{
			get { return toggleIsEnabled.IsOn; }
			set { toggleIsEnabled.IsOn = value; }
		}

		internal bool IsOverridePreferences
		{
			get { return chkIsOverridePreferences.Checked; }
			set { chkIsOverridePreferences.Checked = value; }
		}

		internal bool IsOverrideGraceLogin
		{
			get { return chkIsOverrideGraceLogins.Checked; }
			set { chkIsOverrideGraceLogins.Checked = value; }
		}

		internal bool IsOverrideSessionScopeDuration
		{
			get { return chkIsOverrideSessionScope.Checked; }
			set { chkIsOverrideSessionScope.Checked = value; }
		}

		internal bool CanSkipIfUserIsNotMFAEnabled
		{
			get { return chkSkipUserIfNotMFAEnabled.Checked; }
			set { chkSkipUserIfNotMFAEnabled.Checked = value; }
		}

		/// <summary>
		/// Both are fetched from the MFA service in getApplicationMFAPolicy. ApplicationPolicy is
		/// also the object that btnSave_Click changes and sends back.
		/// </summary>
		private VGMFAApplicationPolicy ApplicationPolicy { get; set; }
		private VGMFARepositoryPolicy RepositoryPolicy { get; set; }
		#endregion

		#region Private methods
		/// <summary>
		/// Re-reads the licence flags. A mode toggle is editable only when its transport is
		/// licensed and the policy toggle is on, and modes outside the licence are switched off.
		/// </summary>
		private void CheckMFALicenseForEnableDisable()
		{
			AllowEmail = _runtime.MFALicence.AllowEmail;
			AllowSMS = _runtime.MFALicence.AllowSMS;
			AllowTOTP = _runtime.MFALicence.AllowTOTP;

			// Email link and Email OTP share one licence flag, as do the two SMS toggles, so each
			// pair is enabled or disabled together.
			toggleOTPEmail.Enabled = toggleLinkEmail.Enabled = AllowEmail && IsEnabled;
			toggleLinkSMS.Enabled = toggleOTPSMS.Enabled = AllowSMS && IsEnabled;

			toggleMicrosoftTOTP.Enabled = AllowTOTP && IsEnabled;

			// Force to false the modes that the licence doesn't allow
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
        toggleMicrosoftTOTP.IsOn = false;
      }
		}

		/// <summary>
		/// Maps the selected combo text back to the enum by comparing it with the same resource
		/// strings the list was filled with. No selection, or text that matches none of them, gives
		/// Mins. For example, with "Hours" selected it returns Hours.
		/// </summary>
		private VGMFAPolicySessionDurationType GetSelectedDurationType()
		{
			VGMFAPolicySessionDurationType durationType = VGMFAPolicySessionDurationType.Mins;
			if (cboSessionDurationTypes.SelectedItem != null)
			{
				string selectedItem = cboSessionDurationTypes.SelectedItem.ToString();
				if (selectedItem == RepositoryResources.Days)
				{
					return VGMFAPolicySessionDurationType.Days;
				}
				else if (selectedItem == RepositoryResources.Hours)
				{
					return VGMFAPolicySessionDurationType.Hours;
				}
				else if (selectedItem == RepositoryResources.Mins)
				{
					return VGMFAPolicySessionDurationType.Mins;
				}
			}
			return durationType;
		}

		/// <summary>
		/// Works like GetSelectedDurationType, but the fallback is Repository.
		/// </summary>
		private VGMFAScopeInformation GetSelectedSessionScope()
		{
			VGMFAScopeInformation sessionScope = VGMFAScopeInformation.Repository;
			if (cboSessionScopeType.SelectedItem != null)
			{
				string selectedItem = cboSessionScopeType.SelectedItem.ToString();
				if (selectedItem == RepositoryResources.Repository)
				{
					return VGMFAScopeInformation.Repository;
				}
				else if (selectedItem == RepositoryResources.Application)
				{
					return VGMFAScopeInformation.Application;
				}
			}
			return sessionScope;
		}

		/// <summary>
		/// Index 0 (Repository) is selected by default, matching the fallback in
		/// GetSelectedSessionScope.
		/// </summary>
		private void FillSessionScopeTypes()
		{
			cboSessionScopeType.Items.Add(RepositoryResources.Repository);
			cboSessionScopeType.Items.Add(RepositoryResources.Application);
			cboSessionScopeType.SelectedIndex = 0;
		}

		/// <summary>
		/// Index 0 (Mins) is selected by default, matching the fallback in GetSelectedDurationType.
		/// </summary>
		private void FillSessionDurationTypes()
		{
			cboSessionDurationTypes.Items.Add(RepositoryResources.Mins);
			cboSessionDurationTypes.Items.Add(RepositoryResources.Hours);
			cboSessionDurationTypes.Items.Add(RepositoryResources.Days);
			cboSessionDurationTypes.SelectedIndex = 0;
		}

		/// <summary>
		/// Both policies are assigned before any control is set, because the change handlers wired
		/// to these controls read ApplicationPolicy and RepositoryPolicy.
		/// </summary>
		private void getApplicationMFAPolicy()
		{
			using (new WaitCursor())
			{
				try
				{
					this.RepositoryPolicy = _runtime.MFA.GetRepositoryPolicy();
					this.ApplicationPolicy = _runtime.MFA.GetApplicationPolicy(this._application);

					// When the application policy is disabled, the else branch below shows only
					// repository values with every section greyed out.
					this.IsEnabled = this.ApplicationPolicy.IsEnabled;
					this.CanSkipIfUserIsNotMFAEnabled = this.ApplicationPolicy.CanSkipIfUserIsNotMFAEnabled;
					if (this.IsEnabled)
					{
						// A non-null SessionDuration on the application policy is what marks the
						// session section as overridden; Scope and SessionDurationType are read
						// only in that case.
						this.IsOverrideSessionScopeDuration = this.ApplicationPolicy.SessionDuration != null;
						if (this.IsOverrideSessionScopeDuration)
						{
							this.SessionScope = this.ApplicationPolicy.Scope;
							this.SessionDurationType = this.ApplicationPolicy.SessionDurationType;
							this.ScopeSessionDuration = this.ApplicationPolicy.SessionDuration.Value;
						}
						else
						{
							this.SessionScope = this.RepositoryPolicy.Scope;
							this.SessionDurationType = this.RepositoryPolicy.SessionDurationType;
							// A repository policy with no duration is shown as 0.
							this.ScopeSessionDuration = this.RepositoryPolicy.SessionDuration ?? 0;
							grpScopeInformation.Enabled = false;
						}

						// A non-empty Preference list marks the delivery modes as overridden. Each
						// toggle is set from HasPreference for its transport and auth pair.
						if (this.ApplicationPolicy.Preference.Count > 0)
						{
							this.IsOverridePreferences = true;
							this.toggleLinkEmail.IsOn = this.ApplicationPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
							this.toggleOTPEmail.IsOn = this.ApplicationPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

							this.toggleLinkSMS.IsOn = this.ApplicationPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
							this.toggleOTPSMS.IsOn = this.ApplicationPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
							this.toggleMicrosoftTOTP.IsOn = this.ApplicationPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.MicrosoftAuth, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

						}
						else
						{
							this.IsOverridePreferences = false;
							this.toggleLinkEmail.IsOn = this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
							this.toggleOTPEmail.IsOn = this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

							this.toggleLinkSMS.IsOn = this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
							this.toggleOTPSMS.IsOn = this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
							this.toggleMicrosoftTOTP.IsOn = this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.MicrosoftAuth, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
							grpPreferences.Enabled = false;
						}

						// A non-null GraceLogin marks the grace-login section as overridden;
						// otherwise the repository count is shown, or 0 if it has none.
						if (this.ApplicationPolicy.GraceLogin != null)
						{
							this.IsOverrideGraceLogin = true;
							this.GraceLogin = this.ApplicationPolicy.GraceLogin.Value;
						}
						else
						{
							this.IsOverrideGraceLogin = false;
							this.GraceLogin = this.RepositoryPolicy.GraceLogin ?? 0;
							grpGraceLogin.Enabled = false;
						}
					}
					else
					{
						this.SessionScope = this.RepositoryPolicy.Scope;
						this.SessionDurationType = this.RepositoryPolicy.SessionDurationType;

						if (this.RepositoryPolicy.SessionDuration == null)
						{
							this.ScopeSessionDuration = 0;
						}
						else
						{
							this.ScopeSessionDuration = this.RepositoryPolicy.SessionDuration.Value;
						}
						grpScopeInformation.Enabled = false;

						this.IsOverridePreferences = false;
						// Unlike the enabled branch, these toggles are masked by the licence
						// flags, so an unlicensed mode shows as off even if the repository lists
						// it.
						this.toggleLinkEmail.IsOn = this.AllowEmail && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
						this.toggleOTPEmail.IsOn = this.AllowEmail && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

						this.toggleLinkSMS.IsOn = this.AllowSMS && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
						this.toggleOTPSMS.IsOn = this.AllowSMS && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

						this.toggleMicrosoftTOTP.IsOn = this.AllowTOTP && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.MicrosoftAuth, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

						grpPreferences.Enabled = false;

						this.IsOverrideGraceLogin = false;
						this.GraceLogin = this.RepositoryPolicy.GraceLogin ?? 0;
						grpGraceLogin.Enabled = false;
					}
				}
				catch (Exception ex)
				{
					// A load failure is shown here and not rethrown, so the dialog still opens
					// with whatever values were set before the exception.
					new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Copies the control values into ApplicationPolicy, sends it through UpdatePolicy and
		/// closes with OK. A failure shows the error and leaves the dialog open for another try.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			using (new WaitCursor())
			{
				if (!canUpdate)
				{
					return;
				}

				if (IsEnabled)
				{
					// Validation runs only for an enabled policy, because a disabled policy has
					// every override cleared below and never reads the preference toggles.
					if (!ValidateControls())
					{
						return;
					}
				}

				try
				{
					this.ApplicationPolicy.IsEnabled = IsEnabled;
					if (IsEnabled)
					{
						if (IsOverrideGraceLogin)
						{
							this.ApplicationPolicy.GraceLogin = GraceLogin;
						}
						else
						{
							// Null means the repository's grace-login value applies.
							this.ApplicationPolicy.GraceLogin = null;
						}

						if (IsOverridePreferences)
						{
							// The list is rebuilt from the toggles, so the stored order is always
							// the fixed order of GetSelectedMFAPriorities, not the order the user
							// switched modes on.
							List<MFAPriority> lstSelectedMFAPriorities = GetSelectedMFAPriorities();
							this.ApplicationPolicy.Preference.Clear();
							foreach (MFAPriority eachSelectedPriority in lstSelectedMFAPriorities)
							{
								this.ApplicationPolicy.Preference.Add(eachSelectedPriority);
							}
						}
						else
						{
							this.ApplicationPolicy.Preference.Clear();
						}

						if (IsOverrideSessionScopeDuration)
						{
							this.ApplicationPolicy.Scope = SessionScope;
							this.ApplicationPolicy.SessionDurationType = SessionDurationType;
							this.ApplicationPolicy.SessionDuration = ScopeSessionDuration;
						}
						else
						{
							// Only SessionDuration is reset; Scope and SessionDurationType keep
							// their previous values, but the loading code ignores them when the
							// duration is null.
							this.ApplicationPolicy.SessionDuration = null;
						}
						this.ApplicationPolicy.CanSkipIfUserIsNotMFAEnabled = this.CanSkipIfUserIsNotMFAEnabled;
					}
					else
					{
						// Turning the policy off drops all three overrides.
						// CanSkipIfUserIsNotMFAEnabled is not written on this path and keeps its
						// stored value.
						this.ApplicationPolicy.GraceLogin = null;
						this.ApplicationPolicy.SessionDuration = null;
						this.ApplicationPolicy.Preference.Clear();
					}

					this._runtime.MFA.UpdatePolicy(this.ApplicationPolicy);
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch (Exception ex)
				{
					new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Unchecked, or with the policy off, the toggles are locked and show the repository
		/// preferences. Checked with the policy on, each toggle is editable if its transport is
		/// licensed and starts from the application's stored preferences.
		/// </summary>
		private void chkIsEnabledPreferences_CheckedChanged(object sender, EventArgs e)
		{
			VGIMFAPolicy mfaPolicy = null;
			if (this.chkIsOverridePreferences.Checked && this.IsEnabled)
			{
				mfaPolicy = this.ApplicationPolicy;
				toggleLinkEmail.Enabled = this.AllowEmail;
				toggleLinkSMS.Enabled = this.AllowSMS;
				toggleOTPEmail.Enabled = this.AllowEmail;
				toggleOTPSMS.Enabled = this.AllowSMS;
				toggleMicrosoftTOTP.Enabled = this.AllowTOTP;

				// Each toggle is on only when the licence allows its transport and the chosen
				// policy has that transport and auth pair.
				this.toggleLinkEmail.IsOn = this.AllowEmail && mfaPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
				this.toggleOTPEmail.IsOn = this.AllowEmail && mfaPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

				this.toggleLinkSMS.IsOn = this.AllowSMS && mfaPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
				this.toggleOTPSMS.IsOn = this.AllowSMS && mfaPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
				this.toggleMicrosoftTOTP.IsOn = this.AllowTOTP && mfaPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.MicrosoftAuth, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
			}
			else
			{
				mfaPolicy = this.RepositoryPolicy;
				toggleLinkEmail.Enabled = false;
				toggleLinkSMS.Enabled = false;
				toggleOTPEmail.Enabled = false;
				toggleOTPSMS.Enabled = false;
				toggleMicrosoftTOTP.Enabled = false;

				this.toggleLinkEmail.IsOn = this.AllowEmail && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
				this.toggleOTPEmail.IsOn = this.AllowEmail && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);

				this.toggleLinkSMS.IsOn = this.AllowSMS && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link);
				this.toggleOTPSMS.IsOn = this.AllowSMS && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
				this.toggleMicrosoftTOTP.IsOn = this.AllowTOTP && this.RepositoryPolicy.HasPreference(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.MicrosoftAuth, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP);
			}
		}

		/// <summary>
		/// Checked: the spinner becomes editable and shows the application's count. Unchecked: it
		/// is locked and shows the repository's count. A null count on either side shows as 0.
		/// </summary>
		void chkIsOverrideGraceLogins_CheckedChanged(object sender, EventArgs e)
		{
			if (chkIsOverrideGraceLogins.Checked)
			{
				nmGraceLogins.Enabled = true;
				if (ApplicationPolicy.GraceLogin != null)
				{
					this.GraceLogin = ApplicationPolicy.GraceLogin.Value;
				}
				else
				{
					this.GraceLogin = 0;
				}
			}
			else
			{
				nmGraceLogins.Enabled = false;
				if (RepositoryPolicy.GraceLogin != null)
				{
					this.GraceLogin = RepositoryPolicy.GraceLogin.Value;
				}
				else
				{
					this.GraceLogin = 0;
				}
			}
		}

		/// <summary>
		/// When the box is checked but the application has no duration yet, scope and duration type
		/// still come from the application policy, and the duration starts at 0.
		/// </summary>
		void chkIsOverrideSessionScope_CheckedChanged(object sender, EventArgs e)
		{
			if (chkIsOverrideSessionScope.Checked)
			{
				cboSessionDurationTypes.Enabled = true;
				cboSessionScopeType.Enabled = true;
				nmSessionScopeDuration.Enabled = true;

				if (ApplicationPolicy.SessionDuration != null)
				{
					this.SessionDurationType = ApplicationPolicy.SessionDurationType;
					this.SessionScope = ApplicationPolicy.Scope;
					this.ScopeSessionDuration = ApplicationPolicy.SessionDuration.Value;
				}
				else
				{
					this.SessionDurationType = ApplicationPolicy.SessionDurationType;
					this.SessionScope = ApplicationPolicy.Scope;
					this.ScopeSessionDuration = 0;
				}
			}
			else
			{
				cboSessionDurationTypes.Enabled = false;
				cboSessionScopeType.Enabled = false;
				nmSessionScopeDuration.Enabled = false;

				if (RepositoryPolicy.SessionDuration != null)
				{
					this.SessionDurationType = RepositoryPolicy.SessionDurationType;
					this.SessionScope = RepositoryPolicy.Scope;
					this.ScopeSessionDuration = RepositoryPolicy.SessionDuration.Value;
				}
				else
				{
					this.SessionDurationType = RepositoryPolicy.SessionDurationType;
					this.SessionScope = RepositoryPolicy.Scope;
					this.ScopeSessionDuration = 0;
				}
			}
		}

		/// <summary>
		/// A null ApplicationPolicy means loading failed; this returns false with no message, so
		/// Save does nothing.
		/// </summary>
		private bool ValidateControls()
		{
			if (ApplicationPolicy == null)
			{
				return false;
			}

			// An overridden preference section with every toggle off would save an empty list.
			// Loading reads an empty list as no override, so this case is rejected with a warning.
			if ((IsOverridePreferences) && (GetSelectedMFAPriorities().Count == 0))
			{
				MessageBox.Show(RepositoryResources.PleaseSelectAtleaseOnePreference, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Adds one MFAPriority per toggle that is on, in a fixed order: Email link, SMS link,
		/// Email OTP, SMS OTP, MicrosoftAuth OTP. For example, with Email OTP and MicrosoftAuth on
		/// it returns [Email/OTP, MicrosoftAuth/OTP].
		/// </summary>
		private List<MFAPriority> GetSelectedMFAPriorities()
		{
			List<MFAPriority> lstPriorities = new List<MFAPriority>();
			if (this.toggleLinkEmail.IsOn)
			{
				lstPriorities.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link));
			}
			if (this.toggleLinkSMS.IsOn)
			{
				lstPriorities.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.Link));
			}
			if (this.toggleOTPEmail.IsOn)
			{
				lstPriorities.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.Email, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP));
			}
			if (this.toggleOTPSMS.IsOn)
			{
				lstPriorities.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.SMS, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP));
			}
			if (this.toggleMicrosoftTOTP.IsOn)
			{
				lstPriorities.Add(new MFAPriority(global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFATransportMode.MicrosoftAuth, global::Talmerex.VisualGuard.Security.VGMFAService.Entity.VGMFAAuthMode.OTP));
			}
			return lstPriorities;
		}
    #endregion

    /// <summary>
    /// Turns all four groups on or off as a whole, then runs the three override handlers so each
    /// section shows the right source and locks the controls of sections that are not overridden.
    /// </summary>
    private void toggleIsEnabled_Toggled(object sender, EventArgs e)
    {
      // Enabling a group only allows its child controls to work; the handler calls that follow
      // disable the inner controls of any section whose override box is unchecked.
      grpGraceLogin.Enabled = grpOther.Enabled = grpPreferences.Enabled = grpScopeInformation.Enabled = toggleIsEnabled.IsOn;
			// Only the preferences handler checks IsEnabled itself. The grace-login and session
			// handlers rely on the group being disabled to block editing when the policy is off.
			chkIsEnabledPreferences_CheckedChanged(null, null);
			chkIsOverrideGraceLogins_CheckedChanged(null, null);
			chkIsOverrideSessionScope_CheckedChanged(null, null);
    }
  }
}
