/*
 * Runs a three-page wizard dialog that edits a granted security action: the user picks a target
 * type from a tree, then an event and an optional condition, then fills in an action control
 * created from a supplied type on the last page. The tree is built from the type list of an
 * application processor provider. Types are grouped by assembly and namespace, or, for web sites,
 * placed under the site's folders. The working action lives in _action: it is cloned when set,
 * rebuilt as a new VGGrantedAction at each page change, and replaced by the action control's
 * result once the dialog closes with OK. A caller constructs the form, then calls
 * SetActionTranport, which sets the provider, before showing it. The last chosen target and the
 * show-all choice are stored in application storage between openings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using System.CodeDom;
using System.Reflection;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor;
using Talmerex.VisualGuard.Security.App;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using System.Xml;
using System.Linq;
using System.Drawing;
using Talmerex.VisualGuard.Security.Action.Design.Properties;

namespace Talmerex.VisualGuard.Security.Action.Design
{
    /// <summary>
    /// Represents the form for editing a VGResource or a VGCondition.
    /// </summary>
    internal sealed class VGEditActionForm : Form, IComparer<FieldInfo>, IComparer<EventInfo>
    {
        /// <summary>
        /// VGActionControl control of the last page of the wizard.
        /// </summary>
        private VGActionControl actionControl;

        #region Fields

        /// <summary>
        /// Type of the action control.
        /// </summary>
        private Type actionControlType;

        /// <summary>
        /// Last type declared as target.
        /// </summary>
        private string lastTarget;

        /// <summary>
        /// Title of the window at opening : a format.
        /// </summary>
        private string initialTitle;

        /// <summary>
        /// Error that occur in the <see cref="VGEditActionForm" /> class and grouped for 
        /// displaying them through a message box instead of the error provider.
        /// </summary>
        private string error;

        /// <summary>
        /// Index of the event image in the condition snippet image list.
        /// </summary>
        private int eventImageIndex;

        /// <summary>
        /// Index of the permission image in the condition snippet image list.
        /// </summary>
        private int permissionImageIndex;

        /// <summary>
        /// Index of the principal image in the condition snippet image list.
        /// </summary>
        private int principalImageIndex;

        /// <summary>
        /// Working copy of the action being edited; every page transition replaces it with a new
        /// VGGrantedAction built from the current target, event and condition.
        /// </summary>
        private VGGrantedAction _action;

        /// <summary>
        /// Transport supplied through SetActionTranport; only its Permission is read later, for
        /// snippets, condition checks and the transport handed to the action control.
        /// </summary>
        private VGActionTransport _actionTransport;

        /// <summary>
        /// Language handed to the action control when it is created on the last page.
        /// </summary>
        private VGLanguages language;

        /// <summary>
        /// Chooses how LoadTargetTreeview lays out the tree: WebSite groups types under site
        /// folders, any other value groups them by assembly and namespace.
        /// </summary>
        private VGApplicationType appType;

        /// <summary>
        /// Application storage keys of the form "&lt;AppId&gt;.&lt;full name of
        /// VGSecurityAction&gt;.LastTarget" and "...ShowAllTarget", so each application keeps its
        /// own remembered values.
        /// </summary>
        private readonly string lastTargetPropertyKey;
        private readonly string showAllTargetPropertyKey;

        /// <summary>
        /// Source of the type list and application name; its Type decides whether target types are
        /// looked up at run time or generated, so it must be set before the tree is loaded or an
        /// action is applied.
        /// </summary>
        private VGIApplicationProcessorProvider _provider;

        /// <summary>
        /// Target type resolved for the currently selected node.
        /// </summary>
        private Type _targettype;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="VGEditActionForm" /> class.
        /// </summary>
        private VGEditActionForm()
            : this(null, VGApplicationType.All, null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VGEditActionForm" /> class.
        /// </summary>
        public VGEditActionForm(Type actionControlType, VGApplicationType appType, VGIApplicationProcessorProvider provider)
        {
            _provider = provider;

            // A null type leaves actionControlType unset; a non-null type must derive from
            // VGActionControl because the last page instantiates it and casts the result to that
            // class.
            if (actionControlType != null)
            {
                if (!typeof(VGActionControl).IsAssignableFrom(actionControlType))
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.IncorrectActionControlType(typeof(VGActionControl).FullName)));
                }

                this.actionControlType = actionControlType;
            }

            this.appType = appType;

            // Keys are built once here and reused both to read the stored values below and to
            // write them back in selectTargetWizardPage_CloseFromNext.
            this.lastTargetPropertyKey = VGAppDomainProperties.AppId + "." + typeof(VGSecurityAction).FullName + ".LastTarget";
            this.showAllTargetPropertyKey = VGAppDomainProperties.AppId + "." + typeof(VGSecurityAction).FullName + ".ShowAllTarget";

            // Load form and components
            this.InitializeComponent();

            // Read after InitializeComponent because the title comes from the resources; it is a
            // format string that SetGrantedAction fills with the action's display name.
            this.initialTitle = this.Text;

            this.selectTargetTreeView.ImageList = ReflectionNode.ImageList;

            // Load last unchanged values
            this.lastTarget = VGApplicationStorage.GetStringValue(lastTargetPropertyKey);
            // showAllCheckBox's CheckedChanged handler is already wired, so restoring a stored
            // true value reloads the tree at once through showAllCheckBox_CheckedChanged.
            this.showAllCheckBox.Checked = VGApplicationStorage.GetBooleanValue(showAllTargetPropertyKey);

            // The tree is filled here only when the restored value did not already trigger a load,
            // which avoids building it twice.
            if (this.selectTargetTreeView.Nodes.Count == 0)
            {
                this.LoadTargetTreeview(this.lastTarget, this.showAllCheckBox.Checked);
            }

            // Navigation keys.
            this.AcceptButton = this.wizard.NextButton;
            // With the accept button set on the line above, Enter advances the wizard and Escape
            // goes through the wizard's Cancel button.
            this.CancelButton = this.wizard.CancelButton;
            // The action control takes the focus once its page shows (not while the page is hidden), so Enter there is Finish.
            this.lastWizardPage.AfterShowFromNext += (sender, e) => this.actionControl.Focus();

            // Disable Next button until we select a type
            this.wizard.NextButton.Enabled = false;

            // Constructs the snippets.
            this.eventImageIndex = this.expressionEditor.SnippetImages.Images.Add(Resources.EventInfo, Color.Transparent);
            // Images.Add returns the position of the new image; these positions are kept so
            // OnConditionSnippetsPopulating can tag each snippet with the right icon.
            this.permissionImageIndex = this.expressionEditor.SnippetImages.Images.Add(Resources.PermissionNode.ToBitmap(), Color.Transparent);
            this.principalImageIndex = this.expressionEditor.SnippetImages.Images.Add(Resources.VGUserNode.ToBitmap(), Color.Transparent);
        }

        #region Condition edit

        /// <summary>
        /// Handles the SnippetsPopulating event of the condition textbox.
        /// Fills the snippets.
        /// </summary>
        private void OnConditionSnippetsPopulating(object sender, ExpressionEditor.SnippetPopulatingEventArgs e)
        {
            // Add static snippets.
            e.Snippets.Add(new ExpressionEditor.Snippet("#Principal", this.principalImageIndex));

            // Add parameters snippet
            if (!string.IsNullOrEmpty(this._action.EventName))
            {
                // The #EventArgs snippet is offered only once an event is chosen; its sub-snippets
                // list the readable public instance properties of that event's argument type.
                ExpressionEditor.Snippet eventSnippet = new ExpressionEditor.Snippet("#EventArgs", this.eventImageIndex);
                e.Snippets.Add(eventSnippet);
                // A null result leaves only the bare #EventArgs snippet, without sub-snippets.
                ParameterInfo eventArgs = VGReflectionHelper.GetEventArgsParameter(this._action.RuntimeTargetType, this._action.EventName);
                if (eventArgs != null)
                {
                    foreach (PropertyInfo info in eventArgs.ParameterType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty))
                    {
                        if (info.CanRead)
                        {
                            // For a readable property named Cancel of type Boolean, the list shows
                            // "Cancel (Boolean)" and inserts "#EventArgs.Cancel".
                            eventSnippet.SubSnippets.Add(new ExpressionEditor.Snippet(string.Format("{0} ({1})", info.Name, info.PropertyType.Name), string.Format("#{1}.{0}", info.Name, "EventArgs")));
                        }
                    }
                }
            }

            // Add permission snippet
            ExpressionEditor.Snippet permissionSnippet = new ExpressionEditor.Snippet("#Permission", this.permissionImageIndex);
            e.Snippets.Add(permissionSnippet);
            // One sub-snippet per permission attribute: an attribute named Level of type Int32
            // shows "Level (Int32)" and inserts "#Permission['Level']".
            foreach (VGIPermissionAttribute permissionAttribute in this._actionTransport.Permission.Attributes)
            {
                permissionSnippet.SubSnippets.Add(new ExpressionEditor.Snippet(string.Format("{0} ({1})", permissionAttribute.Name, permissionAttribute.ValueType.Name), string.Format("#{0}['{1}']", "Permission", permissionAttribute.Name)));
            }
        }

        /// <summary>
        /// Checks the condition and displays a tooltip when the condition is not valid.
        /// </summary>
        private void OnConditionChanged(object sender, ExpressionEditor.ExpressionChangedEventArgs e)
        {
            // Clear current errors.
            e.Errors.Clear();
            // An unticked box uses no condition: there is nothing to check.
            if (!this.conditionCheckBox.Checked)
            {
                return;
            }

            string testError;
            // The "@" prefix gives the same form the Condition property returns, so the editor
            // sees the errors the CloseFromNext check would report.
            e.Errors.AddRange(VGVersionHelper.CheckCondition(this._action.RuntimeTargetType, "@" + this.expressionEditor.Expression, this._actionTransport.Permission, out testError, this._action.EventName));
        }

        #endregion Condition edit

        #region event handlers

        /// <summary>
        /// Fill the treeview with all the types. Select the type supplied in the <paramref name="lastTarget"/> parameter.
        /// </summary>
        /// <param name="lastTarget">Type text to be selected.</param>
        /// <param name="showAll">Indicate if all the types must be used.</param>
        private void LoadTargetTreeview(string lastTarget, bool showAll)
        {
            // clear treeview
            this.selectTargetTreeView.Nodes.Clear();

            // Position of the last inserted assembly node under the root; AddTypeToTreeview
            // advances it through ref, so assembly nodes keep their first-seen order ahead of any
            // folder nodes.
            int lastAssemblyIndex = -1;

            // The provider takes the negation of showAll, so an unticked Show all box asks it to
            // restrict the list.
            List<VGActionTransferTypeDetails> _listTypes = _provider.GetTypes(!showAll);

            TreeNode selectedNode = null;

            string applicationName = _provider.GetApplicationName();

            // Root node named after the application; every other node hangs below it, and it is
            // selected when no type matches lastTarget.
            ReflectionNode treeNode = new ReflectionNode(applicationName, typeof(AppDomain), applicationName);

            #region nodes creation
            // An empty type list leaves the tree holding just the root node.
            if (_listTypes.Count > 0)
            {
                switch (this.appType)
                {
                    case VGApplicationType.WebSite:

                        // Web site mode turns sorting off because folder and App_Code nodes are
                        // placed at computed positions that automatic sorting would override.
                        this.selectTargetTreeView.Sorted = false;

                        // Find the site folder from the type Assembly Path, don't include the bin.
                        // select the directory entry from the Assembly location if not site corresponding for runtime this will be the case 
                        DirectoryInfo sitedirInfo = new FileInfo(_listTypes[0].AssemblyLocation).Directory.Parent;

                        // The site folder is the parent of the first type's assembly folder: an
                        // assembly in C:\site\bin gives C:\site, whose subfolders are copied into
                        // the tree.
                        this.CreateDirTree(sitedirInfo, treeNode);

                        //This vairable is used to hold the app_code dyanmcic assembly node.
                        ReflectionNode appCodeNode = null;

                        //sort the types by type name so as duplicated type will be removed and only one instalce will be added to tree
                        SortedList<string, object> map = new SortedList<string, object>();

                        Dictionary<string, ReflectionNode> assemblyNodes = new Dictionary<string, ReflectionNode>();

                        foreach (VGActionTransferTypeDetails info in _listTypes)
                        {
                            // Skip the ASP and My namespaces.
                            if (info.Namespace == "ASP" || info.Namespace == "My")
                            {
                                continue;
                            }

                            //adding key as a combination of TypeName and Assembly name which should be a unique
                            //key to avoid two typenames with same name which may have diferent assemblies (ex a.Code.cs can have same type defination like B.Code.cs)
                            string key = info.TypeName + info.AssemblyName;
                            // The key joins type and assembly name, so the same type name in two
                            // assemblies yields two entries while an exact repeat is dropped.
                            if (!map.ContainsKey(key))
                            {
                                map.Add(key, info);
                            }
                        }

                        // Values come out in key order, so types are added sorted by type name and
                        // then assembly name.
                        foreach (VGActionTransferTypeDetails info in map.Values)
                        {
                            ReflectionNode subTreeNode = null;
                            ReflectionNode assemblyNode = treeNode;

                            // Remove reference name here to fetch actual Assembly Name.

                            //Version / public key / culture
                            string assemblyName = info.AssemblyName;

                            //output May be ASP, App_Web_7b78e0ee, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null
                            string[] parts = assemblyName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            // Split with RemoveEmptyEntries gives no parts only for an empty or
                            // all-comma name; the full string is then kept.
                            if (parts.Count() > 0)
                            {
                                assemblyName = parts[0];
                            }

                            // Check for dynamic assembly e.g. App_Web_cxrhepyc.dll and create a foldername based on resource compile file
                            if (string.CompareOrdinal(assemblyName, 0, "App_Web_", 0, 8) == 0)
                            {
                                // Load the resource compile file
                                string resourceCompilePath = Path.Combine(Path.GetDirectoryName(info.AssemblyLocation), assemblyName.Substring(8) + ".compiled");

                                // The companion file sits next to the assembly and is named after
                                // it without its 8-character prefix: "App_Web_abc" reads
                                // "abc.compiled". The XmlResolver is cleared so the document
                                // resolves no external resources.
                                XmlDocument resourceCompileDocument = new XmlDocument();
                                resourceCompileDocument.XmlResolver = null;
                                resourceCompileDocument.Load(resourceCompilePath);
                                XmlNode node = resourceCompileDocument.DocumentElement;
                                // Only a root element named preserve that carries a virtualPath
                                // attribute places the type; otherwise subTreeNode stays null and
                                // the type is not added.
                                if (node != null && node.Name == "preserve" && node.Attributes["virtualPath"] != null)
                                {
                                    string[] folders = node.Attributes["virtualPath"].Value.Split(new char[] { '/' });

                                    // We start at 2 to remove root & sitename folders
                                    assemblyNode = treeNode;
                                    // Splitting "/Site/Admin/Users.aspx" gives "", "Site",
                                    // "Admin", "Users.aspx"; the loop skips the first two and the
                                    // last, so it walks only the "Admin" folder node.
                                    for (int i = 2; i < folders.Length - 1; i++)
                                    {
                                        // The string indexer finds child nodes by Name, which
                                        // CreateDirTree sets to the folder name.
                                        assemblyNode = (ReflectionNode)assemblyNode.Nodes[folders[i]];
                                    }

                                    // The node is added to its folder at the end of the loop, once
                                    // assemblyNode is settled.
                                    subTreeNode = new ReflectionNode(info.TypeName, info);

                                    // Select this node if matching
                                    if (selectedNode == null && info.TypeName == lastTarget)
                                    {
                                        selectedNode = subTreeNode;
                                    }
                                }
                            }
                            else
                            {
                                // Deal with App_Code folder
                                if (string.CompareOrdinal(assemblyName, "App_Code") == 0)
                                {
                                    // The App_Code folder node is created on the first App_Code
                                    // type only; later App_Code types reuse it.
                                    if (appCodeNode == null)
                                    {
                                        DirectoryInfo appCodeDir = new DirectoryInfo(Path.Combine(sitedirInfo.FullName, "App_Code"));
                                        appCodeNode = new ReflectionNode(appCodeDir.Name, typeof(DirectoryInfo), appCodeDir);
                                        int index = -1;

                                        // The node goes before the first folder whose name sorts
                                        // after "App_Code", ignoring case, or before the first
                                        // child that is not a folder, which keeps folders
                                        // alphabetical and ahead of other nodes.
                                        for (int i = 0; i < treeNode.Nodes.Count; ++i)
                                        {
                                            ReflectionNode item = (ReflectionNode)treeNode.Nodes[i];
                                            if (item.value is DirectoryInfo)
                                            {
                                                // For a first folder named App_Data, "App_Data"
                                                // compares greater than "App_Code" ('D' after 'C'),
                                                // so App_Code is inserted at index 0.
                                                if (string.Compare(item.Text, appCodeNode.Text, true) > 0)
                                                {
                                                    index = i;
                                                    break;
                                                }
                                                continue;
                                            }

                                            //add App_code folder at top to sort it
                                            index = i;
                                            break;
                                        }

                                        // An index of -1 means every child is a folder that sorts
                                        // before App_Code, so the node is appended.
                                        if (index >= 0)
                                        { treeNode.Nodes.Insert(index, appCodeNode); }
                                        else
                                        { treeNode.Nodes.Add(appCodeNode); }
                                    }

                                    assemblyNode = appCodeNode;

                                    subTreeNode = new ReflectionNode(info.TypeName, info);

                                    // Select this node if matching
                                    if (selectedNode == null && info.TypeName == lastTarget)
                                    {
                                        selectedNode = subTreeNode;
                                    }
                                }
                                else
                                {
                                    // Every other assembly is grouped by assembly and namespace,
                                    // with its nodes inserted at the top of the root.
                                    selectedNode = AddTypeToTreeview(lastTarget, selectedNode, treeNode, assemblyNodes, info, ref lastAssemblyIndex);
                                }
                            }

                            // Both are set only for placed App_Web_ and App_Code types;
                            // AddTypeToTreeview has already attached its own node.
                            if (assemblyNode != null && subTreeNode != null)
                            {
                                assemblyNode.Nodes.Add(subTreeNode);
                            }
                        }

                        // Remove all folders with no pages
                        this.CleanUpTreeView(treeNode);
                        #endregion nodes creation

                        break;

                    default:
                        // The dictionary maps assembly names to their nodes for this load only, so
                        // each assembly gets one node.
                        Dictionary<string, ReflectionNode> nodeList = new Dictionary<string, ReflectionNode>();

                        foreach (VGActionTransferTypeDetails info in _listTypes)
                        {
                            selectedNode = AddTypeToTreeview(lastTarget, selectedNode, treeNode, nodeList, info, ref lastAssemblyIndex);
                        }
                        break;
                }
            }

            treeNode.Expand();
            this.selectTargetTreeView.Nodes.Add(treeNode);

            // The first type whose name matched lastTarget is selected; otherwise the root is.
            // Either way AfterSelect runs and updates the Next button.
            if (selectedNode != null)
            {
                this.selectTargetTreeView.SelectedNode = selectedNode;
            }
            else
            {
                this.selectTargetTreeView.SelectedNode = treeNode;
            }
        }
        #endregion

        /// <summary>
        /// Adds the type to treeview.
        /// </summary>
        /// <param name="lastTarget">The last target.</param>
        /// <param name="selectedNode">The selected node.</param>
        /// <param name="treeNode">The tree node.</param>
        /// <param name="nodeList">The node list.</param>
        /// <param name="typeInfo">The type info.</param>
        /// <param name="lastAssemblyIndex">Index of the last assembly directory.</param>
        /// <returns></returns>
        private static TreeNode AddTypeToTreeview(string lastTarget, TreeNode selectedNode, ReflectionNode treeNode, Dictionary<string, ReflectionNode> nodeList, VGActionTransferTypeDetails typeInfo, ref int lastAssemblyIndex)
        {
            // We need to create the treenode.
            // Does assembly (which i understand as dll) has its own Treenode ?
            ReflectionNode assemblyNode = null;
            // Assembly nodes are found by exact assembly name through the shared dictionary; a new
            // one is inserted right after the previous new assembly node.
            if (!nodeList.TryGetValue(typeInfo.AssemblyName, out assemblyNode))
            {
                // Create Assembly node.
                assemblyNode = new ReflectionNode(typeInfo.AssemblyName, typeof(Assembly), null);
                // Incremented before use, so the first assembly lands at index 0, the next at 1,
                // and so on.
                lastAssemblyIndex++;
                treeNode.Nodes.Insert(lastAssemblyIndex, assemblyNode);
                nodeList.Add(typeInfo.AssemblyName, assemblyNode);
            }

            // Right, now we need to check if the namespace exists
            ReflectionNode namespaceNode = null;
            // Namespaces are matched case-insensitively, with a null namespace compared as an
            // empty string, so two casings of one namespace share a node.
            string actualNamespaceName = typeInfo.Namespace == null ? string.Empty : typeInfo.Namespace;
            foreach (ReflectionNode tmpTreeNode in assemblyNode.Nodes)
            {
                if (string.Compare(tmpTreeNode.Text, actualNamespaceName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    namespaceNode = tmpTreeNode;
                    break;
                }
            }

            if (namespaceNode == null)
            {
                // Namespace node doesn't exist, create it using the CodeNamespace type.
                CodeNamespace codeNamespace = new CodeNamespace();
                // Only the Type of CodeNamespace is used: it is passed as the kind of the
                // namespace node.
                Type type = codeNamespace.GetType();
                namespaceNode = new ReflectionNode(typeInfo.Namespace, type, null);
                assemblyNode.Nodes.Add(namespaceNode);
            }

            // Namespace node exists, create a sub tree node with type.
            ReflectionNode subTreeNode = new ReflectionNode(typeInfo.TypeName, typeInfo);

            // Select this node if matching
            if (selectedNode == null && typeInfo.TypeName == lastTarget)
            {
                selectedNode = subTreeNode;
            }

            namespaceNode.Nodes.Add(subTreeNode);

            // Returns the caller's selection unchanged, or the new type node when it is the first
            // to match lastTarget.
            return selectedNode;
        }

        /// <summary>
        /// Cleans up treeview. Delete all folders with no actionable pages.
        /// </summary>
        /// <param name="treeNode">The tree node.</param>
        private void CleanUpTreeView(TreeNode treeNode)
        {
            // Runs backward so that removing a child does not shift the children still to be
            // visited.
            for (int i = treeNode.Nodes.Count - 1; i >= 0; i--)
            {
                if (((ReflectionNode)treeNode.Nodes[i]).value is DirectoryInfo)
                {
                    // Children are cleaned first, so a folder that only holds empty folders
                    // becomes empty and is removed too. Non-folder nodes are never removed.
                    CleanUpTreeView(treeNode.Nodes[i]);
                    if (treeNode.Nodes[i].Nodes.Count == 0)
                    {
                        treeNode.Nodes[i].Remove();
                    }
                }
            }
        }

        #region Properties

        /// <summary>
        /// Applies the action transport argument (security action & permission information) 
        /// </summary>
        /// <param name="action">Action transport</param>
        public void SetActionTranport(VGActionTransport action)
        {
            // The provider is set before SetGrantedAction because that method reads
            // _provider.Type.
            _actionTransport = action;
            _provider = action.ApplicationProcessorProvider;
            this._action = action.Action;
            this.SetGrantedAction(this._action);
        }

        /// <summary>
        /// Sets the resource to be edited by this form.
        /// </summary>
        public void SetGrantedAction(VGGrantedAction action)
        {
            // The action is cloned, so edits in the wizard do not touch the caller's instance
            // until the Action property hands back a result.
            VGArgumentValidation.CheckForNullReference(action, "Action");

            // Clone action to prevent invalid modification
            this._action = (VGGrantedAction)action.Clone();

            // Check for valid action : case "New Resource" / "New Condition"
            if (!action.IsComplete)
            {
                // An incomplete action is treated as a new one: it gets the creation caption and
                // the tree keeps the selection made at load.
                this.Text = SR.CreateNewActionCaption;
            }
            else
            {
                // initialTitle holds a {0} placeholder that receives the display name.
                this.Text = string.Format(this.initialTitle, action.DisplayName);
                Type targetType = null;
                try
                {
                    // Get normalized type name.

                    if (this._provider.Type == VGApplicationProcessorProviderType.VS990)
                    {

                        // For VS990 the target is looked up by full name, ignoring case, in the
                        // provider's list under the current Show all filter, and then resolved
                        // through GetTargetType.
                        VGActionTransferTypeDetails tempType = _provider.GetTypes(!this.showAllCheckBox.Checked).Find(x => x.TypeFullName.Equals(this._action.TargetTypeName, System.StringComparison.InvariantCultureIgnoreCase));
                        targetType = this.GetTargetType(tempType);

                    }
                    else
                    {
                        targetType = this._action.RuntimeTargetType;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure to resolve the target is kept in error rather than shown now;
                    // VGEditActionForm_Shown displays it once the dialog is visible.
                    this.error = SR.InvalidTargetType(this._action.TargetTypeName, ex.Message);
                    VGTrace.WriteWarning(this.error);
                }

                // First try to find the type without "Show all".
                ReflectionNode targetTypeNode = null;
                if (targetType != null)
                {
                    targetTypeNode = this.FindNode(this.selectTargetTreeView.Nodes, targetType);
                    // If the type is not found in the filtered tree, ticking Show all triggers
                    // showAllCheckBox_CheckedChanged, which reloads the tree before the second
                    // search.
                    if (targetTypeNode == null && !this.showAllCheckBox.Checked)
                    {
                        // Ok, we were not successfull without "Show all", try with it checked this time.
                        this.showAllCheckBox.Checked = true;
                        targetTypeNode = this.FindNode(this.selectTargetTreeView.Nodes, targetType);
                    }
                }

                if (targetTypeNode != null)
                {
                    // Selecting the node runs AfterSelect, which enables Next and records the
                    // target; EnsureVisible expands parents and scrolls to it.
                    this.selectTargetTreeView.SelectedNode = targetTypeNode;
                    targetTypeNode.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Gets the edited <see cref="VGGrantedAction" />.
        /// </summary>
        public VGGrantedAction Action
        {
            get
            {
                // Only after an OK close with an action control created is the result taken from
                // that control's transport; otherwise the working copy is returned.
                if (this.DialogResult == DialogResult.OK && this.actionControl != null)
                {
                    this._action = actionControl.ActionTransport.Action;
                }

                return this._action;
            }
        }

        /// <summary>
        /// Language of the expression.
        /// </summary>
        public VGLanguages Language
        {
            get
            {
                return this.language;
            }
            set
            {
                this.language = value;
            }
        }
        #endregion

        /// <summary>
        /// Search a node associated to a given type.
        /// </summary>
        /// <param name="nodes">Node list.</param>
        /// <param name="type">Type to search.</param>
        /// <returns></returns>
        private ReflectionNode FindNode(TreeNodeCollection nodes, Type type)
        {
            ReflectionNode result = null;
            // The key comes from ReflectionNode.GetReflectionNodeKey and is compared with each
            // node's Tag as a string.
            string key = ReflectionNode.GetReflectionNodeKey(type, type.Name);
            foreach (TreeNode node in nodes)
            {
                if (node is ReflectionNode)
                {
                    result = (ReflectionNode)node;
                    string nodeValue = Convert.ToString(result.Tag);
                    // A node with an empty Tag is skipped together with its children, because
                    // continue bypasses the recursive search below.
                    if (string.IsNullOrEmpty(nodeValue))
                    {
                        continue;
                    }
                    else
                    {
                        if (nodeValue == key)
                        {
                            return result;
                        }
                    }
                }
                // Depth-first search: the first matching node in tree order is returned, and null
                // means no node matched.
                result = this.FindNode(node.Nodes, type);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// See base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, the tree view is disposed here explicitly.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // dispose image list created by TreeView
                this.selectTargetTreeView.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout: it registers the pages in the order target, event, last, and
        /// wires every handler in this class, including showAllCheckBox's CheckedChanged, before
        /// the constructor restores stored values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VGEditActionForm));
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.wizard = new Wizard.Wizard();
            this.selectEventWizardPage = new WizardPage();
            this.conditionCheckBox = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.conditionGroupBox = new System.Windows.Forms.GroupBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.expressionEditor = new ExpressionEditor();
            this.simpleConditionPanel = new System.Windows.Forms.Panel();
            this.conditionValueComboBox = new System.Windows.Forms.ComboBox();
            this.selectTargetWizardPage = new WizardPage();
            this.selectTargetTreeView = new System.Windows.Forms.TreeView();
            this.selectTargetHeader = new Header();
            this.selectTargetBottomPanel = new System.Windows.Forms.Panel();
            this.showAllCheckBox = new System.Windows.Forms.CheckBox();
            this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lastWizardPage = new WizardPage();
            this.actionControlPanel = new System.Windows.Forms.Panel();
            this.lastWizardPageHeader = new Header();
            this.label1 = new System.Windows.Forms.Label();
            this.propertyComboBox = new System.Windows.Forms.ComboBox();
            this.eventGroupBox = new System.Windows.Forms.GroupBox();
            this.selectEventButton = new System.Windows.Forms.Button();
            this.selectedEventLabel = new System.Windows.Forms.Label();
            this.selectEventHeader = new Header();
            this.wizardPage1 = new WizardPage();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.wizard.SuspendLayout();
            this.selectEventWizardPage.SuspendLayout();
            this.conditionGroupBox.SuspendLayout();
            this.simpleConditionPanel.SuspendLayout();
            this.selectTargetWizardPage.SuspendLayout();
            this.selectTargetBottomPanel.SuspendLayout();
            this.lastWizardPage.SuspendLayout();
            this.eventGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Information";
            // 
            // wizard
            // 
            resources.ApplyResources(this.wizard, "wizard");
            this.wizard.Controls.Add(this.selectEventWizardPage);
            this.wizard.Controls.Add(this.selectTargetWizardPage);
            this.wizard.Controls.Add(this.lastWizardPage);
            this.errorProvider.SetError(this.wizard, resources.GetString("wizard.Error"));
            this.helpProvider.SetHelpKeyword(this.wizard, resources.GetString("wizard.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.wizard, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("wizard.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.wizard, resources.GetString("wizard.HelpString"));
            this.errorProvider.SetIconAlignment(this.wizard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wizard.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.wizard, ((int)(resources.GetObject("wizard.IconPadding"))));
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new WizardPage[] {
            this.selectTargetWizardPage,
            this.selectEventWizardPage,
            this.lastWizardPage});
            this.helpProvider.SetShowHelp(this.wizard, ((bool)(resources.GetObject("wizard.ShowHelp"))));
            this.toolTip.SetToolTip(this.wizard, resources.GetString("wizard.ToolTip"));
            // 
            // selectEventWizardPage
            // 
            resources.ApplyResources(this.selectEventWizardPage, "selectEventWizardPage");
            this.selectEventWizardPage.Controls.Add(this.conditionCheckBox);
            this.selectEventWizardPage.Controls.Add(this.linkLabel1);
            this.selectEventWizardPage.Controls.Add(this.conditionGroupBox);
            this.selectEventWizardPage.Controls.Add(this.eventGroupBox);
            this.selectEventWizardPage.Controls.Add(this.selectEventHeader);
            this.errorProvider.SetError(this.selectEventWizardPage, resources.GetString("selectEventWizardPage.Error"));
            this.helpProvider.SetHelpKeyword(this.selectEventWizardPage, resources.GetString("selectEventWizardPage.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.selectEventWizardPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectEventWizardPage.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.selectEventWizardPage, resources.GetString("selectEventWizardPage.HelpString"));
            this.errorProvider.SetIconAlignment(this.selectEventWizardPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectEventWizardPage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selectEventWizardPage, ((int)(resources.GetObject("selectEventWizardPage.IconPadding"))));
            this.selectEventWizardPage.IsFinishPage = false;
            this.selectEventWizardPage.IsToSkipThisPage = false;
            this.selectEventWizardPage.Name = "selectEventWizardPage";
            this.selectEventWizardPage.PriorPage = this.selectTargetWizardPage;
            this.helpProvider.SetShowHelp(this.selectEventWizardPage, ((bool)(resources.GetObject("selectEventWizardPage.ShowHelp"))));
            this.toolTip.SetToolTip(this.selectEventWizardPage, resources.GetString("selectEventWizardPage.ToolTip"));
            this.selectEventWizardPage.CloseFromBack += new PageEventHandler(this.selectEventWizardPage_CloseFromBack);
            this.selectEventWizardPage.CloseFromNext += new PageEventHandler(this.selectEventWizardPage_CloseFromNext);
            // 
            // conditionCheckBox
            // 
            resources.ApplyResources(this.conditionCheckBox, "conditionCheckBox");
            this.errorProvider.SetError(this.conditionCheckBox, resources.GetString("conditionCheckBox.Error"));
            this.conditionCheckBox.ForeColor = System.Drawing.SystemColors.Highlight;
            this.helpProvider.SetHelpKeyword(this.conditionCheckBox, resources.GetString("conditionCheckBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.conditionCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("conditionCheckBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.conditionCheckBox, resources.GetString("conditionCheckBox.HelpString"));
            this.errorProvider.SetIconAlignment(this.conditionCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("conditionCheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.conditionCheckBox, ((int)(resources.GetObject("conditionCheckBox.IconPadding"))));
            this.conditionCheckBox.Name = "conditionCheckBox";
            this.helpProvider.SetShowHelp(this.conditionCheckBox, ((bool)(resources.GetObject("conditionCheckBox.ShowHelp"))));
            this.toolTip.SetToolTip(this.conditionCheckBox, resources.GetString("conditionCheckBox.ToolTip"));
            this.conditionCheckBox.UseVisualStyleBackColor = true;
            this.conditionCheckBox.CheckedChanged += new System.EventHandler(this.conditionCheckBox_CheckedChanged);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.errorProvider.SetError(this.linkLabel1, resources.GetString("linkLabel1.Error"));
            this.helpProvider.SetHelpKeyword(this.linkLabel1, resources.GetString("linkLabel1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.linkLabel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("linkLabel1.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.linkLabel1, resources.GetString("linkLabel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.linkLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("linkLabel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.linkLabel1, ((int)(resources.GetObject("linkLabel1.IconPadding"))));
            this.linkLabel1.Name = "linkLabel1";
            this.helpProvider.SetShowHelp(this.linkLabel1, ((bool)(resources.GetObject("linkLabel1.ShowHelp"))));
            this.linkLabel1.TabStop = true;
            this.toolTip.SetToolTip(this.linkLabel1, resources.GetString("linkLabel1.ToolTip"));
            this.linkLabel1.UseCompatibleTextRendering = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLinkLabel_LinkClicked);
            // 
            // conditionGroupBox
            // 
            resources.ApplyResources(this.conditionGroupBox, "conditionGroupBox");
            this.conditionGroupBox.Controls.Add(this.conditionLabel);
            this.conditionGroupBox.Controls.Add(this.expressionEditor);
            this.conditionGroupBox.Controls.Add(this.simpleConditionPanel);
            this.errorProvider.SetError(this.conditionGroupBox, resources.GetString("conditionGroupBox.Error"));
            this.helpProvider.SetHelpKeyword(this.conditionGroupBox, resources.GetString("conditionGroupBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.conditionGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("conditionGroupBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.conditionGroupBox, resources.GetString("conditionGroupBox.HelpString"));
            this.errorProvider.SetIconAlignment(this.conditionGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("conditionGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.conditionGroupBox, ((int)(resources.GetObject("conditionGroupBox.IconPadding"))));
            this.conditionGroupBox.Name = "conditionGroupBox";
            this.helpProvider.SetShowHelp(this.conditionGroupBox, ((bool)(resources.GetObject("conditionGroupBox.ShowHelp"))));
            this.conditionGroupBox.TabStop = false;
            this.toolTip.SetToolTip(this.conditionGroupBox, resources.GetString("conditionGroupBox.ToolTip"));
            // 
            // conditionLabel
            // 
            resources.ApplyResources(this.conditionLabel, "conditionLabel");
            this.errorProvider.SetError(this.conditionLabel, resources.GetString("conditionLabel.Error"));
            this.helpProvider.SetHelpKeyword(this.conditionLabel, resources.GetString("conditionLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.conditionLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("conditionLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.conditionLabel, resources.GetString("conditionLabel.HelpString"));
            this.errorProvider.SetIconAlignment(this.conditionLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("conditionLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.conditionLabel, ((int)(resources.GetObject("conditionLabel.IconPadding"))));
            this.conditionLabel.Name = "conditionLabel";
            this.helpProvider.SetShowHelp(this.conditionLabel, ((bool)(resources.GetObject("conditionLabel.ShowHelp"))));
            this.toolTip.SetToolTip(this.conditionLabel, resources.GetString("conditionLabel.ToolTip"));
            // 
            // expressionEditor
            // 
            resources.ApplyResources(this.expressionEditor, "expressionEditor");
            this.errorProvider.SetError(this.expressionEditor, resources.GetString("expressionEditor.Error"));
            this.helpProvider.SetHelpKeyword(this.expressionEditor, resources.GetString("expressionEditor.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.expressionEditor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("expressionEditor.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.expressionEditor, resources.GetString("expressionEditor.HelpString"));
            this.errorProvider.SetIconAlignment(this.expressionEditor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("expressionEditor.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.expressionEditor, ((int)(resources.GetObject("expressionEditor.IconPadding"))));
            this.expressionEditor.Name = "expressionEditor";
            this.helpProvider.SetShowHelp(this.expressionEditor, ((bool)(resources.GetObject("expressionEditor.ShowHelp"))));
            this.toolTip.SetToolTip(this.expressionEditor, resources.GetString("expressionEditor.ToolTip"));
            this.expressionEditor.ExpressionChanged += new System.EventHandler<ExpressionEditor.ExpressionChangedEventArgs>(this.OnConditionChanged);
            this.expressionEditor.SnippetsPopulating += new System.EventHandler<ExpressionEditor.SnippetPopulatingEventArgs>(this.OnConditionSnippetsPopulating);
            this.expressionEditor.LinkClicked += new System.EventHandler<System.EventArgs>(this.OnConditionLinkClicked);
            // 
            // simpleConditionPanel
            // 
            resources.ApplyResources(this.simpleConditionPanel, "simpleConditionPanel");
            this.simpleConditionPanel.Controls.Add(this.conditionValueComboBox);
            this.simpleConditionPanel.Controls.Add(this.label1);
            this.simpleConditionPanel.Controls.Add(this.propertyComboBox);
            this.errorProvider.SetError(this.simpleConditionPanel, resources.GetString("simpleConditionPanel.Error"));
            this.helpProvider.SetHelpKeyword(this.simpleConditionPanel, resources.GetString("simpleConditionPanel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.simpleConditionPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("simpleConditionPanel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.simpleConditionPanel, resources.GetString("simpleConditionPanel.HelpString"));
            this.errorProvider.SetIconAlignment(this.simpleConditionPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("simpleConditionPanel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.simpleConditionPanel, ((int)(resources.GetObject("simpleConditionPanel.IconPadding"))));
            this.simpleConditionPanel.Name = "simpleConditionPanel";
            this.helpProvider.SetShowHelp(this.simpleConditionPanel, ((bool)(resources.GetObject("simpleConditionPanel.ShowHelp"))));
            this.toolTip.SetToolTip(this.simpleConditionPanel, resources.GetString("simpleConditionPanel.ToolTip"));
            // 
            // conditionValueComboBox
            // 
            resources.ApplyResources(this.conditionValueComboBox, "conditionValueComboBox");
            this.conditionValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.conditionValueComboBox, resources.GetString("conditionValueComboBox.Error"));
            this.conditionValueComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpKeyword(this.conditionValueComboBox, resources.GetString("conditionValueComboBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.conditionValueComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("conditionValueComboBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.conditionValueComboBox, resources.GetString("conditionValueComboBox.HelpString"));
            this.errorProvider.SetIconAlignment(this.conditionValueComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("conditionValueComboBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.conditionValueComboBox, ((int)(resources.GetObject("conditionValueComboBox.IconPadding"))));
            this.conditionValueComboBox.Items.AddRange(new object[] {
            resources.GetString("conditionValueComboBox.Items"),
            resources.GetString("conditionValueComboBox.Items1")});
            this.conditionValueComboBox.Name = "conditionValueComboBox";
            this.helpProvider.SetShowHelp(this.conditionValueComboBox, ((bool)(resources.GetObject("conditionValueComboBox.ShowHelp"))));
            this.toolTip.SetToolTip(this.conditionValueComboBox, resources.GetString("conditionValueComboBox.ToolTip"));
            // 
            // selectTargetWizardPage
            // 
            resources.ApplyResources(this.selectTargetWizardPage, "selectTargetWizardPage");
            this.selectTargetWizardPage.Controls.Add(this.selectTargetTreeView);
            this.selectTargetWizardPage.Controls.Add(this.selectTargetHeader);
            this.selectTargetWizardPage.Controls.Add(this.selectTargetBottomPanel);
            this.errorProvider.SetError(this.selectTargetWizardPage, resources.GetString("selectTargetWizardPage.Error"));
            this.helpProvider.SetHelpKeyword(this.selectTargetWizardPage, resources.GetString("selectTargetWizardPage.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.selectTargetWizardPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectTargetWizardPage.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.selectTargetWizardPage, resources.GetString("selectTargetWizardPage.HelpString"));
            this.errorProvider.SetIconAlignment(this.selectTargetWizardPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectTargetWizardPage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selectTargetWizardPage, ((int)(resources.GetObject("selectTargetWizardPage.IconPadding"))));
            this.selectTargetWizardPage.IsFinishPage = false;
            this.selectTargetWizardPage.IsToSkipThisPage = false;
            this.selectTargetWizardPage.Name = "selectTargetWizardPage";
            this.selectTargetWizardPage.PriorPage = null;
            this.helpProvider.SetShowHelp(this.selectTargetWizardPage, ((bool)(resources.GetObject("selectTargetWizardPage.ShowHelp"))));
            this.toolTip.SetToolTip(this.selectTargetWizardPage, resources.GetString("selectTargetWizardPage.ToolTip"));
            this.selectTargetWizardPage.CloseFromNext += new PageEventHandler(this.selectTargetWizardPage_CloseFromNext);
            // 
            // selectTargetTreeView
            // 
            resources.ApplyResources(this.selectTargetTreeView, "selectTargetTreeView");
            this.errorProvider.SetError(this.selectTargetTreeView, resources.GetString("selectTargetTreeView.Error"));
            this.helpProvider.SetHelpKeyword(this.selectTargetTreeView, resources.GetString("selectTargetTreeView.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.selectTargetTreeView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectTargetTreeView.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.selectTargetTreeView, resources.GetString("selectTargetTreeView.HelpString"));
            this.selectTargetTreeView.HideSelection = false;
            this.errorProvider.SetIconAlignment(this.selectTargetTreeView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectTargetTreeView.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selectTargetTreeView, ((int)(resources.GetObject("selectTargetTreeView.IconPadding"))));
            this.selectTargetTreeView.ItemHeight = 16;
            this.selectTargetTreeView.Name = "selectTargetTreeView";
            this.helpProvider.SetShowHelp(this.selectTargetTreeView, ((bool)(resources.GetObject("selectTargetTreeView.ShowHelp"))));
            this.selectTargetTreeView.Sorted = true;
            this.toolTip.SetToolTip(this.selectTargetTreeView, resources.GetString("selectTargetTreeView.ToolTip"));
            this.selectTargetTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.selectTargetTreeView_AfterSelect);
            // 
            // selectTargetHeader
            // 
            resources.ApplyResources(this.selectTargetHeader, "selectTargetHeader");
            this.selectTargetHeader.BackColor = System.Drawing.SystemColors.Control;
            this.selectTargetHeader.CausesValidation = false;
            this.errorProvider.SetError(this.selectTargetHeader, resources.GetString("selectTargetHeader.Error"));
            this.helpProvider.SetHelpKeyword(this.selectTargetHeader, resources.GetString("selectTargetHeader.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.selectTargetHeader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectTargetHeader.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.selectTargetHeader, resources.GetString("selectTargetHeader.HelpString"));
            this.errorProvider.SetIconAlignment(this.selectTargetHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectTargetHeader.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selectTargetHeader, ((int)(resources.GetObject("selectTargetHeader.IconPadding"))));
            this.selectTargetHeader.Name = "selectTargetHeader";
            this.helpProvider.SetShowHelp(this.selectTargetHeader, ((bool)(resources.GetObject("selectTargetHeader.ShowHelp"))));
            this.toolTip.SetToolTip(this.selectTargetHeader, resources.GetString("selectTargetHeader.ToolTip"));
            // 
            // selectTargetBottomPanel
            // 
            resources.ApplyResources(this.selectTargetBottomPanel, "selectTargetBottomPanel");
            this.selectTargetBottomPanel.Controls.Add(this.showAllCheckBox);
            this.selectTargetBottomPanel.Controls.Add(this.helpLinkLabel);
            this.errorProvider.SetError(this.selectTargetBottomPanel, resources.GetString("selectTargetBottomPanel.Error"));
            this.helpProvider.SetHelpKeyword(this.selectTargetBottomPanel, resources.GetString("selectTargetBottomPanel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.selectTargetBottomPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectTargetBottomPanel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.selectTargetBottomPanel, resources.GetString("selectTargetBottomPanel.HelpString"));
            this.errorProvider.SetIconAlignment(this.selectTargetBottomPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectTargetBottomPanel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selectTargetBottomPanel, ((int)(resources.GetObject("selectTargetBottomPanel.IconPadding"))));
            this.selectTargetBottomPanel.Name = "selectTargetBottomPanel";
            this.helpProvider.SetShowHelp(this.selectTargetBottomPanel, ((bool)(resources.GetObject("selectTargetBottomPanel.ShowHelp"))));
            this.toolTip.SetToolTip(this.selectTargetBottomPanel, resources.GetString("selectTargetBottomPanel.ToolTip"));
            // 
            // showAllCheckBox
            // 
            resources.ApplyResources(this.showAllCheckBox, "showAllCheckBox");
            this.errorProvider.SetError(this.showAllCheckBox, resources.GetString("showAllCheckBox.Error"));
            this.helpProvider.SetHelpKeyword(this.showAllCheckBox, resources.GetString("showAllCheckBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.showAllCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("showAllCheckBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.showAllCheckBox, resources.GetString("showAllCheckBox.HelpString"));
            this.errorProvider.SetIconAlignment(this.showAllCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("showAllCheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.showAllCheckBox, ((int)(resources.GetObject("showAllCheckBox.IconPadding"))));
            this.showAllCheckBox.Name = "showAllCheckBox";
            this.helpProvider.SetShowHelp(this.showAllCheckBox, ((bool)(resources.GetObject("showAllCheckBox.ShowHelp"))));
            this.toolTip.SetToolTip(this.showAllCheckBox, resources.GetString("showAllCheckBox.ToolTip"));
            this.showAllCheckBox.CheckedChanged += new System.EventHandler(this.showAllCheckBox_CheckedChanged);
            // 
            // helpLinkLabel
            // 
            resources.ApplyResources(this.helpLinkLabel, "helpLinkLabel");
            this.errorProvider.SetError(this.helpLinkLabel, resources.GetString("helpLinkLabel.Error"));
            this.helpProvider.SetHelpKeyword(this.helpLinkLabel, resources.GetString("helpLinkLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.helpLinkLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("helpLinkLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.helpLinkLabel, resources.GetString("helpLinkLabel.HelpString"));
            this.errorProvider.SetIconAlignment(this.helpLinkLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("helpLinkLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.helpLinkLabel, ((int)(resources.GetObject("helpLinkLabel.IconPadding"))));
            this.helpLinkLabel.Name = "helpLinkLabel";
            this.helpProvider.SetShowHelp(this.helpLinkLabel, ((bool)(resources.GetObject("helpLinkLabel.ShowHelp"))));
            this.helpLinkLabel.TabStop = true;
            this.toolTip.SetToolTip(this.helpLinkLabel, resources.GetString("helpLinkLabel.ToolTip"));
            this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLinkLabel_LinkClicked);
            // 
            // lastWizardPage
            // 
            resources.ApplyResources(this.lastWizardPage, "lastWizardPage");
            this.lastWizardPage.Controls.Add(this.actionControlPanel);
            this.lastWizardPage.Controls.Add(this.lastWizardPageHeader);
            this.errorProvider.SetError(this.lastWizardPage, resources.GetString("lastWizardPage.Error"));
            this.helpProvider.SetHelpKeyword(this.lastWizardPage, resources.GetString("lastWizardPage.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.lastWizardPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lastWizardPage.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.lastWizardPage, resources.GetString("lastWizardPage.HelpString"));
            this.errorProvider.SetIconAlignment(this.lastWizardPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lastWizardPage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lastWizardPage, ((int)(resources.GetObject("lastWizardPage.IconPadding"))));
            this.lastWizardPage.IsFinishPage = true;
            this.lastWizardPage.IsToSkipThisPage = false;
            this.lastWizardPage.Name = "lastWizardPage";
            this.lastWizardPage.PriorPage = this.selectEventWizardPage;
            this.helpProvider.SetShowHelp(this.lastWizardPage, ((bool)(resources.GetObject("lastWizardPage.ShowHelp"))));
            this.toolTip.SetToolTip(this.lastWizardPage, resources.GetString("lastWizardPage.ToolTip"));
            this.lastWizardPage.CloseFromNext += new PageEventHandler(this.lastWizardPage_CloseFromNext);
            this.lastWizardPage.ShowFromNext += new PageEventHandler(this.lastWizardPage_ShowFromNext);
            // 
            // actionControlPanel
            // 
            resources.ApplyResources(this.actionControlPanel, "actionControlPanel");
            this.errorProvider.SetError(this.actionControlPanel, resources.GetString("actionControlPanel.Error"));
            this.helpProvider.SetHelpKeyword(this.actionControlPanel, resources.GetString("actionControlPanel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.actionControlPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("actionControlPanel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.actionControlPanel, resources.GetString("actionControlPanel.HelpString"));
            this.errorProvider.SetIconAlignment(this.actionControlPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("actionControlPanel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.actionControlPanel, ((int)(resources.GetObject("actionControlPanel.IconPadding"))));
            this.actionControlPanel.Name = "actionControlPanel";
            this.helpProvider.SetShowHelp(this.actionControlPanel, ((bool)(resources.GetObject("actionControlPanel.ShowHelp"))));
            this.toolTip.SetToolTip(this.actionControlPanel, resources.GetString("actionControlPanel.ToolTip"));
            // 
            // lastWizardPageHeader
            // 
            resources.ApplyResources(this.lastWizardPageHeader, "lastWizardPageHeader");
            this.lastWizardPageHeader.BackColor = System.Drawing.SystemColors.Control;
            this.lastWizardPageHeader.CausesValidation = false;
            this.errorProvider.SetError(this.lastWizardPageHeader, resources.GetString("lastWizardPageHeader.Error"));
            this.helpProvider.SetHelpKeyword(this.lastWizardPageHeader, resources.GetString("lastWizardPageHeader.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.lastWizardPageHeader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lastWizardPageHeader.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.lastWizardPageHeader, resources.GetString("lastWizardPageHeader.HelpString"));
            this.errorProvider.SetIconAlignment(this.lastWizardPageHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lastWizardPageHeader.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lastWizardPageHeader, ((int)(resources.GetObject("lastWizardPageHeader.IconPadding"))));
            this.lastWizardPageHeader.Name = "lastWizardPageHeader";
            this.helpProvider.SetShowHelp(this.lastWizardPageHeader, ((bool)(resources.GetObject("lastWizardPageHeader.ShowHelp"))));
            this.toolTip.SetToolTip(this.lastWizardPageHeader, resources.GetString("lastWizardPageHeader.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.helpProvider.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // propertyComboBox
            // 
            resources.ApplyResources(this.propertyComboBox, "propertyComboBox");
            this.propertyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.propertyComboBox, resources.GetString("propertyComboBox.Error"));
            this.propertyComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpKeyword(this.propertyComboBox, resources.GetString("propertyComboBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.propertyComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("propertyComboBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.propertyComboBox, resources.GetString("propertyComboBox.HelpString"));
            this.errorProvider.SetIconAlignment(this.propertyComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("propertyComboBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.propertyComboBox, ((int)(resources.GetObject("propertyComboBox.IconPadding"))));
            this.propertyComboBox.Name = "propertyComboBox";
            this.helpProvider.SetShowHelp(this.propertyComboBox, ((bool)(resources.GetObject("propertyComboBox.ShowHelp"))));
            this.toolTip.SetToolTip(this.propertyComboBox, resources.GetString("propertyComboBox.ToolTip"));
            // 
            // eventGroupBox
            // 
            resources.ApplyResources(this.eventGroupBox, "eventGroupBox");
            this.eventGroupBox.Controls.Add(this.selectEventButton);
            this.eventGroupBox.Controls.Add(this.selectedEventLabel);
            this.errorProvider.SetError(this.eventGroupBox, resources.GetString("eventGroupBox.Error"));
            this.helpProvider.SetHelpKeyword(this.eventGroupBox, resources.GetString("eventGroupBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.eventGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("eventGroupBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.eventGroupBox, resources.GetString("eventGroupBox.HelpString"));
            this.errorProvider.SetIconAlignment(this.eventGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.eventGroupBox, ((int)(resources.GetObject("eventGroupBox.IconPadding"))));
            this.eventGroupBox.Name = "eventGroupBox";
            this.helpProvider.SetShowHelp(this.eventGroupBox, ((bool)(resources.GetObject("eventGroupBox.ShowHelp"))));
            this.eventGroupBox.TabStop = false;
            this.toolTip.SetToolTip(this.eventGroupBox, resources.GetString("eventGroupBox.ToolTip"));
            // 
            // selectEventButton
            // 
            resources.ApplyResources(this.selectEventButton, "selectEventButton");
            this.errorProvider.SetError(this.selectEventButton, resources.GetString("selectEventButton.Error"));
            this.helpProvider.SetHelpKeyword(this.selectEventButton, resources.GetString("selectEventButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.selectEventButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectEventButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.selectEventButton, resources.GetString("selectEventButton.HelpString"));
            this.errorProvider.SetIconAlignment(this.selectEventButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectEventButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selectEventButton, ((int)(resources.GetObject("selectEventButton.IconPadding"))));
            this.selectEventButton.Name = "selectEventButton";
            this.helpProvider.SetShowHelp(this.selectEventButton, ((bool)(resources.GetObject("selectEventButton.ShowHelp"))));
            this.toolTip.SetToolTip(this.selectEventButton, resources.GetString("selectEventButton.ToolTip"));
            this.selectEventButton.UseVisualStyleBackColor = true;
            this.selectEventButton.Click += new System.EventHandler(this.selectEventButton_Click);
            // 
            // selectedEventLabel
            // 
            resources.ApplyResources(this.selectedEventLabel, "selectedEventLabel");
            this.errorProvider.SetError(this.selectedEventLabel, resources.GetString("selectedEventLabel.Error"));
            this.helpProvider.SetHelpKeyword(this.selectedEventLabel, resources.GetString("selectedEventLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.selectedEventLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectedEventLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.selectedEventLabel, resources.GetString("selectedEventLabel.HelpString"));
            this.errorProvider.SetIconAlignment(this.selectedEventLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectedEventLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selectedEventLabel, ((int)(resources.GetObject("selectedEventLabel.IconPadding"))));
            this.selectedEventLabel.Name = "selectedEventLabel";
            this.helpProvider.SetShowHelp(this.selectedEventLabel, ((bool)(resources.GetObject("selectedEventLabel.ShowHelp"))));
            this.toolTip.SetToolTip(this.selectedEventLabel, resources.GetString("selectedEventLabel.ToolTip"));
            // 
            // selectEventHeader
            // 
            resources.ApplyResources(this.selectEventHeader, "selectEventHeader");
            this.selectEventHeader.BackColor = System.Drawing.SystemColors.Control;
            this.selectEventHeader.CausesValidation = false;
            this.errorProvider.SetError(this.selectEventHeader, resources.GetString("selectEventHeader.Error"));
            this.helpProvider.SetHelpKeyword(this.selectEventHeader, resources.GetString("selectEventHeader.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.selectEventHeader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectEventHeader.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.selectEventHeader, resources.GetString("selectEventHeader.HelpString"));
            this.errorProvider.SetIconAlignment(this.selectEventHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectEventHeader.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.selectEventHeader, ((int)(resources.GetObject("selectEventHeader.IconPadding"))));
            this.selectEventHeader.Name = "selectEventHeader";
            this.helpProvider.SetShowHelp(this.selectEventHeader, ((bool)(resources.GetObject("selectEventHeader.ShowHelp"))));
            this.toolTip.SetToolTip(this.selectEventHeader, resources.GetString("selectEventHeader.ToolTip"));
            // 
            // wizardPage1
            // 
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.errorProvider.SetError(this.wizardPage1, resources.GetString("wizardPage1.Error"));
            this.helpProvider.SetHelpKeyword(this.wizardPage1, resources.GetString("wizardPage1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.wizardPage1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("wizardPage1.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.wizardPage1, resources.GetString("wizardPage1.HelpString"));
            this.errorProvider.SetIconAlignment(this.wizardPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wizardPage1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.wizardPage1, ((int)(resources.GetObject("wizardPage1.IconPadding"))));
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.IsToSkipThisPage = false;
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.PriorPage = null;
            this.helpProvider.SetShowHelp(this.wizardPage1, ((bool)(resources.GetObject("wizardPage1.ShowHelp"))));
            this.toolTip.SetToolTip(this.wizardPage1, resources.GetString("wizardPage1.ToolTip"));
            // 
            // VGEditActionForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizard);
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VGEditActionForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Closing += new System.ComponentModel.CancelEventHandler(this.VGEditActionForm_Closing);
            this.Load += new System.EventHandler(this.VGEditActionForm_Load);
            this.Shown += new System.EventHandler(this.VGEditActionForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.wizard.ResumeLayout(false);
            this.selectEventWizardPage.ResumeLayout(false);
            this.selectEventWizardPage.PerformLayout();
            this.conditionGroupBox.ResumeLayout(false);
            this.simpleConditionPanel.ResumeLayout(false);
            this.simpleConditionPanel.PerformLayout();
            this.selectTargetWizardPage.ResumeLayout(false);
            this.selectTargetBottomPanel.ResumeLayout(false);
            this.selectTargetBottomPanel.PerformLayout();
            this.lastWizardPage.ResumeLayout(false);
            this.eventGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Handles the AfterSelect event of the selectTargetTreeView control.
        /// Disables the "Next" button when no type is selected.
        /// </summary>
        private void selectTargetTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // TargetType is non-null only for a node that holds type details, so folder, assembly
            // and namespace nodes disable Next.
            Type targetType = this.TargetType;
            if (targetType != null)
            {
                // lastTarget keeps the full name, which is reused when Show all reloads the tree.
                this.lastTarget = targetType.FullName;
                this.wizard.NextButton.Enabled = true;
            }
            else
            {
                this.wizard.NextButton.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the ShowFromNext event of the lastWizardPage control.
        /// Loads the last action control.
        /// </summary>
        private void lastWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {
            using (new WaitCursor())
            {
                Type targetType = this.TargetType;
                // The action control is created once, on the first arrival at the last page; later
                // visits reuse it and only replace its transport.
                if (this.actionControl == null)
                {
                    // Create action control
                    this.actionControlPanel.Visible = false;
                    this.actionControlPanel.SuspendLayout();
                    // Activator.CreateInstance needs a public parameterless constructor on
                    // actionControlType; the constructor checked that the type derives from
                    // VGActionControl.
                    this.actionControl = (VGActionControl)Activator.CreateInstance(this.actionControlType);
                    this.actionControl.Dock = DockStyle.Fill;
                    this.actionControl.Language = this.Language;

                    this.actionControlPanel.Controls.Clear();
                    this.actionControlPanel.Controls.Add(this.actionControl);
                    this.actionControlPanel.ResumeLayout();

                    // The last page's header shows the control's own title and description, and
                    // its image when it has one.
                    this.lastWizardPageHeader.Title = this.actionControl.Title;
                    this.lastWizardPageHeader.Description = this.actionControl.Description;
                    if (this.actionControl.Image != null)
                    {
                        this.lastWizardPageHeader.Image = this.actionControl.Image;
                    }

                    this.actionControlPanel.Visible = true;
                }

                // Update _action with Target (Type, Event, Ondition)
                this._action = new VGGrantedAction(this._action.ActionType, this._action.Args, this.Condition, targetType.AssemblyQualifiedName, this._action.EventName, this._action.DisplayName, this._action.Description);

                //Very Imp always deserilaize the Args agsint targte Action old/new Action as deseriliaztion will create action object from Types which will be evidently wrong

                this._action.DeserializeArguments();


                // For VS990 the resolved type is attached directly, because the rebuilt action
                // only carries the type name.
                if (this._provider.Type == VGApplicationProcessorProviderType.VS990)
                {
                    _action.SetTargetType(targetType); ;
                }


                // A new transport is handed over on every visit, so the control works on the
                // target, event and condition chosen on the earlier pages.
                this.actionControl.ActionTransport = new VGActionTransport(this._action, this._actionTransport.Permission , _provider   );
            }
        }

        /// <summary>
        /// Handles the CloseFromNext event of the lastWizardPage control.
        /// Prevents next when the data is not valid.
        /// </summary>
        private void lastWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            // IsDataValid(true) is asked on Finish; false cancels the close, so the dialog stays
            // open on the last page.
            if (!this.actionControl.IsDataValid(true))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles the Closing event of the VGEditActionForm control.
        /// Saves the size of the form on exit.
        /// </summary>
        private void VGEditActionForm_Closing(object sender, CancelEventArgs e)
        {
            // Position and size are saved on every close, including Cancel, and restored by the
            // Load handler.
            VGApplicationStorageExtended.SavePositionAndSize(this);
        }

        /// <summary>
        /// Handles the Load event of the VGEditActionForm control.
        /// Restores the size of the form.
        /// Enables the "Next" button when a target is selected.
        /// </summary>
        private void VGEditActionForm_Load(object sender, EventArgs e)
        {
            // Restore size
            VGApplicationStorageExtended.RestorePositionAndSize(this);

            // Enable next when a target is selected.
            this.wizard.NextEnabled = this.TargetType != null;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the showAllCheckBox control.
        /// </summary>
        private void showAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The tree is rebuilt with the new filter, and the last recorded target is selected
            // again when it is still listed.
            this.LoadTargetTreeview(this.lastTarget, this.showAllCheckBox.Checked);
        }

        #endregion

        #region IComparer Members

        /// <summary>
        /// Compare members by name.
        /// </summary>
        public int Compare(object x, object y)
        {
            // Fields are compared by their undecorated names from VGReflectionHelper; other
            // members are compared by Name.
            MemberInfo mx = (MemberInfo)x;
            MemberInfo my = (MemberInfo)y;

            string xName;
            if (mx is FieldInfo)
            {
                xName = VGReflectionHelper.GetUndecoratedFieldName((FieldInfo)mx);
            }
            else
            {
                xName = mx.Name;
            }

            string yName;
            if (my is FieldInfo)
            {
                yName = VGReflectionHelper.GetUndecoratedFieldName((FieldInfo)my);
            }
            else
            {
                yName = my.Name;
            }

            // Comparison uses the current culture, so the order can differ between UI cultures.
            return string.Compare(xName, yName, StringComparison.CurrentCulture);
        }
        #endregion


        private void CreateDirTree(DirectoryInfo dir, TreeNode node)
        {
            // Subfolders are collected in a SortedList so that they are added to the tree in name
            // order, since the tree is unsorted in web site mode.
            SortedList<string, DirectoryInfo> sortedDir = new SortedList<string, DirectoryInfo>();

            foreach (DirectoryInfo d in dir.GetDirectories())
            {
                sortedDir.Add(d.Name, d);
            }

            foreach (var entry in sortedDir)
            {
                DirectoryInfo d = entry.Value;
                ReflectionNode n = new ReflectionNode(d.Name, typeof(DirectoryInfo), d);
                // The node Name doubles as the lookup key used when App_Web_ types are placed by
                // virtual path.
                n.Name = d.Name;

                node.Nodes.Add(n);
                // Recursion copies the whole folder hierarchy; CleanUpTreeView later removes
                // folders that end up with no types.
                this.CreateDirTree(d, n);

            }

        }

        #region IComparer<FieldInfo> Members

        public int Compare(FieldInfo x, FieldInfo y)
        {
            // Unlike Compare(object, object), the typed comparers use the raw member names.
            return string.Compare(x.Name, y.Name, StringComparison.CurrentCulture);
        }

        #endregion

        #region IComparer<EventInfo> Members

        public int Compare(EventInfo x, EventInfo y)
        {
            return string.Compare(x.Name, y.Name, StringComparison.CurrentCulture);
        }


        #endregion

        /// <summary>
        /// Handles the LinkClicked event of the help links.
        /// Opens the help manual.
        /// </summary>
        private void helpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both help links on the wizard pages share this handler and open the same help file.
            HelpHelper.ShowHelp(this, "VisualGuardHelpManual.chm");
        }

        /// <summary>
        /// Handles the CloseFromNext event of the selectEventWizardPage control.
        /// Checks the event and the condition before going to the next page.
        /// </summary>
        private void selectEventWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            // Clearing first keeps an old error icon from lingering once the problem is fixed.
            this.errorProvider.Clear();

            string message;
            // An invalid event blocks leaving the page: the event button gets an error icon, a
            // message box explains why, and the page stays open.
            if (!VGSecurityAction.CheckEvent(this._action.RuntimeTargetType, this._action.EventName, out message))
            {
                this.errorProvider.SetError(this.selectEventButton, message);
                MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            string condition = this.Condition;
            // Condition errors do not block by themselves: the editor is reparsed to show them,
            // and the user chooses Yes to continue or No to stay.
            if (VGVersionHelper.CheckCondition(this._action.RuntimeTargetType, condition, this._actionTransport.Permission, out message, this._action.EventName).Count != 0)
            {
                this.expressionEditor.ReparseExpression();
                if (MessageBox.Show(this, SR.UnableToEvaluateConditionAtDesginTime, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gets the condition entered by the user, or null when no condition is defined.
        /// </summary>
        private string Condition
        {
            get
            {
                // An unticked box, or an empty expression or property, gives null, which means no
                // condition.
                if (this.conditionCheckBox.Checked)
                {
                    if (VGVersionHelper.SupportConditionWithExpression)
                    {
                        string expression = this.expressionEditor.Expression;
                        if (expression.Length != 0)
                        {
                            // Expression mode prefixes "@": an editor text of "#Principal != null"
                            // becomes "@#Principal != null".
                            return "@" + expression;
                        }
                    }
                    else if (this.propertyComboBox.Text.Length != 0)
                    {
                        // Simple mode joins property and value: IsAdmin with true gives "IsAdmin =
                        // true".
                        return this.propertyComboBox.Text + " = " + this.conditionValueComboBox.Text;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Handles the CloseFromNext event of the selectTargetWizardPage control.
        /// Stores the selected target and loads the event and condition page.
        /// </summary>
        private void selectTargetWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            using (new WaitCursor())
            {
                Type targetType = this.TargetType;
                // For the This provider, the action is rebuilt on the newly chosen target, with an
                // empty display name and description.
                if (this._provider.Type == VGApplicationProcessorProviderType.This)
                {
                    this._action = new VGGrantedAction(this._action.RuntimeActionType.AssemblyQualifiedName, this._action.Args, this._action.ConditionExpression, this.TargetType.AssemblyQualifiedName, this._action.EventName, string.Empty, string.Empty);
                }

                // The target and the Show all state are stored only when the user moves past this
                // page.
                VGApplicationStorage.SetValue(this.lastTargetPropertyKey, targetType.FullName);
                VGApplicationStorage.SetValue(this.showAllTargetPropertyKey, this.showAllCheckBox.Checked);
                // The condition is loaded first, so the reparse at the end of ReplaceEvent checks
                // it against the chosen target and event.
                this.LoadProperties();
                this.ReplaceEvent();
            }
        }

        /// <summary>
        /// Loads the condition of the action in the condition controls.
        /// </summary>
        private void LoadProperties()
        {
            this.errorProvider.SetError(this.propertyComboBox, string.Empty);
            this.propertyComboBox.Items.Clear();
            // An instance of the action type is created only to test for VGISupportCondition; as
            // cannot cast, so an action without it gets null.
            VGISupportCondition supportCondition = Activator.CreateInstance(this._action.RuntimeActionType) as VGISupportCondition;

            if (VGVersionHelper.SupportConditionWithExpression)
            {
                this.expressionEditor.Visible = true;
                this.conditionLabel.Visible = false;
            }
            else
            {
                this.expressionEditor.Visible = false;
                this.conditionLabel.Visible = true;
            }

            // Each supported path sets the check box, whose CheckedChanged handler enables the
            // condition group and reparses the expression.
            if (supportCondition != null)
            {
                string condition = this._action.ConditionExpression;
                if (VGVersionHelper.SupportConditionWithExpression)
                {
                    if (string.IsNullOrEmpty(condition))
                    {
                        this.conditionCheckBox.Checked = false;
                        this.expressionEditor.Expression = string.Empty;
                        return;
                    }

                    this.conditionCheckBox.Checked = true;
                    // A condition stored with "@" is loaded without the prefix. Any other text is
                    // taken as a simple condition and each "=" becomes "==": "IsAdmin = true"
                    // becomes "IsAdmin == true".
                    if (condition.StartsWith("@"))
                    {
                        this.expressionEditor.Expression = condition.Substring(1);
                        return;
                    }

                    // Simple condition: convert it to an expression.
                    this.expressionEditor.Expression = condition.Replace("=", "==");
                    return;
                }

                // Simple mode offers the action's predefined conditions for the runtime target
                // type as property choices.
                foreach (string property in supportCondition.GetPredefinedConditionList(this._action.RuntimeTargetType))
                {
                    this.propertyComboBox.Items.Add(property);
                }

                string conditionError;
                // A condition that fails the check only puts an error icon on the property box;
                // the values are still loaded.
                if (VGVersionHelper.CheckCondition(this.TargetType, condition, this._actionTransport.Permission, out conditionError, this._action.EventName).Count != 0)
                {
                    this.errorProvider.SetError(this.propertyComboBox, conditionError);
                }

                if (string.IsNullOrEmpty(condition))
                {
                    this.conditionCheckBox.Checked = false;
                    return;
                }

                this.conditionCheckBox.Checked = true;
                // The match is case-sensitive, so only a condition ending in lowercase "true"
                // selects true; any other ending selects false.
                if (condition.EndsWith("true", false, CultureInfo.InvariantCulture))
                {
                    this.conditionValueComboBox.Text = "true";
                }
                else
                {
                    this.conditionValueComboBox.Text = "false";
                }

                // The property is the text before the first space: "IsAdmin = true" gives
                // "IsAdmin". Text with no space, or with a space at index 0, is used whole.
                int spaceIndex = condition.IndexOf(' ', 0);
                if (spaceIndex > 0)
                {
                    this.propertyComboBox.Text = condition.Substring(0, spaceIndex).Trim();
                }
                else
                {
                    this.propertyComboBox.Text = condition;
                }
                return;
            }

            // An action type without condition support gets an unticked, disabled box, so the
            // Condition property returns null.
            this.conditionCheckBox.Checked = false;
            this.conditionCheckBox.Enabled = false;
        }

        /// <summary>
        /// Displays the selected event and checks it.
        /// </summary>
        private void ReplaceEvent()
        {
            this.errorProvider.SetError(this.selectEventButton, string.Empty);
            // A null or empty event name shows the default text instead of a chosen event.
            if (this._action.EventName != null && this._action.EventName.Length > 0)
            {
                this.selectedEventLabel.Text = SR.SelectedEventText(this._action.EventName);
            }
            else
            {
                this.selectedEventLabel.Text = SR.DefaultEventText;
            }

            string eventError;
            // An invalid event only gets an error icon here; the block on leaving the page is in
            // selectEventWizardPage_CloseFromNext.
            if (!VGSecurityAction.CheckEvent(this._action.RuntimeTargetType, this._action.EventName, out eventError))
            {
                this.errorProvider.SetError(this.selectEventButton, eventError);
                return;
            }

            // Reparsing after a valid event refreshes the condition errors, because the #EventArgs
            // members depend on the event.
            this.expressionEditor.ReparseExpression();
        }

        /// <summary>
        /// Gets the type of the selected node, or null when no type is selected.
        /// </summary>
        private Type TargetType
        {
            get
            {
                ReflectionNode selectedNode = this.selectTargetTreeView.SelectedNode as ReflectionNode;
                if (selectedNode == null)
                {
                    return null;
                }

                VGActionTransferTypeDetails typeDetails = selectedNode.value as VGActionTransferTypeDetails;
                if (typeDetails == null)
                {
                    return null;
                }

                // The resolved type is reused while the selected node names the same full type, so
                // repeated reads skip lookup or generation, and equal selections return the same
                // Type instance.
                if (this._targettype != null && this._targettype.FullName == typeDetails.TypeFullName)
                {
                    return this._targettype;
                }

                // A different node resolves a new type and replaces the cache.
                this._targettype = this.GetTargetType(typeDetails);
                return this._targettype;
            }
        }

        private Type GetTargetType(VGActionTransferTypeDetails tempType)
        {
            VGArgumentValidation.CheckForNullReference(tempType, "TargetType");

            Type targetType;

            switch (this._provider.Type)
            {
                case VGApplicationProcessorProviderType.This:
                    // First throws when no supported type under the current Show all filter has
                    // that full name.
                    targetType = VGSecurityAction.GetSupportedTypes(!this.showAllCheckBox.Checked).First(x =>
                        x.FullName == tempType.TypeFullName);
                    break;
                case VGApplicationProcessorProviderType.VS990:

                    targetType = VGDummyTypeGenerationHelper.GenerateDummyType(tempType, this._provider);
                    if (targetType != null)
                    {
                        this._action.SetTargetType(targetType);
                    }

                    break;
                default:
                    // Any other provider type stops the wizard with an exception.
                    throw new VGInvalidOperationException(string.Format("Provider type: {0} is not supported, Please contact Talmerex.", this._provider.Type.ToString()));

            }

            return targetType;
        }
        private void selectEventButton_Click(object sender, EventArgs e)
        {
            SelectEventForm form = new SelectEventForm();
            form.SetAction(this._action);
            // Only an OK result changes the event; the action is rebuilt with the chosen name, and
            // its display name and description are cleared.
            if (form.ShowDialog() == DialogResult.OK)
            {
                Type targetType = this._action.RuntimeTargetType;
                this._action = new VGGrantedAction(this._action.ActionType, this._action.Args, this._action.ConditionExpression, this._action.RuntimeTargetType.AssemblyQualifiedName, form.ChosenEventName, string.Empty, string.Empty);
                // The runtime type is reattached because the rebuilt action carries only the
                // type's name.
                this._action.SetTargetType(targetType);
                this.ReplaceEvent();
            }

            form.Dispose();
            // Mono hands the keyboard back to the owner only through a window manager: without
            // one, the designer's keys would wait for a click.
            this.selectEventButton.Focus();
        }

        private void VGEditActionForm_Shown(object sender, EventArgs e)
        {
            // A stored target error is shown once and then cleared, and the wizard stays on the
            // first page.
            if ((this.error != null) && (this.error.Length > 0))
            {
                MessageBox.Show(this, this.error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.error = null;
            }
            else if (this._action.IsComplete)
            {
                Type actionTargetType = null;
                try
                {
                    actionTargetType = this._action.RuntimeTargetType;
                }
                catch
                {
                    // The target type cannot be resolved: stay on the first page.
                }

                // Auto-advance happens only when the selected node resolves to the same Type
                // instance as the action's target.
                if (actionTargetType != null && this.TargetType == actionTargetType)
                {
                    using (new WaitCursor())
                    {
                        this.wizard.Next();
                        // The second Next runs only when the first landed on the event page, so a
                        // complete action opens straight on the last page.
                        if (this.wizard.Page == this.selectEventWizardPage)
                        {
                            this.wizard.Next();
                        }
                    }
                }
            }
        }

        private void conditionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the condition controls (the Condition property ignores
            // their content while unchecked); the error list follows the box.
            this.conditionGroupBox.Enabled = this.conditionCheckBox.Checked;
            this.expressionEditor.ReparseExpression();
        }

        private void selectEventWizardPage_CloseFromBack(object sender, PageEventArgs e)
        {
            // Going back keeps the condition typed so far in the working action, so it is reloaded
            // when the user moves forward again.
            this._action = new VGGrantedAction(this._action.RuntimeActionType.AssemblyQualifiedName, this._action.Args, this.Condition, this.TargetType.AssemblyQualifiedName, this._action.EventName, string.Empty, string.Empty);
        }

        private void OnConditionLinkClicked(object sender, EventArgs e)
        {
            // The condition editor's link opens the help topic on conditional expressions.
            HelpHelper.ShowHelp(this, "ConditionalExpression.htm");
        }

        #region Controls

        private Wizard.Wizard wizard;
        private Header selectTargetHeader;
        private WizardPage selectEventWizardPage;
        private Header selectEventHeader;
        private WizardPage selectTargetWizardPage;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox showAllCheckBox;
        private System.Windows.Forms.Panel selectTargetBottomPanel;
        private System.Windows.Forms.Panel actionControlPanel;
        private Header lastWizardPageHeader;
        private WizardPage wizardPage1;
        private WizardPage lastWizardPage;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.LinkLabel helpLinkLabel;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TreeView selectTargetTreeView;
        private System.Windows.Forms.Button selectEventButton;
        private System.Windows.Forms.GroupBox conditionGroupBox;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.GroupBox eventGroupBox;
        private System.Windows.Forms.Label selectedEventLabel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox conditionCheckBox;
        private System.Windows.Forms.Panel simpleConditionPanel;
        private System.Windows.Forms.ComboBox conditionValueComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox propertyComboBox;
        private System.Windows.Forms.ToolTip toolTip;
        private ExpressionEditor expressionEditor;

        #endregion
    }
}
