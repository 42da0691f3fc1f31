/*
 * Shows a modal dialog where the user picks a PDF output path, a paper orientation and the kinds
 * of security data to include, then builds the report for one tree node. The constructor makes a
 * default file name from the node, restores the last folder and paper size from
 * VGApplicationStorage, and presets the checkboxes by node type. CheckedChanged handlers keep
 * dependent boxes in step as those presets and later clicks change their parents. On OK,
 * btnOK_Click checks or creates the folder and confirms overwriting, then GenerateDocumentation
 * turns the ticked boxes into VGDocumentationItem flags and passes them to one of two generators,
 * keeping the dialog open on failure.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security;

using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using System.IO;
using System.Collections.Generic;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;
using System.Runtime.InteropServices;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    internal class GenerateReportForm : Form
    {
        #region private methods

        /// <summary>
        /// Node the report is about; its runtime type decides the checkbox presets, and it is the
        /// generator used when no documentation object list was supplied.
        /// </summary>
        private Node TargetNode;

        /// <summary>
        /// Folder proposed for the output file, tried in order: the stored "LastReportDirectory"
        /// value, the user's Personal folder, the current directory, then the drive root.
        /// </summary>
        private string LastReportDirectory
        {
            get
            {
                string lastReportDirectory = VGApplicationStorage.GetStringValue("LastReportDirectory");

                // A stored folder that has since been deleted fails Directory.Exists, so it falls
                // back just as a missing value does.
                if (lastReportDirectory == null || Directory.Exists(lastReportDirectory) == false)
                {
                    try
                    {
                        lastReportDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    catch
                    {
                        try
                        {
                            lastReportDirectory = Environment.CurrentDirectory;
                        }
                        catch
                        {
                            lastReportDirectory = "C:\\";
                        }
                    }
                }

                return lastReportDirectory;
            }
        }

        /// <summary>
        /// Default file name built once in the constructor and used only to seed txtOutputLocation.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Objects to document; when non-null and non-empty, GenerateDocumentation sends them with
        /// _runtime to CommonUIHelperFunctions instead of using TargetNode.
        /// </summary>
        List<VGIDocumentationMembershipObject> _lstDocumentationObjects = null;
        VGSecurityRuntime _runtime;
        #endregion
        /// <summary>
        /// Chains to the single-argument constructor first, so controls and presets exist before
        /// the list and runtime are stored; both are read only when OK is pressed.
        /// </summary>
        public GenerateReportForm(Node target, VGSecurityRuntime runtime, List<VGIDocumentationMembershipObject> dictionaryDocumentationObjects)
            : this(target)
        {
            _lstDocumentationObjects = dictionaryDocumentationObjects;
            _runtime = runtime;
        }

        /// <summary>
        /// Creating the form with only a node leaves _lstDocumentationObjects null, so the report
        /// is always produced through TargetNode.
        /// </summary>
        public GenerateReportForm(Node target)
        {
            InitializeComponent();

            TargetNode = target;

            FileName = target.DisplayName;

            // Each character that Path.GetInvalidPathChars reports is replaced with '_' so the
            // display name can be used inside a path.
            foreach (char invalidCharacter in Path.GetInvalidPathChars())
            {
                FileName = FileName.Replace(invalidCharacter, '_');
            }

            // Dots are replaced before ".pdf" is appended, so only the extension keeps its dot;
            // for example "My.App" becomes "My_App.pdf".
            FileName = FileName.Replace('.', '_') + ".pdf";
            FileName = FileName.Replace("\\", "_");
            txtOutputLocation.Text = Path.Combine(LastReportDirectory, FileName);

            // Must run after InitializeComponent, since it selects among the cboSize items that
            // the designer code adds.
            DecideSizeForDocument();

            // Runs after InitializeComponent has wired the CheckedChanged handlers, so each
            // Checked change it makes also fires the matching handler and cascades into dependent
            // boxes.
            FillControlValuesAsPerNodeSelection();
        }

        #region Windows Forms events

        /// <summary>
        /// btnOK carries DialogResult.OK, so the dialog closes after this handler unless a branch
        /// resets DialogResult to None; every rejection does this so the user can correct the input
        /// and try again.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                // Check validity of output file
                {
                    string filePath = txtOutputLocation.Text.Trim();

                    // The path is trimmed first, so a value made only of spaces counts as empty.
                    if (filePath.Length == 0)
                    {
                        MessageBox.Show(this, SR.ReportPathRequired, this.Text);

                        DialogResult = DialogResult.None;
                        return;
                    }

                    try
                    {
                        // If the path is relative, GetDirectoryName returns null, :-(
                        if (Path.IsPathRooted(filePath) == false)
                        {
                            // Thrown here on purpose so the catch below shows the single
                            // invalid-path message; for example "report.pdf" with no root ends up
                            // there.
                            throw new ArgumentException("path not rooted");
                        }

                        string directory = Path.GetDirectoryName(filePath);

                        if (directory == null || directory.Length == 0)
                        {
                            throw new ArgumentException("directory is empty");
                        }

                        if (Directory.Exists(directory) == false)
                        {
                            // The default button is No, so pressing Enter does not create a
                            // folder.
                            DialogResult res = MessageBox.Show(this, SR.DoYouWantToCreateDirectoryMessage(directory), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                            if (res == DialogResult.No)
                            {
                                DialogResult = DialogResult.None;
                                return;
                            }

                            try
                            {
                                Directory.CreateDirectory(directory);
                            }
                            catch (Exception ex)
                            {
                                VGTrace.TraceException(ex);
                                MessageBox.Show(this, SR.UnableToCreateDirectory(directory));
                                DialogResult = DialogResult.None;
                                return;
                            }
                        }

                        // The folder is remembered once it is known to exist, even if the user
                        // then declines to overwrite an existing file.
                        VGApplicationStorage.SetValue("LastReportDirectory", directory);

                        if (File.Exists(txtOutputLocation.Text.Trim()))
                        {
                            DialogResult res = MessageBox.Show(this, SR.FileAlreadyExistsMsg(txtOutputLocation.Text.Trim())
                                , this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                            if (res == DialogResult.No)
                            {
                                DialogResult = DialogResult.None;
                                return;
                            }


                            try
                            {
                                FileInfo fileInfo = new FileInfo(txtOutputLocation.Text.Trim());
                                // The old file is deleted before generation starts; if deletion
                                // fails, for example because another program holds the file, the
                                // user is asked to close it and the dialog stays open.
                                fileInfo.Delete();
                            }
                            catch (Exception ex)
                            {
                                VGTrace.TraceException(ex);
                                MessageBox.Show("Close your documentation (" + txtOutputLocation.Text.Trim() + ")", "Error document", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                DialogResult = DialogResult.None;
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches path-format errors from the Path calls as well as the deliberate
                        // ArgumentExceptions above.
                        VGTrace.TraceException(ex);
                        MessageBox.Show(this, SR.InvalidReportPath, this.Text);
                        DialogResult = DialogResult.None;
                        return;
                    }

                    //Remember the size for next time use.
                    VGApplicationStorage.SetValue("LastPaperSize", cboSize.Text);
                }

                //Generate the documentation
                GenerateDocumentation();

                }
            }
            catch (Exception ex)
            {
                // Failures raised inside GenerateDocumentation end up here and are shown with the
                // output path and the exception message.
                VGTrace.TraceException(ex);

                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.UnableToGenerateReport(txtOutputLocation.Text, ex.Message), this.Text);
                DialogResult = DialogResult.None;

            }
        }


        /// <summary>
        /// Opens a save dialog seeded from the current text box value and, on OK, writes the chosen
        /// file back and stores its folder as "LastReportDirectory".
        /// </summary>
        private void btnCreationPath_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            string directory = string.Empty;
            // If a Path call throws on malformed text, the empty catch leaves directory at its
            // last value, string.Empty at first.
            try
            {

                dlg.FileName = Path.GetFileName(txtOutputLocation.Text.Trim());
                dlg.Filter = "PDF files (*.pdf)|*.pdf";

                directory = Path.GetDirectoryName(txtOutputLocation.Text.Trim());
                // A null or missing folder fails Directory.Exists, so the same fallback chain as
                // LastReportDirectory applies.
                if (!Directory.Exists(directory))
                {
                    try
                    {
                        directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    catch
                    {
                        try
                        {
                            directory = Environment.CurrentDirectory;
                        }
                        catch
                        {
                            directory = "C:\\";
                        }
                    }
                }
            }
            catch
            {

            }

            dlg.InitialDirectory = directory;
            dlg.AddExtension = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "pdf";
            // No overwrite prompt here, because btnOK_Click already asks before deleting an
            // existing file.
            dlg.OverwritePrompt = false;
            dlg.ValidateNames = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtOutputLocation.Text = dlg.FileName;

                VGApplicationStorage.SetValue("LastReportDirectory", Path.GetDirectoryName(dlg.FileName));
            }
        }

        /// <summary>
        /// Enables the five application-level boxes only while chkApplications is ticked, and
        /// clears them when it is unticked.
        /// </summary>
        private void applicationDetailsCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            chkVGSystemSecurity.Enabled = chkApplications.Checked;
            chkPermissions.Enabled = chkApplications.Checked;
            chkPermissionSets.Enabled = chkApplications.Checked;
            chkRoles.Enabled = chkApplications.Checked;
            chkActions.Enabled = chkApplications.Checked;
            // Clearing chkPermissions and chkRoles here fires their own handlers, which in turn
            // clear chkActions and chkRoleProfileValues.
            if (!chkApplications.Checked)
            {
                chkVGSystemSecurity.Checked = false;
                chkPermissions.Checked = false;
                chkPermissionSets.Checked = false;
                chkRoles.Checked = false;
                chkActions.Checked = false;
            }
        }

        /// <summary>
        /// chkActions follows chkPermissions in both enabled state and ticked state, so ticking
        /// permissions again also ticks actions.
        /// </summary>
        private void permissionDetailsCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            chkActions.Enabled = chkPermissions.Checked;
            chkActions.Checked = chkPermissions.Checked;
        }

        #endregion


        /// <summary>
        /// The designer starts almost every box ticked and enabled, with chkRepositoryDetails and
        /// chkVGSystemSecurity unticked. Each branch below narrows that to what fits the node type,
        /// locking some boxes by disabling them. Because the handlers fire on every change, later
        /// lines may re-enable boxes that earlier lines disabled, so the order of assignments
        /// matters.
        /// </summary>
        private void FillControlValuesAsPerNodeSelection()
        {
            if (TargetNode is RepositoryNode)
            {
                RepositoryNode repositoryNode = ((RepositoryNode)TargetNode);

                chkRepositoryDetails.Checked = true;
                chkRepositoryDetails.Enabled = false;

                // Looks only at the first built-in application; the system-security box may be
                // used only if that application is visible, and it starts unticked. With no
                // built-in application the box keeps its designer state.
                foreach (ApplicationNode applicationNode in repositoryNode.ApplicationNodes)
                {
                    // Check if one application of repository is the VisualGuard system permission
                    if (applicationNode.IsBuiltIn)
                    {
                        chkVGSystemSecurity.Enabled = applicationNode.IsVisible;
                        chkVGSystemSecurity.Checked = false;
                        break;
                    }
                }
            }
            else
            {
                // Unticking chkUsers, chkSharedRoles and chkGroups fires their handlers, which
                // also disable and clear the matching profile-value boxes.
                chkUsers.Enabled = false;
                chkUsers.Checked = false;
                chkSharedRoles.Checked = false;
                chkSharedRoles.Enabled = false;
                chkApplications.Enabled = false;
                chkVGSystemSecurity.Enabled = false;
                chkVGSystemSecurity.Checked = false;
                chkRepositoryDetails.Checked = false;
                chkRepositoryDetails.Enabled = false;
                chkGroups.Enabled = false;
                chkGroups.Checked = false;

                // Chained assignments run right to left: Checked is set to false first, then
                // Enabled takes the same value.
                chkModules.Enabled = chkModules.Checked = false;
                chkUserProfileAttributes.Enabled = chkUserProfileAttributes.Checked = false;
                chkProfileValues.Enabled = chkProfileValues.Checked = false;
                chkRoleProfileAttributes.Enabled = chkRoleProfileAttributes.Checked = false;
                // Role profile values stay enabled and ticked only while chkRoles is still ticked.
                chkRoleProfileValues.Enabled = chkRoleProfileValues.Checked = chkRoles.Checked;
                chkGroupProfileAttributes.Enabled = chkGroupProfileAttributes.Checked = false;
                chkGroupProfileValues.Enabled = chkGroupProfileValues.Checked = false;

                if ((TargetNode as ApplicationNode) != null)
                {
                    // An application node keeps chkApplications ticked but locked, and ticks
                    // system security only for the built-in application.
                    chkVGSystemSecurity.Checked = ((ApplicationNode)TargetNode).IsBuiltIn;
                }
                else
                {
                    // Unticking chkApplications fires its handler, which already disables and
                    // clears the five child boxes; the lines below repeat that explicitly.
                    chkApplications.Checked = false;
                    chkRoles.Enabled = false;
                    chkRoles.Checked = false;
                    chkPermissions.Enabled = false;
                    chkPermissions.Checked = false;
                    chkPermissionSets.Enabled = false;
                    chkPermissionSets.Checked = false;
                    chkActions.Enabled = false;
                    chkActions.Checked = false;
                    chkGroups.Enabled = false;
                    chkGroups.Checked = false;
                    if ((TargetNode as PermissionNode) != null || (TargetNode as PermissionFolderNode) != null || (TargetNode as PermissionSubFolderNode != null))
                    {
                        // Re-ticking chkApplications makes its handler enable the child boxes
                        // again, and ticking chkPermissions makes its handler enable and tick
                        // chkActions.
                        chkApplications.Checked = true;
                        chkApplications.Enabled = false;
                        chkPermissions.Checked = true;
                        chkActions.Enabled = true;
                        chkActions.Checked = true;
                    }
                    else if (TargetNode as RoleFolderNode != null)
                    {
                        // Ticking chkRoles fires its handler, which enables and ticks
                        // chkRoleProfileValues; the later lines then lock out permissions,
                        // permission sets, actions and system security.
                        chkApplications.Checked = true;
                        chkRoles.Checked = true;
                        chkRoleProfileValues.Checked = true;
                        chkPermissions.Enabled = false;
                        chkPermissionSets.Enabled = false;
                        chkActions.Enabled = false;
                        chkActions.Checked = false;
                        chkVGSystemSecurity.Enabled = false;
                    }
                    else if (TargetNode as SharedRoleFolderNode != null)
                    {
                        // chkSharedRoles remains disabled from the code above, so the user cannot
                        // untick it; its handler enables the profile-value box.
                        chkSharedRoles.Checked = true;
                        chkSharedRoleProfileValues.Checked = true;
                        chkPermissions.Enabled = false;
                        chkPermissionSets.Enabled = false;
                        chkActions.Enabled = false;
                        chkActions.Checked = false;
                        chkVGSystemSecurity.Enabled = false;
                    }
                    else if (TargetNode as RoleNode != null)
                    {
                        // A shared role ticks only the shared-role boxes. Any other role ticks
                        // applications, roles and role profile values instead, so exactly one side
                        // is included.
                        chkSharedRoles.Checked = chkSharedRoleProfileValues.Checked = ((RoleNode)TargetNode).IsSharedRole;
                        // Assignments run right to left, so chkRoleProfileValues and chkRoles are
                        // set before chkApplications, whose handler may then re-enable its child
                        // boxes.
                        chkApplications.Checked = chkRoles.Enabled = chkRoles.Checked = chkRoleProfileValues.Checked = !((RoleNode)TargetNode).IsSharedRole;
                        chkPermissions.Enabled = false;
                        chkPermissionSets.Enabled = false;
                        chkActions.Enabled = false;
                        chkActions.Checked = false;
                        chkVGSystemSecurity.Enabled = false;
                    }
                    else if (TargetNode as UserFolderNode != null)
                    {
                        chkUsers.Checked = true;
                        // chkUsers_CheckedChanged only enables this box, so it has to be ticked
                        // here.
                        chkProfileValues.Checked = true;
                    }
                    else if (TargetNode as ActionNode != null)
                    {
                        chkActions.Checked = true;
                    }
                    else if (TargetNode as PermissionSetNode != null)
                    {
                        // chkApplications' handler re-enables its children, so the following lines
                        // disable all of them except chkPermissionSets.
                        chkPermissionSets.Checked = true;
                        chkApplications.Checked = true;
                        chkApplications.Enabled = false;
                        chkRoles.Enabled = false;
                        chkPermissions.Enabled = false;
                        chkActions.Enabled = false;
                        chkVGSystemSecurity.Enabled = false;
                    }
                    else if (TargetNode as PermissionSetFolderNode != null)
                    {
                        chkApplications.Checked = true;
                        chkApplications.Enabled = false;
                        chkPermissionSets.Checked = true;
                        chkRoles.Enabled = false;
                        chkPermissions.Enabled = false;
                        chkActions.Enabled = false;
                        chkVGSystemSecurity.Enabled = false;
                    }
                    else if (TargetNode as GroupNode != null || TargetNode as GroupFolderNode != null)
                    {
                        chkGroups.Checked = true;
                        chkGroupProfileValues.Checked = true;
                    }
                    else if (TargetNode as ModuleNode != null)
                    {
                        // These boxes were disabled and cleared above, so ticking them here
                        // includes the section while stopping the user from removing it.
                        chkModules.Checked = true;
                    }
                    else if (TargetNode as UserProfileNode != null)
                    {
                        chkUserProfileAttributes.Checked = true;
                    }
                    else if (TargetNode as GroupProfileNode != null)
                    {
                        chkGroupProfileAttributes.Checked = true;
                    }
                    else if (TargetNode as RoleProfileNode != null)
                    {
                        chkRoleProfileAttributes.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the stored paper size by exact string match against the cboSize items; with no
        /// stored value or no match, item 0 is selected.
        /// </summary>
        private void DecideSizeForDocument()
        {
            string defaultPaperSize = VGApplicationStorage.GetStringValue(AuditingConstants.DefaultPaperSizeKey);

            if (defaultPaperSize != null)
            {
                for (int index = 0; index < cboSize.Items.Count; index++)
                {
                    if (defaultPaperSize == (string)cboSize.Items[index])
                    {
                        cboSize.SelectedIndex = index;
                        break;
                    }
                }
            }

            if (cboSize.SelectedIndex < 0)
            {
                cboSize.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds a flag set from the ticked boxes and passes it, with the trimmed path and page
        /// size, to whichever generator applies.
        /// </summary>
        private void GenerateDocumentation()
        {
            PageSize size;

            // Index 0 means landscape and any other index means portrait, so item order in cboSize
            // matters.
            if (cboSize.SelectedIndex == 0)
            {
                size = PageSize.A4_Landscape;
            }
            else
            {
                size = PageSize.A4_Portrait;
            }




            // Flags are combined with |=, so adding the same flag twice, as can happen with
            // Permission, changes nothing.
            VGDocumentationItem documentationItems = VGDocumentationItem.None;

            // First criteria : detail of applications

            if (chkApplications.Checked)
            {
                // Roles, permissions and permission sets count under this block only while
                // applications are ticked; the applications handler clears them otherwise.
                documentationItems |= VGDocumentationItem.Application;

                if (chkRoles.Checked)
                {
                    documentationItems |= VGDocumentationItem.Role;
                    if (chkRoleProfileValues.Checked)
                    {
                        documentationItems |= VGDocumentationItem.RoleProfileValue;
                    }
                }

                if (chkPermissions.Checked)
                {
                    documentationItems |= VGDocumentationItem.Permission;
                }

                if (chkPermissionSets.Checked)
                {
                    documentationItems |= VGDocumentationItem.PermissionSet;
                }
            }

            // Second criteria : permissions

            if (chkPermissions.Checked)
            {
                // Example: Applications, Permissions and Actions ticked gives Application |
                // Permission | Action, with Permission added again here at no cost.
                documentationItems |= VGDocumentationItem.Permission;

                if (chkActions.Checked)
                {
                    documentationItems |= VGDocumentationItem.Action;
                }
            }

            // Third criteria : users
            if (chkUsers.Checked)
            {
                documentationItems |= VGDocumentationItem.User;
                if (chkProfileValues.Checked)
                {
                    documentationItems |= VGDocumentationItem.UserProfileValue;
                }
            }

            // Fourth criteria : shared roles
            if (chkSharedRoles.Checked)
            {
                documentationItems |= VGDocumentationItem.SharedRole;
                if (chkSharedRoleProfileValues.Checked)
                {
                    // Shared-role profile values use the same RoleProfileValue flag as application
                    // role profile values, so the generator cannot tell which box set it.
                    documentationItems |= VGDocumentationItem.RoleProfileValue;
                }
            }

            // Fifth criteria : groups

            if (chkGroups.Checked)
            {
                documentationItems |= VGDocumentationItem.Group;
                if (chkGroupProfileValues.Checked)
                {
                    documentationItems |= VGDocumentationItem.GroupProfileValue;
                }
            }

            // Sixth Criteria : Repository details

            if (chkRepositoryDetails.Checked)
            {
                documentationItems |= VGDocumentationItem.RepositoryDetail;
            }

            // Seventh Criteria : internal permissions

            if (chkVGSystemSecurity.Checked)
            {
                documentationItems |= VGDocumentationItem.InternalPermission;
            }

            if (chkModules.Checked)
            {
                documentationItems |= VGDocumentationItem.Module;
            }

            if (chkUserProfileAttributes.Checked)
            {
                documentationItems |= VGDocumentationItem.UserProfile;
            }


            if (chkGroupProfileAttributes.Checked)
            {
                documentationItems |= VGDocumentationItem.GroupProfile;
            }

            if (chkRoleProfileAttributes.Checked)
            {
                documentationItems |= VGDocumentationItem.RoleProfile;
            }



            // Document generation

            if (_lstDocumentationObjects != null && _lstDocumentationObjects.Count > 0)
            {
                CommonUIHelperFunctions.GenerateDocumentation(_runtime, txtOutputLocation.Text.Trim(), size, documentationItems, _lstDocumentationObjects);
            }
            else
            {
                TargetNode.GenerateDocumentationUsingAPI(txtOutputLocation.Text.Trim(), size, documentationItems);
            }
        }

        /// <summary>
        /// Unlike the roles and groups handlers, ticking users only enables chkProfileValues
        /// without ticking it; unticking users clears it.
        /// </summary>
        private void chkUsers_CheckedChanged(object sender, EventArgs e)
        {
            chkProfileValues.Enabled = chkUsers.Checked;

            if (!chkUsers.Checked)
            {
                chkProfileValues.Checked = false;
            }
        }

        /// <summary>
        /// The profile-value box copies chkRoles both ways, so ticking roles again re-ticks role
        /// profile values even if the user had cleared them.
        /// </summary>
        private void chkRoles_CheckedChanged(object sender, EventArgs e)
        {
            chkRoleProfileValues.Enabled = chkRoles.Checked;
            chkRoleProfileValues.Checked = chkRoles.Checked;
        }

        private void chkSharedRoles_CheckedChanged(object sender, EventArgs e)
        {
            chkSharedRoleProfileValues.Enabled = chkSharedRoles.Checked;
            chkSharedRoleProfileValues.Checked = chkSharedRoles.Checked;
        }

        private void chkGroups_CheckedChanged(object sender, EventArgs e)
        {
            chkGroupProfileValues.Enabled = chkGroups.Checked;
            chkGroupProfileValues.Checked = chkGroups.Checked;
        }

        #region Windows Forms generated code
        /// <summary>
        /// The shown InitializeComponent never assigns components, so it stays null and the null
        /// check skips disposing it.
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


        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the controls, applies localized text and layout from the form's resources, and
        /// attaches help to each control through helpProvider. It also sets the checkbox defaults
        /// and wires the CheckedChanged handlers that the constructor's presets rely on. btnOK and
        /// btnCancel become the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateReportForm));

            this.btnCreationPath = new System.Windows.Forms.Button();
            this.txtOutputLocation = new System.Windows.Forms.TextBox();
            this.creationPathLabel = new System.Windows.Forms.Label();
            this.outputLocationLabel = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.detailedInformationGroupBox = new System.Windows.Forms.GroupBox();
            this.chkSharedRoleProfileValues = new System.Windows.Forms.CheckBox();
            this.chkRoleProfileValues = new System.Windows.Forms.CheckBox();
            this.chkGroupProfileValues = new System.Windows.Forms.CheckBox();
            this.chkGroupProfileAttributes = new System.Windows.Forms.CheckBox();
            this.chkRoleProfileAttributes = new System.Windows.Forms.CheckBox();
            this.chkProfileValues = new System.Windows.Forms.CheckBox();
            this.chkModules = new System.Windows.Forms.CheckBox();
            this.chkUserProfileAttributes = new System.Windows.Forms.CheckBox();
            this.chkRepositoryDetails = new System.Windows.Forms.CheckBox();
            this.chkGroups = new System.Windows.Forms.CheckBox();
            this.chkSharedRoles = new System.Windows.Forms.CheckBox();
            this.chkApplications = new System.Windows.Forms.CheckBox();
            this.chkUsers = new System.Windows.Forms.CheckBox();
            this.chkActions = new System.Windows.Forms.CheckBox();
            this.chkPermissionSets = new System.Windows.Forms.CheckBox();
            this.chkPermissions = new System.Windows.Forms.CheckBox();
            this.chkRoles = new System.Windows.Forms.CheckBox();
            this.chkVGSystemSecurity = new System.Windows.Forms.CheckBox();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.cboSize = new System.Windows.Forms.ComboBox();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.detailedInformationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCreationPath
            // 
            resources.ApplyResources(this.btnCreationPath, "btnCreationPath");
            this.helpProvider.SetHelpKeyword(this.btnCreationPath, resources.GetString("btnCreationPath.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.btnCreationPath, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCreationPath.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.btnCreationPath, resources.GetString("btnCreationPath.HelpString"));
            this.btnCreationPath.Name = "btnCreationPath";
            this.helpProvider.SetShowHelp(this.btnCreationPath, ((bool)(resources.GetObject("btnCreationPath.ShowHelp"))));
            this.btnCreationPath.Click += new System.EventHandler(this.btnCreationPath_Click);
            // 
            // txtOutputLocation
            // 
            resources.ApplyResources(this.txtOutputLocation, "txtOutputLocation");
            this.txtOutputLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.helpProvider.SetHelpKeyword(this.txtOutputLocation, resources.GetString("txtOutputLocation.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.txtOutputLocation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtOutputLocation.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.txtOutputLocation, resources.GetString("txtOutputLocation.HelpString"));
            this.txtOutputLocation.Name = "txtOutputLocation";
            this.helpProvider.SetShowHelp(this.txtOutputLocation, ((bool)(resources.GetObject("txtOutputLocation.ShowHelp"))));
            // 
            // creationPathLabel
            // 
            resources.ApplyResources(this.creationPathLabel, "creationPathLabel");
            this.creationPathLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider.SetHelpKeyword(this.creationPathLabel, resources.GetString("creationPathLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.creationPathLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("creationPathLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.creationPathLabel, resources.GetString("creationPathLabel.HelpString"));
            this.creationPathLabel.Name = "creationPathLabel";
            this.helpProvider.SetShowHelp(this.creationPathLabel, ((bool)(resources.GetObject("creationPathLabel.ShowHelp"))));
            // 
            // outputLocationLabel
            // 
            resources.ApplyResources(this.outputLocationLabel, "outputLocationLabel");
            this.helpProvider.SetHelpKeyword(this.outputLocationLabel, resources.GetString("outputLocationLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.outputLocationLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outputLocationLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.outputLocationLabel, resources.GetString("outputLocationLabel.HelpString"));
            this.outputLocationLabel.Name = "outputLocationLabel";
            this.helpProvider.SetShowHelp(this.outputLocationLabel, ((bool)(resources.GetObject("outputLocationLabel.ShowHelp"))));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider.SetHelpKeyword(this.btnOK, resources.GetString("btnOK.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.btnOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOK.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.btnOK, resources.GetString("btnOK.HelpString"));
            this.btnOK.Name = "btnOK";
            this.helpProvider.SetShowHelp(this.btnOK, ((bool)(resources.GetObject("btnOK.ShowHelp"))));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider.SetHelpKeyword(this.btnCancel, resources.GetString("btnCancel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.btnCancel, resources.GetString("btnCancel.HelpString"));
            this.btnCancel.Name = "btnCancel";
            this.helpProvider.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            // 
            // detailedInformationGroupBox
            // 
            resources.ApplyResources(this.detailedInformationGroupBox, "detailedInformationGroupBox");
            this.detailedInformationGroupBox.Controls.Add(this.chkSharedRoleProfileValues);
            this.detailedInformationGroupBox.Controls.Add(this.chkRoleProfileValues);
            this.detailedInformationGroupBox.Controls.Add(this.chkGroupProfileValues);
            this.detailedInformationGroupBox.Controls.Add(this.chkGroupProfileAttributes);
            this.detailedInformationGroupBox.Controls.Add(this.chkRoleProfileAttributes);
            this.detailedInformationGroupBox.Controls.Add(this.chkProfileValues);
            this.detailedInformationGroupBox.Controls.Add(this.chkModules);
            this.detailedInformationGroupBox.Controls.Add(this.chkUserProfileAttributes);
            this.detailedInformationGroupBox.Controls.Add(this.chkRepositoryDetails);
            this.detailedInformationGroupBox.Controls.Add(this.chkGroups);
            this.detailedInformationGroupBox.Controls.Add(this.chkSharedRoles);
            this.detailedInformationGroupBox.Controls.Add(this.chkApplications);
            this.detailedInformationGroupBox.Controls.Add(this.chkUsers);
            this.detailedInformationGroupBox.Controls.Add(this.chkActions);
            this.detailedInformationGroupBox.Controls.Add(this.chkPermissionSets);
            this.detailedInformationGroupBox.Controls.Add(this.chkPermissions);
            this.detailedInformationGroupBox.Controls.Add(this.chkRoles);
            this.detailedInformationGroupBox.Controls.Add(this.chkVGSystemSecurity);
            this.helpProvider.SetHelpKeyword(this.detailedInformationGroupBox, resources.GetString("detailedInformationGroupBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.detailedInformationGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("detailedInformationGroupBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.detailedInformationGroupBox, resources.GetString("detailedInformationGroupBox.HelpString"));
            this.detailedInformationGroupBox.Name = "detailedInformationGroupBox";
            this.helpProvider.SetShowHelp(this.detailedInformationGroupBox, ((bool)(resources.GetObject("detailedInformationGroupBox.ShowHelp"))));
            this.detailedInformationGroupBox.TabStop = false;
            // 
            // chkSharedRoleProfileValues
            // 
            resources.ApplyResources(this.chkSharedRoleProfileValues, "chkSharedRoleProfileValues");
            this.chkSharedRoleProfileValues.Checked = true;
            this.chkSharedRoleProfileValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkSharedRoleProfileValues, resources.GetString("chkSharedRoleProfileValues.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkSharedRoleProfileValues, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSharedRoleProfileValues.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkSharedRoleProfileValues, resources.GetString("chkSharedRoleProfileValues.HelpString"));
            this.chkSharedRoleProfileValues.Name = "chkSharedRoleProfileValues";
            this.helpProvider.SetShowHelp(this.chkSharedRoleProfileValues, ((bool)(resources.GetObject("chkSharedRoleProfileValues.ShowHelp"))));
            this.chkSharedRoleProfileValues.UseVisualStyleBackColor = true;
            // 
            // chkRoleProfileValues
            // 
            resources.ApplyResources(this.chkRoleProfileValues, "chkRoleProfileValues");
            this.chkRoleProfileValues.Checked = true;
            this.chkRoleProfileValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkRoleProfileValues, resources.GetString("chkRoleProfileValues.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkRoleProfileValues, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRoleProfileValues.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkRoleProfileValues, resources.GetString("chkRoleProfileValues.HelpString"));
            this.chkRoleProfileValues.Name = "chkRoleProfileValues";
            this.helpProvider.SetShowHelp(this.chkRoleProfileValues, ((bool)(resources.GetObject("chkRoleProfileValues.ShowHelp"))));
            this.chkRoleProfileValues.UseVisualStyleBackColor = true;
            // 
            // chkGroupProfileValues
            // 
            resources.ApplyResources(this.chkGroupProfileValues, "chkGroupProfileValues");
            this.chkGroupProfileValues.Checked = true;
            this.chkGroupProfileValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkGroupProfileValues, resources.GetString("chkGroupProfileValues.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkGroupProfileValues, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkGroupProfileValues.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkGroupProfileValues, resources.GetString("chkGroupProfileValues.HelpString"));
            this.chkGroupProfileValues.Name = "chkGroupProfileValues";
            this.helpProvider.SetShowHelp(this.chkGroupProfileValues, ((bool)(resources.GetObject("chkGroupProfileValues.ShowHelp"))));
            this.chkGroupProfileValues.UseVisualStyleBackColor = true;
            // 
            // chkGroupProfileAttributes
            // 
            resources.ApplyResources(this.chkGroupProfileAttributes, "chkGroupProfileAttributes");
            this.chkGroupProfileAttributes.Checked = true;
            this.chkGroupProfileAttributes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkGroupProfileAttributes, resources.GetString("chkGroupProfileAttributes.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkGroupProfileAttributes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkGroupProfileAttributes.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkGroupProfileAttributes, resources.GetString("chkGroupProfileAttributes.HelpString"));
            this.chkGroupProfileAttributes.Name = "chkGroupProfileAttributes";
            this.helpProvider.SetShowHelp(this.chkGroupProfileAttributes, ((bool)(resources.GetObject("chkGroupProfileAttributes.ShowHelp"))));
            this.chkGroupProfileAttributes.UseVisualStyleBackColor = true;
            // 
            // chkRoleProfileAttributes
            // 
            resources.ApplyResources(this.chkRoleProfileAttributes, "chkRoleProfileAttributes");
            this.chkRoleProfileAttributes.Checked = true;
            this.chkRoleProfileAttributes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkRoleProfileAttributes, resources.GetString("chkRoleProfileAttributes.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkRoleProfileAttributes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRoleProfileAttributes.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkRoleProfileAttributes, resources.GetString("chkRoleProfileAttributes.HelpString"));
            this.chkRoleProfileAttributes.Name = "chkRoleProfileAttributes";
            this.helpProvider.SetShowHelp(this.chkRoleProfileAttributes, ((bool)(resources.GetObject("chkRoleProfileAttributes.ShowHelp"))));
            this.chkRoleProfileAttributes.UseVisualStyleBackColor = true;
            // 
            // chkProfileValues
            // 
            resources.ApplyResources(this.chkProfileValues, "chkProfileValues");
            this.chkProfileValues.Checked = true;
            this.chkProfileValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkProfileValues, resources.GetString("chkProfileValues.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkProfileValues, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkProfileValues.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkProfileValues, resources.GetString("chkProfileValues.HelpString"));
            this.chkProfileValues.Name = "chkProfileValues";
            this.helpProvider.SetShowHelp(this.chkProfileValues, ((bool)(resources.GetObject("chkProfileValues.ShowHelp"))));
            this.chkProfileValues.UseVisualStyleBackColor = true;
            // 
            // chkModules
            // 
            resources.ApplyResources(this.chkModules, "chkModules");
            this.chkModules.Checked = true;
            this.chkModules.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkModules, resources.GetString("chkModules.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkModules, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkModules.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkModules, resources.GetString("chkModules.HelpString"));
            this.chkModules.Name = "chkModules";
            this.helpProvider.SetShowHelp(this.chkModules, ((bool)(resources.GetObject("chkModules.ShowHelp"))));
            this.chkModules.UseVisualStyleBackColor = true;
            // 
            // chkUserProfileAttributes
            // 
            resources.ApplyResources(this.chkUserProfileAttributes, "chkUserProfileAttributes");
            this.chkUserProfileAttributes.Checked = true;
            this.chkUserProfileAttributes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkUserProfileAttributes, resources.GetString("chkUserProfileAttributes.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkUserProfileAttributes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkUserProfileAttributes.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkUserProfileAttributes, resources.GetString("chkUserProfileAttributes.HelpString"));
            this.chkUserProfileAttributes.Name = "chkUserProfileAttributes";
            this.helpProvider.SetShowHelp(this.chkUserProfileAttributes, ((bool)(resources.GetObject("chkUserProfileAttributes.ShowHelp"))));
            this.chkUserProfileAttributes.UseVisualStyleBackColor = true;
            // 
            // chkRepositoryDetails
            // 
            resources.ApplyResources(this.chkRepositoryDetails, "chkRepositoryDetails");
            this.helpProvider.SetHelpKeyword(this.chkRepositoryDetails, resources.GetString("chkRepositoryDetails.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkRepositoryDetails, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRepositoryDetails.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkRepositoryDetails, resources.GetString("chkRepositoryDetails.HelpString"));
            this.chkRepositoryDetails.Name = "chkRepositoryDetails";
            this.helpProvider.SetShowHelp(this.chkRepositoryDetails, ((bool)(resources.GetObject("chkRepositoryDetails.ShowHelp"))));
            this.chkRepositoryDetails.UseVisualStyleBackColor = true;
            // 
            // chkGroups
            // 
            resources.ApplyResources(this.chkGroups, "chkGroups");
            this.chkGroups.Checked = true;
            this.chkGroups.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkGroups, resources.GetString("chkGroups.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkGroups, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkGroups.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkGroups, resources.GetString("chkGroups.HelpString"));
            this.chkGroups.Name = "chkGroups";
            this.helpProvider.SetShowHelp(this.chkGroups, ((bool)(resources.GetObject("chkGroups.ShowHelp"))));
            this.chkGroups.UseVisualStyleBackColor = true;
            this.chkGroups.CheckedChanged += new System.EventHandler(this.chkGroups_CheckedChanged);
            // 
            // chkSharedRoles
            // 
            resources.ApplyResources(this.chkSharedRoles, "chkSharedRoles");
            this.chkSharedRoles.Checked = true;
            this.chkSharedRoles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkSharedRoles, resources.GetString("chkSharedRoles.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkSharedRoles, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSharedRoles.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkSharedRoles, resources.GetString("chkSharedRoles.HelpString"));
            this.chkSharedRoles.Name = "chkSharedRoles";
            this.helpProvider.SetShowHelp(this.chkSharedRoles, ((bool)(resources.GetObject("chkSharedRoles.ShowHelp"))));
            this.chkSharedRoles.UseVisualStyleBackColor = true;
            this.chkSharedRoles.CheckedChanged += new System.EventHandler(this.chkSharedRoles_CheckedChanged);
            // 
            // chkApplications
            // 
            resources.ApplyResources(this.chkApplications, "chkApplications");
            this.chkApplications.Checked = true;
            this.chkApplications.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkApplications, resources.GetString("chkApplications.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkApplications, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkApplications.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkApplications, resources.GetString("chkApplications.HelpString"));
            this.chkApplications.Name = "chkApplications";
            this.helpProvider.SetShowHelp(this.chkApplications, ((bool)(resources.GetObject("chkApplications.ShowHelp"))));
            this.chkApplications.UseVisualStyleBackColor = true;
            this.chkApplications.CheckedChanged += new System.EventHandler(this.applicationDetailsCheckBox_CheckedChanged);
            // 
            // chkUsers
            // 
            resources.ApplyResources(this.chkUsers, "chkUsers");
            this.chkUsers.Checked = true;
            this.chkUsers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkUsers, resources.GetString("chkUsers.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkUsers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkUsers.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkUsers, resources.GetString("chkUsers.HelpString"));
            this.chkUsers.Name = "chkUsers";
            this.helpProvider.SetShowHelp(this.chkUsers, ((bool)(resources.GetObject("chkUsers.ShowHelp"))));
            this.chkUsers.UseVisualStyleBackColor = true;
            this.chkUsers.CheckedChanged += new System.EventHandler(this.chkUsers_CheckedChanged);
            // 
            // chkActions
            // 
            resources.ApplyResources(this.chkActions, "chkActions");
            this.chkActions.Checked = true;
            this.chkActions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkActions, resources.GetString("chkActions.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkActions, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkActions.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkActions, resources.GetString("chkActions.HelpString"));
            this.chkActions.Name = "chkActions";
            this.helpProvider.SetShowHelp(this.chkActions, ((bool)(resources.GetObject("chkActions.ShowHelp"))));
            this.chkActions.UseVisualStyleBackColor = true;
            // 
            // chkPermissionSets
            // 
            resources.ApplyResources(this.chkPermissionSets, "chkPermissionSets");
            this.chkPermissionSets.Checked = true;
            this.chkPermissionSets.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkPermissionSets, resources.GetString("chkPermissionSets.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkPermissionSets, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkPermissionSets.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkPermissionSets, resources.GetString("chkPermissionSets.HelpString"));
            this.chkPermissionSets.Name = "chkPermissionSets";
            this.helpProvider.SetShowHelp(this.chkPermissionSets, ((bool)(resources.GetObject("chkPermissionSets.ShowHelp"))));
            this.chkPermissionSets.UseVisualStyleBackColor = true;
            // 
            // chkPermissions
            // 
            resources.ApplyResources(this.chkPermissions, "chkPermissions");
            this.chkPermissions.Checked = true;
            this.chkPermissions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkPermissions, resources.GetString("chkPermissions.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkPermissions, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkPermissions.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkPermissions, resources.GetString("chkPermissions.HelpString"));
            this.chkPermissions.Name = "chkPermissions";
            this.helpProvider.SetShowHelp(this.chkPermissions, ((bool)(resources.GetObject("chkPermissions.ShowHelp"))));
            this.chkPermissions.UseVisualStyleBackColor = true;
            this.chkPermissions.CheckedChanged += new System.EventHandler(this.permissionDetailsCheckBox_CheckedChanged);
            // 
            // chkRoles
            // 
            resources.ApplyResources(this.chkRoles, "chkRoles");
            this.chkRoles.Checked = true;
            this.chkRoles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider.SetHelpKeyword(this.chkRoles, resources.GetString("chkRoles.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkRoles, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRoles.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkRoles, resources.GetString("chkRoles.HelpString"));
            this.chkRoles.Name = "chkRoles";
            this.helpProvider.SetShowHelp(this.chkRoles, ((bool)(resources.GetObject("chkRoles.ShowHelp"))));
            this.chkRoles.UseVisualStyleBackColor = true;
            this.chkRoles.CheckedChanged += new System.EventHandler(this.chkRoles_CheckedChanged);
            // 
            // chkVGSystemSecurity
            // 
            resources.ApplyResources(this.chkVGSystemSecurity, "chkVGSystemSecurity");
            this.helpProvider.SetHelpKeyword(this.chkVGSystemSecurity, resources.GetString("chkVGSystemSecurity.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.chkVGSystemSecurity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkVGSystemSecurity.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.chkVGSystemSecurity, resources.GetString("chkVGSystemSecurity.HelpString"));
            this.chkVGSystemSecurity.Name = "chkVGSystemSecurity";
            this.helpProvider.SetShowHelp(this.chkVGSystemSecurity, ((bool)(resources.GetObject("chkVGSystemSecurity.ShowHelp"))));
            this.chkVGSystemSecurity.UseVisualStyleBackColor = true;
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // cboSize
            // 
            resources.ApplyResources(this.cboSize, "cboSize");
            this.cboSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSize.FormattingEnabled = true;
            this.helpProvider.SetHelpKeyword(this.cboSize, resources.GetString("cboSize.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.cboSize, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cboSize.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.cboSize, resources.GetString("cboSize.HelpString"));
            this.cboSize.Items.AddRange(new object[] {
            resources.GetString("cboSize.Items"),
            resources.GetString("cboSize.Items1")});
            this.cboSize.Name = "cboSize";
            this.helpProvider.SetShowHelp(this.cboSize, ((bool)(resources.GetObject("cboSize.ShowHelp"))));
            // 
            // sizeLabel
            // 
            resources.ApplyResources(this.sizeLabel, "sizeLabel");
            this.helpProvider.SetHelpKeyword(this.sizeLabel, resources.GetString("sizeLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.sizeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("sizeLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.sizeLabel, resources.GetString("sizeLabel.HelpString"));
            this.sizeLabel.Name = "sizeLabel";
            this.helpProvider.SetShowHelp(this.sizeLabel, ((bool)(resources.GetObject("sizeLabel.ShowHelp"))));
            // 
            // GenerateReportForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.txtOutputLocation);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.cboSize);
            this.Controls.Add(this.detailedInformationGroupBox);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.outputLocationLabel);
            this.Controls.Add(this.btnCreationPath);
            this.Controls.Add(this.creationPathLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerateReportForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.detailedInformationGroupBox.ResumeLayout(false);
            this.detailedInformationGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private Button btnCreationPath;
        /// <summary>
        /// Source of the output path; btnOK_Click and GenerateDocumentation each read and trim it
        /// again rather than caching it.
        /// </summary>
        private TextBox txtOutputLocation;
        private Label creationPathLabel;
        private Label outputLocationLabel;
        /// <summary>
        /// Designer sets DialogResult.OK on this button, which is why btnOK_Click resets
        /// DialogResult to keep the dialog open.
        /// </summary>
        private Button btnOK;
        private Button btnCancel;
        private GroupBox detailedInformationGroupBox;
        private CheckBox chkUsers;
        private CheckBox chkActions;
        private CheckBox chkPermissionSets;
        private CheckBox chkPermissions;
        private CheckBox chkRoles;
        /// <summary>
        /// Maps to VGDocumentationItem.InternalPermission and starts unticked; presets enable it
        /// only for a repository with a visible built-in application or an application node.
        /// </summary>
        private CheckBox chkVGSystemSecurity;
        private CheckBox chkApplications;
        private HelpProvider helpProvider;
        /// <summary>
        /// Filled with two resource strings; GenerateDocumentation uses only the selected index,
        /// not the text.
        /// </summary>
        private ComboBox cboSize;
        private Label sizeLabel;
        private CheckBox chkSharedRoles;
        private CheckBox chkGroups;
        private CheckBox chkRepositoryDetails;
        private CheckBox chkModules;
        private CheckBox chkUserProfileAttributes;
        /// <summary>
        /// User profile values; usable only while chkUsers is ticked.
        /// </summary>
        private CheckBox chkProfileValues;

        private CheckBox chkGroupProfileAttributes;
        private CheckBox chkRoleProfileAttributes;
        private CheckBox chkRoleProfileValues;
        private CheckBox chkGroupProfileValues;
        /// <summary>
        /// Shared-role profile values; mapped to the same flag as chkRoleProfileValues.
        /// </summary>
        private CheckBox chkSharedRoleProfileValues;
        #endregion
    }
}
