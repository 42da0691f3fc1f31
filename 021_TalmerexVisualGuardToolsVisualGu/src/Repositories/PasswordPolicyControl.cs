/*
 * Edits a password policy in a Windows Forms user control, moving values between a
 * VGPasswordPolicyData object and its spinners, check boxes, combo box and text boxes.
 * SetPasswordPolicyData copies each stored field into the controls through a private property.
 * Each property maps a sentinel such as int.MaxValue, long.MaxValue or 0 to an unchecked box or a
 * combo choice. GetPasswordPolicyData reads the same properties back into the stored object. Event
 * handlers enable a control only while its governing box or combo choice allows it, and an
 * ErrorProvider marks bad input.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Talmerex.VisualGuard.Security.Authentication;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using System.Text.RegularExpressions;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	public class PasswordPolicyControl : System.Windows.Forms.UserControl
	{
		
		#region Fields
		
		/// <summary>
		/// Null until SetPasswordPolicyData or GetPasswordPolicyData runs. GetPasswordPolicyData
		/// writes into this same object, so a policy passed in is updated in place.
		/// </summary>
		VGPasswordPolicyData passwordPolicyData;
		private System.Windows.Forms.NumericUpDown maxAgeNumericUpDown;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.CheckBox expirationCheckBox;
		private System.Windows.Forms.Label maxAgeLabel;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.NumericUpDown graceLoginsAllowedNumericUpDown;
		private System.Windows.Forms.Label graceLoginsAllowedLabel;
		private System.Windows.Forms.NumericUpDown consecutiveBadLoginsAllowedNumericUpDown;
		private System.Windows.Forms.Label consecutiveBadLoginsAllowedlabel;
		private System.Windows.Forms.GroupBox ConsecutiveBadLoginGroupBox;
		private System.Windows.Forms.Label passwordAttemptWindowLabel;
		private System.Windows.Forms.NumericUpDown passwordAttemptWindowNumericUpDown;
		private System.Windows.Forms.Label minuteLabel;
		private System.Windows.Forms.ComboBox graceLoginsComboBox;
		private System.Windows.Forms.GroupBox graceLoginGroupBox;
		private System.Windows.Forms.Label graceLogonActionLabel;
		private System.Windows.Forms.GroupBox validationGroupBox;
		private System.Windows.Forms.NumericUpDown historyLengthUpDown;
		private System.Windows.Forms.NumericUpDown minRequiredNonAlphanumericCharactersNumericUpDown;
		private System.Windows.Forms.Label minRequiredNonAlphanumericCharactersLabel;
		private System.Windows.Forms.NumericUpDown minRequiredPasswordLengthNumericUpDown;
		private System.Windows.Forms.Label minRequiredPasswordLengthLabel;
		private System.Windows.Forms.CheckBox historyCheckBox;
		private System.Windows.Forms.Label historyLengthLabel;
		private System.Windows.Forms.TextBox validationMessageTextBox;
		private System.Windows.Forms.Label validationMessageLabel;
		private System.Windows.Forms.TextBox validationExpressionTextBox;
		private System.Windows.Forms.Label validationLabel;
		private System.Windows.Forms.CheckBox badLoginCheckBox;
		private System.Windows.Forms.CheckBox chkUnlockBlockedAccount;
		private System.Windows.Forms.Label lblAutoUnblock;
		private System.Windows.Forms.NumericUpDown AutoUnlockBlockedAccountDelayMinutes_nmUpdown;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Owns the ErrorProvider created in InitializeComponent and is disposed with the control.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// InitializeComponent must run first because every later line touches the controls it
		/// creates. The default combo index of 0 raises SelectedIndexChanged, which disables the
		/// grace-login spinner and resets its minimum and value to 0, replacing the designer
		/// default of 5.
		/// </summary>
		public PasswordPolicyControl()
		{
			InitializeComponent();

			// Set a default.
			this.graceLoginsComboBox.SelectedIndex = 0;

			// Events handlers
			this.minRequiredPasswordLengthNumericUpDown.TextChanged+= new System.EventHandler(OnTextChanged);
			this.minRequiredNonAlphanumericCharactersNumericUpDown.TextChanged+= new System.EventHandler(OnTextChanged);
			this.passwordAttemptWindowNumericUpDown.TextChanged+= new System.EventHandler(OnTextChanged);
			this.maxAgeNumericUpDown.TextChanged+= new System.EventHandler(OnTextChanged);
			this.graceLoginsAllowedNumericUpDown.TextChanged+= new System.EventHandler(OnTextChanged);
			this.consecutiveBadLoginsAllowedNumericUpDown.TextChanged+= new System.EventHandler(OnTextChanged);
			this.historyLengthUpDown.TextChanged+= new System.EventHandler(OnTextChanged);
			this.chkUnlockBlockedAccount.CheckedChanged += new System.EventHandler(this.chkUnlockBlockedAccount_CheckedChanged);
		}
		
		#endregion
		
		#region Methods
		/// <summary>
		/// Tests a pattern only by trying to build a Regex from it. An unparsable pattern throws
		/// ArgumentException, which is traced as a warning and turned into false. An empty pattern
		/// parses and returns true.
		/// </summary>
		private bool IsValidationValid(string pattern)
		{
			try
			{
				Regex regex = new Regex(pattern);
			}
			catch (ArgumentException ex)
			{
				VGTrace.TraceExceptionIf(VGTrace.TraceWarning, ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clears the error mark first so a pattern corrected since the last check loses its old
		/// indicator. On failure it sets the localized message and moves focus to the text box so
		/// the user lands on the bad entry.
		/// </summary>
		private bool ValidateValidationExpression()
		{
			this.errorProvider.SetError(this.validationExpressionTextBox, string.Empty);
			if (!this.IsValidationValid(this.validationExpressionTextBox.Text))
			{
				this.errorProvider.SetError(this.validationExpressionTextBox, SR.InvalidValidationExpression);
				this.validationExpressionTextBox.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rounds the value to a whole number before comparing it with the spinner limits.
		/// decimal.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
		/// </summary>
		private bool ValidateConsecutiveBadLogins()
		{
			this.errorProvider.SetError(this.consecutiveBadLoginsAllowedNumericUpDown, string.Empty);
			this.consecutiveBadLoginsAllowedNumericUpDown.Value = decimal.Round(this.consecutiveBadLoginsAllowedNumericUpDown.Value, 0);

			if (this.consecutiveBadLoginsAllowedNumericUpDown.Value < this.consecutiveBadLoginsAllowedNumericUpDown.Minimum &&
				this.consecutiveBadLoginsAllowedNumericUpDown.Value > this.consecutiveBadLoginsAllowedNumericUpDown.Maximum)
			{
				this.errorProvider.SetError(this.consecutiveBadLoginsAllowedNumericUpDown, 
											SR.InvalidconsecutiveBadLoginsAllowed(this.consecutiveBadLoginsAllowedNumericUpDown.Minimum,
																				  this.consecutiveBadLoginsAllowedNumericUpDown.Maximum));
				return false;
			}
			return true;
		}

		private bool ValidateGraceLogins()
		{
			return true;
		}

		private bool ValidatePasswordAttemptWindow()
		{
			this.errorProvider.SetError(this.consecutiveBadLoginsAllowedNumericUpDown, string.Empty);
			this.passwordAttemptWindowNumericUpDown.Value = decimal.Round(this.passwordAttemptWindowNumericUpDown.Value, 0);
			if (this.passwordAttemptWindowNumericUpDown.Value < this.passwordAttemptWindowNumericUpDown.Minimum &&
				this.passwordAttemptWindowNumericUpDown.Value > this.passwordAttemptWindowNumericUpDown.Maximum)
			{
				this.errorProvider.SetError(this.passwordAttemptWindowNumericUpDown,
											SR.InvalidconsecutiveBadLoginsAllowed(this.passwordAttemptWindowNumericUpDown.Minimum,
																				  this.passwordAttemptWindowNumericUpDown.Maximum));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Also runs from the spinner's ValueChanged handler. Writing the rounded value back raises
		/// ValueChanged again only if rounding changed it, so the handler does not recurse without
		/// end.
		/// </summary>
		private bool ValidateMaxAge()
		{
			this.errorProvider.SetError(this.maxAgeNumericUpDown, string.Empty);
			this.maxAgeNumericUpDown.Value = decimal.Round(this.maxAgeNumericUpDown.Value, 0);
			if (this.maxAgeNumericUpDown.Value < this.maxAgeNumericUpDown.Minimum &&
				this.maxAgeNumericUpDown.Value > this.maxAgeNumericUpDown.Maximum)
			{
				this.errorProvider.SetError(this.maxAgeNumericUpDown,
											SR.InvalidMaxAge(this.maxAgeNumericUpDown.Minimum,
															 this.maxAgeNumericUpDown.Maximum));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Called from the history spinner's ValueChanged handler and from ValidateData. The
		/// HistoryLength setter already clamps loaded values into the spinner range.
		/// </summary>
		private bool ValidateHistoryLength()
		{
			this.errorProvider.SetError(this.historyLengthUpDown, string.Empty);
			this.historyLengthUpDown.Value = decimal.Round(this.historyLengthUpDown.Value, 0);
			if (this.historyLengthUpDown.Value < this.historyLengthUpDown.Minimum &&
				this.historyLengthUpDown.Value > this.historyLengthUpDown.Maximum)
			{

				this.errorProvider.SetError(this.historyLengthUpDown,
											SR.InvalidHistoryLength(this.historyLengthUpDown.Minimum,
																	this.historyLengthUpDown.Maximum));
				return false;
			}

			return true;
		}

		#endregion
		#region Dispose 
		/// <summary>
		/// Disposes the component container, which holds the ErrorProvider, only on an explicit
		/// Dispose, then lets the base class release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls, applies localized layout and help strings, and sets the spinner
		/// limits. Maximum age, attempt window and unlock delay run from 1 to 1000, with defaults
		/// 60, 10 and 60. History starts at 1 with default 10, and bad and grace logins start at 1
		/// with default 5. Both minimum-length spinners go up to 64.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordPolicyControl));
			this.maxAgeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.historyLengthUpDown = new System.Windows.Forms.NumericUpDown();
			this.minRequiredNonAlphanumericCharactersNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.minRequiredNonAlphanumericCharactersLabel = new System.Windows.Forms.Label();
			this.minRequiredPasswordLengthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.minRequiredPasswordLengthLabel = new System.Windows.Forms.Label();
			this.historyCheckBox = new System.Windows.Forms.CheckBox();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.validationMessageTextBox = new System.Windows.Forms.TextBox();
			this.validationMessageLabel = new System.Windows.Forms.Label();
			this.validationExpressionTextBox = new System.Windows.Forms.TextBox();
			this.validationLabel = new System.Windows.Forms.Label();
			this.expirationCheckBox = new System.Windows.Forms.CheckBox();
			this.maxAgeLabel = new System.Windows.Forms.Label();
			this.historyLengthLabel = new System.Windows.Forms.Label();
			this.graceLoginsAllowedNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.graceLoginsComboBox = new System.Windows.Forms.ComboBox();
			this.graceLoginsAllowedLabel = new System.Windows.Forms.Label();
			this.graceLoginGroupBox = new System.Windows.Forms.GroupBox();
			this.graceLogonActionLabel = new System.Windows.Forms.Label();
			this.consecutiveBadLoginsAllowedNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.consecutiveBadLoginsAllowedlabel = new System.Windows.Forms.Label();
			this.passwordAttemptWindowLabel = new System.Windows.Forms.Label();
			this.passwordAttemptWindowNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.ConsecutiveBadLoginGroupBox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkUnlockBlockedAccount = new System.Windows.Forms.CheckBox();
			this.lblAutoUnblock = new System.Windows.Forms.Label();
			this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown = new System.Windows.Forms.NumericUpDown();
			this.minuteLabel = new System.Windows.Forms.Label();
			this.validationGroupBox = new System.Windows.Forms.GroupBox();
			this.badLoginCheckBox = new System.Windows.Forms.CheckBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.maxAgeNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.historyLengthUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minRequiredNonAlphanumericCharactersNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minRequiredPasswordLengthNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.graceLoginsAllowedNumericUpDown)).BeginInit();
			this.graceLoginGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.consecutiveBadLoginsAllowedNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordAttemptWindowNumericUpDown)).BeginInit();
			this.ConsecutiveBadLoginGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown)).BeginInit();
			this.validationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// maxAgeNumericUpDown
			// 
			resources.ApplyResources(this.maxAgeNumericUpDown, "maxAgeNumericUpDown");
			this.helpProvider.SetHelpString(this.maxAgeNumericUpDown, resources.GetString("maxAgeNumericUpDown.HelpString"));
			this.maxAgeNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.maxAgeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.maxAgeNumericUpDown.Name = "maxAgeNumericUpDown";
			this.helpProvider.SetShowHelp(this.maxAgeNumericUpDown, ((bool)(resources.GetObject("maxAgeNumericUpDown.ShowHelp"))));
			this.maxAgeNumericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.maxAgeNumericUpDown.ValueChanged += new System.EventHandler(this.maxAgeNumericUpDown_ValueChanged);
			this.maxAgeNumericUpDown.Validated += new System.EventHandler(this.OnNumericUpAndDownValidated);
			// 
			// historyLengthUpDown
			// 
			resources.ApplyResources(this.historyLengthUpDown, "historyLengthUpDown");
			this.helpProvider.SetHelpString(this.historyLengthUpDown, resources.GetString("historyLengthUpDown.HelpString"));
			this.historyLengthUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.historyLengthUpDown.Name = "historyLengthUpDown";
			this.helpProvider.SetShowHelp(this.historyLengthUpDown, ((bool)(resources.GetObject("historyLengthUpDown.ShowHelp"))));
			this.historyLengthUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.historyLengthUpDown.ValueChanged += new System.EventHandler(this.historyLengthUpDown_ValueChanged);
			this.historyLengthUpDown.Leave += new System.EventHandler(this.historyLengthUpDown_Leave);
			this.historyLengthUpDown.Validated += new System.EventHandler(this.OnNumericUpAndDownValidated);
			// 
			// minRequiredNonAlphanumericCharactersNumericUpDown
			// 
			this.helpProvider.SetHelpString(this.minRequiredNonAlphanumericCharactersNumericUpDown, resources.GetString("minRequiredNonAlphanumericCharactersNumericUpDown.HelpString"));
			resources.ApplyResources(this.minRequiredNonAlphanumericCharactersNumericUpDown, "minRequiredNonAlphanumericCharactersNumericUpDown");
			this.minRequiredNonAlphanumericCharactersNumericUpDown.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this.minRequiredNonAlphanumericCharactersNumericUpDown.Name = "minRequiredNonAlphanumericCharactersNumericUpDown";
			this.helpProvider.SetShowHelp(this.minRequiredNonAlphanumericCharactersNumericUpDown, ((bool)(resources.GetObject("minRequiredNonAlphanumericCharactersNumericUpDown.ShowHelp"))));
			this.minRequiredNonAlphanumericCharactersNumericUpDown.ValueChanged += new System.EventHandler(this.minRequiredNonAlphanumericCharactersNumericUpDown_ValueChanged);
			this.minRequiredNonAlphanumericCharactersNumericUpDown.Validated += new System.EventHandler(this.OnNumericUpAndDownValidated);
			// 
			// minRequiredNonAlphanumericCharactersLabel
			// 
			resources.ApplyResources(this.minRequiredNonAlphanumericCharactersLabel, "minRequiredNonAlphanumericCharactersLabel");
			this.minRequiredNonAlphanumericCharactersLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.minRequiredNonAlphanumericCharactersLabel.Name = "minRequiredNonAlphanumericCharactersLabel";
			this.helpProvider.SetShowHelp(this.minRequiredNonAlphanumericCharactersLabel, ((bool)(resources.GetObject("minRequiredNonAlphanumericCharactersLabel.ShowHelp"))));
			// 
			// minRequiredPasswordLengthNumericUpDown
			// 
			this.helpProvider.SetHelpString(this.minRequiredPasswordLengthNumericUpDown, resources.GetString("minRequiredPasswordLengthNumericUpDown.HelpString"));
			resources.ApplyResources(this.minRequiredPasswordLengthNumericUpDown, "minRequiredPasswordLengthNumericUpDown");
			this.minRequiredPasswordLengthNumericUpDown.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this.minRequiredPasswordLengthNumericUpDown.Name = "minRequiredPasswordLengthNumericUpDown";
			this.helpProvider.SetShowHelp(this.minRequiredPasswordLengthNumericUpDown, ((bool)(resources.GetObject("minRequiredPasswordLengthNumericUpDown.ShowHelp"))));
			this.minRequiredPasswordLengthNumericUpDown.ValueChanged += new System.EventHandler(this.minRequiredPasswordLengthNumericUpDown_ValueChanged);
			this.minRequiredPasswordLengthNumericUpDown.Validated += new System.EventHandler(this.OnNumericUpAndDownValidated);
			// 
			// minRequiredPasswordLengthLabel
			// 
			resources.ApplyResources(this.minRequiredPasswordLengthLabel, "minRequiredPasswordLengthLabel");
			this.minRequiredPasswordLengthLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.minRequiredPasswordLengthLabel.Name = "minRequiredPasswordLengthLabel";
			this.helpProvider.SetShowHelp(this.minRequiredPasswordLengthLabel, ((bool)(resources.GetObject("minRequiredPasswordLengthLabel.ShowHelp"))));
			// 
			// historyCheckBox
			// 
			resources.ApplyResources(this.historyCheckBox, "historyCheckBox");
			this.helpProvider.SetHelpString(this.historyCheckBox, resources.GetString("historyCheckBox.HelpString"));
			this.historyCheckBox.Name = "historyCheckBox";
			this.helpProvider.SetShowHelp(this.historyCheckBox, ((bool)(resources.GetObject("historyCheckBox.ShowHelp"))));
			this.historyCheckBox.CheckedChanged += new System.EventHandler(this.historyCheckBox_CheckedChanged);
			// 
			// validationMessageTextBox
			// 
			this.validationMessageTextBox.AcceptsReturn = true;
			this.validationMessageTextBox.AcceptsTab = true;
			resources.ApplyResources(this.validationMessageTextBox, "validationMessageTextBox");
			this.helpProvider.SetHelpString(this.validationMessageTextBox, resources.GetString("validationMessageTextBox.HelpString"));
			this.validationMessageTextBox.Name = "validationMessageTextBox";
			this.helpProvider.SetShowHelp(this.validationMessageTextBox, ((bool)(resources.GetObject("validationMessageTextBox.ShowHelp"))));
			// 
			// validationMessageLabel
			// 
			resources.ApplyResources(this.validationMessageLabel, "validationMessageLabel");
			this.validationMessageLabel.Name = "validationMessageLabel";
			this.helpProvider.SetShowHelp(this.validationMessageLabel, ((bool)(resources.GetObject("validationMessageLabel.ShowHelp"))));
			// 
			// validationExpressionTextBox
			// 
			resources.ApplyResources(this.validationExpressionTextBox, "validationExpressionTextBox");
			this.helpProvider.SetHelpString(this.validationExpressionTextBox, resources.GetString("validationExpressionTextBox.HelpString"));
			this.validationExpressionTextBox.Name = "validationExpressionTextBox";
			this.helpProvider.SetShowHelp(this.validationExpressionTextBox, ((bool)(resources.GetObject("validationExpressionTextBox.ShowHelp"))));
			// 
			// validationLabel
			// 
			resources.ApplyResources(this.validationLabel, "validationLabel");
			this.validationLabel.Name = "validationLabel";
			this.helpProvider.SetShowHelp(this.validationLabel, ((bool)(resources.GetObject("validationLabel.ShowHelp"))));
			// 
			// expirationCheckBox
			// 
			resources.ApplyResources(this.expirationCheckBox, "expirationCheckBox");
			this.helpProvider.SetHelpString(this.expirationCheckBox, resources.GetString("expirationCheckBox.HelpString"));
			this.expirationCheckBox.Name = "expirationCheckBox";
			this.helpProvider.SetShowHelp(this.expirationCheckBox, ((bool)(resources.GetObject("expirationCheckBox.ShowHelp"))));
			this.expirationCheckBox.CheckedChanged += new System.EventHandler(this.expirationCheckBox_CheckedChanged);
			// 
			// maxAgeLabel
			// 
			resources.ApplyResources(this.maxAgeLabel, "maxAgeLabel");
			this.maxAgeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.maxAgeLabel.Name = "maxAgeLabel";
			this.helpProvider.SetShowHelp(this.maxAgeLabel, ((bool)(resources.GetObject("maxAgeLabel.ShowHelp"))));
			// 
			// historyLengthLabel
			// 
			resources.ApplyResources(this.historyLengthLabel, "historyLengthLabel");
			this.historyLengthLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.historyLengthLabel.Name = "historyLengthLabel";
			this.helpProvider.SetShowHelp(this.historyLengthLabel, ((bool)(resources.GetObject("historyLengthLabel.ShowHelp"))));
			// 
			// graceLoginsAllowedNumericUpDown
			// 
			resources.ApplyResources(this.graceLoginsAllowedNumericUpDown, "graceLoginsAllowedNumericUpDown");
			this.helpProvider.SetHelpString(this.graceLoginsAllowedNumericUpDown, resources.GetString("graceLoginsAllowedNumericUpDown.HelpString"));
			this.graceLoginsAllowedNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.graceLoginsAllowedNumericUpDown.Name = "graceLoginsAllowedNumericUpDown";
			this.helpProvider.SetShowHelp(this.graceLoginsAllowedNumericUpDown, ((bool)(resources.GetObject("graceLoginsAllowedNumericUpDown.ShowHelp"))));
			this.graceLoginsAllowedNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.graceLoginsAllowedNumericUpDown.Validated += new System.EventHandler(this.OnNumericUpAndDownValidated);
			// 
			// graceLoginsComboBox
			// 
			this.graceLoginsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.graceLoginsComboBox.FormattingEnabled = true;
			this.helpProvider.SetHelpString(this.graceLoginsComboBox, resources.GetString("graceLoginsComboBox.HelpString"));
			this.graceLoginsComboBox.Items.AddRange(new object[] {
            resources.GetString("graceLoginsComboBox.Items"),
            resources.GetString("graceLoginsComboBox.Items1"),
            resources.GetString("graceLoginsComboBox.Items2")});
			resources.ApplyResources(this.graceLoginsComboBox, "graceLoginsComboBox");
			this.graceLoginsComboBox.Name = "graceLoginsComboBox";
			this.helpProvider.SetShowHelp(this.graceLoginsComboBox, ((bool)(resources.GetObject("graceLoginsComboBox.ShowHelp"))));
			this.graceLoginsComboBox.SelectedIndexChanged += new System.EventHandler(this.graceLoginsComboBox_SelectedIndexChanged);
			// 
			// graceLoginsAllowedLabel
			// 
			resources.ApplyResources(this.graceLoginsAllowedLabel, "graceLoginsAllowedLabel");
			this.graceLoginsAllowedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.graceLoginsAllowedLabel.Name = "graceLoginsAllowedLabel";
			this.helpProvider.SetShowHelp(this.graceLoginsAllowedLabel, ((bool)(resources.GetObject("graceLoginsAllowedLabel.ShowHelp"))));
			// 
			// graceLoginGroupBox
			// 
			this.graceLoginGroupBox.Controls.Add(this.graceLogonActionLabel);
			this.graceLoginGroupBox.Controls.Add(this.graceLoginsComboBox);
			this.graceLoginGroupBox.Controls.Add(this.graceLoginsAllowedNumericUpDown);
			this.graceLoginGroupBox.Controls.Add(this.graceLoginsAllowedLabel);
			resources.ApplyResources(this.graceLoginGroupBox, "graceLoginGroupBox");
			this.graceLoginGroupBox.Name = "graceLoginGroupBox";
			this.helpProvider.SetShowHelp(this.graceLoginGroupBox, ((bool)(resources.GetObject("graceLoginGroupBox.ShowHelp"))));
			this.graceLoginGroupBox.TabStop = false;
			// 
			// graceLogonActionLabel
			// 
			resources.ApplyResources(this.graceLogonActionLabel, "graceLogonActionLabel");
			this.graceLogonActionLabel.Name = "graceLogonActionLabel";
			this.helpProvider.SetShowHelp(this.graceLogonActionLabel, ((bool)(resources.GetObject("graceLogonActionLabel.ShowHelp"))));
			// 
			// consecutiveBadLoginsAllowedNumericUpDown
			// 
			resources.ApplyResources(this.consecutiveBadLoginsAllowedNumericUpDown, "consecutiveBadLoginsAllowedNumericUpDown");
			this.helpProvider.SetHelpString(this.consecutiveBadLoginsAllowedNumericUpDown, resources.GetString("consecutiveBadLoginsAllowedNumericUpDown.HelpString"));
			this.consecutiveBadLoginsAllowedNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.consecutiveBadLoginsAllowedNumericUpDown.Name = "consecutiveBadLoginsAllowedNumericUpDown";
			this.helpProvider.SetShowHelp(this.consecutiveBadLoginsAllowedNumericUpDown, ((bool)(resources.GetObject("consecutiveBadLoginsAllowedNumericUpDown.ShowHelp"))));
			this.consecutiveBadLoginsAllowedNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.consecutiveBadLoginsAllowedNumericUpDown.Validated += new System.EventHandler(this.OnNumericUpAndDownValidated);
			// 
			// consecutiveBadLoginsAllowedlabel
			// 
			resources.ApplyResources(this.consecutiveBadLoginsAllowedlabel, "consecutiveBadLoginsAllowedlabel");
			this.consecutiveBadLoginsAllowedlabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.consecutiveBadLoginsAllowedlabel.Name = "consecutiveBadLoginsAllowedlabel";
			this.helpProvider.SetShowHelp(this.consecutiveBadLoginsAllowedlabel, ((bool)(resources.GetObject("consecutiveBadLoginsAllowedlabel.ShowHelp"))));
			// 
			// passwordAttemptWindowLabel
			// 
			resources.ApplyResources(this.passwordAttemptWindowLabel, "passwordAttemptWindowLabel");
			this.passwordAttemptWindowLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider.SetHelpString(this.passwordAttemptWindowLabel, resources.GetString("passwordAttemptWindowLabel.HelpString"));
			this.passwordAttemptWindowLabel.Name = "passwordAttemptWindowLabel";
			this.helpProvider.SetShowHelp(this.passwordAttemptWindowLabel, ((bool)(resources.GetObject("passwordAttemptWindowLabel.ShowHelp"))));
			// 
			// passwordAttemptWindowNumericUpDown
			// 
			resources.ApplyResources(this.passwordAttemptWindowNumericUpDown, "passwordAttemptWindowNumericUpDown");
			this.helpProvider.SetHelpString(this.passwordAttemptWindowNumericUpDown, resources.GetString("passwordAttemptWindowNumericUpDown.HelpString"));
			this.passwordAttemptWindowNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.passwordAttemptWindowNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.passwordAttemptWindowNumericUpDown.Name = "passwordAttemptWindowNumericUpDown";
			this.helpProvider.SetShowHelp(this.passwordAttemptWindowNumericUpDown, ((bool)(resources.GetObject("passwordAttemptWindowNumericUpDown.ShowHelp"))));
			this.passwordAttemptWindowNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.passwordAttemptWindowNumericUpDown.Validated += new System.EventHandler(this.OnNumericUpAndDownValidated);
			// 
			// ConsecutiveBadLoginGroupBox
			// 
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.label1);
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.chkUnlockBlockedAccount);
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.lblAutoUnblock);
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown);
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.passwordAttemptWindowNumericUpDown);
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.minuteLabel);
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.passwordAttemptWindowLabel);
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.consecutiveBadLoginsAllowedlabel);
			this.ConsecutiveBadLoginGroupBox.Controls.Add(this.consecutiveBadLoginsAllowedNumericUpDown);
			resources.ApplyResources(this.ConsecutiveBadLoginGroupBox, "ConsecutiveBadLoginGroupBox");
			this.ConsecutiveBadLoginGroupBox.Name = "ConsecutiveBadLoginGroupBox";
			this.helpProvider.SetShowHelp(this.ConsecutiveBadLoginGroupBox, ((bool)(resources.GetObject("ConsecutiveBadLoginGroupBox.ShowHelp"))));
			this.ConsecutiveBadLoginGroupBox.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// chkUnlockBlockedAccount
			// 
			resources.ApplyResources(this.chkUnlockBlockedAccount, "chkUnlockBlockedAccount");
			this.helpProvider.SetHelpString(this.chkUnlockBlockedAccount, resources.GetString("chkUnlockBlockedAccount.HelpString"));
			this.chkUnlockBlockedAccount.Name = "chkUnlockBlockedAccount";
			this.helpProvider.SetShowHelp(this.chkUnlockBlockedAccount, ((bool)(resources.GetObject("chkUnlockBlockedAccount.ShowHelp"))));
			// 
			// lblAutoUnblock
			// 
			resources.ApplyResources(this.lblAutoUnblock, "lblAutoUnblock");
			this.lblAutoUnblock.Name = "lblAutoUnblock";
			this.helpProvider.SetShowHelp(this.lblAutoUnblock, ((bool)(resources.GetObject("lblAutoUnblock.ShowHelp"))));
			// 
			// AutoUnlockBlockedAccountDelayMinutes_nmUpdown
			// 
			resources.ApplyResources(this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown, "AutoUnlockBlockedAccountDelayMinutes_nmUpdown");
			this.helpProvider.SetHelpString(this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown, resources.GetString("AutoUnlockBlockedAccountDelayMinutes_nmUpdown.HelpString"));
			this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Name = "AutoUnlockBlockedAccountDelayMinutes_nmUpdown";
			this.helpProvider.SetShowHelp(this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown, ((bool)(resources.GetObject("AutoUnlockBlockedAccountDelayMinutes_nmUpdown.ShowHelp"))));
			this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// minuteLabel
			// 
			resources.ApplyResources(this.minuteLabel, "minuteLabel");
			this.minuteLabel.Name = "minuteLabel";
			this.helpProvider.SetShowHelp(this.minuteLabel, ((bool)(resources.GetObject("minuteLabel.ShowHelp"))));
			// 
			// validationGroupBox
			// 
			this.validationGroupBox.Controls.Add(this.maxAgeNumericUpDown);
			this.validationGroupBox.Controls.Add(this.historyLengthUpDown);
			this.validationGroupBox.Controls.Add(this.validationMessageTextBox);
			this.validationGroupBox.Controls.Add(this.validationExpressionTextBox);
			this.validationGroupBox.Controls.Add(this.minRequiredPasswordLengthNumericUpDown);
			this.validationGroupBox.Controls.Add(this.maxAgeLabel);
			this.validationGroupBox.Controls.Add(this.minRequiredNonAlphanumericCharactersNumericUpDown);
			this.validationGroupBox.Controls.Add(this.minRequiredNonAlphanumericCharactersLabel);
			this.validationGroupBox.Controls.Add(this.minRequiredPasswordLengthLabel);
			this.validationGroupBox.Controls.Add(this.historyLengthLabel);
			this.validationGroupBox.Controls.Add(this.validationMessageLabel);
			this.validationGroupBox.Controls.Add(this.validationLabel);
			this.validationGroupBox.Controls.Add(this.historyCheckBox);
			this.validationGroupBox.Controls.Add(this.expirationCheckBox);
			resources.ApplyResources(this.validationGroupBox, "validationGroupBox");
			this.validationGroupBox.Name = "validationGroupBox";
			this.helpProvider.SetShowHelp(this.validationGroupBox, ((bool)(resources.GetObject("validationGroupBox.ShowHelp"))));
			this.validationGroupBox.TabStop = false;
			// 
			// badLoginCheckBox
			// 
			resources.ApplyResources(this.badLoginCheckBox, "badLoginCheckBox");
			this.helpProvider.SetHelpString(this.badLoginCheckBox, resources.GetString("badLoginCheckBox.HelpString"));
			this.badLoginCheckBox.Name = "badLoginCheckBox";
			this.helpProvider.SetShowHelp(this.badLoginCheckBox, ((bool)(resources.GetObject("badLoginCheckBox.ShowHelp"))));
			this.badLoginCheckBox.CheckedChanged += new System.EventHandler(this.badLoginCheckBox_CheckedChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// PasswordPolicyControl
			// 
			this.Controls.Add(this.badLoginCheckBox);
			this.Controls.Add(this.validationGroupBox);
			this.Controls.Add(this.ConsecutiveBadLoginGroupBox);
			this.Controls.Add(this.graceLoginGroupBox);
			resources.ApplyResources(this, "$this");
			this.Name = "PasswordPolicyControl";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.maxAgeNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.historyLengthUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minRequiredNonAlphanumericCharactersNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minRequiredPasswordLengthNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.graceLoginsAllowedNumericUpDown)).EndInit();
			this.graceLoginGroupBox.ResumeLayout(false);
			this.graceLoginGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.consecutiveBadLoginsAllowedNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordAttemptWindowNumericUpDown)).EndInit();
			this.ConsecutiveBadLoginGroupBox.ResumeLayout(false);
			this.ConsecutiveBadLoginGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown)).EndInit();
			this.validationGroupBox.ResumeLayout(false);
			this.validationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Handles confirmation for the amount of preserved passwords.

		private void historyLengthUpDown_Leave(object sender, System.EventArgs e)
		{
			// This reads passwordPolicyData, so there is nothing to compare with until a policy has
			// been set. Lowering the history length below the stored value asks for
			// confirmation, and answering No restores the stored length.
			if (this.passwordPolicyData != null && (decimal)this.passwordPolicyData.HistoryLength > this.historyLengthUpDown.Value)
			{
				if (MessageBox.Show(string.Format(SR.PasswordHistoryPreserveConfirmation, this.historyLengthUpDown.Value.ToString()), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					// Writing the stored length back raises ValueChanged, which reruns
					// ValidateHistoryLength on the restored value.
					this.historyLengthUpDown.Value = (decimal)this.passwordPolicyData.HistoryLength;
				}
			}
		}
		#endregion
		#region Events handlers
		/// <summary>
		/// Disabling the spinner keeps its value for when the box is checked again, while the
		/// HistoryLength getter reports 0 in the meantime.
		/// </summary>
		private void historyCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			this.historyLengthUpDown.Enabled = this.historyCheckBox.Checked;
		}

		private void validationExpressionTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidateValidationExpression();
		}

		private void historyLengthUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			this.ValidateHistoryLength();
		}

		private void historyLengthUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidateHistoryLength();
		}

		/// <summary>
		/// Turning lockout off disables its spinners and the unlock box and unchecks that box,
		/// whose own handler then disables the delay spinner. Turning lockout on re-enables the
		/// unlock box but leaves it unchecked.
		/// </summary>
		private void badLoginCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			this.consecutiveBadLoginsAllowedNumericUpDown.Enabled = this.badLoginCheckBox.Checked;
			this.passwordAttemptWindowNumericUpDown.Enabled = this.badLoginCheckBox.Checked;
			this.chkUnlockBlockedAccount.Enabled = badLoginCheckBox.Checked;

			if (!this.chkUnlockBlockedAccount.Enabled)
			{
				this.chkUnlockBlockedAccount.Checked = false;
			}
		}

		private void chkUnlockBlockedAccount_CheckedChanged(object sender, System.EventArgs e)
		{
			this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Enabled = chkUnlockBlockedAccount.Checked;
		}

		private void consecutiveBadLoginsAllowedNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidateConsecutiveBadLogins();
		}

		/// <summary>
		/// With expiry off, MaxAge reports long.MaxValue whatever the spinner shows.
		/// </summary>
		private void expirationCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			this.maxAgeNumericUpDown.Enabled = this.expirationCheckBox.Checked;
		}

		private void maxAgeNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidateMaxAge();
		}

		private void graceLoginsAllowedNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidateGraceLogins();
		}

		private void passwordAttemptWindowNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidatePasswordAttemptWindow();
		}

		/// <summary>
		/// Index 1 is the only mode with a count. In that mode a value at or below 2 becomes 2 with
		/// a minimum of 2, so the GraceLoginsAllowed getter reports at least 3. The other modes
		/// drop the minimum and value to 0. Each minimum is set before its value so the value never
		/// falls below the current minimum.
		/// </summary>
		private void graceLoginsComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.graceLoginsAllowedLabel.Enabled = (this.graceLoginsComboBox.SelectedIndex == 1);
			this.graceLoginsAllowedNumericUpDown.Enabled = (this.graceLoginsComboBox.SelectedIndex == 1);
			if (this.graceLoginsAllowedLabel.Enabled)
			{
				if (this.graceLoginsAllowedNumericUpDown.Value <= 2)
				{
					this.graceLoginsAllowedNumericUpDown.Minimum = 2;
					this.graceLoginsAllowedNumericUpDown.Value = 2;
				}
			}
			else
			{
				this.graceLoginsAllowedNumericUpDown.Minimum = 0;
				this.graceLoginsAllowedNumericUpDown.Value = 0;
			}
		}

		private void OnTextChanged(object sender, System.EventArgs e)
		{
			NumericUpDown num = sender as NumericUpDown;
			if (num != null)
			{
				if (string.IsNullOrEmpty(num.Text))
				{
					return;
				}
			}
		}

		private void maxAgeNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			this.ValidateMaxAge();
		}


		private void minRequiredPasswordLengthNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void minRequiredNonAlphanumericCharactersNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Restores the text when the user has left a spinner blank. Clearing the text did not
		/// change Value, so a cleared spinner holding 60 shows 60 again.
		/// </summary>
		private void OnNumericUpAndDownValidated(object sender, System.EventArgs e)
		{
			NumericUpDown num = sender as NumericUpDown;
			if (num != null)
			{
				if (string.IsNullOrEmpty(num.Text))
				{
					num.Text = num.Value.ToString();
				}
			}
		}

		#endregion
		#region Properties
		/// <summary>
		/// Setting the pattern validates it at once, so a policy loaded with an unparsable pattern
		/// is marked as soon as SetPasswordPolicyData runs.
		/// </summary>
		private string PasswordValidation
		{
			get
			{
				return this.validationExpressionTextBox.Text;
			}

			set
			{
				this.validationExpressionTextBox.Text = value;
				this.ValidateValidationExpression();
			}
		}

		private string PasswordPolicyMessage
		{
			get
			{
				return this.validationMessageTextBox.Text;
			}

			set
			{
				this.validationMessageTextBox.Text = value;
			}
		}

		/// <summary>
		/// Zero stands for no history, read back while the box is unchecked. Other values are
		/// clamped into the spinner range, so a stored -3 shows as the minimum of 1.
		/// </summary>
		private int HistoryLength
		{
			get
			{
				if (this.historyCheckBox.Checked)
				{
					return (int)this.historyLengthUpDown.Value;
				}
				else
				{
					return 0;
				}
			}

			set
			{
				if (value == 0)
				{
					this.historyCheckBox.Checked = false;
				}
				else
				{
					this.historyCheckBox.Checked = true;
					if (value < this.historyLengthUpDown.Minimum)
					{
						this.historyLengthUpDown.Value = this.historyLengthUpDown.Minimum;
					}
					else if (value > this.historyLengthUpDown.Maximum)
					{
						this.historyLengthUpDown.Value = this.historyLengthUpDown.Maximum;
					}
					else
					{
						this.historyLengthUpDown.Value = value;
					}
				}
			}
		}

		/// <summary>
		/// int.MaxValue stands for no lockout and is reported while the box is unchecked. Other
		/// values are clamped, so a stored 0 shows as 1 and is read back as 1.
		/// </summary>
		private int ConsecutiveBadLoginsAllowed
		{
			get
			{
				if (this.badLoginCheckBox.Checked)
				{
					return (int)this.consecutiveBadLoginsAllowedNumericUpDown.Value;
				}
				else
				{
					return int.MaxValue;
				}
			}

			set
			{
				if (value == int.MaxValue)
				{
					this.badLoginCheckBox.Checked = false;
				}
				else
				{
					this.badLoginCheckBox.Checked = true;
					if (value < this.consecutiveBadLoginsAllowedNumericUpDown.Minimum)
					{
						this.consecutiveBadLoginsAllowedNumericUpDown.Value = this.consecutiveBadLoginsAllowedNumericUpDown.Minimum;
					}
					else if (value > this.consecutiveBadLoginsAllowedNumericUpDown.Maximum)
					{
						this.consecutiveBadLoginsAllowedNumericUpDown.Value = this.consecutiveBadLoginsAllowedNumericUpDown.Maximum;
					}
					else
					{
						this.consecutiveBadLoginsAllowedNumericUpDown.Value = value;
					}
				}
			}
		}

		/// <summary>
		/// Index 0 maps to int.MaxValue and index 2 maps to 0. Index 1 maps to the spinner value
		/// plus one, so a spinner showing 4 yields 5. Any other index, such as -1 with nothing
		/// selected, throws NotSupportedException.
		/// </summary>
		private int GraceLoginsAllowed
		{
			get
			{
				switch (this.graceLoginsComboBox.SelectedIndex)
				{
					case 0:
						return int.MaxValue;
					case 1:
						return (int)this.graceLoginsAllowedNumericUpDown.Value + 1;
					case 2:
						return 0;
					default:
						throw new NotSupportedException();
				}

			}

			set
			{
				// A value equal to what the controls already encode returns early, leaving the
				// spinner minimum and value untouched.
				if (value == this.GraceLoginsAllowed)
				{
					return;
				}
				else if (value == int.MaxValue)
				{
					this.graceLoginsComboBox.SelectedIndex = 0;
				}
				else if (value == 0)
				{
					this.graceLoginsComboBox.SelectedIndex = 2;
				}
				else
				{
					this.graceLoginsComboBox.SelectedIndex = 1;
					// A count is shown one lower, so a stored 5 shows as 4. This mode raises the
					// spinner minimum to 2, so for a stored 2 it is lowered to show 1 and the
					// count is saved back unchanged.
					if (value == 2)
					{
						this.graceLoginsAllowedNumericUpDown.Minimum = 1;
						this.graceLoginsAllowedNumericUpDown.Value = value - 1;
					}
					else
					{
						this.graceLoginsAllowedNumericUpDown.Value = value - 1;
					}
				}
			}
		}

		/// <summary>
		/// Expiry is held as TimeSpan ticks, with long.MaxValue meaning none. The getter turns
		/// whole days into ticks, so 60 days gives 51,840,000,000,000. The setter rounds TotalDays
		/// with halves to even, so 36 hours (1.5 days) and 60 hours (2.5 days) both show as 2, then
		/// clamps to 1 to 1000.
		/// </summary>
		private long MaxAge
		{
			get
			{
				if (this.expirationCheckBox.Checked)
				{
					TimeSpan result = new TimeSpan(Convert.ToInt32(this.maxAgeNumericUpDown.Value), 0, 0, 0);
					return result.Ticks;
				}
				else
				{
					return long.MaxValue;
				}
			}

			set
			{
				if (value == long.MaxValue)
				{
					this.expirationCheckBox.Checked = false;
				}
				else
				{
					this.expirationCheckBox.Checked = true;
					TimeSpan maxAgeAsTimeStamp = new TimeSpan(value);
					decimal maxAge = Convert.ToDecimal(Math.Round(maxAgeAsTimeStamp.TotalDays));
					if (maxAge < this.maxAgeNumericUpDown.Minimum)
					{
						this.maxAgeNumericUpDown.Value = this.maxAgeNumericUpDown.Minimum;
					}
					else if (maxAge > this.maxAgeNumericUpDown.Maximum)
					{
						this.maxAgeNumericUpDown.Value = this.maxAgeNumericUpDown.Maximum;
					}
					else
					{
						this.maxAgeNumericUpDown.Value = maxAge;
					}
				}
			}
		}

		/// <summary>
		/// These setters pass the value straight to the spinner without clamping. A value outside
		/// the spinner range, such as 65 against the maximum of 64, makes NumericUpDown.Value throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		private int MinRequiredNonAlphanumericCharacters
		{
			get
			{
				return (int)this.minRequiredNonAlphanumericCharactersNumericUpDown.Value;
			}
			set
			{
				this.minRequiredNonAlphanumericCharactersNumericUpDown.Value = value;
			}
		}

		private int MinRequiredPasswordLength
		{
			get
			{
				return (int)this.minRequiredPasswordLengthNumericUpDown.Value;
			}
			set
			{
				this.minRequiredPasswordLengthNumericUpDown.Value = value;
			}
		}

		/// <summary>
		/// The attempt window is read and written whether or not lockout is on. The setter clamps,
		/// so a stored 0 becomes 1.
		/// </summary>
		private int PasswordAttemptWindow
		{
			get
			{
				return (int)this.passwordAttemptWindowNumericUpDown.Value;
			}
			set
			{
				if (value < this.passwordAttemptWindowNumericUpDown.Minimum)
				{
					this.passwordAttemptWindowNumericUpDown.Value = this.passwordAttemptWindowNumericUpDown.Minimum;
				}
				else if (value > this.passwordAttemptWindowNumericUpDown.Maximum)
				{
					this.passwordAttemptWindowNumericUpDown.Value = this.passwordAttemptWindowNumericUpDown.Maximum;
				}
				else
				{
					this.passwordAttemptWindowNumericUpDown.Value = value;
				}
			}
		}
		
		/// <summary>
		/// Zero means automatic unlock is off and is returned while the box is unchecked. The
		/// setter checks the box only for values from 1 to 1000. Anything else, including 0,
		/// unchecks the box and resets the spinner to 60.
		/// </summary>
		private int AutoUnlockBlockedAccountAfterDelayInMins
		{
			get
			{
				if (chkUnlockBlockedAccount.Checked)
				{
					return (int)AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Value;
				}
				else
				{
					return 0;
				}
			}

			set
			{
				if (value >= AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Minimum && value <= AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Maximum)
				{
					this.chkUnlockBlockedAccount.Checked = true;
					this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Value = value;
				}
				else
				{
					this.chkUnlockBlockedAccount.Checked = false;
					this.AutoUnlockBlockedAccountDelayMinutes_nmUpdown.Value = 60;
				}
			}
		}
		#endregion
		#region Internal methods
		/// <summary>
		/// Uses the non-short-circuiting &amp; so every check runs and marks its own control even
		/// after an earlier one fails. The result is true only if all pass.
		/// </summary>
		public bool ValidateData()
		{
			return this.ValidateValidationExpression() &
				this.ValidateHistoryLength() &
				this.ValidateConsecutiveBadLogins() &
				this.ValidateGraceLogins() &
				this.ValidateMaxAge();
		}

		/// <summary>
		/// Creates a policy object only when none was set. Otherwise it overwrites the object given
		/// to SetPasswordPolicyData and returns that same instance, so the history check on leaving
		/// the spinner compares against the values just read.
		/// </summary>
		internal VGPasswordPolicyData GetPasswordPolicyData()
		{
			if (this.passwordPolicyData == null)
			{
				this.passwordPolicyData = new VGPasswordPolicyData();
			}

			this.passwordPolicyData.PasswordValidation = this.PasswordValidation;
			this.passwordPolicyData.PasswordPolicyMessage = this.PasswordPolicyMessage;
			this.passwordPolicyData.MaxAge = this.MaxAge;
			this.passwordPolicyData.HistoryLength = HistoryLength;

			this.passwordPolicyData.ConsecutiveBadLoginsAllowed = this.ConsecutiveBadLoginsAllowed;
			this.passwordPolicyData.GraceLoginsAllowed = this.GraceLoginsAllowed;
			this.passwordPolicyData.MinRequiredNonAlphanumericCharacters = this.MinRequiredNonAlphanumericCharacters;
			this.passwordPolicyData.MinRequiredPasswordLength = this.MinRequiredPasswordLength;
			this.passwordPolicyData.PasswordAttemptWindow = this.PasswordAttemptWindow;
			this.passwordPolicyData.AutoUnlockBlockedAccountAfterDelayInMinutes = this.AutoUnlockBlockedAccountAfterDelayInMins;
			return this.passwordPolicyData;
		}

		/// <summary>
		/// Stores the reference before touching controls. The unlock delay is applied after the
		/// bad-login count because unchecking the lockout box clears the unlock box through its
		/// handler. In the other order, a loaded delay could be discarded.
		/// </summary>
		internal void SetPasswordPolicyData(VGPasswordPolicyData value)
		{
			VGArgumentValidation.CheckForNullReference(value, "value");
			this.passwordPolicyData = value;
			this.PasswordValidation = value.PasswordValidation;
			this.PasswordPolicyMessage = value.PasswordPolicyMessage;
			this.MaxAge = value.MaxAge;
			this.HistoryLength = value.HistoryLength;
			this.ConsecutiveBadLoginsAllowed = value.ConsecutiveBadLoginsAllowed;
			this.GraceLoginsAllowed = value.GraceLoginsAllowed;
			this.MinRequiredNonAlphanumericCharacters = value.MinRequiredNonAlphanumericCharacters;
			this.MinRequiredPasswordLength = value.MinRequiredPasswordLength;
			this.PasswordAttemptWindow = value.PasswordAttemptWindow;
			this.AutoUnlockBlockedAccountAfterDelayInMins = value.AutoUnlockBlockedAccountAfterDelayInMinutes;
		}
		#endregion
	}
}
