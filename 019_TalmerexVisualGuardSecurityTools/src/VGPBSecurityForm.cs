/*
 * Runs a dialog that edits one VGPBGrantedAction. It loads a PB project into a dictionary of
 * object items per library and builds a tree from it. The user then fills in the calling object,
 * calling event, targets, action or event, parameters, condition and tag. Nodes reach those fields
 * by drag-and-drop or double-click, and the node's VGPBObjectItem tag decides which field accepts
 * it. The two-argument constructor chains to the parameterless one, loads data, builds the tree
 * and copies the action into the fields before change tracking is wired, so loading never counts
 * as an edit. btnValidate writes the fields back into the same action object and closes with OK,
 * after which GetEditorInfo derives a display name and description from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Keys = System.Windows.Forms.Keys;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Reader;
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Properties;
using Talmerex.VisualGuard.Common.UI.Panel;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor
{
    public partial class VGPBSecurityForm : Form
    {
        /// <summary>
        /// Index of the last non-header entry committed in cboAction; -1 means none yet, and
        /// re-selecting -1 clears the selection.
        /// </summary>
        private int _lastSelectedOptionIndex = -1;
        /// <summary>
        /// Action being edited, kept by reference: btnValidate writes straight into it, and
        /// GetEditorInfo returns the same object.
        /// </summary>
        private Talmerex.VisualGuard.Security.Permission.VGPBGrantedAction _action;
        /// <summary>
        /// Project file path passed to the constructor; its extension picks the reader in
        /// BindTreeDatasource.
        /// </summary>
        private string _projectPath = string.Empty;
        /// <summary>
        /// Text and Name of the tree's root node. RenameApplicationNode finds the root by this key,
        /// so both must stay equal.
        /// </summary>
        private string _baseTreeNode = "PB Application";
        /// <summary>
        /// Set by MarkAsModified once any tracked field changes; btnCancel_Click asks for
        /// confirmation only when it is true.
        /// </summary>
        private bool _isModified = false;
        /// <summary>
        /// Calling object the current targets belong to. It mirrors cboCallingObj's text, and
        /// SetTargetObject compares it to decide between replacing and appending targets.
        /// </summary>
        private string _currentCallingObject = string.Empty;
        /// <summary>
        /// Set by a double mouse-down on a node so that the next expand or collapse the
        /// double-click triggers is cancelled once.
        /// </summary>
        private bool _blockExpandCollapse;
        /// <summary>
        /// Outer key is a library path, shown as its file name or in full depending on
        /// chkShowFullPath; the inner dictionary holds that library's top-level object items.
        /// </summary>
        private Dictionary<string, Dictionary<string, VGPBObjectItem>> _dataSource;
        //These variables are used in the find function
        private List<TreeNode> _searchResults = new List<TreeNode>();
        /// <summary>
        /// Position in _searchResults for Find Next and Find Previous; -1 means no result has been
        /// stepped to yet.
        /// </summary>
        private int _currentIndex = -1;
        /// <summary>
        /// Root node, built in InitializeTree, that holds one node per library.
        /// </summary>
        private TreeNode root;
        /// <summary>
        /// Library node currently being filled during InitializeTree; AddChildNodesRecursively
        /// searches only under it when resolving parent ids and names.
        /// </summary>
        private TreeNode currentPBLNode;

        /// <summary>
        /// The order matters: the tree data must exist before InitializeTree, and the fields must
        /// be filled before InitializeMarkAsModified, so the values loaded from the action do not
        /// set _isModified.
        /// </summary>
        public VGPBSecurityForm(string projectPath, Talmerex.VisualGuard.Security.Permission.VGPBGrantedAction action) : this()
        {
            // On any exception during loading, the error is traced and the form closes instead of
            // showing a half-built tree.
            _projectPath = projectPath;
            _action = action;
            try
            {
                VGTrace.WriteVerbose("Getting tree data");
                this.BindTreeDatasource();
                VGTrace.WriteVerbose("Initialize Tree");
                this.InitializeTree();
                this.BindFormDetails();
                // Selecting the node of an existing target waits for Shown, because focusing and
                // scrolling the tree only take effect once the form is visible.
                this.Shown += (s, e) => { SelectTargetObjectIfExist(); };
                // Shows the panel matching the radio button that BindFormDetails just checked.
                this.RdoActionEventChange();
                this.InitializeMarkAsModified();                
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Sets up the designer controls and fixed combo contents that do not depend on an action.
        /// The two-argument constructor runs this first.
        /// </summary>
        public VGPBSecurityForm()
        {
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent so that every control, at any nesting depth,
                // already exists and gets the copy-effect drag handlers.
                this.EnableDragUI(this);
                this.Icon = Properties.Resources.PBEditor;
                this.BindCallingObject();
                this.BindCallingId();
                this.BindAction();
                this.BindSearchTextBox();
                VGTrace.WriteVerbose("Binding controls completed");
                // Owner drawing lets cboAction_DrawItem render header entries in bold.
                // DropDownList keeps the user from typing an action name outside the list.
                this.cboAction.DrawMode = DrawMode.OwnerDrawFixed;
                this.cboAction.DropDownStyle = ComboBoxStyle.DropDownList;                
                // Maps each find-bar button to the tooltip text shown on hover.
                Dictionary<Button, string> tooltipDictionary = new Dictionary<Button, string>
                {
                    { btnSearchTreeNode, SR.Find },
                    { btnFindPrevious, SR.Previous },
                    { btnFindNext, SR.Next },
                    { btnClearNodeText, SR.Clear }
                };
                foreach (var tooltipButton in tooltipDictionary)
                {
                    this.tooltipButton.SetToolTip(tooltipButton.Key, tooltipButton.Value);
                }
                VGTrace.WriteVerbose("Added tooltips to button");
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// The placeholder is marked only by its gray fore color: RemovePlaceholder clears the box
        /// on Enter only while the text is gray, and AddPlaceholder restores it on Leave when the
        /// box is blank.
        /// </summary>
        private void BindSearchTextBox()
        {
            this.SetPlaceholder(this.txtSearchTreeNode, SR.SearchNode);
            this.txtSearchTreeNode.Enter += this.RemovePlaceholder;
            this.txtSearchTreeNode.Leave += this.AddPlaceholder;
        }

        /// <summary>
        /// The only calling object offered in the list is "application"; other calling objects
        /// arrive by typing, dropping or double-clicking a tree node.
        /// </summary>
        private void BindCallingObject()
        {
            this.cboCallingObj.Items.Clear();
            this.cboCallingObj.Items.Add("application");
        }

        /// <summary>
        /// Fixed calling events: open, postinit and constructor.
        /// </summary>
        private void BindCallingId()
        {
            this.cboCallingId.Items.Clear();
            this.cboCallingId.Items.Add("open");
            this.cboCallingId.Items.Add("postinit");
            this.cboCallingId.Items.Add("constructor");
        }

        /// <summary>
        /// Fills the action list only while the Action radio button is checked; otherwise the list
        /// is left empty. Entries marked IsHeader are group titles that
        /// cboAction_SelectionChangeCommitted refuses to keep selected. Because every call re-adds
        /// the same entries in the same order, indices remembered in _lastSelectedOptionIndex keep
        /// pointing at the same entry.
        /// </summary>
        private void BindAction()
        {
            this.cboAction.Items.Clear();
            if (this.rdoAction.Checked)
            {
                this.cboAction.Items.Add(new ComboBoxItem { Name = "----- Graphic Object -----", IsHeader = true });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "enable", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "disable", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "hide", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "show", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "set text", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "set microhelp", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "set tag", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "set powertip", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "---- DataWindow or DataStore -----", IsHeader = true });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "set filter", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "add filter", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "where clause", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "modify", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "change dataobject", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "----- DataWindow Object -----", IsHeader = true });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "hide column", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "show column", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "enable column", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "disable column", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "set validation", IsHeader = false });
                this.cboAction.Items.Add(new ComboBoxItem { Name = "set object text", IsHeader = false });
            }
        }

        /// <summary>
        /// Builds a node for an item and, recursively, for every entry in its Children dictionary.
        /// The node's Name is the item name, so Nodes.Find and ContainsKey look items up by name,
        /// and the item itself is kept in Tag for the drag, drop and double-click handlers.
        /// </summary>
        private TreeNode CreateNode(VGPBObjectItem item, bool isRootLevel = false)
        {
            TreeNode treenode = new TreeNode(item.Name)
            {
                Name = item.Name,
                Tag = item,
                ImageKey = GetImageKey(item.Type),
                SelectedImageKey = GetImageKey(item.Type)
            };
            foreach (var resultChild in item.Children)
            {
                treenode.Nodes.Add(CreateNode(resultChild.Value));
            }
            return treenode;
        }

        /// <summary>
        /// Keys added here must match the strings GetImageKey returns; a node whose key is missing
        /// from the list is drawn without an icon.
        /// </summary>
        private ImageList GetImageList()
        {
            var il = new ImageList
            {
                Images =
                {
                    { "DataWindow", Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Properties.Resources.DataWindow },
                    { "Menu", Properties.Resources.Menu },
                    { "UserObject",  Properties.Resources.UserObject },
                    { "Window", Properties.Resources.PBWindow },
                    { "pbl", Properties.Resources.pbl_icon },
                    { "Column2", Properties.Resources.Column2},
                    { "StaticText", Properties.Resources.StaticText},
                    { "GroupBox", Properties.Resources.Groupbox},
                    { "Error", Properties.Resources.Error},
                    { "Warning", Properties.Resources.Warning},
                    { "Information", Properties.Resources.Information},
                    { "CommandButton", Properties.Resources.CommandButton},
                    { "RadioButton", Properties.Resources.RadioButton},
                    { "DropdownListBox", Properties.Resources.DropdownListBox},
                    { "ListBox", Resources.ListBox},
                    { "MultilineEdit", Properties.Resources.MultilineEdit},
                    { "Tab", Properties.Resources.Tab}
                }
            };

            return il;
        }

        /// <summary>
        /// Maps a reader type to an icon key. UNKNOWN gets "Warning"; application, function, query,
        /// structure, pipeline, project, performance and internal types share "Error" with ERROR;
        /// any type not listed falls to "Information". Several visual control types without their
        /// own icon reuse "UserObject".
        /// </summary>
        private string GetImageKey(PBTypeReader typeName)
        {
            switch (typeName)
            {
                case PBTypeReader.UNKNOWN:
                    return "Warning";
                case PBTypeReader.WINDOW:
                    return "Window";
                case PBTypeReader.DATAWINDOW:
                    return "DataWindow";
                case PBTypeReader.MENU:
                    return "Menu";
                case PBTypeReader.USEROBJECT:
                case PBTypeReader.EDITMASK:
                case PBTypeReader.PICTURE:
                case PBTypeReader.RECTANGLE:
                case PBTypeReader.TABBEDBAR:
                case PBTypeReader.RIBBONBAR:
                case PBTypeReader.STATICHYPERLINK:
                    return "UserObject";
                case PBTypeReader.ERROR:
                    return "Error";
                case PBTypeReader.COLUMN:
                case PBTypeReader.SINGLELINEEDIT:
                    return "Column2";
                case PBTypeReader.TEXT:
                case PBTypeReader.STATICTEXT:
                    return "StaticText";
                case PBTypeReader.GROUPBOX:
                    return "GroupBox";
                case PBTypeReader.COMMANDBUTTON:
                    return "CommandButton";
                case PBTypeReader.RADIOBUTTON:
                    return "RadioButton";
                case PBTypeReader.DROPDOWNLISTBOX:
                    return "DropdownListBox";
                case PBTypeReader.LISTBOX:
                    return "ListBox";
                case PBTypeReader.MULTILINEEDIT:
                    return "MultilineEdit";
                case PBTypeReader.TAB:
                    return "Tab";
                case PBTypeReader.APPLICATION:
                case PBTypeReader.FUNCTION:
                case PBTypeReader.QUERY:
                case PBTypeReader.STRUCTURE:
                case PBTypeReader.PIPELINE:
                case PBTypeReader.PROJECT:
                case PBTypeReader.PBPERFORMANCE:
                case PBTypeReader.INTERNAL:
                    return "Error";
                default:
                    return "Information";
            }

        }

        /// <summary>
        /// Chooses a reader by extension: a path ending in ".pbt", compared after trimming and
        /// lower-casing, uses VGPBTReader. Any other path uses VGPBProjReader, but only if the file
        /// exists. Otherwise _dataSource stays an empty dictionary and the tree ends up with only
        /// its root.
        /// </summary>
        private void BindTreeDatasource()
        {
            bool isPBT = Path.GetExtension(_projectPath.Trim()).ToLower() == ".pbt";
            _dataSource = new Dictionary<string, Dictionary<string, VGPBObjectItem>>();
            VGPBReader reader;
            if (isPBT)
            {
                reader = new VGPBTReader(_projectPath);
                _dataSource = reader.GetPBObjectItems();
            }
            else
            {
                var projPath = _projectPath;
                if (File.Exists(projPath))
                {
                    reader = new VGPBProjReader(projPath);
                    _dataSource = reader.GetPBObjectItems();
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from _dataSource: a root node, one node per library labelled
        /// with the key's file name, then each library's items ordered by their Type value. Each
        /// item gets a node from CreateNode, and its parsed source adds deeper nodes through
        /// AddChildNodesRecursively.
        /// </summary>
        private void InitializeTree()
        {
            this.treeView.Nodes.Clear();
            var imageList = GetImageList();
            this.treeView.ImageList = imageList;
            root = new TreeNode(_baseTreeNode);
            root.Name = _baseTreeNode;
            foreach (var dict in _dataSource)
            {
                var pblName = Path.GetFileName(dict.Key);
                TreeNode pblNode = new TreeNode(pblName) 
                { ImageKey = "pbl", SelectedImageKey = "pbl" };
                // Must be set before the items of this library are added, because
                // AddChildNodesRecursively resolves parents only under this node.
                this.currentPBLNode = pblNode;
                pblNode.Text = pblName;
                // OrderBy is deferred, so Count() and the later foreach each enumerate the sort;
                // the result is never null.
                var orderedResults = dict.Value.OrderBy(x =>
                {
                    return x.Value.Type;
                });
                // A library with no items keeps its node but shows the warning icon.
                if (orderedResults == null || orderedResults.Count() <= 0)
                {
                    pblNode.ImageKey = "Warning";
                    pblNode.SelectedImageKey = "Warning";
                }
                root.Nodes.Add(pblNode);
                foreach (var result in orderedResults)
                {
                    if (result.Value != null)
                    {
                        TreeNode pblChildNode = CreateNode(result.Value);
                        pblNode.Nodes.Add(pblChildNode);
                        AddChildNodesRecursively(pblChildNode, result.Value, result.Value.Name);
                    }
                }
            }
            // Only the root is expanded at start, leaving every library node collapsed.
            root.Expand();
            this.treeView.Nodes.Add(root);
            this.panelTreeView.Controls.Add(this.treeView);
        }

        /// <summary>
        /// Fills DisplayName and Description on the action and returns it. It expects Target and
        /// ActionParam to be non-null strings. Example: CallingObj "w_main", Action "hide", Target
        /// "cb_ok" gives "w_main.hide(cb_ok)"; a Target longer than 20 characters is cut to its
        /// first 20 inside the parentheses. An empty Target makes the description name the calling
        /// object as the target.
        /// </summary>
        public VGPBGrantedAction GetEditorInfo()
        {
            // When there is no action, a message is shown and null is returned.
            if (_action == null)
            {
                MessageBox.Show(SR.NullAction);
                return null;
            }
            _action.DisplayName = _action.CallingObj + "." + _action.Action + "(" +
                (_action.Target.Length > 20 ? _action.Target.Substring(0, 20) : _action.Target) +
                ")";
            // The second description line names the event when ActionType is "event" and the
            // action otherwise. A parameters line is added only when ActionParam is not empty.
            _action.Description = "Target object(s) = " + (_action.Target.Length == 0 ? _action.CallingObj : _action.Target) + Environment.NewLine +
                (_action.ActionType == "event" ? "Event = " + _action.EventToExecute : "Action = " + _action.Action) +
                (_action.ActionParam.Length > 0 ? Environment.NewLine + "Parameters = " + _action.ActionParam : "");
            // The condition line is added only when a condition is present.
            if (!string.IsNullOrEmpty(_action.ActionCondition))
            {
                _action.Description += Environment.NewLine;
                _action.Description += "Condition:" + _action.ActionCondition;
            }

            return _action;
        }

        #region Form Event

        /// <summary>
        /// Copies the action into the fields; a null action leaves the designer defaults. An empty
        /// ActionType selects the Action radio button. Otherwise "event" selects Event, and both
        /// "action" and "property" select Action, compared without regard to case. Any other value
        /// unchecks both radio buttons.
        /// </summary>
        private void BindFormDetails() {
            if (_action != null)
            {
                this.cboCallingObj.Text = _action.CallingObj;
                this.cboCallingId.Text = _action.CallingEvent;
                this.txtTargetObj.Text = _action.Target;
                this.cboAction.Text = _action.Action;
                this.txtParameters.Text = _action.ActionParam;
                this.txtCondition.Text = _action.ActionCondition;
                this.txtTag.Text = _action.Tag;
                this.cboEvent.Text = _action.EventToExecute;
                if (string.IsNullOrEmpty(_action.ActionType))
                {
                    rdoAction.Checked = true;
                }
                else
                {
                    rdoEvent.Checked = _action.ActionType.ToLower() == "event";
                    rdoAction.Checked = _action.ActionType.ToLower() == "action" ||
                        _action.ActionType.ToLower() == "property";
                }
            }
        }

        #region Populate tree children nodes
        /// <summary>
        /// Asks the parser for the item's type to turn its source code into child items, then
        /// places each child under the node whose item Id equals the child's ParentId. If no node
        /// has that Id, it tries the node named ParentName anywhere under the current library, and
        /// failing that uses parentNode. Every child inherits the top-level object's name as
        /// CallingObjectName, and the recursion descends into each child's own source. Types
        /// without a parser, or parse results that are null or empty, end the descent.
        /// </summary>
        private void AddChildNodesRecursively(TreeNode parentNode, VGPBObjectItem item, string callingObjectName)
        {
            VGPBParser parser = GetPBParser(item.Type);
            if (parser == null)
            {
                return;
            }
            var children = parser.Parse(item.SourceCode, item.ParentName);
            if (children == null || children.Count == 0)
            {
                return;
            }
            foreach (var child in children)
            {
                child.Value.CallingObjectName = callingObjectName;
                TreeNode childNode = CreateNode(child.Value);
                if (parentNode != null)
                {
                    // Resolved parent nodes are assigned to parentNode itself, so a parent found
                    // for one child stays the fallback for later children in this loop.
                    TreeNode parentTreeNode = FindNodeByTagId(this.currentPBLNode.Nodes, child.Value.ParentId);
                    if (parentTreeNode == null && !string.IsNullOrEmpty(child.Value.ParentName))
                    {
                        parentTreeNode = this.currentPBLNode.Nodes.Find(child.Value.ParentName, true).FirstOrDefault();
                    }
                    if (parentTreeNode != null)
                    {
                        parentNode = parentTreeNode;
                    }
                }
                // A node is added only if its parent has no child with the same name yet, but the
                // recursion below still runs on the new node even when it was not added.
                if (!parentNode.Nodes.ContainsKey(childNode.Name))
                {
                    parentNode.Nodes.Add(childNode);
                }
                AddChildNodesRecursively(childNode, child.Value, callingObjectName);
            }
        }
        /// <summary>
        /// Depth-first, pre-order search of the collection and all descendants for the first node
        /// whose VGPBObjectItem has the given Id; nodes without such a tag are skipped but their
        /// children are still searched.
        /// </summary>
        private TreeNode FindNodeByTagId(TreeNodeCollection nodes, string parentId)
        {
            // loop through each node in the TreeNodeCollection
            foreach (TreeNode node in nodes)
            {
                // check if the Tag of the current node contains the ID
                VGPBObjectItem item = node.Tag as VGPBObjectItem;
                if (item != null && item.Id == parentId)
                {
                    return node; // return the node if the Tag contains the ID
                }

                // recursively search child nodes
                TreeNode childNode = FindNodeByTagId(node.Nodes, parentId);
                if (childNode != null)
                {
                    return childNode; // return the node if found in child nodes
                }
            }

            return null; // return null if no node matches the criteria
        }

        /// <summary>
        /// Only windows, DataWindows, menus and user objects have a parser; every other type
        /// returns null, so AddChildNodesRecursively stops at those items.
        /// </summary>
        private VGPBParser GetPBParser(PBTypeReader type)
        {
            switch (type)
            {
                case PBTypeReader.UNKNOWN:
                    return null;
                case PBTypeReader.WINDOW:
                    return new Window.WindowManager();
                case PBTypeReader.DATAWINDOW:
                    return new DataWindow.DataWindowManager();
                case PBTypeReader.MENU:
                    return new PBSecurityEditor.Menu.MenuManager();
                case PBTypeReader.USEROBJECT:
                    return new Tools.PBSecurityEditor.UserObject.UserObjectManager();
                case PBTypeReader.APPLICATION:
                case PBTypeReader.FUNCTION:
                case PBTypeReader.QUERY:
                case PBTypeReader.STRUCTURE:
                case PBTypeReader.PIPELINE:
                case PBTypeReader.PBPERFORMANCE:
                case PBTypeReader.INTERNAL:
                case PBTypeReader.ERROR:
                default:
                    return null;
            }
        }

        #endregion

        #region combo box click event
        /// <summary>
        /// Rebuilds the list on each click, so it always matches the radio-button state when the
        /// drop-down opens.
        /// </summary>
        private void cboAction_Click(object sender, EventArgs e)
        {
            this.BindAction();
        }

        /// <summary>
        /// A header can be highlighted in the drop-down, so committing one restores the last real
        /// choice. Example: with "hide" at index 3 committed earlier, picking the header at index 0
        /// sets the selection back to 3; with no earlier choice it goes back to -1, which clears
        /// the selection.
        /// </summary>
        private void cboAction_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Prevent selecting header items
            ComboBoxItem selectedItem = (ComboBoxItem)this.cboAction.SelectedItem;
            if (selectedItem != null && selectedItem.IsHeader)
            {
                this.cboAction.SelectedIndex = _lastSelectedOptionIndex;
            }
            else
            {
                _lastSelectedOptionIndex = this.cboAction.SelectedIndex;
            }
        }

        /// <summary>
        /// Draws each entry of the owner-drawn list. A negative index is skipped because there is
        /// no item to draw.
        /// </summary>
        private void cboAction_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            // Retrieve the item data
            ComboBoxItem item = (ComboBoxItem)this.cboAction.Items[e.Index];
            // Determine if the item is selected and if the dropdown is open
            bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            bool isDropdownOpen = this.cboAction.DroppedDown;
            Color backColor;

            // The highlight color is used only for a selected entry while the list is open;
            // headers keep the window color so they never look selectable, and the closed box is
            // always white.
            if (isSelected && isDropdownOpen)
            {
                backColor = item.IsHeader ? SystemColors.Window : SystemColors.Highlight;
            }
            else
            {
                backColor = Color.White;
            }

            // Fill the background of the item
            using (var backgroundBrush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
            }

            // Draw the item text
            Font font = item.IsHeader ? new Font(this.cboAction.Font, FontStyle.Bold) : this.cboAction.Font;

            TextRenderer.DrawText(e.Graphics, item.Name, font, e.Bounds, Color.Black, TextFormatFlags.VerticalCenter);
            if (item.IsHeader)
            {
                font.Dispose();
            }

        }
        #endregion
        #region button click event
        /// <summary>
        /// Validates and writes the fields into the action, then closes with OK. A missing calling
        /// object, a missing action in action mode, or a missing event in event mode shows a
        /// message and returns with the form still open. The calling object, calling event, target
        /// and ActionType are written before those checks, so they stay on the action after a
        /// failed check. Action and EventToExecute are exclusive: whichever mode is saved clears
        /// the other field.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            string errorMessage = SR.FieldRequired;
            try
            {
                string callingObj = this.cboCallingObj.Text.Trim();
                if (string.IsNullOrEmpty(callingObj))
                {
                    MessageBox.Show(
                        string.Format(errorMessage, SR.CallingObject),
                        SR.Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                this._action.CallingObj = callingObj;
                this._action.CallingEvent = cboCallingId.Text.Trim();
                this._action.Target = txtTargetObj.Text.Trim();
                if (this.rdoAction.Checked)
                {
                    // ActionType is the radio button's own caption lower-cased, and the same
                    // caption fills the "field required" message.
                    string actionType = this.rdoAction.Text.Trim();
                    this._action.ActionType = actionType.ToLower();
                    string action = this.cboAction.Text.Trim();
                    if (string.IsNullOrEmpty(action))
                    {
                        MessageBox.Show(
                            string.Format(errorMessage, actionType),
                            SR.Error,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        return;
                    }
                    this._action.Action = action;
                    this._action.EventToExecute = "";
                }
                if (this.rdoEvent.Checked)
                {
                    string eventType = this.rdoEvent.Text.Trim();
                    this._action.ActionType = eventType.ToLower();
                    string eventToExecute = cboEvent.Text.Trim();
                    if (string.IsNullOrEmpty(eventToExecute))
                    {
                        MessageBox.Show(
                            string.Format(errorMessage, eventType),
                            SR.Error,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        return;
                    }
                    this._action.EventToExecute = eventToExecute;
                    this._action.Action = "";
                }
                this._action.ActionParam = this.txtParameters.Text.Trim();
                this._action.ActionCondition = this.txtCondition.Text.Trim();
                this._action.Tag = this.txtTag.Text.Trim();
                // Setting DialogResult before Close is what lets the caller tell a confirmed edit
                // from a cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                this.Close();
            }

        }

        /// <summary>
        /// Closes at once when nothing changed; after an edit it asks first, and answering No keeps
        /// the form open. The Escape key reaches this handler as well through
        /// VGPBSecurityForm_KeyDown.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_isModified)
            {
                if (MessageBox.Show(
                    SR.ConfirmClose,
                    SR.ConfirmCloseTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Close();
                } 
            }
            else
            {
                this.Close();   
            }
        }
        #endregion
        #region tree view click event
        /// <summary>
        /// Starts dragging a node whose tag is a VGPBObjectItem. Only the field matching the node's
        /// NodeType is highlighted and accepts drops; the other field's AllowDrop is turned off.
        /// Nodes of any other NodeType start a drag that neither field accepts.
        /// </summary>
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                // Get dragged node
                TreeNode draggedNode = e.Item as TreeNode;
                if (draggedNode == null)
                {
                    return;
                }
                VGPBObjectItem tagData = draggedNode.Tag as VGPBObjectItem; ;
                if (tagData != null)
                {
                    ResetDropUI();
                    if (tagData.NodeType == VGPBNodeType.CallingObject)
                    {
                        HighlightControl(this.cboCallingObj);
                        txtTargetObj.AllowDrop = false;
                    }
                    else if (tagData.NodeType == VGPBNodeType.TargetObject)
                    {
                        HighlightControl(this.txtTargetObj);
                        cboCallingObj.AllowDrop = false;
                    }
                    // DoDragDrop returns only when the drag ends, and the drop handlers then reset
                    // the highlight.
                    DoDragDrop(e.Item, DragDropEffects.Copy);
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }
        }

        private void txtTargetObj_DragEnter(object sender, DragEventArgs e)
        {
            DragEnterEffect(VGPBNodeType.TargetObject, e);
        }

        private void cboCallingObj_DragEnter(object sender, DragEventArgs e)
        {
            DragEnterEffect(VGPBNodeType.CallingObject, e);
        }

        /// <summary>
        /// Accepts only calling-object nodes that are not menus; any other node is ignored, but the
        /// highlight is still cleared.
        /// </summary>
        private void cboCallingObj_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (draggedNode == null)
            {
                return;
            }
            VGPBObjectItem tagData = draggedNode.Tag as VGPBObjectItem;
            // Menu items can be dropped as targets but never set as the calling object.
            if (tagData != null && tagData.Type != PBTypeReader.MENU && tagData.NodeType == VGPBNodeType.CallingObject)
            {
                SetCallingObject(tagData);
            }
            ResetDropUI();
        }

        /// <summary>
        /// Accepts only target-object nodes. Dropping one either replaces the targets or adds to
        /// them, as SetTargetObject decides.
        /// </summary>
        private void txtTargetObj_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (draggedNode == null)
            {
                return;
            }
            VGPBObjectItem tagData = draggedNode.Tag as VGPBObjectItem;
            if (tagData != null && tagData.NodeType == VGPBNodeType.TargetObject)
            {
                SetTargetObject(draggedNode, tagData);
            }
            ResetDropUI();
        }

        /// <summary>
        /// Double-clicking a node has the same effect as dropping it on the matching field.
        /// CancelDoubleClick keeps the same double-click from toggling the node's expansion.
        /// </summary>
        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = this.treeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            VGPBObjectItem tagData = node.Tag as VGPBObjectItem;
            if (tagData == null)
            {
                return;
            }
            if (tagData.NodeType == VGPBNodeType.TargetObject)
            {
                SetTargetObject(node, tagData);
            }
            else if (tagData.Type != PBTypeReader.MENU && tagData.NodeType == VGPBNodeType.CallingObject)
            {
                SetCallingObject(tagData);
            }
        }

        /// <summary>
        /// Keeps _currentCallingObject in step with typed or programmatic changes, so the next
        /// target knows whether it belongs to the same calling object.
        /// </summary>
        private void cboCallingObj_TextChanged(object sender, EventArgs e)
        {
            _currentCallingObject = cboCallingObj.Text;
        }

        /// <summary>
        /// Shows the copy cursor only when the dragged data is a TreeNode whose item has the
        /// NodeType the field expects; anything else shows the no-drop cursor.
        /// </summary>
        private void DragEnterEffect(VGPBNodeType nodeType, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (draggedNode == null)
            {
                return;
            }
            VGPBObjectItem tagData = draggedNode.Tag as VGPBObjectItem;
            if (tagData != null && tagData.NodeType == nodeType)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Choosing a different calling object clears the targets, since targets are named relative
        /// to their calling object; choosing the same one keeps them.
        /// </summary>
        private void SetCallingObject(VGPBObjectItem tagData)
        {
            if (_currentCallingObject != tagData.Name)
            {
                this.txtTargetObj.Text = string.Empty;
            }
            this.cboCallingObj.Text = tagData.Name;
            _currentCallingObject = tagData.Name;
        }

        /// <summary>
        /// A target from a different calling object replaces the target list and switches the
        /// calling object; a menu item leaves the calling object empty instead. A target from the
        /// same calling object is appended to the list separated by "|", skipping duplicates.
        /// Example: "dw_1|cb_ok" plus "cb_ok" stays unchanged, while plus "cb_cancel" it becomes
        /// "dw_1|cb_ok|cb_cancel".
        /// </summary>
        private void SetTargetObject(TreeNode node, VGPBObjectItem tagData)
        {
            string nodeName = GetTargetObjectName(node);
            if (_currentCallingObject != tagData.CallingObjectName)
            {
                txtTargetObj.Text = nodeName;
                _currentCallingObject = tagData.CallingObjectName;
                if (tagData.Type == PBTypeReader.MENU)
                {
                    cboCallingObj.Text = string.Empty;
                }
                else
                {
                    cboCallingObj.Text = tagData.CallingObjectName;
                }
                return;
            }
            var nodeList = txtTargetObj.Text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!nodeList.Contains(nodeName))
            {
                nodeList.Add(nodeName);
            }
            txtTargetObj.Text = string.Join("|", nodeList);
        }

        /// <summary>
        /// Builds a dotted path by walking up from the node and prepending names. It stops below
        /// the first ancestor marked as a calling object, or below a parent without a
        /// VGPBObjectItem tag. Example: under w_main (calling object) &gt; tab_1 &gt; tabpage_1
        /// &gt; cb_ok, it returns "tab_1.tabpage_1.cb_ok". With returnCallingObject set it returns
        /// "w_main" instead, or the joined path if no calling-object ancestor is reached.
        /// </summary>
        private string GetTargetObjectName(TreeNode node, bool returnCallingObject = false)
        {
            List<string> targetObject = new List<string>();
            while (node != null)
            {
                targetObject.Insert(0, node.Name);
                VGPBObjectItem parentTagData = node.Parent?.Tag as VGPBObjectItem;
                if (parentTagData == null)
                {
                    break;
                }
                if (parentTagData.NodeType == VGPBNodeType.CallingObject)
                {
                    if (returnCallingObject)
                    {
                        return node.Parent.Name;
                    }
                    break;
                }
                node = node?.Parent;
            }
            return string.Join(".", targetObject);
        }

        /// <summary>
        /// Only one field is highlighted at a time; the "drop here" tooltip stays for 3000
        /// milliseconds.
        /// </summary>
        private void HighlightControl(Control ctrl)
        {
            ResetDropUI(); // reset other highlight
            ctrl.AllowDrop = true;
            ctrl.BackColor = SystemColors.Info;

            tooltipDropObject.Show(SR.DropHere, ctrl, 3000);
        }

        /// <summary>
        /// Restores both drop fields to their normal color, disables dropping on them and hides
        /// their tooltips.
        /// </summary>
        private void ResetDropUI()
        {
            cboCallingObj.BackColor = SystemColors.Window;
            txtTargetObj.BackColor = SystemColors.Window;
            cboCallingObj.AllowDrop = false;
            txtTargetObj.AllowDrop = false;

            tooltipDropObject.Hide(cboCallingObj);
            tooltipDropObject.Hide(txtTargetObj);
        }

        /// <summary>
        /// Gives every control, nested ones included, AllowDrop and handlers that always show the
        /// copy cursor. Only the two drop fields act on a drop, and ResetDropUI and
        /// HighlightControl switch their AllowDrop on and off per drag.
        /// </summary>
        private void EnableDragUI(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                c.AllowDrop = true;
                c.DragEnter += DragUI_DragEnter;
                c.DragOver += DragUI_DragOver;

                EnableDragUI(c); // recursively
            }
        }

        private void DragUI_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void DragUI_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        #endregion

        private void rdoEvent_CheckedChanged(object sender, EventArgs e)
        {
            RdoActionEventChange();
        }

        /// <summary>
        /// Return in the search box runs the same search as the search button.
        /// </summary>
        private void txtSearchTreeNode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //Performe a click Find Node
                this.btnSearchTreeNode.PerformClick();
            }
        }

        /// <summary>
        /// Ignores empty input and the placeholder text. Otherwise it collapses the tree, clears
        /// old highlights, then expands the path to each match, marks it yellow and selects the
        /// first. BeginUpdate and EndUpdate stop repainting during these steps. _currentIndex stays
        /// -1, so the first Find Next moves to index 0, the match already selected.
        /// </summary>
        private void btnSearchTreeNode_Click(object sender, EventArgs e)
        {
            try
            {
                string searchText = txtSearchTreeNode.Text.Trim();
                if (string.IsNullOrEmpty(searchText) || searchText.Equals(SR.SearchNode))
                {
                    return;
                }
                treeView.BeginUpdate();
                treeView.CollapseAll();
                ClearHighlight(treeView.Nodes);
                var searchResults = FindAllNodes(treeView.Nodes, searchText);

                //store the reference to the list
                _searchResults = searchResults;

                if (searchResults.Any())
                {
                    foreach (var node in searchResults)
                    {
                        ExpandToRoot(node);
                        node.BackColor = Color.Yellow;
                        node.ForeColor = Color.Black;
                    }
                    treeView.SelectedNode = searchResults.First();
                    treeView.SelectedNode.EnsureVisible();
                }
                treeView.EndUpdate();
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Resets the search state and the tree view: results and index cleared, highlights
        /// removed, everything collapsed except the root's first level.
        /// </summary>
        private void btnClearNodeText_Click(object sender, EventArgs e)
        {
            try
            {
                _searchResults = new List<TreeNode>();
                _currentIndex = -1;
                this.txtSearchTreeNode.Text = string.Empty;
                ClearHighlight(this.treeView.Nodes);
                this.treeView.CollapseAll();
                if (treeView.Nodes.Count > 0)
                {
                    this.treeView.Nodes[0].Expand();
                }

            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return;
            }
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (_searchResults != null)
                {
                    FindNext();
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return;
            }
        }

        private void btnFindPrevious_Click(object sender, EventArgs e)
        {
            if (_searchResults != null)
            {
                FindPrevious();
            }
        }

        /// <summary>
        /// Steps backwards with wrap-around. Example: with 3 results and no step taken yet, the
        /// index goes from -1 to 2, then 1, 0 and 2 again.
        /// </summary>
        private void FindPrevious()
        {
            if (_searchResults.Count == 0)
            {
                return;
            }
            _currentIndex--;
            if (_currentIndex < 0)
            {
                _currentIndex = _searchResults.Count - 1; // wrap around to the last node
            }
            SelectNode(_searchResults[_currentIndex]);
        }

        /// <summary>
        /// Steps forwards with wrap-around. Example: with 3 results the index goes 0, 1, 2 and back
        /// to 0.
        /// </summary>
        private void FindNext()
        {
            if (_searchResults.Count == 0)
            {
                return;
            }
            _currentIndex++;
            if (_currentIndex >= _searchResults.Count)
            {
                _currentIndex = 0; // wrap around to the first node
            }
            SelectNode(_searchResults[_currentIndex]);
        }

        /// <summary>
        /// Collects, depth-first in pre-order, every node whose text contains the search text
        /// regardless of case. Every call, recursive ones included, resets _searchResults and
        /// _currentIndex, so callers that need the results store the returned list themselves.
        /// </summary>
        private List<TreeNode> FindAllNodes(TreeNodeCollection nodes, string searchText)
        {
            _searchResults = new List<TreeNode>();
            _currentIndex = -1;
            var results = new List<TreeNode>();
            foreach (TreeNode childNode in nodes)
            {
                if (childNode.Text.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    results.Add(childNode);
                }
                results.AddRange(FindAllNodes(childNode.Nodes, searchText));
            }
            return results;
        }

        /// <summary>
        /// Expands the node itself and each ancestor, so a match and its own children become
        /// visible.
        /// </summary>
        private void ExpandToRoot(TreeNode node)
        {
            while (node != null)
            {
                node.Expand();
                node = node.Parent;
            }
        }

        /// <summary>
        /// Sets every node at any depth back to white on black.
        /// </summary>
        private void ClearHighlight(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                node.BackColor = Color.White;
                node.ForeColor = Color.Black;
                ClearHighlight(node.Nodes);
            }
        }

        /// <summary>
        /// HideSelection is turned off so the selected match stays highlighted after focus returns
        /// to another control.
        /// </summary>
        private void SelectNode(TreeNode node)
        {
            this.treeView.HideSelection = false;
            this.treeView.Focus();
            this.treeView.SelectedNode = node;
            node.EnsureVisible();     
        }

        /// <summary>
        /// Runs once the form is shown. For an action that already has a calling object and
        /// targets, it selects the node of the first "|"-separated target. It searches by the last
        /// dotted segment and keeps the first match whose calling object equals the action's
        /// CallingObj. Example: target "tab_1.cb_ok|dw_1" searches for "cb_ok". The search is a
        /// case-insensitive substring match, so the calling-object check is what tells same-named
        /// nodes apart.
        /// </summary>
        private void SelectTargetObjectIfExist()
        {
            if (string.IsNullOrEmpty(_action.CallingObj) || string.IsNullOrEmpty(_action.Target))
            {
                return;
            }
            string target = _action.Target.Split(new char[] { '|' })[0];
            if (string.IsNullOrEmpty(target))
            {
                return;
            }
            string nodeText = target.Split(new char[] { '.' }).Last();
            var nodes = FindAllNodes(treeView.Nodes, nodeText);
            foreach (TreeNode node in nodes)
            {
                if (GetTargetObjectName(node, true) == _action.CallingObj)
                {
                    SelectNode(node);
                    break;
                }
            }
        }

        /// <summary>
        /// Renames only the first direct child of the root whose text equals oldName, ignoring
        /// case. The change affects only the label; the node's Name and search matching follow the
        /// new text.
        /// </summary>
        private void RenameApplicationNode(TreeView treeView, string oldName, string newName)
        {

            VGTrace.WriteVerbose("Renaming Application node only");
            var app = treeView.Nodes[_baseTreeNode];
            if (app == null)
            {
                return;
            }

            // Traverse only direct child nodes under Application
            foreach (TreeNode node in app.Nodes)
            {
                if (string.Equals(node.Text, oldName, StringComparison.OrdinalIgnoreCase))
                {
                    node.Text = newName;
                    break;
                }
            }
        }

        private void MarkAsModified(object sender, EventArgs e)
        {
            _isModified = true;
        }

        /// <summary>
        /// Must run after BindFormDetails so that loading the action's values does not set
        /// _isModified.
        /// </summary>
        private void InitializeMarkAsModified()
        {
            this.cboCallingObj.TextChanged += MarkAsModified;
            this.cboCallingId.TextChanged += MarkAsModified;
            this.txtTargetObj.TextChanged += MarkAsModified;
            this.cboAction.TextChanged += MarkAsModified;
            this.txtParameters.TextChanged += MarkAsModified;
            this.txtCondition.TextChanged += MarkAsModified;
            this.txtTag.TextChanged += MarkAsModified;
            this.rdoAction.CheckedChanged += MarkAsModified;
            rdoEvent.CheckedChanged += MarkAsModified;
            this.cboEvent.TextChanged += MarkAsModified;
        }

        private void SetPlaceholder(TextBox tb, string text)
        {
            tb.Text = text;
            tb.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Clears the box on focus only while it shows the gray placeholder, leaving typed text
        /// intact.
        /// </summary>
        private void RemovePlaceholder(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            if (tb.ForeColor == Color.Gray)
            {
                tb.Text = "";
                tb.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Puts the placeholder back on leaving a blank or whitespace-only box.
        /// </summary>
        private void AddPlaceholder(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            if (string.IsNullOrWhiteSpace(tb.Text))
            {
                tb.Text = SR.SearchNode;
                tb.ForeColor = Color.Gray;
            }
        }

        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            CancelDoubleClick(e);
        }

        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            CancelDoubleClick(e);
        }

        /// <summary>
        /// Cancels exactly one expand or collapse after a double mouse-down, then clears the flag
        /// so later single clicks on the plus sign still work.
        /// </summary>
        private void CancelDoubleClick(TreeViewCancelEventArgs e)
        {
            if (_blockExpandCollapse)
            {
                e.Cancel = true;
                _blockExpandCollapse = false;
            }
        }

        /// <summary>
        /// MouseDown comes before the tree's own double-click toggle, so the flag is set in time
        /// for BeforeExpand or BeforeCollapse to see it.
        /// </summary>
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 2 && treeView.GetNodeAt(e.Location) != null)
            {
                _blockExpandCollapse = true;
            }
        }

        /// <summary>
        /// Switches each library node's label between the file name and the full path stored as the
        /// dictionary key, matching the current label to find the node.
        /// </summary>
        private void chkShowFullPath_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (KeyValuePair<string, Dictionary<string, VGPBObjectItem>> kvp in _dataSource)
                {
                    string fullName = kvp.Key;
                    var name = Path.GetFileName(fullName);
                    if (name != null)
                    {
                        if (chkShowFullPath.Checked)
                        {
                            RenameApplicationNode(treeView, name, fullName);
                        }
                        else
                        {
                            RenameApplicationNode(treeView, fullName, name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return;
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form from any control and follows the same
        /// confirm-on-change path as the Cancel button.
        /// </summary>
        private void VGPBSecurityForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }

        private void rdoAction_CheckedChanged(object sender, EventArgs e)
        {
            RdoActionEventChange();
        }

        /// <summary>
        /// Shows the event panel or the action panel to match the checked radio button; if neither
        /// is checked, both panels keep their current visibility.
        /// </summary>
        private void RdoActionEventChange()
        {
            if (rdoEvent.Checked)
            {
                this.pnlEvent.Visible = true;
                this.pnlAction.Visible = false;
            }
            else if (rdoAction.Checked)
            {
                this.pnlAction.Visible = true;
                this.pnlEvent.Visible = false;
            }
        }
        #endregion
    }
}
