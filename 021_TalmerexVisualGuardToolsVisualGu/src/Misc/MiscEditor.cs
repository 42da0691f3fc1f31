/*
 * Shows which user is impersonated for the identity server and which for the workflow, and lets an
 * operator replace either one. LoadDetails reads both identities from the runtime given to the
 * constructor, puts each username in a read-only text box and copies it into a public property.
 * The two change handlers open frmChangeImpersonatedUser with that stored username, write the
 * chosen membership user back through the runtime, reload the display and warn that a restart is
 * needed. Errors from reading or writing are traced and shown in an exception dialog instead of
 * being thrown to the caller.
 */
using System;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.IdentityModule.VGModule.IdentityServerIdentity;
using Talmerex.VisualGuard.Security.IdentityModule.VGModule.WorkflowIdentity;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Misc
{
    public partial class MiscEditor : VGEditor
    {
        private VGSecurityRuntime _runtime = null;
        private RepositoryNode _repository = null;
        
        public MiscEditor(RepositoryNode repository, VGSecurityRuntime runtime)
        {
            InitializeComponent();
            this._runtime = runtime;
            this._repository = repository;
            header1.Title = SettingsResources.MiscTitle;
            header1.Description = SettingsResources.MiscDescription;
            // Runs last because it needs _runtime assigned and the designer controls already built
            // by InitializeComponent.
            LoadDetails();
        }
        /// <summary>
        /// Holds the username last read, or an empty string when none is set, while the text box
        /// shows SettingsResources.None; the change dialog receives this value as the current user.
        /// </summary>
        public string IdentityServerImpersonatedUser { get; set; }
        public string WorkflowImpersonatedUser { get; set; }
        private void LoadDetails()
        {
            using (new WaitCursor())
            {
                try
                {
                    var ImpersonatedUser = _runtime.IdentityServers.GetIdentityServerImpersonatedUserIdentity();

                    // A null identity means no impersonated user is set for the identity server.
                    if (ImpersonatedUser == null)
                    {
                        txtIdentityServerImpersonatedUser.Text = SettingsResources.None;
                        IdentityServerImpersonatedUser = string.Empty;
                    }
                    else
                    {
                        txtIdentityServerImpersonatedUser.Text = ImpersonatedUser.Username;
                        IdentityServerImpersonatedUser = ImpersonatedUser.Username;
                    }
                    // Read after the identity-server part, so if this call throws, the
                    // identity-server box and property already hold new values while the workflow
                    // ones keep their old ones.
                    var workflowusername = _runtime.WorkFlow.GetWorkFlowImpersonatedUserIdentity();

                    if (workflowusername == null)
                    {
                        txtWorkflowImpersonatedUser.Text = SettingsResources.None;
                        WorkflowImpersonatedUser = string.Empty;
                    }
                    else
                    {
                        txtWorkflowImpersonatedUser.Text = workflowusername.Username;
                        WorkflowImpersonatedUser = workflowusername.Username;
                    }
                }
                catch (Exception exception)
                {
                    VGTrace.TraceException(exception);
                    // Shows the stack trace as the dialog's message text; the editor stays open
                    // with whatever values were loaded before the failure.
                    UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(exception, true)
                    {
                        MessageText = exception.StackTrace
                    };
                    unhandledExceptionForm.ShowDialog();
                }
            }
        }
        private void btnChangeIdServerUser_Click(object sender, EventArgs e)
        {
            frmChangeImpersonatedUser fr = new frmChangeImpersonatedUser( _repository, _runtime, ImpersonatedUserType.IdentityServer, IdentityServerImpersonatedUser);
            // Cancel, or OK with a selection that is not a VGMembershipUIUser
            // (SelectedImpersonatedUser stays null), leaves the stored setting untouched.
            if ((fr.ShowDialog() == System.Windows.Forms.DialogResult.OK) && (fr.SelectedImpersonatedUser != null))
            {
                using (new WaitCursor())
                {
                    try
                    {
                        _runtime.IdentityServers.SetIdentityServerImpersonatedUserIdentity(fr.SelectedImpersonatedUser.EngineMembershipUser);
                        
                        // Re-reads from the runtime so the display shows what was stored.
                        // LoadDetails catches its own errors, so the restart warning still appears
                        // if this reload fails.
                        LoadDetails();
                        System.Windows.Forms.MessageBox.Show(SettingsResources.RestartMessageForIdServerUser, SettingsResources.ChangeImpersonatedUser, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    catch (Exception exception)
                    {
                        VGTrace.TraceException(exception);
                        UnhandledExceptionForm dialog = new UnhandledExceptionForm(exception, true);
                        dialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads both identities from the runtime, discarding nothing but the displayed values.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadDetails();
        }

        /// <summary>
        /// Same flow as the identity-server handler, but against the runtime's WorkFlow settings
        /// and with the workflow username as the current value.
        /// </summary>
        private void btnChangeWorkflowUser_Click(object sender, EventArgs e)
        {
            frmChangeImpersonatedUser fr = new frmChangeImpersonatedUser(_repository, _runtime, ImpersonatedUserType.Workflow, WorkflowImpersonatedUser);
            if ((fr.ShowDialog() == System.Windows.Forms.DialogResult.OK) && (fr.SelectedImpersonatedUser != null))
            {
                using (new WaitCursor())
                {
                    try
                    {
                        _runtime.WorkFlow.SetWorkFlowImpersonatedUserIdentity(fr.SelectedImpersonatedUser.EngineMembershipUser);
                        LoadDetails();
                        System.Windows.Forms.MessageBox.Show(SettingsResources.RestartMessageForWorfklowUser, SettingsResources.ChangeImpersonatedUser, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    catch (Exception exception)
                    {
                        VGTrace.TraceException(exception);
                        UnhandledExceptionForm dialog = new UnhandledExceptionForm(exception, true);
                        dialog.ShowDialog();
                    }
                }
            }
        }
    }
}
