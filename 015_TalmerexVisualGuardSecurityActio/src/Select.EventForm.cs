/*
 * A dialog that lets the user either choose no event (the default radio button) or pick an event
 * on an action's runtime target type or on one of that type's fields. The choice is returned as a
 * dotted path such as "field.Event". SetAction must be called before the form is shown: it stores
 * the action, sets the radio buttons, checks the stored event and builds the tree through
 * LoadEvents and AddEvents. LoadEvents follows the dotted path down the tree to reselect an event,
 * and EventName walks the selected node back up to rebuild the path, both through
 * ReflectionNode.UndecoratedName. On OK the path is copied into chosenEventName.
 */
using System;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.AssemblySystem;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Action.Design
{
    public partial class SelectEventForm : Form, IComparer<FieldInfo>, IComparer<EventInfo>
    {
        /// <summary>
        /// Set by SetAction; LoadEvents reads its RuntimeTargetType, so the tree cannot be built
        /// before that call.
        /// </summary>
        private VGGrantedAction action;
        /// <summary>
        /// Message from VGSecurityAction.CheckEvent, shown once when the form appears and then
        /// cleared.
        /// </summary>
        private string error;
        /// <summary>
        /// The event chosen on OK, read by the designer once the form is closed: under Mono the
        /// tree's selection does not outlive its window.
        /// </summary>
        private string chosenEventName;

        public SelectEventForm()
        {
            this.InitializeComponent();
            // Nodes carry indices into ReflectionNode's shared list, so the tree must use that
            // same list.
            this.eventTreeView.ImageList = ReflectionNode.ImageList;
        }

        /// <summary>
        /// Both radio buttons share this handler; in default mode the tree and the field filter are
        /// disabled.
        /// </summary>
        private void eventRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.eventTreeView.Enabled = this.eventRadioButton.Checked;
            this.showAllFields.Enabled = this.eventRadioButton.Checked;
            this.EvaluateButtonOk();
        }

        /// <summary>
        /// In default mode OK is always allowed; in event mode it is allowed only when the
        /// selection resolves to an event node.
        /// </summary>
        private void EvaluateButtonOk()
        {
            if (this.defaultRadioButton.Checked)
            {
                this.okButton.Enabled = true;
                return;
            }

            this.okButton.Enabled = this.EventName != null;
        }

        /// <summary>
        /// Rebuilds the whole tree, then reselects eventName by matching each dot-separated segment
        /// against the children of the node matched so far. For "button1.Click", i=7 gives segment
        /// "button1". On a match j becomes 8, the next dot search fails so i becomes 14, and
        /// segment "Click" runs from 8 to 14. Then j=15 passes the end, i becomes -1 and the loop
        /// stops with the Click node selected.
        /// </summary>
        private void LoadEvents(string eventName)
        {
            this.eventTreeView.Nodes.Clear();

            ReflectionNode rootNode = new ReflectionNode(action.RuntimeTargetType);
            this.AddEvents(rootNode, action.RuntimeTargetType, true, this.showAllFields.Checked);
            rootNode.Expand();

            this.eventTreeView.Nodes.Add(rootNode);
            TreeNode nodeToSelect = rootNode;

            if (!string.IsNullOrEmpty(eventName))
            {
                int i = eventName.IndexOf('.');
                int j = 0;
                TreeNodeCollection currentRootNode = rootNode.Nodes;

                // A name without dots is a single segment running to the end.
                if (i < 0 && eventName.Length > 0)
                {
                    i = eventName.Length;
                }

                // i marks the end of the current segment and j its start. An i of 0, as for a name
                // starting with a dot, skips the search and leaves the root selected.
                while (i > 0)
                {
                    string name = eventName.Substring(j, i - j);
                    bool found = false;

                    foreach (TreeNode node in currentRootNode)
                    {
                        string undecoratedName;

                        if (node is ReflectionNode)
                        {
                            undecoratedName = ((ReflectionNode)node).UndecoratedName;
                        }
                        else
                        {
                            undecoratedName = node.Text;
                        }

                        if (undecoratedName == name)
                        {
                            found = true;
                            nodeToSelect = node;
                            currentRootNode = node.Nodes;
                            j = i + 1;

                            if (j >= eventName.Length)
                            {
                                i = -1;
                            }
                            else
                            {
                                i = eventName.IndexOf('.', j);

                                if (i < 0)
                                {
                                    i = eventName.Length;
                                }
                            }

                            break;
                        }
                    }

                    // Any unmatched segment clears the selection, so in event mode OK stays
                    // disabled until the user picks an event.
                    if (!found)
                    {
                        nodeToSelect = null;
                        break;
                    }

                    if (i <= 0)
                    {
                        break;
                    }
                }
            }

            if (nodeToSelect != null)
            {
                this.eventTreeView.SelectedNode = nodeToSelect;
                nodeToSelect.EnsureVisible();
            }

            this.EvaluateButtonOk();
        }
        
        /// <summary>
        /// addSubFields is true only for the root call, so fields are listed one level deep and the
        /// recursive call for a field adds just that field's events.
        /// </summary>
        private void AddEvents(TreeNode node, Type type, bool addSubFields, bool showAllFields)
        {
            if (addSubFields)
            {
                // Public and non-public instance fields, sorted by name through this form's
                // IComparer<FieldInfo>.
                List<FieldInfo> fields = new List<FieldInfo>(type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic));
                fields.Sort(this);

                foreach (FieldInfo field in fields)
                {
                    if (VGVersionHelper.IsNotSupportedAsComponent(field.FieldType))
                    {
                        continue;
                    }

                    // Unless showAllFields is set, only fields whose type
                    // VGVersionHelper.IsComponent accepts are offered.
                    if (!showAllFields && !VGVersionHelper.IsComponent(field.FieldType))
                    {
                        continue;
                    }
 
                    ReflectionNode newNode = new ReflectionNode(field);
                    this.AddEvents(newNode, field.FieldType, false, showAllFields);

                    // A field node is kept only if it ended up with at least one supported event,
                    // so no empty branches appear.
                    if (newNode.Nodes.Count > 0)
                    {
                        node.Nodes.Add(newNode);
                    }
                }
            }

            // Only public instance events are listed, filtered by
            // VGSecurityAction.IsSupportedEvent.
            List<EventInfo> events = new List<EventInfo>(type.GetEvents(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance));
            events.Sort(this);

            foreach (EventInfo eventInfo in events)
            {
                if (VGSecurityAction.IsSupportedEvent(eventInfo))
                {
                    ReflectionNode newNode = new ReflectionNode(eventInfo);
                    node.Nodes.Add(newNode);
                }
            }
        }

        /// <summary>
        /// Setting Checked here raises eventRadioButton_CheckedChanged before the tree is loaded;
        /// EventName then returns null, and LoadEvents re-evaluates OK at the end.
        /// </summary>
        internal void SetAction(VGGrantedAction action)
        {
            VGArgumentValidation.CheckForNullReference(action, "Action");
            this.action = action;
            string eventName = action.EventName;
                                        
            if (eventName != null && eventName.Length > 0)
            {
                this.eventRadioButton.Checked = true;
            }
            else
            {
                this.defaultRadioButton.Checked = true;
            }

            // An event that fails the check keeps event mode selected but is not preselected; its
            // error text is shown when the form appears.
            if (!VGSecurityAction.CheckEvent(action.RuntimeTargetType, action.EventName, out error))
            {
                eventName = null;
            }

            this.LoadEvents(eventName);
        }

        #region IComparer<EventInfo> Members

        /// <summary>
        /// Both comparers order by name using the current culture; List.Sort(this) picks the one
        /// matching the list's element type.
        /// </summary>
        public int Compare(EventInfo x, EventInfo y)
        {
            return string.Compare(x.Name, y.Name, StringComparison.CurrentCulture);
        }


        #endregion

        #region IComparer<FieldInfo> Members

        public int Compare(FieldInfo x, FieldInfo y)
        {
            return string.Compare(x.Name, y.Name, StringComparison.CurrentCulture);
        }

        #endregion

        private void SelectEventForm_Shown(object sender, EventArgs e)
        {
            // Shows the CheckEvent error once, then clears it.
            if(error != null && error.Length > 0)
            {
                MessageBox.Show(this, error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                error = null;
            }
            if(this.defaultRadioButton.Checked)
            {
                this.defaultRadioButton.Focus();
            }
            else
            {
                this.eventTreeView.Focus();
            }            
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The OK button closes with DialogResult.OK on its own; setting None here keeps the
            // form open when event mode has no event chosen.
            if(!this.defaultRadioButton.Checked && this.EventName == null)
            {
                MessageBox.Show(this, SR.EventIsRequired);
                this.eventTreeView.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            this.chosenEventName = this.EventName;
        }

        internal string ChosenEventName
        {
            get { return this.chosenEventName; }
        }

        /// <summary>
        /// Rebuilds the dotted path from the selected event node: the event's name, prefixed by
        /// each ancestor's UndecoratedName below the root. An event directly under the root gives
        /// "Click"; one under field node "button1" gives "button1.Click". Returns null in default
        /// mode or when the selection is not an event.
        /// </summary>
        internal string EventName
        {
            get
            {
                if(this.defaultRadioButton.Checked)
                {
                    return null;
                }

                string eventName = null;
                ReflectionNode node = this.eventTreeView.SelectedNode as ReflectionNode;

                if (node == null || !(node.value is EventInfo))
                {
                    return null;
                }

                eventName = ((EventInfo)node.value).Name;

                // Stops when the parent is the root, whose own name is never part of the path.
                while(node.Parent.Parent != null)
                {
                    node = (ReflectionNode) node.Parent;
                    eventName = node.UndecoratedName + "." + eventName;
                }

                return eventName;
            }
        }

        /// <summary>
        /// Rebuilding with the current EventName keeps the selected event when it is still listed
        /// under the new filter.
        /// </summary>
        private void showAllFields_CheckedChanged(object sender, EventArgs e)
        {
            this.LoadEvents(this.EventName);
        }

        private void eventTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.EvaluateButtonOk();
        }

        private void SelectEventForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// Reads InstallDir under the product key of the given hive and returns the user guide path
        /// in its Doc folder when that file exists. A missing key or any other failure yields null.
        /// </summary>
        private string GetHelpPath(RegistryKey regKey)
        {
            try
            {
                string installDir = (string)regKey.OpenSubKey(VGProductInformation.ProductKey, false).GetValue("InstallDir");

                if (installDir != null)
                {
                    string path = System.IO.Path.Combine(installDir, "Doc\\" + SR.UserGuideFileName);

                    if (System.IO.File.Exists(path))
                    {
                        return path;
                    }

                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
        }

        private void ShowHelp()
        {
            // The current user's registration is tried before the machine-wide one.
            string path = this.GetHelpPath(Microsoft.Win32.Registry.CurrentUser);

            if (path == null)
            {
                path = this.GetHelpPath(Microsoft.Win32.Registry.LocalMachine);
            }

            if (path != null)
            {
                // Opens a fixed topic inside the help file.
                Help.ShowHelp(this, path, "HowVisualGuardSecureApp.htm");
            }
        }

        /// <summary>
        /// Position and size are saved on closing and restored on load through
        /// VGApplicationStorageExtended.
        /// </summary>
        private void SelectEventForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            VGApplicationStorageExtended.SavePositionAndSize(this);
        }

        private void SelectEventForm_Load(object sender, EventArgs e)
        {
            VGApplicationStorageExtended.RestorePositionAndSize(this);
        }
    }
}
