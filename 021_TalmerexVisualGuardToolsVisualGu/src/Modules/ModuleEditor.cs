/*
 * Shows the modules registered in the repository's security runtime in a details list and runs
 * module commands against it: add, delete, upgrade, configure, view attributes, view features, map
 * attributes and per-module actions. The constructor stores the repository and its runtime, builds
 * the controls, fills the list and sets the button states; Refresh repeats the last two steps.
 * Each selection change re-runs EnableDisableModuleButtons, which combines the runtime's
 * permission checks with properties of the selected module and rebuilds the operations menu from
 * that module's actions. A successful delete or upgrade sets AppStartup.IsRestartNeeded and exits
 * the application.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security.Module.ModuleOptions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// Editor panel whose handlers all read the single selected VGModuleListItem and call into
    /// _runtime; several catch VGInvalidOperationException as a message box and every other
    /// exception in an UnhandledExceptionForm showing the stack trace.
    /// </summary>
    internal class ModuleEditor : VGEditor
    {
        /// <summary>
        /// Taken from the repository in the constructor; every permission check, module query and
        /// module change in this editor goes through it.
        /// </summary>
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// Kept for its SupportedAuthenticationModes, passed to each list item, and for
        /// AddNewModule, used by the add button.
        /// </summary>
        private RepositoryNode _repository;
        /// <summary>
        /// Owns imageList and contextMenuOperations, which are created with it, so disposing it in
        /// Dispose releases both.
        /// </summary>
        private IContainer components;
        private Header _header;
        private TableLayoutPanel tblpnlIdentityModules;
        private Panel panel1;
        /// <summary>
        /// Single-selection details list; handlers rely on SelectedItems[0] being the only selected
        /// item.
        /// </summary>
        private ListView lstViewModules;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderVersion;
        private ColumnHeader columnHeaderDesc;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderTarget;
        /// <summary>
        /// Shared by the buttons, by the list view as its small image list and by every
        /// VGModuleListItem, so image indices refer to this one list.
        /// </summary>
        private ImageList imageList;
        private SimpleButton btnAddIdentityModule;
        private SimpleButton btnViewModuleAttributes;
        private SimpleButton btnViewFeatures;
        private SimpleButton btnDelete;
        private SimpleButton btnUpgardeModule;
        private SimpleButton btnConfigureModule;
        private SimpleButton btnMapAttributes;
        private SimpleButton btnRefresh;
        /// <summary>
        /// Enabled only when the selected module exposes at least one action; clicking it pops up
        /// contextMenuOperations.
        /// </summary>
        private DropDownButton btnOperations;
        /// <summary>
        /// Rebuilt on each selection change from the selected module's actions, with each menu
        /// item's Tag carrying its VGModuleAction.
        /// </summary>
        private ContextMenuStrip contextMenuOperations;

        /// <summary>
        /// Fields are assigned before anything reads them, and the list is filled only with read
        /// permission; button states are set either way, so without permission every button that
        /// needs a selection starts disabled.
        /// </summary>
        public ModuleEditor(RepositoryNode repository)
        {
            _repository = repository;
            _runtime = repository.Runtime;
            InitializeComponent();
            _header.Title = ResourceFiles.ModuleResources.ModuleNodeTitle;
            _header.Description = ResourceFiles.ModuleResources.ModuleNodeDesc;
            tblpnlIdentityModules.Enabled = true;
            if (_runtime.Administration.CanReadAllModules()) RefreshListOfModules();
            EnableDisableModuleButtons();
        }

        /// <summary>
        /// Reloads the list, which clears the selection, then recomputes the buttons for the
        /// unselected state.
        /// </summary>
        public override void Refresh()
        {
            RefreshListOfModules();
            EnableDisableModuleButtons();
        }

        /// <summary>
        /// Clears the list first, so a user without read permission, or a failed load, ends with an
        /// empty list rather than stale rows; the WaitCursor is disposed on every exit path.
        /// </summary>
        private void RefreshListOfModules()
        {
            using (new WaitCursor())
            {
                lstViewModules.Items.Clear();
                if (!_runtime.Administration.CanReadAllModules()) return;
                // Starts as an empty list so that, if GetAllModules throws, the exception is only
                // traced and the loop below adds nothing.
                List<VGModule> objModuleList = new List<VGModule>();
                try
                {
                    objModuleList = _runtime.Modules.GetAllModules();
                }

                catch (Exception objException)
                {
                    VGTrace.TraceException(objException);
                }

                // Sorted by name, descending: modules named "Alpha" and "Beta" appear as "Beta"
                // then "Alpha" until a column click re-sorts them.
                foreach (var objMod in objModuleList.OrderByDescending(x => x.Name))
                {
                    VGIdentityModule objIM = null;
                    try
                    {
                        // A failed identity-module lookup is traced and leaves objIM null; the row
                        // is still added, so one bad module does not hide the rest.
                        objIM = _runtime.IdentityModules.GetIdentityModule(objMod.Name);
                    }
                    catch (Exception objException)
                    {
                        VGTrace.TraceException(objException);
                    }

                    // Each row combines the module, the repository's supported authentication
                    // modes, its identity module (possibly null) and the shared image list.
                    var item = new VGModuleListItem(objMod, _repository.SupportedAuthenticationModes.Modes, objIM, imageList);
                    lstViewModules.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Derives every button's Enabled state from the selection plus the runtime's permissions.
        /// Example: a selected built-in module with delete and update rights has Delete and Upgrade
        /// disabled, while Configure depends on IsModuleConfigurationSupported. A selected runtime
        /// module additionally has the attribute, mapping and feature buttons turned off.
        /// </summary>
        private void EnableDisableModuleButtons()
        {
            bool blnSelected = lstViewModules.SelectedItems.Count > 0;
            bool blnCanDelete = _runtime.Administration.CanDeleteModule();
            bool blnCanUpdate = _runtime.Administration.CanUpdateModule();
            bool blnCanConfig = false;
            bool blnIsBuiltIn = false;
            bool blnIsRuntimeModule = false;

            // Disabled by default; only a selected module with at least one action turns it back
            // on below.
            btnOperations.Enabled = false;

            if (lstViewModules.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so index 0 is the one selected row.
                var listItem = lstViewModules.SelectedItems[0] as VGModuleListItem;
                VGModule objModule = listItem.objModule;
                blnIsRuntimeModule = listItem.objModule.ModuleType == VGModuleType.Runtime;
                if (objModule != null)
                {
                    if (objModule.IsInternalModule) blnIsBuiltIn = true;
                    blnCanConfig = objModule.IsModuleConfigurationSupported;

                    // The menu is cleared before refilling, so selecting several modules in turn
                    // does not pile up items from earlier ones.
                    var modaction = _runtime.Modules.GetAllActions(objModule);
                    if (modaction.Count > 0)
                    {
                        btnOperations.Enabled = true;
                        contextMenuOperations.Items.Clear();

                        foreach (VGModuleAction item in modaction)
                        {
                            var objToolStripMenuItem = new ToolStripMenuItem();
                            objToolStripMenuItem.Text = item.OperationName;
                            // The action travels in Tag so the shared toolStripItem_Click handler
                            // can tell which action was picked.
                            objToolStripMenuItem.Tag = item;
                            objToolStripMenuItem.Click += toolStripItem_Click;
                            contextMenuOperations.Items.Add(objToolStripMenuItem);
                        }
                    }
                }
            }

            // Delete needs delete permission and a non-built-in module; Upgrade needs update
            // permission and a non-built-in module; Configure needs module support and update
            // permission.
            btnDelete.Enabled = (blnSelected && blnCanDelete && !blnIsBuiltIn);
            btnConfigureModule.Enabled = (blnSelected && blnCanConfig && blnCanUpdate);
            btnUpgardeModule.Enabled = (blnSelected && blnCanUpdate && !blnIsBuiltIn);
            btnViewModuleAttributes.Enabled = (blnSelected);
            btnViewFeatures.Enabled = (blnSelected);
            btnAddIdentityModule.Enabled = _runtime.Administration.CanAddModule();
            // Mapping needs a selection and the right to create profile mappings; Add depends only
            // on permission, not on the selection.
            btnMapAttributes.Enabled = blnSelected && _runtime.Administration.CanCreateProfileMapping();

            // Runtime modules never allow viewing attributes, mapping attributes or viewing
            // features, whatever the permissions.
            if (blnIsRuntimeModule)
            {
                btnViewModuleAttributes.Enabled = false;
                btnMapAttributes.Enabled = false;
                btnViewFeatures.Enabled = false;
            }

        }

        #region Event Handling

        /// <summary>
        /// Second, named confirmation for a delete. The module name gets "  Module" appended and is
        /// formatted into the form's warning text, so "Ldap" becomes "Ldap  Module"; returns true
        /// only when the dialog closes with OK, and the form is disposed either way.
        /// </summary>
        private bool AskRemoveConfirmationModules(string strName)
        {
            using (
                DeleteNodeConfirmationForm frmConfirmDelete = new DeleteNodeConfirmationForm())
            {
                frmConfirmDelete.Text = "Module " + frmConfirmDelete.Text;
                strName = strName + "  Module";
                frmConfirmDelete.WarningMessage = string.Format(frmConfirmDelete.WarningMessage, strName);
                return (frmConfirmDelete.ShowDialog() == DialogResult.OK);
            }
        }

        /// <summary>
        /// Loads feature information by the selected module's name and shows it in a modal form;
        /// focus is returned to the list afterwards.
        /// </summary>
        private void btnViewFeatures_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstViewModules.SelectedItems.Count > 0)
                {
                    VGModule objRow = (lstViewModules.SelectedItems[0] as VGModuleListItem).objModule;
                    using (new WaitCursor())
                    {

                        var options = _runtime.Modules.GetFeaturesInformation(objRow.Name);
                        frmViewModuleFeatures objfrmViewFeatures = new frmViewModuleFeatures(objRow, options);
                        objfrmViewFeatures.ShowDialog();
                    }
                }

                lstViewModules.Select();
            }

            catch (VGInvalidOperationException objEx)
            {
                MessageBox.Show(objEx.Message, btnViewFeatures.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception objEx)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(objEx, true);
                frmException.MessageText = objEx.StackTrace;
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Adding is delegated to the repository node, after which the list is reloaded so the new
        /// module appears.
        /// </summary>
        private void btnAddModule_Click(object sender, EventArgs e)
        {
            try
            {
                _repository.AddNewModule();
                RefreshListOfModules();
                lstViewModules.Select();
            }
            catch (Exception objEx)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(objEx, true);
                frmException.MessageText = objEx.StackTrace;
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Identity modules that still have principals are refused outright. Otherwise the user
        /// confirms twice, first with a type-specific Yes/No message and then the named
        /// confirmation form, before the module is deleted and the application exits for a restart.
        /// </summary>
        private void btnDeleteModule_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstViewModules.SelectedItems.Count > 0)
                {
                    using (new WaitCursor())
                    {
                        VGModule objModule = (lstViewModules.SelectedItems[0] as VGModuleListItem).objModule;
                        if (objModule != null)
                        {
                            string message = string.Empty;
                            if (objModule.ModuleType == VGModuleType.Identity)
                            {
                                // A principal count of 1 or more blocks the delete; the early
                                // return also skips the final list focus.
                                if (_runtime.Membership.GetPrincipalCount(objModule.Name) > 0)
                                {
                                    //cannot delete an identity module that contains principal
                                    MessageBox.Show(this, SR.DeletingModuleNotAllowed, btnDelete.Text, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                    return;
                                }

                                message = SR.DeleteIdentityModuleConfirmation;
                            }

                            if (objModule.ModuleType == VGModuleType.Runtime)
                            {
                                message = SR.DeleteRuntimeModuleConfirmation;
                            }

                            if (MessageBox.Show(message, btnDelete.Text, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                if (AskRemoveConfirmationModules(objModule.Name))
                                {
                                    // Order matters: delete, reload the list, warn the user, set
                                    // the restart flag, then exit; the flag is already set when
                                    // Application.Exit runs.
                                    _runtime.Modules.Delete(objModule);
                                    RefreshListOfModules();
                                    MessageBox.Show(SR.ModuleDeleteRequireRestart,
                                        String.Format(SR.UpdateModule, objModule.Name), MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                    AppStartup.IsRestartNeeded = true;
                                    Application.Exit();
                                }
                            }
                        }
                    }
                }

                lstViewModules.Select();
            }
            catch (Exception objEx)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(objEx, true);
                frmException.MessageText = objEx.StackTrace;
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the module dialog in update mode (false) for the selected module and, on OK,
        /// replaces the module from the chosen assembly path. Known VGModuleException statuses each
        /// show their own error and return without a restart; only a successful update sets the
        /// restart flag and exits.
        /// </summary>
        private void btnUpdateModule_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstViewModules.SelectedItems.Count > 0)
                {
                    VGModule objModule = (lstViewModules.SelectedItems[0] as VGModuleListItem).objModule;

                    if (objModule != null)
                    {
                        using (new WaitCursor())
                        {
                            frmAddUdateModule frmUpdateModule = new frmAddUdateModule(false, _runtime, objModule);
                            if (frmUpdateModule.ShowDialog() == DialogResult.OK)
                            {
                                try
                                {
                                    _runtime.Modules.Update(objModule, frmUpdateModule.AssemblyModulePath);
                                }
                                catch (VGModuleException objModuleException)
                                {
                                    // A status not listed here shows no message and falls through
                                    // to the focus-and-return below.
                                    switch (objModuleException.Status)
                                    {
                                        case VGModuleErrorStatus.NoFileExist:
                                            MessageBox.Show(SR.UpdateFailedAsModuleDoesNotExists,
                                                            String.Format(SR.UpdateModule, objModule.Name),
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);

                                            break;
                                        case VGModuleErrorStatus.ModuleIdDiffer:

                                            MessageBox.Show(SR.UpdateFailedAsModuleIdDiffer,
                                                            String.Format(SR.UpdateModule, objModule.Name),
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);

                                            break;
                                        case VGModuleErrorStatus.ModuleNameDiffer:

                                            MessageBox.Show(SR.UpdateFailedAsModuleNameDiffer,
                                                            String.Format(SR.UpdateModule, objModule.Name),
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);
                                            break;
                                        case VGModuleErrorStatus.ModuleVersionNotCompatible:

                                            MessageBox.Show(SR.UpdateFailedAsModuleVersionNotCompatible,
                                                            String.Format(SR.UpdateModule, objModule.Name),
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);
                                            break;
                                        case VGModuleErrorStatus.NoVGModuleExistInsideZipOrDll:

                                            MessageBox.Show(SR.NoVGModuleExistInsideZipOrDll,
                                                            String.Format(SR.UpdateModule, objModule.Name),
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);

                                            break;
                                        case VGModuleErrorStatus.ModuleUnknownError:

                                            MessageBox.Show(SR.UpdateFailedUnknownError,
                                                            String.Format(SR.UpdateModule, objModule.Name),
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);

                                            // For an unknown error the user sees a message first,
                                            // then the inner exception is thrown on to the outer
                                            // catch, which shows it in the UnhandledExceptionForm.
                                            throw objModuleException.InnerException;
                                        case VGModuleErrorStatus.MultipleVGModule:
                                            MessageBox.Show(SR.CreationModuleFailedAsMultipleVGModuleFound,
                                                            String.Format(SR.UpdateModule, objModule.Name),
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);
                                            break;
                                    }

                                    // Every handled status ends here, so no refresh, restart flag
                                    // or exit happens after a failed update.
                                    lstViewModules.Select();
                                    return;
                                }

                                // Reached only when Update did not throw.
                                RefreshListOfModules();
                                MessageBox.Show(SR.ModuleUpgradeRequireRestart, String.Format(SR.UpdateModule, objModule.Name),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                AppStartup.IsRestartNeeded = true;
                                Application.Exit();
                            }
                        }
                    }
                }

                lstViewModules.Select();
            }
            catch (Exception objEx)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(objEx, true);
                frmException.MessageText = objEx.StackTrace;
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Resolves the live identity or runtime module for the selected row; a missing one throws
        /// InvalidOperationException, which lands in the general catch. If that module is a
        /// VGIModuleConfigurationManager, its configuration is edited in a dialog, applied,
        /// persisted and followed by a restart warning; otherwise a "not supported" warning is
        /// shown.
        /// </summary>
        private void btnConfigureModule_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    if (lstViewModules.SelectedItems.Count > 0)
                    {
                        VGModule objModInfo = (lstViewModules.SelectedItems[0] as VGModuleListItem).objModule;
                        if (objModInfo == null)
                        {
                            throw new InvalidOperationException("ModuleInformation is null!!");
                        }

                        VGModuleBase objModule = null;

                        // Any module type other than Identity or Runtime leaves objModule null, so
                        // the check below fails and the not-supported message appears.
                        if (objModInfo.ModuleType == VGModuleType.Identity)
                        {
                            objModule = _runtime.IdentityModules.GetIdentityModule(objModInfo.Name);
                            if (objModule == null)
                            {
                                throw new InvalidOperationException(
                                    "Could not get Identity Module for this module, IdentityModule is null!!");
                            }
                        }

                        else if (objModInfo.ModuleType == VGModuleType.Runtime)
                        {
                            objModule = _runtime.RuntimeModules.GetRuntimeModule(objModInfo.Name);
                            if (objModule == null)
                            {
                                throw new InvalidOperationException("Could not get Runtime Module for this module, RuntimeModule is null!!");
                            }
                        }

                        if (objModule is VGIModuleConfigurationManager)
                        {
                            // A configuration already stored on the module record is preferred;
                            // only when there is none is the module itself asked for one.
                            VGIModuleConfigurationObject objModuleConfigurationObject = objModInfo.VGModuleConfigurationObject;
                            if (objModuleConfigurationObject == null)
                            {
                                objModuleConfigurationObject = ((VGIModuleConfigurationManager)objModule).GetModuleConfigurationObject();
                            }

                            // With no configuration from either source the handler returns
                            // quietly, skipping the final list focus.
                            if (objModuleConfigurationObject == null)
                                return;

                            objModuleConfigurationObject.Clone();

                            frmConfigureModule frmConfigureModule = new frmConfigureModule(objModuleConfigurationObject, objModule);
                            if (frmConfigureModule.ShowDialog() == DialogResult.OK)
                            {
                                ((VGIModuleConfigurationManager)objModule).SetModuleConfigurationObject(frmConfigureModule.ModuleConfigurationInformation);
                                // The edited configuration is first applied to the live module,
                                // then stored on the module record, and the record is persisted
                                // through the single-argument Update.
                                objModInfo.VGModuleConfigurationObject = frmConfigureModule.ModuleConfigurationInformation;
                                _runtime.Modules.Update(objModInfo);

                                MessageBox.Show(ResourceFiles.ModuleResources.RestartWinConsoleForModuleChanges, btnConfigureModule.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                RefreshListOfModules();
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, SR.ConfigurationModuleNotSupported, btnConfigureModule.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                }

                lstViewModules.Select();
            }
            catch (VGInvalidOperationException objEx)
            {
                MessageBox.Show(objEx.Message, btnConfigureModule.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception objEx)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(objEx, true);
                frmException.MessageText = objEx.StackTrace;
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Only reloads and refocuses the list; no permission or exception handling is wrapped
        /// around it.
        /// </summary>
        private void btnRefreshModules_Click(object sender, EventArgs e)
        {
            RefreshListOfModules();
            lstViewModules.Select();
        }

        /// <summary>
        /// Loads the profile attributes for the selected module's name; a null result is replaced
        /// by an empty list, so the form always receives a list.
        /// </summary>
        private void btnViewAttributes_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstViewModules.SelectedItems.Count > 0)
                {
                    VGModule objRow = (lstViewModules.SelectedItems[0] as VGModuleListItem).objModule;
                    using (new WaitCursor())
                    {
                        List<VGIdentityModuleProfileAttribute> objProfile =
                                _runtime.Profile.GetAllModuleProfileAttributes(objRow.Name);
                        if (objProfile == null)
                            objProfile = new List<VGIdentityModuleProfileAttribute>();

                        frmViewModuleAttributes objfrmViewAttributes = new frmViewModuleAttributes(objRow.Name, objProfile);
                        objfrmViewAttributes.ShowDialog();
                    }
                }

                lstViewModules.Select();
            }

            catch (VGInvalidOperationException objEx)
            {
                MessageBox.Show(objEx.Message, btnViewModuleAttributes.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception objEx)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(objEx, true);
                frmException.MessageText = objEx.StackTrace;
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the mapping form for the selected module's name with the runtime; nothing is
        /// reloaded after it closes.
        /// </summary>
        private void btnMapAttribute_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstViewModules.SelectedItems.Count > 0)
                {
                    VGModule objRow = (lstViewModules.SelectedItems[0] as VGModuleListItem).objModule;
                    using (new WaitCursor())
                    {
                        frmMapModuleAttribute frmMapping = new frmMapModuleAttribute(_runtime, objRow.Name);
                        frmMapping.ShowDialog();
                    }
                }

                lstViewModules.Select();
            }

            catch (VGInvalidOperationException objEx)
            {
                MessageBox.Show(objEx.Message, btnMapAttributes.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception objEx)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(objEx, true);
                frmException.MessageText = objEx.StackTrace;
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Each selection change recomputes the buttons and rebuilds the operations menu for the
        /// newly selected module.
        /// </summary>
        private void lstViewModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableModuleButtons();
        }

        /// <summary>
        /// Sorting is delegated to the shared helper, which receives the clicked column through the
        /// event args.
        /// </summary>
        private void lstViewModules_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            CommonUIHelperFunctions.SortListView(lstViewModules, e);
        }

        /// <summary>
        /// Runs the VGModuleAction stored in the clicked menu item's Tag; a sender that is not a
        /// ToolStripMenuItem, or a null Tag, returns silently. A new executor is created per click
        /// with the runtime.
        /// </summary>
        private void toolStripItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    var objMenuItem = sender as ToolStripMenuItem;
                    if (objMenuItem == null)
                    {
                        return;
                    }

                    var item = (VGModuleAction)objMenuItem.Tag;
                    if (item == null)
                    {
                        return;
                    }

                    var objModExecutor = new ModuleExecution.ModuleActionExecutor(_runtime, null);
                    objModExecutor.Execute(item);
                }
            }

            catch (Exception objEx)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(objEx, true);
                frmException.MessageText = objEx.StackTrace;
                frmException.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// The point is in the button's own coordinates: X = Width puts the menu at its right edge
        /// and Y reuses the button's Location.Y inside panel1. For a button 120 wide at Y 8 that is
        /// (120, 8), and the menu opens above and to the right.
        /// </summary>
        private void btnOperations_Click(object sender, EventArgs e)
        {
            contextMenuOperations.Show(btnOperations, new Point(btnOperations.Width, btnOperations.Location.Y),
                ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// Disposes the designer container, and with it imageList and contextMenuOperations, before
        /// the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the controls with layout suspended, applies localized resources, wires every
        /// click and list event to the handlers above and assigns image indices into the shared
        /// imageList, which must stay in step with the key names set here. The list is set to
        /// full-row, single selection in Details view with the shared small image list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModuleEditor));
            tblpnlIdentityModules = new TableLayoutPanel();
            panel1 = new Panel();
            btnOperations = new DropDownButton();
            imageList = new ImageList(components);
            btnRefresh = new SimpleButton();
            btnMapAttributes = new SimpleButton();
            btnAddIdentityModule = new SimpleButton();
            btnViewModuleAttributes = new SimpleButton();
            btnViewFeatures = new SimpleButton();
            btnDelete = new SimpleButton();
            btnUpgardeModule = new SimpleButton();
            btnConfigureModule = new SimpleButton();
            lstViewModules = new ListView();
            columnHeaderName = new ColumnHeader();
            columnHeaderVersion = new ColumnHeader();
            columnHeaderDesc = new ColumnHeader();
            columnHeaderType = new ColumnHeader();
            columnHeaderTarget = new ColumnHeader();
            _header = new Header();
            contextMenuOperations = new ContextMenuStrip(components);
            tblpnlIdentityModules.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tblpnlIdentityModules
            // 
            resources.ApplyResources(tblpnlIdentityModules, "tblpnlIdentityModules");
            tblpnlIdentityModules.Controls.Add(panel1, 0, 1);
            tblpnlIdentityModules.Controls.Add(lstViewModules, 0, 0);
            tblpnlIdentityModules.Name = "tblpnlIdentityModules";
            // 
            // panel1
            // 
            panel1.Controls.Add(btnOperations);
            panel1.Controls.Add(btnRefresh);
            panel1.Controls.Add(btnMapAttributes);
            panel1.Controls.Add(btnAddIdentityModule);
            panel1.Controls.Add(btnViewModuleAttributes);
            panel1.Controls.Add(btnViewFeatures);
            panel1.Controls.Add(btnDelete);
            panel1.Controls.Add(btnUpgardeModule);
            panel1.Controls.Add(btnConfigureModule);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // btnOperations
            // 
            resources.ApplyResources(btnOperations, "btnOperations");
            btnOperations.DropDownArrowStyle = DropDownArrowStyle.Hide;
            btnOperations.ImageOptions.ImageIndex = 9;
            btnOperations.ImageOptions.ImageList = imageList;
            btnOperations.Name = "btnOperations";
            btnOperations.Click += btnOperations_Click;
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "Module.ico");
            imageList.Images.SetKeyName(1, "Configure Module - 16x16 (2).png");
            imageList.Images.SetKeyName(2, "Delete Module - 16x16.png");
            imageList.Images.SetKeyName(3, "Mapping - 16x16.png");
            imageList.Images.SetKeyName(4, "Module_16x16 (1).png");
            imageList.Images.SetKeyName(5, "Refresh - 16x16.png");
            imageList.Images.SetKeyName(6, "Module_16x16.png");
            imageList.Images.SetKeyName(7, "Table.png");
            imageList.Images.SetKeyName(8, "features.gif");
            imageList.Images.SetKeyName(9, "maintenance.png");
            imageList.Images.SetKeyName(10, "warning_16.png");
            // 
            // btnRefresh
            // 
            btnRefresh.ImageOptions.ImageIndex = 5;
            btnRefresh.ImageOptions.ImageList = imageList;
            resources.ApplyResources(btnRefresh, "btnRefresh");
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Click += btnRefreshModules_Click;
            // 
            // btnMapAttributes
            // 
            resources.ApplyResources(btnMapAttributes, "btnMapAttributes");
            btnMapAttributes.ImageOptions.ImageIndex = 3;
            btnMapAttributes.ImageOptions.ImageList = imageList;
            btnMapAttributes.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnMapAttributes.Name = "btnMapAttributes";
            btnMapAttributes.Click += btnMapAttribute_Click;
            // 
            // btnAddIdentityModule
            // 
            resources.ApplyResources(btnAddIdentityModule, "btnAddIdentityModule");
            btnAddIdentityModule.ImageOptions.ImageIndex = 0;
            btnAddIdentityModule.ImageOptions.ImageList = imageList;
            btnAddIdentityModule.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnAddIdentityModule.Name = "btnAddIdentityModule";
            btnAddIdentityModule.Click += btnAddModule_Click;
            // 
            // btnViewModuleAttributes
            // 
            resources.ApplyResources(btnViewModuleAttributes, "btnViewModuleAttributes");
            btnViewModuleAttributes.ImageOptions.ImageIndex = 7;
            btnViewModuleAttributes.ImageOptions.ImageList = imageList;
            btnViewModuleAttributes.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnViewModuleAttributes.Name = "btnViewModuleAttributes";
            btnViewModuleAttributes.Click += btnViewAttributes_Click;
            // 
            // btnViewFeatures
            // 
            resources.ApplyResources(btnViewFeatures, "btnViewFeatures");
            btnViewFeatures.ImageOptions.ImageIndex = 8;
            btnViewFeatures.ImageOptions.ImageList = imageList;
            btnViewFeatures.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnViewFeatures.Name = "btnViewFeatures";
            btnViewFeatures.Click += btnViewFeatures_Click;
            // 
            // btnDelete
            // 
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.ImageOptions.ImageIndex = 2;
            btnDelete.ImageOptions.ImageList = imageList;
            btnDelete.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnDelete.Name = "btnDelete";
            btnDelete.Click += btnDeleteModule_Click;
            // 
            // btnUpgardeModule
            // 
            resources.ApplyResources(btnUpgardeModule, "btnUpgardeModule");
            btnUpgardeModule.ImageOptions.ImageIndex = 6;
            btnUpgardeModule.ImageOptions.ImageList = imageList;
            btnUpgardeModule.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnUpgardeModule.Name = "btnUpgardeModule";
            btnUpgardeModule.Click += btnUpdateModule_Click;
            // 
            // btnConfigureModule
            // 
            resources.ApplyResources(btnConfigureModule, "btnConfigureModule");
            btnConfigureModule.ImageOptions.ImageIndex = 1;
            btnConfigureModule.ImageOptions.ImageList = imageList;
            btnConfigureModule.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnConfigureModule.Name = "btnConfigureModule";
            btnConfigureModule.Click += btnConfigureModule_Click;
            // 
            // lstViewModules
            // 
            lstViewModules.Columns.AddRange(new ColumnHeader[]
            {
                columnHeaderName,
                columnHeaderVersion,
                columnHeaderDesc,
                columnHeaderType,
                columnHeaderTarget
            });
            resources.ApplyResources(lstViewModules, "lstViewModules");
            lstViewModules.FullRowSelect = true;
            lstViewModules.HideSelection = false;
            lstViewModules.MultiSelect = false;
            lstViewModules.Name = "lstViewModules";
            lstViewModules.ShowItemToolTips = true;
            lstViewModules.SmallImageList = imageList;
            lstViewModules.UseCompatibleStateImageBehavior = false;
            lstViewModules.View = View.Details;
            lstViewModules.ColumnClick += lstViewModules_ColumnClick;
            lstViewModules.SelectedIndexChanged += lstViewModules_SelectedIndexChanged;
            // 
            // column headers
            // 
            resources.ApplyResources(columnHeaderName, "columnHeaderName");
            resources.ApplyResources(columnHeaderVersion, "columnHeaderVersion");
            resources.ApplyResources(columnHeaderDesc, "columnHeaderDesc");
            resources.ApplyResources(columnHeaderType, "columnHeaderType");
            resources.ApplyResources(columnHeaderTarget, "columnHeaderTarget");
            // 
            // _header
            // 
            _header.BackColor = SystemColors.Control;
            _header.CausesValidation = false;
            resources.ApplyResources(_header, "_header");
            _header.Image = ImageResource.Module_48;
            _header.Name = "_header";
            // 
            // contextMenuOperations
            // 
            contextMenuOperations.Name = "contextMenuStrip1";
            contextMenuOperations.RenderMode = ToolStripRenderMode.System;
            resources.ApplyResources(contextMenuOperations, "contextMenuOperations");
            // 
            // ModuleEditor
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tblpnlIdentityModules);
            Controls.Add(_header);
            Name = "ModuleEditor";
            tblpnlIdentityModules.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
