/*
 * Runs a three-step key replacement wizard: enter a new key, back up all keys to a file, then
 * activate the new key. Which step is open is decided by CheckWorkflow, which reads the
 * repository's IsOperationnal, NeedToBackup and NeedToActivate flags and the runtime's permission
 * checks. The key-replacement and backup handlers call the repository and then rerun
 * CheckWorkflow. The activation handler reads the flags again itself before marking the wizard
 * finished. A separate FIPS compliance action is limited to master administrators on a connection
 * whose ConnectionType is 0, runs inside a progress window, and reports failures by status code.
 */
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Security.Common.Crypto;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption
{
	public class EncryptionEditor : VGEditor
	{
		private Talmerex.VisualGuard.Security.VGSecurityRuntime _runtime;

		private RepositoryNode _repository;

		/// <summary>
		/// Required key length in characters, set only by cboEncryptionAlgo_SelectedValueChanged:
		/// 16 for the 128-bit entry and 32 otherwise. The first fill of the combo sets
		/// SelectedIndex to 0, which raises that handler and gives 16.
		/// </summary>
		private int maxCharsForEncryption;

		/// <summary>
		/// Pixel heights that CollapsePanel and ExpandPanel give a step panel; only the step that
		/// needs action is expanded to 200.
		/// </summary>
		private int collapsedPanelHeight = 25;

		private int expandedPanelHeight = 200;

		/// <summary>
		/// These two strings are both the combo items and the values the selection handler compares
		/// against, so changing one text changes the item and its match together.
		/// </summary>
		private string str_128BitEncryptionAlgo = "128 bits";

		private string str_256BitEncryptionAlgo = "256 bits";

		private Color PanelBorderColor = Color.FromArgb(133, 145, 162);

		/// <summary>
		/// Together with LabelFontColor, this equals the designer's colors for the step labels, so
		/// the reset case in ApplyStyleForEncryptionStepsCompleted restores the look they have at
		/// startup.
		/// </summary>
		private Color LabelBackgroundColor = Color.FromArgb(190, 200, 216);

		private Color LabelBackgroundColorStepCompleted = Color.FromArgb(85, 175, 85);

		private Color LabelFontColorStepCompleted = Color.White;

		private Color LabelFontColor = Color.FromArgb(74, 86, 104);

		private System.ComponentModel.IContainer components;

		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header _header;

		private TableLayoutPanel tableLayoutPanelSettings;

		private GroupBox grpStorageInformation;

		private PictureBox pictureBox_Success;

		private PictureBox picturebox_failure;

		private TextBox txtStorageDetails;

		private TextBox txtCommunicationDetails;

		private Label lblIsOperational;

		private Label lblStorageDetails;

		private Label lblCommDetails;

		private TableLayoutPanel tblPnlSteps;

		private Panel pnlStep3;

		private PictureBox pic_step3_success;

		private Label label4;

		private Button btnActivatekey;

		private Label lblStep3;

		private Panel pnlStep1;

		private PictureBox pic_step1_success;

		private Button btnAutoGenerate;

		private Label label2;

		private Label label1;

		private Label lblRequiredChars;

		private Button btnApplyEncryption;

		private RadioButton rdobtn_StorageEncryption;

		private RadioButton rdobtn_CommEncryption;

		private ComboBox cboEncryptionAlgo;

		private Label lblChars;

		private Label label12;

		private TextBox txtEncryptionKey;

		private Label label13;

		private Label lblStep1;

		private Panel pnlStep2;

		private PictureBox pic_step2_success;

		private Label label5;

		private Button btnSelectBackuplocation;

		private TextBox txtbackupLocation;

		private Label label10;

		private Button btnCreateBackup;

		private Label lblStep2;

		private ErrorProvider errorProvider1;

		private Button btnApplyFIPSCompliance;

		private GroupBox grpFIPS;

		private Label lblFIPSDescription;

		/// <summary>
		/// InitializeComponent must run before the header and buttons are touched. The FIPS button
		/// is enabled only for the master administrator role, and the wizard state is then loaded
		/// from the repository.
		/// </summary>
		public EncryptionEditor(RepositoryNode repository)
		{
			_repository = repository;
			_runtime = repository.Runtime;
			InitializeComponent();
			_header.Title = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.EncryptionTitle;
			_header.Description = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.EncryptionDesc;
			btnApplyFIPSCompliance.Enabled = _runtime.Principal.IsInRole(Talmerex.VisualGuard.Security.Role.VGRoleId.MasterAdministratorRole.RoleId);
			InitializeEncrytionProcedure();
		}

		/// <summary>
		/// Overridden to reset the whole wizard, so a refresh clears any typed key and backup path
		/// before the state is read again.
		/// </summary>
		public override void Refresh()
		{
			InitializeEncrytionProcedure();
		}

		private void CollapsePanel(Panel pnl)
		{
			pnl.Height = collapsedPanelHeight;
		}

		private void ExpandPanel(Panel pnl)
		{
			pnl.Height = expandedPanelHeight;
		}

		/// <summary>
		/// A caller that already holds a VGCryptoInfo can pass it to skip a repository read; null
		/// fetches fresh data. Exactly one of the two status icons ends up visible.
		/// </summary>
		private void RefreshCryptoInformation(VGCryptoInfo cryptoInfo = null)
		{
			VGCryptoInfo vGCryptoInfo = cryptoInfo;
			if (cryptoInfo == null)
			{
				vGCryptoInfo = _runtime.Repository.GetCryptographyInfo();
			}
			txtCommunicationDetails.Text = vGCryptoInfo.CommunicationDetails;
			txtStorageDetails.Text = vGCryptoInfo.StorageDetails;
			if (vGCryptoInfo.IsOperationnal)
			{
				pictureBox_Success.Visible = true;
				picturebox_failure.Visible = false;
			}
			else
			{
				picturebox_failure.Visible = true;
				pictureBox_Success.Visible = false;
			}
		}

		/// <summary>
		/// Styles are cumulative: step n marks steps 1 through n as completed. Any other value,
		/// including the 0 used by callers, resets all three. Cases 1 to 3 only set styles and
		/// never clear them, so a lower count after a higher one leaves the higher steps marked
		/// unless 0 is applied first.
		/// </summary>
		private void ApplyStyleForEncryptionStepsCompleted(int step)
		{
			switch (step)
			{
				case 1:
					pic_step1_success.Visible = true;
					pic_step1_success.BackColor = LabelBackgroundColorStepCompleted;
					lblStep1.BackColor = LabelBackgroundColorStepCompleted;
					lblStep1.ForeColor = LabelFontColorStepCompleted;
					break;
				case 2:
					pic_step1_success.Visible = true;
					pic_step1_success.BackColor = LabelBackgroundColorStepCompleted;
					pic_step2_success.Visible = true;
					pic_step2_success.BackColor = LabelBackgroundColorStepCompleted;
					lblStep1.BackColor = LabelBackgroundColorStepCompleted;
					lblStep1.ForeColor = LabelFontColorStepCompleted;
					lblStep2.BackColor = LabelBackgroundColorStepCompleted;
					lblStep2.ForeColor = LabelFontColorStepCompleted;
					break;
				case 3:
					pic_step1_success.Visible = true;
					pic_step1_success.BackColor = LabelBackgroundColorStepCompleted;
					pic_step2_success.Visible = true;
					pic_step2_success.BackColor = LabelBackgroundColorStepCompleted;
					pic_step3_success.Visible = true;
					pic_step3_success.BackColor = LabelBackgroundColorStepCompleted;
					lblStep1.BackColor = LabelBackgroundColorStepCompleted;
					lblStep1.ForeColor = LabelFontColorStepCompleted;
					lblStep2.BackColor = LabelBackgroundColorStepCompleted;
					lblStep2.ForeColor = LabelFontColorStepCompleted;
					lblStep3.BackColor = LabelBackgroundColorStepCompleted;
					lblStep3.ForeColor = LabelFontColorStepCompleted;
					break;
				default:
					lblStep1.BackColor = LabelBackgroundColor;
					lblStep2.BackColor = LabelBackgroundColor;
					lblStep3.BackColor = LabelBackgroundColor;
					lblStep1.ForeColor = LabelFontColor;
					lblStep2.ForeColor = LabelFontColor;
					lblStep3.ForeColor = LabelFontColor;
					pic_step1_success.Visible = false;
					pic_step2_success.Visible = false;
					pic_step3_success.Visible = false;
					break;
			}
		}

		/// <summary>
		/// Resets every step to its uncompleted look and clears the inputs, then collapses all
		/// panels so that CheckWorkflow can expand the single step that applies.
		/// </summary>
		private void InitializeEncrytionProcedure()
		{
			pnlStep1.ForeColor = LabelFontColor;
			pnlStep2.ForeColor = LabelFontColor;
			pnlStep3.ForeColor = LabelFontColor;
			ApplyStyleForEncryptionStepsCompleted(0);
			// Chained assignment: all three step icons get the default label background.
			pic_step1_success.BackColor = (pic_step2_success.BackColor = (pic_step3_success.BackColor = LabelBackgroundColor));
			pic_step1_success.Visible = false;
			pic_step2_success.Visible = false;
			pic_step3_success.Visible = false;
			txtbackupLocation.Text = string.Empty;
			txtEncryptionKey.Text = string.Empty;
			// The combo is filled only once, so later refreshes keep the algorithm the user chose
			// and the key length that goes with it.
			if (cboEncryptionAlgo.Items.Count == 0)
			{
				cboEncryptionAlgo.Items.Add(str_128BitEncryptionAlgo);
				cboEncryptionAlgo.Items.Add(str_256BitEncryptionAlgo);
				cboEncryptionAlgo.SelectedIndex = 0;
			}
			RefreshCryptoInformation();
			CollapsePanel(pnlStep1);
			CollapsePanel(pnlStep2);
			CollapsePanel(pnlStep3);
			CheckWorkflow();
		}

		/// <summary>
		/// Maps repository state to a wizard step. In a typical run, operational with nothing
		/// pending opens step 1. After a key is replaced, NeedToBackup opens step 2. After the
		/// backup, NeedToActivate opens step 3. If the repository is not operational, or no branch
		/// matches, no panel is expanded. Callers here ignore the return value.
		/// </summary>
		private VGCryptoInfo CheckWorkflow()
		{
			VGCryptoInfo cryptographyInfo = _runtime.Repository.GetCryptographyInfo();
			bool canReplaceStorageKey = _runtime.Administration.CanReplaceStorageKey();
			bool canReplaceCommunicationKey = _runtime.Administration.CanReplaceCommunicationKey();
			bool canBackupEncryptionKey = _runtime.Administration.CanBackupEncryptionKey();
			bool canActivateKey = _runtime.Administration.CanActivateKey();
			if ((canReplaceCommunicationKey || canReplaceStorageKey) && cryptographyInfo.IsOperationnal && !cryptographyInfo.NeedToBackup && !cryptographyInfo.NeedToActivate)
			{
				ExpandPanel(pnlStep1);
				// The radio buttons are only enabled here, never disabled; any other enabled state
				// comes from the designer resources.
				if (canReplaceCommunicationKey)
				{
					rdobtn_CommEncryption.Enabled = true;
				}
				if (canReplaceStorageKey)
				{
					rdobtn_StorageEncryption.Enabled = true;
				}
				CollapsePanel(pnlStep2);
				CollapsePanel(pnlStep3);
				ApplyStyleForEncryptionStepsCompleted(0);
				return cryptographyInfo;
			}
			if (canBackupEncryptionKey && cryptographyInfo.IsOperationnal && cryptographyInfo.NeedToBackup && !cryptographyInfo.NeedToActivate)
			{
				ExpandPanel(pnlStep2);
				CollapsePanel(pnlStep1);
				CollapsePanel(pnlStep3);
				ApplyStyleForEncryptionStepsCompleted(1);
				return cryptographyInfo;
			}
			// The fully done branch below is reached only when the user can replace neither key;
			// otherwise the first branch already matched the same flags and opened step 1.
			if (canActivateKey)
			{
				if (cryptographyInfo.IsOperationnal && !cryptographyInfo.NeedToBackup && cryptographyInfo.NeedToActivate)
				{
					ExpandPanel(pnlStep3);
					CollapsePanel(pnlStep1);
					CollapsePanel(pnlStep2);
					pic_step1_success.Visible = true;
					pic_step2_success.Visible = true;
					ApplyStyleForEncryptionStepsCompleted(2);
					return cryptographyInfo;
				}
				if (cryptographyInfo.IsOperationnal && !cryptographyInfo.NeedToBackup && !cryptographyInfo.NeedToActivate)
				{
					pic_step3_success.Visible = true;
					CollapsePanel(pnlStep3);
					CollapsePanel(pnlStep1);
					CollapsePanel(pnlStep2);
					ApplyStyleForEncryptionStepsCompleted(3);
					return cryptographyInfo;
				}
			}
			return cryptographyInfo;
		}

		/// <summary>
		/// Insetting by half the pen width keeps the pen's stroke inside the client area. With
		/// thickness 1 the offset is 0 and the width is ClientSize.Width - 1, so the right edge
		/// falls on the last pixel column.
		/// </summary>
		private void DrawBorderForLabelOnPaintEvent(int thickness, Color color, Label labelControl, PaintEventArgs e)
		{
			int offset = thickness / 2;
			using (Pen pen = new Pen(color, thickness))
			{
				e.Graphics.DrawRectangle(pen, new Rectangle(offset, offset, labelControl.ClientSize.Width - thickness, labelControl.ClientSize.Height - thickness));
			}
		}

		private void DrawBorderForPanelOnPaintEvent(int thickness, Color color, Panel pnlControl, PaintEventArgs e)
		{
			int offset = thickness / 2;
			using (Pen pen = new Pen(color, thickness))
			{
				e.Graphics.DrawRectangle(pen, new Rectangle(offset, offset, pnlControl.ClientSize.Width - thickness, pnlControl.ClientSize.Height - thickness));
			}
		}

		/// <summary>
		/// Each of these paint handlers draws a one-pixel border in PanelBorderColor around its
		/// step label or step panel.
		/// </summary>
		private void label1_Paint(object sender, PaintEventArgs e)
		{
			DrawBorderForLabelOnPaintEvent(1, PanelBorderColor, lblStep1, e);
		}

		private void label3_Paint(object sender, PaintEventArgs e)
		{
			DrawBorderForLabelOnPaintEvent(1, PanelBorderColor, lblStep3, e);
		}

		private void label2_Paint(object sender, PaintEventArgs e)
		{
			DrawBorderForLabelOnPaintEvent(1, PanelBorderColor, lblStep2, e);
		}

		private void pnlStep1_Paint(object sender, PaintEventArgs e)
		{
			DrawBorderForPanelOnPaintEvent(1, PanelBorderColor, pnlStep1, e);
		}

		private void pnlStep2_Paint(object sender, PaintEventArgs e)
		{
			DrawBorderForPanelOnPaintEvent(1, PanelBorderColor, pnlStep2, e);
		}

		private void pnlStep3_Paint(object sender, PaintEventArgs e)
		{
			DrawBorderForPanelOnPaintEvent(1, PanelBorderColor, pnlStep3, e);
		}

		/// <summary>
		/// A key of the wrong length only moves focus back to the text box; the Leave handler has
		/// already shown why. The key is passed as the UTF-8 bytes of the text. The storage radio
		/// button picks the storage key, and anything else picks the communication key.
		/// </summary>
		private void btnApplyEncryption_Click(object sender, EventArgs e)
		{
			try
			{
				if (txtEncryptionKey.TextLength != maxCharsForEncryption)
				{
					txtEncryptionKey.Select();
					return;
				}
				byte[] bytes = Encoding.UTF8.GetBytes(txtEncryptionKey.Text);
				if (rdobtn_StorageEncryption.Checked)
				{
					_runtime.Repository.ReplaceStorageCryptography(bytes);
				}
				else
				{
					_runtime.Repository.ReplaceCommunicationCryptography(bytes);
				}
				// If the repository now reports NeedToBackup, this moves the wizard to step 2 with
				// step 1 marked as done.
				CheckWorkflow();
			}
			catch (Exception ex)
			{
				// A failure leaves the wizard where it was and only shows the exception message.
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Wired to SelectedIndexChanged. lblRequiredChars.Text is used as a format string whose
		/// first placeholder receives the count; for example, the 256-bit entry puts 32 into it.
		/// </summary>
		private void cboEncryptionAlgo_SelectedValueChanged(object sender, EventArgs e)
		{
			if (str_128BitEncryptionAlgo == Convert.ToString(cboEncryptionAlgo.SelectedItem))
			{
				maxCharsForEncryption = 16;
			}
			else
			{
				maxCharsForEncryption = 32;
			}
			// MaxLength limits typing only; text assigned from code, such as a generated key, is
			// not cut by it.
			txtEncryptionKey.MaxLength = maxCharsForEncryption;
			lblChars.Text = string.Format(lblRequiredChars.Text, maxCharsForEncryption.ToString());
		}

		/// <summary>
		/// Whitespace-only input counts as empty. Otherwise the length must match exactly: 15
		/// characters when 16 are required shows the length message filled with 16.
		/// </summary>
		private void txtEncryptionKey_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtEncryptionKey.Text.Trim()))
			{
				string encryptionKeyRequired = SR.EncryptionKeyRequired;
				errorProvider1.SetError(txtEncryptionKey, encryptionKeyRequired);
			}
			else if (txtEncryptionKey.TextLength != maxCharsForEncryption)
			{
				errorProvider1.SetError(txtEncryptionKey, string.Format(SR.EncryptionKeyLenghtConstraint, maxCharsForEncryption.ToString()));
			}
			else
			{
				errorProvider1.Clear();
			}
		}

		/// <summary>
		/// Only records the chosen path in the text box; nothing is written until Create Backup is
		/// clicked.
		/// </summary>
		private void btnSelectBackuplocation_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Title = SR.EncryptionRecoverySaveTitle;
				saveFileDialog.Filter = "VG Encryption backup|*.vgebkp";
				saveFileDialog.CheckPathExists = true;
				saveFileDialog.CheckFileExists = false;
				saveFileDialog.AddExtension = true;
				saveFileDialog.DefaultExt = ".vgebkp";
				saveFileDialog.OverwritePrompt = true;
				saveFileDialog.FileName = "VGEncryptionBackup";
				saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
				if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					txtbackupLocation.Text = saveFileDialog.FileName;
				}
			}
		}

		private void btnCreateBackup_Click(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(txtbackupLocation.Text.Trim()))
				{
					MessageBox.Show(SR.PleaseProvideEncryptionBackupLocation, SR.EncryptionKeyBackup, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtbackupLocation.Focus();
					return;
				}
				// A bare file name has an empty directory part, which Directory.Exists rejects, so
				// a full path is required.
				if (!Directory.Exists(Path.GetDirectoryName(txtbackupLocation.Text.Trim())))
				{
					MessageBox.Show(SR.InvalidBackupLocation, SR.EncryptionKeyBackup, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtbackupLocation.Focus();
					return;
				}
				byte[] allKeysBackup = _runtime.Repository.GetAllKeysBackup();
				// File.WriteAllBytes replaces any existing file; the save dialog's overwrite
				// prompt is the only warning.
				File.WriteAllBytes(txtbackupLocation.Text, allKeysBackup);
				// If the repository now reports NeedToActivate, this opens step 3.
				CheckWorkflow();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The confirmation form must return OK before ActiveStorageCryptography is called. The
		/// step styles change only if the repository then reports that nothing is pending.
		/// </summary>
		private void btnActivatekey_Click_1(object sender, EventArgs e)
		{
			try
			{
				using (Talmerex.VisualGuard.Common.UI.Nodes.DeleteNodeConfirmationForm deleteNodeConfirmationForm = new Talmerex.VisualGuard.Common.UI.Nodes.DeleteNodeConfirmationForm())
				{
					deleteNodeConfirmationForm.Text = SR.ActivateEncryptionKey;
					deleteNodeConfirmationForm.WarningMessage = SR.EncryptionActivationConfirmation;
					if (deleteNodeConfirmationForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
				}
				_runtime.Repository.ActiveStorageCryptography();
				VGCryptoInfo cryptographyInfo = _runtime.Repository.GetCryptographyInfo();
				if (cryptographyInfo.IsOperationnal && !cryptographyInfo.NeedToBackup && !cryptographyInfo.NeedToActivate)
				{
					CollapsePanel(pnlStep3);
					CollapsePanel(pnlStep1);
					CollapsePanel(pnlStep2);
					ApplyStyleForEncryptionStepsCompleted(3);
					MessageBox.Show(SR.EncryptionActivatedSuccessfully, SR.ActivateEncryptionKey, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// Runs after the success message has been shown, so the user sees the message
					// before the repository node is disconnected.
					_repository.DisconnectRepository();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnAutoGenerate_Click(object sender, EventArgs e)
		{
			// Asks the generator for the current required length, which is 16 or 32 depending on
			// the selected algorithm.
			txtEncryptionKey.Text = CommonUIHelper.CommonUIHelperFunctions.AutoGeneratePassword(maxCharsForEncryption);
		}

		/// <summary>
		/// The role is checked again at click time, even though the constructor already set the
		/// button's enabled state. Two confirmations are required: a Yes/No box and then the
		/// confirmation form. The wait cursor stays on for the whole operation.
		/// </summary>
		private void btnApplyFIPSCompliance_Click(object sender, EventArgs e)
		{
			try
			{
				if (!_runtime.Principal.IsInRole(Talmerex.VisualGuard.Security.Role.VGRoleId.MasterAdministratorRole.RoleId))
				{
					return;
				}
				// Only ConnectionType 0 proceeds; any other value shows the warning and stops.
				if (_runtime.ConnectionType != 0)
				{
					MessageBox.Show("This connection is Offline or Remote connection, The console can't make the FIPS Compliance Changes for this type of connection.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				if (MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.AreYouSureApplyFIPSConfirmationText, Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.ApplyFIPSConfirmationBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
				{
					return;
				}
				using (new Talmerex.VisualGuard.Common.UI.WaitCursor())
				{
					VGRepositoryManager RepositoryManager = new VGRepositoryManager(_runtime.RepositoryData);
					if (new Talmerex.VisualGuard.Common.UI.Nodes.DeleteNodeConfirmationForm
					{
						Text = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.ApplyFIPSConfirmationBoxCaption,
						WarningMessage = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.ApplyFIPSConfirmationBoxMessage
					}.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					// The compliance work runs inside the progress window, which keeps any
					// exception in its Exception property instead of throwing it here.
					Action action = delegate
					{
						RepositoryManager.ApplyFIPSComplianceChanges();
					};
					using (Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ProgressWindow progressWindow = new Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ProgressWindow(RepositoryManager.ProgressReporter, action))
					{
						progressWindow.ShowDialog();
						if (progressWindow.Exception != null)
						{
							if (progressWindow.Exception is Talmerex.VisualGuard.Security.Membership.VGFIPSComplianceException)
							{
								Talmerex.VisualGuard.Security.Membership.VGFIPSComplianceException vGFIPSComplianceException = (Talmerex.VisualGuard.Security.Membership.VGFIPSComplianceException)progressWindow.Exception;
								// Status codes not listed in this switch end without any message.
								switch (vGFIPSComplianceException.StatusCode)
								{
									case Talmerex.VisualGuard.Security.Membership.VGFIPSComplianceStatusCodes.BackupCryptographyCommFailure:
										MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.FIPSCommException, btnApplyFIPSCompliance.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
										break;
									case Talmerex.VisualGuard.Security.Membership.VGFIPSComplianceStatusCodes.ActiveCommKeyFailure:
										MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.FIPSStorageException, btnApplyFIPSCompliance.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
										break;
									case Talmerex.VisualGuard.Security.Membership.VGFIPSComplianceStatusCodes.HealtTestFailure:
										{
											Exception exception = vGFIPSComplianceException;
											UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(exception, exHaveBeenSentFromRepository: true);
											unhandledExceptionForm.AllowsToQuit = true;
											unhandledExceptionForm.ShowDialog();
											break;
										}
								}
							}
							else
							{
								Exception exception2 = progressWindow.Exception;
								UnhandledExceptionForm unhandledExceptionForm2 = new UnhandledExceptionForm(exception2, exHaveBeenSentFromRepository: true);
								unhandledExceptionForm2.AllowsToQuit = true;
								unhandledExceptionForm2.ShowDialog();
							}
						}
						else
						{
							MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles.EncryptionResources.FIPSAppliedSuccessfully, btnApplyFIPSCompliance.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Catches failures outside the progress window, such as creating the repository
				// manager, and shows them in the same exception form.
				UnhandledExceptionForm unhandledExceptionForm3 = new UnhandledExceptionForm(ex, exHaveBeenSentFromRepository: true);
				unhandledExceptionForm3.AllowsToQuit = true;
				unhandledExceptionForm3.ShowDialog();
			}
		}

		/// <summary>
		/// The components container owns errorProvider1, so disposing it here releases the error
		/// provider as well.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout, with most text, sizes and positions taken from resources. It also
		/// wires the event handlers; for example, the combo's SelectedIndexChanged is connected to
		/// cboEncryptionAlgo_SelectedValueChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.EncryptionEditor));
			this.tableLayoutPanelSettings = new System.Windows.Forms.TableLayoutPanel();
			this.grpStorageInformation = new System.Windows.Forms.GroupBox();
			this.grpFIPS = new System.Windows.Forms.GroupBox();
			this.lblFIPSDescription = new System.Windows.Forms.Label();
			this.btnApplyFIPSCompliance = new System.Windows.Forms.Button();
			this.pictureBox_Success = new System.Windows.Forms.PictureBox();
			this.picturebox_failure = new System.Windows.Forms.PictureBox();
			this.txtStorageDetails = new System.Windows.Forms.TextBox();
			this.txtCommunicationDetails = new System.Windows.Forms.TextBox();
			this.lblIsOperational = new System.Windows.Forms.Label();
			this.lblStorageDetails = new System.Windows.Forms.Label();
			this.lblCommDetails = new System.Windows.Forms.Label();
			this.tblPnlSteps = new System.Windows.Forms.TableLayoutPanel();
			this.pnlStep3 = new System.Windows.Forms.Panel();
			this.pic_step3_success = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnActivatekey = new System.Windows.Forms.Button();
			this.lblStep3 = new System.Windows.Forms.Label();
			this.pnlStep1 = new System.Windows.Forms.Panel();
			this.pic_step1_success = new System.Windows.Forms.PictureBox();
			this.btnAutoGenerate = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblRequiredChars = new System.Windows.Forms.Label();
			this.btnApplyEncryption = new System.Windows.Forms.Button();
			this.rdobtn_StorageEncryption = new System.Windows.Forms.RadioButton();
			this.rdobtn_CommEncryption = new System.Windows.Forms.RadioButton();
			this.cboEncryptionAlgo = new System.Windows.Forms.ComboBox();
			this.lblChars = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txtEncryptionKey = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.lblStep1 = new System.Windows.Forms.Label();
			this.pnlStep2 = new System.Windows.Forms.Panel();
			this.pic_step2_success = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSelectBackuplocation = new System.Windows.Forms.Button();
			this.txtbackupLocation = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.btnCreateBackup = new System.Windows.Forms.Button();
			this.lblStep2 = new System.Windows.Forms.Label();
			this._header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.tableLayoutPanelSettings.SuspendLayout();
			this.grpStorageInformation.SuspendLayout();
			this.grpFIPS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Success)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picturebox_failure)).BeginInit();
			this.tblPnlSteps.SuspendLayout();
			this.pnlStep3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_step3_success)).BeginInit();
			this.pnlStep1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_step1_success)).BeginInit();
			this.pnlStep2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_step2_success)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			this.tableLayoutPanelSettings.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.tableLayoutPanelSettings, "tableLayoutPanelSettings");
			this.tableLayoutPanelSettings.Controls.Add(this.grpStorageInformation, 0, 0);
			this.tableLayoutPanelSettings.Controls.Add(this.tblPnlSteps, 0, 1);
			this.tableLayoutPanelSettings.Name = "tableLayoutPanelSettings";
			this.grpStorageInformation.Controls.Add(this.grpFIPS);
			this.grpStorageInformation.Controls.Add(this.pictureBox_Success);
			this.grpStorageInformation.Controls.Add(this.picturebox_failure);
			this.grpStorageInformation.Controls.Add(this.txtStorageDetails);
			this.grpStorageInformation.Controls.Add(this.txtCommunicationDetails);
			this.grpStorageInformation.Controls.Add(this.lblIsOperational);
			this.grpStorageInformation.Controls.Add(this.lblStorageDetails);
			this.grpStorageInformation.Controls.Add(this.lblCommDetails);
			resources.ApplyResources(this.grpStorageInformation, "grpStorageInformation");
			this.grpStorageInformation.Name = "grpStorageInformation";
			this.grpStorageInformation.TabStop = false;
			this.grpFIPS.Controls.Add(this.lblFIPSDescription);
			this.grpFIPS.Controls.Add(this.btnApplyFIPSCompliance);
			resources.ApplyResources(this.grpFIPS, "grpFIPS");
			this.grpFIPS.Name = "grpFIPS";
			this.grpFIPS.TabStop = false;
			resources.ApplyResources(this.lblFIPSDescription, "lblFIPSDescription");
			this.lblFIPSDescription.Name = "lblFIPSDescription";
			resources.ApplyResources(this.btnApplyFIPSCompliance, "btnApplyFIPSCompliance");
			this.btnApplyFIPSCompliance.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ImageResource.FIPS;
			this.btnApplyFIPSCompliance.Name = "btnApplyFIPSCompliance";
			this.btnApplyFIPSCompliance.UseVisualStyleBackColor = true;
			this.btnApplyFIPSCompliance.Click += new System.EventHandler(btnApplyFIPSCompliance_Click);
			this.pictureBox_Success.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ImageResource.Accept;
			resources.ApplyResources(this.pictureBox_Success, "pictureBox_Success");
			this.pictureBox_Success.Name = "pictureBox_Success";
			this.pictureBox_Success.TabStop = false;
			this.picturebox_failure.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ImageResource.setup_delete_item;
			resources.ApplyResources(this.picturebox_failure, "picturebox_failure");
			this.picturebox_failure.Name = "picturebox_failure";
			this.picturebox_failure.TabStop = false;
			this.txtStorageDetails.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtStorageDetails, "txtStorageDetails");
			this.txtStorageDetails.Name = "txtStorageDetails";
			this.txtStorageDetails.ReadOnly = true;
			this.txtCommunicationDetails.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtCommunicationDetails, "txtCommunicationDetails");
			this.txtCommunicationDetails.Name = "txtCommunicationDetails";
			this.txtCommunicationDetails.ReadOnly = true;
			resources.ApplyResources(this.lblIsOperational, "lblIsOperational");
			this.lblIsOperational.Name = "lblIsOperational";
			resources.ApplyResources(this.lblStorageDetails, "lblStorageDetails");
			this.lblStorageDetails.Name = "lblStorageDetails";
			resources.ApplyResources(this.lblCommDetails, "lblCommDetails");
			this.lblCommDetails.Name = "lblCommDetails";
			resources.ApplyResources(this.tblPnlSteps, "tblPnlSteps");
			this.tblPnlSteps.Controls.Add(this.pnlStep3, 0, 2);
			this.tblPnlSteps.Controls.Add(this.pnlStep1, 0, 0);
			this.tblPnlSteps.Controls.Add(this.pnlStep2, 0, 1);
			this.tblPnlSteps.Name = "tblPnlSteps";
			this.pnlStep3.Controls.Add(this.pic_step3_success);
			this.pnlStep3.Controls.Add(this.label4);
			this.pnlStep3.Controls.Add(this.btnActivatekey);
			this.pnlStep3.Controls.Add(this.lblStep3);
			resources.ApplyResources(this.pnlStep3, "pnlStep3");
			this.pnlStep3.Name = "pnlStep3";
			this.pic_step3_success.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ImageResource.check2;
			resources.ApplyResources(this.pic_step3_success, "pic_step3_success");
			this.pic_step3_success.Name = "pic_step3_success";
			this.pic_step3_success.TabStop = false;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.btnActivatekey, "btnActivatekey");
			this.btnActivatekey.Name = "btnActivatekey";
			this.btnActivatekey.UseVisualStyleBackColor = true;
			this.btnActivatekey.Click += new System.EventHandler(btnActivatekey_Click_1);
			this.lblStep3.BackColor = System.Drawing.Color.FromArgb(190, 200, 216);
			resources.ApplyResources(this.lblStep3, "lblStep3");
			this.lblStep3.ForeColor = System.Drawing.Color.FromArgb(74, 86, 104);
			this.lblStep3.Name = "lblStep3";
			this.pnlStep1.Controls.Add(this.pic_step1_success);
			this.pnlStep1.Controls.Add(this.btnAutoGenerate);
			this.pnlStep1.Controls.Add(this.label2);
			this.pnlStep1.Controls.Add(this.label1);
			this.pnlStep1.Controls.Add(this.lblRequiredChars);
			this.pnlStep1.Controls.Add(this.btnApplyEncryption);
			this.pnlStep1.Controls.Add(this.rdobtn_StorageEncryption);
			this.pnlStep1.Controls.Add(this.rdobtn_CommEncryption);
			this.pnlStep1.Controls.Add(this.cboEncryptionAlgo);
			this.pnlStep1.Controls.Add(this.lblChars);
			this.pnlStep1.Controls.Add(this.label12);
			this.pnlStep1.Controls.Add(this.txtEncryptionKey);
			this.pnlStep1.Controls.Add(this.label13);
			this.pnlStep1.Controls.Add(this.lblStep1);
			resources.ApplyResources(this.pnlStep1, "pnlStep1");
			this.pnlStep1.Name = "pnlStep1";
			this.pic_step1_success.BackColor = System.Drawing.Color.Transparent;
			this.pic_step1_success.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ImageResource.check2;
			resources.ApplyResources(this.pic_step1_success, "pic_step1_success");
			this.pic_step1_success.Name = "pic_step1_success";
			this.pic_step1_success.TabStop = false;
			resources.ApplyResources(this.btnAutoGenerate, "btnAutoGenerate");
			this.btnAutoGenerate.Name = "btnAutoGenerate";
			this.btnAutoGenerate.UseVisualStyleBackColor = true;
			this.btnAutoGenerate.Click += new System.EventHandler(btnAutoGenerate_Click);
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.lblRequiredChars, "lblRequiredChars");
			this.lblRequiredChars.Name = "lblRequiredChars";
			resources.ApplyResources(this.btnApplyEncryption, "btnApplyEncryption");
			this.btnApplyEncryption.Name = "btnApplyEncryption";
			this.btnApplyEncryption.UseVisualStyleBackColor = true;
			this.btnApplyEncryption.Click += new System.EventHandler(btnApplyEncryption_Click);
			resources.ApplyResources(this.rdobtn_StorageEncryption, "rdobtn_StorageEncryption");
			this.rdobtn_StorageEncryption.Checked = true;
			this.rdobtn_StorageEncryption.Name = "rdobtn_StorageEncryption";
			this.rdobtn_StorageEncryption.TabStop = true;
			this.rdobtn_StorageEncryption.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.rdobtn_CommEncryption, "rdobtn_CommEncryption");
			this.rdobtn_CommEncryption.Name = "rdobtn_CommEncryption";
			this.rdobtn_CommEncryption.UseVisualStyleBackColor = true;
			this.cboEncryptionAlgo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEncryptionAlgo.FormattingEnabled = true;
			resources.ApplyResources(this.cboEncryptionAlgo, "cboEncryptionAlgo");
			this.cboEncryptionAlgo.Name = "cboEncryptionAlgo";
			this.cboEncryptionAlgo.SelectedIndexChanged += new System.EventHandler(cboEncryptionAlgo_SelectedValueChanged);
			resources.ApplyResources(this.lblChars, "lblChars");
			this.lblChars.Name = "lblChars";
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			resources.ApplyResources(this.txtEncryptionKey, "txtEncryptionKey");
			this.txtEncryptionKey.Name = "txtEncryptionKey";
			this.txtEncryptionKey.Leave += new System.EventHandler(txtEncryptionKey_Leave);
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			this.lblStep1.BackColor = System.Drawing.Color.FromArgb(190, 200, 216);
			resources.ApplyResources(this.lblStep1, "lblStep1");
			this.lblStep1.ForeColor = System.Drawing.Color.FromArgb(74, 86, 104);
			this.lblStep1.Name = "lblStep1";
			this.pnlStep2.Controls.Add(this.pic_step2_success);
			this.pnlStep2.Controls.Add(this.label5);
			this.pnlStep2.Controls.Add(this.btnSelectBackuplocation);
			this.pnlStep2.Controls.Add(this.txtbackupLocation);
			this.pnlStep2.Controls.Add(this.label10);
			this.pnlStep2.Controls.Add(this.btnCreateBackup);
			this.pnlStep2.Controls.Add(this.lblStep2);
			resources.ApplyResources(this.pnlStep2, "pnlStep2");
			this.pnlStep2.Name = "pnlStep2";
			this.pic_step2_success.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ImageResource.check2;
			resources.ApplyResources(this.pic_step2_success, "pic_step2_success");
			this.pic_step2_success.Name = "pic_step2_success";
			this.pic_step2_success.TabStop = false;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			resources.ApplyResources(this.btnSelectBackuplocation, "btnSelectBackuplocation");
			this.btnSelectBackuplocation.Name = "btnSelectBackuplocation";
			this.btnSelectBackuplocation.UseVisualStyleBackColor = true;
			this.btnSelectBackuplocation.Click += new System.EventHandler(btnSelectBackuplocation_Click);
			resources.ApplyResources(this.txtbackupLocation, "txtbackupLocation");
			this.txtbackupLocation.Name = "txtbackupLocation";
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			resources.ApplyResources(this.btnCreateBackup, "btnCreateBackup");
			this.btnCreateBackup.Name = "btnCreateBackup";
			this.btnCreateBackup.UseVisualStyleBackColor = true;
			this.btnCreateBackup.Click += new System.EventHandler(btnCreateBackup_Click);
			this.lblStep2.BackColor = System.Drawing.Color.FromArgb(190, 200, 216);
			resources.ApplyResources(this.lblStep2, "lblStep2");
			this.lblStep2.ForeColor = System.Drawing.Color.FromArgb(74, 86, 104);
			this.lblStep2.Name = "lblStep2";
			this._header.BackColor = System.Drawing.SystemColors.Control;
			this._header.CausesValidation = false;
			resources.ApplyResources(this._header, "_header");
			this._header.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ImageResource.PasswordPolicy_48;
			this._header.Name = "_header";
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelSettings);
			this.Controls.Add(this._header);
			this.Name = "EncryptionEditor";
			this.tableLayoutPanelSettings.ResumeLayout(false);
			this.grpStorageInformation.ResumeLayout(false);
			this.grpStorageInformation.PerformLayout();
			this.grpFIPS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Success)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picturebox_failure)).EndInit();
			this.tblPnlSteps.ResumeLayout(false);
			this.pnlStep3.ResumeLayout(false);
			this.pnlStep3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_step3_success)).EndInit();
			this.pnlStep1.ResumeLayout(false);
			this.pnlStep1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_step1_success)).EndInit();
			this.pnlStep2.ResumeLayout(false);
			this.pnlStep2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_step2_success)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
