/*
 * Tree node for one VGAction that sits under a PermissionNode in the security explorer. The parent
 * permission supplies the application, repository, read-only, built-in and printable state, while
 * most displayed properties come from the VGAction or from the repository runtime. Menu commands
 * are routed by application type: PowerBuilder actions are edited through a PowerBuilder security
 * form, and other non-Definition applications go through the assembly loader returned by the
 * application, which edits, duplicates, re-reads or checks the granted action. Edits are written
 * back with UpdateAction before the permission rebuilds its action nodes. Failed checks become a
 * LogNode in the display log service.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions
{
    /// <summary>
    /// Represents an action node in the security explorer.
    /// </summary>
    public partial class ActionNode : SRNode, IRepositoryContainedNode
    {
        /// <summary>
        /// The wrapped action. Its InternalAction is a VGGrantedAction for .NET applications and a
        /// VGPBGrantedAction for PowerBuilder ones. Dispose sets it to null, so members that read
        /// it must not run after disposal.
        /// </summary>
        internal VGAction objVGAction { get; private set; }
        /// <summary>
        /// Log entry created by CheckAction when a check reports a message. ClearLogNode, Dispose
        /// and OnLinkRemoved reset it.
        /// </summary>
        LogNode logNode;
        /// <summary>
        /// These command strings reach MenuAction from this node's menu items and from the items on
        /// its log entry. EditActionAction is also set as DefaultAction.
        /// </summary>
        const string EditActionAction = "EditActionAction";
        const string CheckActionAction = "CheckActionAction";
        const string DuplicateActionAction = "DuplicateActionAction";
        /// <summary>
        /// Fixed at construction and returned by InternalName.
        /// </summary>
        string _InternalName;

        private ActionNode(VGAction action)
            : this(action, 0)
        {
        }

        /// <summary>
        /// Public construction always uses the prefix "0".
        /// </summary>
        public ActionNode(VGAction action, int position) : this(action, "0", position) { }

        private ActionNode(VGAction action, string internalPrefix, int position)
            : base(internalPrefix)
        {
            Security.Common.VGArgumentValidation.CheckForNullReference(action, "action");
            this.objVGAction = action;
            this.ChangeId(action.Id);
            this.AutoExpand = false;
            this.DefaultAction = EditActionAction;
            // The position is zero-padded to six invariant-culture digits. For example, prefix "0"
            // and position 12 give "0000012" followed by the Id text. Comparing two such names as
            // strings therefore orders them by position first, for positions below 1000000.
            this._InternalName = internalPrefix + position.ToString("000000", NumberFormatInfo.InvariantInfo) + this.Id.ToString();
            Security.VGSecurityManager.SetSecurity(this);
        }

        /// <summary>
        /// True only for PowerBuilder applications. MenuAction uses it to choose between the
        /// PowerBuilder and .NET edit and duplicate paths.
        /// </summary>
        internal bool IsPBAction
        {
            get
            {
                if (this.Application.ApplicationType == Security.VGApplicationType.PowerBuilder)
                {
                    return true;
                }

                return false;
            }
        }

        public override string InternalName
        {
            get
            {
                return this._InternalName;
            }
        }

        [ReadOnly(true)]
        [SRProperty("NamePropertyName", Description = "ActionNamePropertyDescription", SortPrefix = 0)]
        public override string Name
        {
            get
            {
                return this.objVGAction.DisplayName;
            }
        }

        [Browsable(false)]
        public virtual VGGrantedAction Action
        {
            get
            {
                // Valid only when InternalAction is a VGGrantedAction. Any other non-null type
                // makes the cast throw InvalidCastException.
                return (VGGrantedAction)this.objVGAction.InternalAction;
            }
        }

        [ReadOnly(true)]
        [SRProperty("DescriptionPropertyName", Description = "ActionDescriptionPropertyDescription", SortPrefix = 1, IsVisibleInDoc = false)]
        public override string Description
        {
            get
            {
                return this.objVGAction.Description;
            }
        }

        [SRProperty("IsBuiltInActionPropertyName", Description = "IsBuiltInPropertyDescription", SortPrefix = 10)]
        public override bool IsBuiltIn
        {
            get
            {
                // Built-in status comes entirely from the parent permission, so a node without a
                // permission is never built-in.
                return this.Permission != null && this.Permission.IsBuiltIn;
            }
        }

        [Browsable(false)]
        public PermissionNode Permission
        {
            // The parent is cast directly. A parent of another type throws, while having no parent
            // gives null.
            get { return (PermissionNode)this.Parent; }
        }

        [Security.VGEditorBrowsable(Security.VGEditorBrowsableState.Never)]
        public override bool IsReadOnly
        {
            get
            {
                // A read-only permission makes every one of its actions read-only, whatever this
                // node's own flag says. The setter only changes the node's own flag.
                if (this.Permission != null && this.Permission.IsReadOnly)
                {
                    return true;
                }
                return base.IsReadOnly;
            }
            set
            {
                base.IsReadOnly = value;
            }
        }

        public override bool IsRenamable
        {
            get
            {
                // Action nodes can never be renamed.
                return false;
            }
        }

        [Browsable(false)]
        public ApplicationNode Application
        {
            get
            {
                if (this.Permission == null)
                {
                    return null;
                }
                return this.Permission.Application;
            }
        }

        [Browsable(false)]
        public string ActionType
        {
            get { return this.objVGAction.ActionType.ToString(); }
        }

        public override bool IsVisible
        {
            get
            {
                // Built-in actions stay hidden even when the base flag says visible.
                return base.IsVisible && !this.IsBuiltIn;
            }
            set
            {
                base.IsVisible = value;
            }
        }

        public override bool MustBeRefreshed
        {
            get
            {
                Node node;

                node = this.Permission;
                // The refresh need follows the parent permission. An orphaned node never needs a
                // refresh.
                return (node != null && node.MustBeRefreshed);
            }
        }

        [SRProperty("TargetTypeNamePropertyName", Description = "TargetTypeNamePropertyDescription", SortPrefix = 1)]
        public string TargetTypeName
        {
            get
            {
                // The target text depends on the action kind. .NET actions resolve it through the
                // repository runtime, PowerBuilder actions store it directly, and any other value,
                // including null, gives an empty string.
                if (this.objVGAction.InternalAction is VGGrantedAction)
                {
                    return this.Repository.Runtime.Actions.GetTargetTypeName(this.objVGAction);
                }

                if (this.objVGAction.InternalAction is VGPBGrantedAction)
                {
                    return ((VGPBGrantedAction)this.objVGAction.InternalAction).Target;
                }
                return string.Empty;
            }
        }

        [SRProperty("EventPropertyName", Description = "EventPropertyDescription", SortPrefix = 2)]
        public string Event
        {
            get
            {
                // A null internal action shows the after-loading text instead of asking the
                // runtime.
                if (this.objVGAction.InternalAction is null)
                {
                    return SR.AfterLoadingSecurityNodeText;
                }
                // For any non-null action, .NET or PowerBuilder, the event name is resolved by the
                // runtime.
                return this.Repository.Runtime.Actions.GetEventName(this.objVGAction);
            }
        }

        [SRProperty("ConditionPropertyName", Description = "ConditionPropertyDescription", SortPrefix = 3)]
        public string Condition
        {
            get
            {
                // Follows the same three-way split as TargetTypeName: runtime expression, stored
                // PowerBuilder condition, or empty string.
                if (this.objVGAction.InternalAction is VGGrantedAction)
                {
                    return this.Repository.Runtime.Actions.GetConditionExpression(this.objVGAction);
                }

                if (this.objVGAction.InternalAction is VGPBGrantedAction)
                {
                    return ((VGPBGrantedAction)this.objVGAction.InternalAction).ActionCondition;
                }
                return string.Empty;
            }
        }
        public override void GenerateDocumentationUsingAPI(string filepath, Security.Tools.Documentation.iTextSharp.PageSize Pagesize, Security.Tools.Documentation.VGDocumentationItem DocumentationOptions)
        {
            // IsPrintable is copied from the permission whenever the menu is built. The incoming
            // options argument is overwritten with Actions before use.
            if (this.IsPrintable)
            {

                DocumentationOptions = Security.Tools.Documentation.VGDocumentationItem.Actions;
                CommonUIHelperFunctions.GenerateDocumentation(Repository.Runtime, filepath, Pagesize, DocumentationOptions, this.objVGAction);
            }
        }

        public override VGEditor GetEditor()
        {
            // A disposed node yields no editor.
            if (this.IsDisposed)
            {
                return null;
            }
            return new ActionEditor(this);
        }

        public override void MenuAction(string command)
        {
            // Refresh is empty in this class, so this call does nothing unless a subclass
            // overrides it. The disposed check that follows still runs.
            this.Refresh();

            if (this.IsDisposed)
            {
                return;
            }

            // Edit and duplicate go to the PowerBuilder path only for PowerBuilder applications.
            // Check goes through CheckAction. Any other command falls through to the base node.
            switch (command)
            {
                case DuplicateActionAction:
                    if (this.IsPBAction)
                    {
                        this.DuplicatePBAction();
                        break;
                    }
                    this.DuplicateAction();
                    break;
                case EditActionAction:
                    if (this.IsPBAction)
                    {
                        this.EditPBAction();
                        break;
                    }
                    this.EditAction();
                    break;
                case CheckActionAction:
                    // For .NET applications without a loader (an empty path, which GetAssemblyLoader
                    // reports) or whose assembly could not be loaded (default loader) the check
                    // stops. Definition and PowerBuilder applications reach
                    // CheckAction, which returns false for them, so no success message appears.
                    if (this.Application.ApplicationType != Security.VGApplicationType.Definition
                        && this.Application.ApplicationType != Security.VGApplicationType.PowerBuilder
                        && (this.Application.GetAssemblyLoader()?.IsDefault() ?? true))
                    {
                        return;
                    }

                    // Passing true clears the display log first. On failure CheckAction adds a log
                    // entry instead, so the success message appears only when no message was
                    // reported.
                    if (this.CheckAction(true))
                    {
                        base.ShowMessage(SR.ActionArgumentsValid, SR.CheckActionCaption);
                    }
                    break;
                default:
                    base.MenuAction(command);
                    break;
            }
        }

        /// <summary>
        /// Worked cases: a C# application with a writable permission that allows creation, on a
        /// writable node, enables Edit, Duplicate and Check. A VB.NET application forces creation
        /// off, which disables Edit and also Check, because Check needs both flags. A Definition
        /// application leaves all three flags false. A PowerBuilder application gets only the Edit
        /// item.
        /// </summary>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            bool enableCreateAction = false;
            bool enableDuplicateAction = false;
            bool enableCheckAction = false;
            bool enableEditAction;

            // Refreshes IsDeletable and IsPrintable from the permission each time the menu is
            // built.
            InitializeAuthorizationVariables();

            if (this.Application.ApplicationType != Security.VGApplicationType.Definition)
            {
                // Duplicate depends only on the permission's read-only state, while create and
                // check also depend on this node's own IsReadOnly.
                enableCreateAction = !this.IsReadOnly && this.Permission.CanCreateAction;
                enableDuplicateAction = !this.Permission.IsReadOnly;
                enableCheckAction = !this.IsReadOnly;
            }

            if (this.Application.ApplicationType != Security.VGApplicationType.Definition
                 && this.Application.ApplicationType != Security.VGApplicationType.PowerBuilder
                 && this.Application.Language == Security.Common.VGLanguages.VBnet)
            {
                enableCreateAction = false;
            }
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

            // True only for PowerBuilder. It is passed as the last NodeMenuItem argument,
            // separately from the enable flag.
            enableEditAction = (this.Application.ApplicationType == Security.VGApplicationType.PowerBuilder);
            this.MenuItems.Add(
                new NodeMenuItem(
                    SR.EditActionMenuText,
                    EditActionAction,
                    this,
                    Keys.None,
                    SR.EditActionStatusBarText,
                    InsertionPoint.Edit,
                    enableCreateAction,
                    null,
                    enableEditAction));

            if (this.Application.ApplicationType != Security.VGApplicationType.PowerBuilder)
            {
                this.MenuItems.Add(
                    new NodeMenuItem(
                        SR.DuplicateActionMenuText,
                        DuplicateActionAction,
                        this,
                        Keys.Control | Keys.D,
                        SR.DuplicateActionStatusBarText,
                        InsertionPoint.Edit,
                        enableDuplicateAction));

                // Check is enabled only when both checking and creation are allowed.
                this.MenuItems.Add(
                    new NodeMenuItem(
                        SR.CheckActionMenuText,
                        CheckActionAction,
                        this,
                        Keys.None,
                        SR.CheckActionStatusBarText,
                        InsertionPoint.Edit,
                        (enableCheckAction && enableCreateAction)));
            }

        }

        public override void Save()
        {
            // An orphaned node saves nothing.
            if (this.Permission == null)
            {
                return;
            }
            // Raises a change notification that carries this node, its parent and a true save
            // flag.
            this.OnChanged(new NodeChangedEventArgs(NodeChangedAction.Change, this, this.Parent, true));
        }

        public override void Refresh()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The wrapped action is cleared and the log entry removed under a lock on this
                // node, so the log entry does not outlive the action it refers to.
                lock (this)
                {
                    this.objVGAction = null;
                    if (this.logNode != null)
                    {
                        this.logNode.RemoveNode(false);
                        this.logNode = null;
                    }
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the base match, a live and visible node also matches on its description when
        /// only names are searched. StartWith tests for a prefix, otherwise any occurrence counts.
        /// For example, "save" with StartWith and a case-insensitive comparison matches the
        /// description "Save changes".
        /// </summary>
        public override bool IsMatch(string value, FindOptions option)
        {
            if (base.IsMatch(value, option))
            {
                return true;
            }
            if (this.IsDisposed || !this.IsVisible)
            {
                return false;
            }
            if (option.OnlyInName)
            {
                if (option.StartWith)
                {
                    return this.Description.StartsWith(value, option.ComparisonType);
                }
                return this.Description.IndexOf(value, option.ComparisonType) >= 0;
            }
            return false;
        }

        public override void RemoveFromMenuAction()
        {
            // Under a permission, removal deletes the granted action from the database through
            // that permission. Otherwise the base removal applies.
            if (this.Permission != null)
            {
                this.Permission.RemoveGrantedActionFromDB(this);
            }
            else
            {
                base.RemoveFromMenuAction();
            }
        }

        #region internal Methods
        private void InitializeAuthorizationVariables()
        {
            // Deletable exactly when the permission is writable.
            this.IsDeletable = !this.Permission.IsReadOnly;
            this.IsPrintable = this.Permission.IsPrintable;
        }

        private void EditAction()
        {
            // Deployed licenses cannot edit actions. The message shown reuses the create-action
            // text.
            if (this.Repository.License.IsDeployedLicense)
            {
                base.ShowMessage(SR.UnableToCreateActionLicenseDeployedText);
                return;
            }

            if (this.Application.ApplicationType != Security.VGApplicationType.Definition
                 && this.Application.ApplicationType != Security.VGApplicationType.PowerBuilder)
            {
                VGIApplicationLoader loader = this.Application.GetAssemblyLoader();

                // No loader (an empty path, which GetAssemblyLoader reports) or the default loader
                // means no assembly is available, so editing stops.
                if (loader == null || loader.IsDefault())
                {
                    return;
                }

                // The loader is told the application's display name before it works on the action.
                loader.SetApplicatioNameInDomain(this.Application.DisplayName);

                VGGrantedAction grantedAction = null;

                // Any earlier check result for this node is removed before editing.
                this.ClearLogNode();
                try
                {
                    // Web service audit applications skip the file check. For any other type, a
                    // missing secured assembly stops the edit with an error box, and grantedAction
                    // stays null.
                    if (this.Application.ApplicationType != Security.VGApplicationType.WebServiceBigAudit &&
                        this.Application.ApplicationType != Security.VGApplicationType.WebServiceSmallAudit &&
                        !(System.IO.File.Exists(this.Application.SecuredAssemblyPath.Path)))
                    {
                        MessageBox.Show(SR.FileNotFound(this.Application.SecuredAssemblyPath.Path), SR.EditActionMenuText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // When the loader returns null, the action is left unchanged, because the
                    // refresh below runs only for a non-null result.
                    grantedAction = loader.EditAction((VGGrantedAction)(this.objVGAction.InternalAction),
                        this.Permission.objVGPermission,
                        this.Application.Language);
                }
                catch (Exception e)
                {
                    VGTrace.TraceException(e);
                    // Unwraps reflection's wrapper so that the shown message names the underlying
                    // cause.
                    if (e is System.Reflection.TargetInvocationException && e.InnerException != null)
                    {
                        e = e.InnerException;
                    }
                    this.ShowException(e, false, true, SR.UnableToEditAction(e.Message));
                }

                if (grantedAction != null)
                {
                    // The edited action is written through the runtime first. Only then does the
                    // permission rebuild its action nodes from the stored data.
                    this.RefreshGrantedActionForVGAction(grantedAction);
                    // The permission is held in a local before the rebuild, because this node is
                    // among the nodes that the rebuild replaces.
                    PermissionNode permission = this.Permission;
                    permission.RefreshGrantedActionsForPermission();
                    // This node was among those rebuilt: the edited action's new node is selected in its place.
                    permission.Nodes.OfType<ActionNode>().FirstOrDefault(node => node.objVGAction.Id == grantedAction.Id)?.SelectNode();
                }
            }
        }
        /// <summary>
        /// Same flow as EditAction for PowerBuilder: the license check, clearing the log and the
        /// file check come first. The action is then edited in a modal PowerBuilder security form
        /// opened on the secured assembly path. Unlike EditAction, no replacement node is selected
        /// afterwards.
        /// </summary>
        private void EditPBAction()
        {
            if (this.Repository.License.IsDeployedLicense)
            {
                base.ShowMessage(SR.UnableToCreateActionLicenseDeployedText);
                return;
            }

            if (this.Application.ApplicationType == Security.VGApplicationType.PowerBuilder)
            {
                // The cast assumes a PowerBuilder action, which holds inside this application-type
                // branch.
                VGPBGrantedAction grantedAction = (VGPBGrantedAction)this.objVGAction.InternalAction;
                VGPBGrantedAction result = null;

                this.ClearLogNode();
                try
                {
                    if (!(System.IO.File.Exists(this.Application.SecuredAssemblyPath.Path)))
                    {
                        MessageBox.Show(SR.FileNotFound(this.Application.SecuredAssemblyPath.Path), SR.EditActionMenuText,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    Security.Tools.PBSecurityEditor.VGPBSecurityForm vgPBSecurityForm = new Security.Tools.PBSecurityEditor.VGPBSecurityForm(
                        this.Application.SecuredAssemblyPath.Path,
                        grantedAction);

                    vgPBSecurityForm.StartPosition = FormStartPosition.CenterParent;

                    // Only an OK result takes the edited info. Cancel leaves result null, so
                    // nothing is written.
                    if (vgPBSecurityForm.ShowDialog() == DialogResult.OK)
                    {
                        result = vgPBSecurityForm.GetEditorInfo();
                    }
                }
                catch (Exception e)
                {
                    VGTrace.TraceException(e);
                    if (e is System.Reflection.TargetInvocationException && e.InnerException != null)
                    {
                        e = e.InnerException;
                    }
                    this.ShowException(e, false, true, SR.UnableToEditAction(e.Message));
                }

                if (result != null)
                {
                    this.RefreshGrantedActionForVGAction(result);
                    this.Permission.RefreshGrantedActionsForPermission();
                }
            }
        }

        /// <summary>
        /// Duplicates the action within its own permission. The loader builds the copy, the runtime
        /// adds it to the permission, and the permission adds a UI node for it. Loader exceptions
        /// are not caught in this method. A null copy shows a duplication error and adds nothing.
        /// </summary>
        private void DuplicateAction()
        {
            if (this.Application.ApplicationType != Security.VGApplicationType.Definition
                     && this.Application.ApplicationType != Security.VGApplicationType.PowerBuilder)
            {

                VGIApplicationLoader loader = this.Application.GetAssemblyLoader();
                if (loader == null || loader.IsDefault())
                {
                    return;
                }
                loader.SetApplicatioNameInDomain(this.Application.DisplayName);
                VGGrantedAction grantedAction = loader.DuplicateAction(
                    (VGGrantedAction)(this.objVGAction.InternalAction), this.Permission.objVGPermission);
                if (grantedAction == null)
                {
                    base.ShowMessage(SR.DuplicationErrorText, SR.DuplicationErrorCaption);
                    return;
                }
                VGAction newAction = this.Repository.Runtime.Actions.AddActionToPermission(
                    this.Permission.objVGPermission,
                    grantedAction);
                this.Permission.AddNewGrantedActionUINode(newAction);
            }
        }

        /// <summary>
        /// Re-reads the action by asking the loader for a duplicate of it and copying that data
        /// into the existing VGAction, then re-checks it. A null result, or an exception that is
        /// only traced, leaves the data as it was. A change event with saveData is raised either
        /// way for .NET applications, but not for Definition or PowerBuilder ones.
        /// </summary>
        internal void RefreshAction(bool saveData)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.Application.ApplicationType != Security.VGApplicationType.Definition
                 && this.Application.ApplicationType != Security.VGApplicationType.PowerBuilder)
            {
                VGIApplicationLoader loader = this.Application.GetAssemblyLoader(true);

                if (loader == null || loader.IsDefault())
                {
                    return;
                }

                VGGrantedAction grantedAction = null;

                try
                {
                    grantedAction = loader.DuplicateAction((VGGrantedAction)this.objVGAction.InternalAction, this.Permission.objVGPermission);
                }
                catch (Exception e)
                {
                    Security.Common.VGTrace.TraceException(e);
                }
                if (grantedAction != null)
                {
                    this.objVGAction.SetData(grantedAction);
                    // False keeps other nodes' log entries; only this node's entry is replaced.
                    this.CheckAction(false);
                }
                this.OnChanged(new NodeChangedEventArgs(NodeChangedAction.Change, this, this.Parent, saveData));
            }
        }

        /// <summary>
        /// Copies this action into another permission. The loader duplicates it against this node's
        /// own permission, while the runtime and the UI node are added to perm.
        /// </summary>
        internal void DuplicateActionTo(PermissionNode perm, bool saveData)
        {
            if (this.Application.ApplicationType != Security.VGApplicationType.Definition
                 && this.Application.ApplicationType != Security.VGApplicationType.PowerBuilder)
            {

                VGIApplicationLoader loader = this.Application.GetAssemblyLoader();
                if (loader == null || loader.IsDefault())
                {
                    return;
                }
                VGGrantedAction grantedAction = loader.DuplicateAction(
                    (VGGrantedAction)this.objVGAction.InternalAction, this.Permission.objVGPermission);
                if (grantedAction == null)
                {
                    base.ShowMessage(SR.DuplicationErrorText, SR.DuplicationErrorCaption);
                    return;
                }
                VGAction newAction = this.Repository.Runtime.Actions.AddActionToPermission(perm.objVGPermission,
                    grantedAction);
                perm.AddNewGrantedActionUINode(newAction);
            }
        }

        internal void ClearLogNode()
        {
            // The entry is removed only if it still exists. The field is reset in every case.
            if (this.logNode != null && !(this.logNode.IsDisposed))
            {
                this.logNode.Remove();
            }
            this.logNode = null;
        }

        /// <summary>
        /// Returns true only when the loader of a non-Definition, non-PowerBuilder application
        /// reports no message, that is null. Any non-null message, including one built from a
        /// caught exception or from a missing loader, means failure and is logged when a display
        /// log service exists. For example, a loader message about a missing event yields a log
        /// entry and false.
        /// </summary>
        internal bool CheckAction(bool clearLog)
        {
            String message = null;
            // The log service may be absent. In that case failures are only signalled by the false
            // result.
            IDisplayLogService logService = base.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;


            if (clearLog && logService is object)
            {
                logService.Clear();
            }

            // This node's previous entry is removed whether or not the log was cleared.
            this.ClearLogNode();
            if (this.Application.ApplicationType != Security.VGApplicationType.Definition
                 && this.Application.ApplicationType != Security.VGApplicationType.PowerBuilder)
            {
                VGIApplicationLoader loader = this.Application.GetAssemblyLoader(false, false);
                if (loader != null && !loader.IsDefault())
                {
                    try
                    {
                        message = loader.CheckAction((VGGrantedAction)this.objVGAction.InternalAction, this.Permission.objVGPermission);
                    }
                    catch (Exception e)
                    {
                        VGTrace.TraceException(e);
                        if (e is System.Reflection.TargetInvocationException && e.InnerException != null)
                        {
                            e = e.InnerException;
                        }
                        message = SR.UnableToCheckAction(e.Message);
                    }
                }
                else
                {
                    // Without a usable loader, the failure message names the secured assembly
                    // path.
                    message = SR.UnableToCheckAction(SR.UnableToLoadAssembly(this.Application.SecuredAssemblyPath));
                }

                if (message is object)
                {
                    if (logService is object)
                    {
                        // The log entry carries its own Edit and Check items, which route back to
                        // this node's MenuAction through the command strings. They are enabled
                        // only while the node is not read-only.
                        this.logNode = new LogNode(this, message, new NodeMenuItem[] { new NodeMenuItem(SR.EditActionMenuText, EditActionAction, this,
                            Keys.None, SR.EditActionStatusBarText, InsertionPoint.Edit, !this.IsReadOnly),
                         new NodeMenuItem( SR.CheckActionMenuText, CheckActionAction, this,Keys.None, SR.CheckActionStatusBarText, InsertionPoint.Edit, !this.IsReadOnly) });
                        logService.AddItem(this.logNode);
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        protected override void OnLinkRemoved(object sender, NodeChangedEventArgs e)
        {
            base.OnLinkRemoved(sender, e);
            // When the log entry is unlinked elsewhere, the reference is dropped so that
            // ClearLogNode does not try to remove it again.
            if (e.Node is LogNode)
            {
                this.logNode = null;
            }
        }

        [Browsable(false)]
        public RepositoryNode Repository
        {
            get
            {
                // Like Application, the repository is reached only through the parent permission
                // and is null for an orphaned node.
                if (this.Permission == null)
                {
                    return null;
                }
                return this.Permission.Repository;
            }
        }
        private void RefreshGrantedActionForVGAction(VGIGrantedAction grantedAction)
        {
            // Replaces the internal action in the wrapped VGAction, then stores the updated action
            // under its permission through the runtime.
            this.objVGAction.SetAction(grantedAction);
            this.Repository.Runtime.Actions.UpdateAction(this.Permission.objVGPermission, this.objVGAction);
        }


    }
}
