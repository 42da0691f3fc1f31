/*
 * Edits a set-properties security action. A tree lists the runtime target type's fields and
 * properties, an optional event-arguments node and free-form expressions; a property grid edits
 * the values stored for the selected members; and a list summarises every stored value. Assigning
 * ActionTransport rebuilds the tree from the action's PropertyValues and Ex arguments, and reading
 * it builds a transport back from the tree. Each PropertyNode owns a PropertyList whose
 * PropertyDesc entries keep values in a VGPropertyValueCollection. Edits travel up through
 * PropertyListChanged to the control, which recolours nodes, updates the summary and re-enables
 * its verbs. The control also serves as the site of every PropertyList.
 */
namespace Talmerex.VisualGuard.Security.Action.Design
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Globalization;
	using System.Reflection;
	using System.Text;
	using System.Windows.Forms;

	using Talmerex.VisualGuard.Security;
	using Talmerex.VisualGuard.Security.Action.Design.Properties;
	using Talmerex.VisualGuard.Security.Common;
	using Talmerex.VisualGuard.Security.Design;
	using Talmerex.VisualGuard.Security.Permission;
	using Talmerex.VisualGuard.Security.Script;

	using Talmerex.VisualGuard.Common.UI;
	using Keys = System.Windows.Forms.Keys;

	/// <summary>
	/// The property editor permission.
	/// </summary>
	public partial class VGSetPropertiesActionControl : VGActionControl, ISite, IServiceProvider, IMenuCommandService, IParameterizedEditiorService
	{
		/// <summary>
		/// Initializes static members of the <see cref="VGSetPropertiesActionControl"/> class.
		/// </summary>
		static VGSetPropertiesActionControl()
		{
			// Type.GetType with throwOnError false already returns null for a missing assembly,
			// and the empty catch absorbs any other load failure, so no exception escapes the
			// static constructor and the field simply stays null.
			try
			{
				inputInterfaceType = Type.GetType("System.Windows.IInputElement, PresentationCore, " + "Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", false);
			}
			catch
			{
			}
		}

		/// <summary>
		/// This is the name used for the method argument in the VGScript code equals to "#EventArgs".
		/// </summary>
		public const string EventArgsName = "#EventArgs";
        /// <summary>
        /// Holds the WPF input-element interface type when PresentationCore can be loaded,
        /// otherwise null; it is assigned only once, in the static constructor.
        /// </summary>
        private static readonly Type inputInterfaceType;

        /// <summary>
        /// Initializes a new instance of the <see cref="VGSetPropertiesActionControl"/> class.
        /// </summary>
        public VGSetPropertiesActionControl()
        {
            // Must run first: every control and menu item used below is created here, and the menu
            // items' CheckedChanged handlers are wired here too.
            this.InitializeComponent();

            // The filter read from application storage decides which members the tree lists.
            // ChangeFilterMenuState only mirrors it in the menu; its guard flag makes the
            // CheckedChanged handlers return, so no rebuild is attempted while targetNode is still
            // null.
            this.filter = this.GetDefaultFilter();
            this.ChangeFilterMenuState(this.filter);

            // The tree and the summary list share ReflectionNode's image list, so a summary row
            // can reuse its node's ImageIndex directly.
            this.propertyTreeView.ImageList = ReflectionNode.ImageList;
            this.descriptionListView.SmallImageList = ReflectionNode.ImageList;

            // The four verbs are exposed through the Verbs property of IMenuCommandService;
            // RedrawPropertyVerb recomputes their Enabled state whenever the selection or the
            // stored values change.
            this.clearCurrentPropertyVerb = new DesignerVerb(SR.ClearCurrentPropertyCommandText, this.handleClearCurrentProperty);
            this.clearCurrentPropertyVerb.Description = SR.ClearCurrentPropertyCommandDescription;

            this.editParameterizedValueVerb = new DesignerVerb(SR.EditParameterizedValueCommandText, this.handleEditParameterizedValue);
            // Starts disabled until the grid has a selected row with a property descriptor.
            this.editParameterizedValueVerb.Enabled = false;
            this.editParameterizedValueVerb.Description = SR.EditParameterizedValueCommandDescription;

            this.clearAllPropertiesForSelectedComponentVerb = new DesignerVerb(SR.ClearAllPropertiesForSelectedComponentCommandText, this.handleClearAllPropertiesForSelected);
            this.clearAllPropertiesForSelectedComponentVerb.Description = SR.ClearAllPropertiesForSelectedComponentCommandDescription;

            this.clearAllPropertiesVerb = new DesignerVerb(SR.ClearAllPropertiesCommandText, this.handleClearAllProperties);
            this.clearAllPropertiesVerb.Description = SR.ClearAllPropertiesCommandDescription;

            // Restores the categorized or alphabetical sort that propertyGrid_PropertySortChanged
            // saved under the same key, falling back to the grid's current setting.
            this.propertyGrid.PropertySort = VGApplicationStorage.GetValue(typeof(VGSetPropertiesAction).FullName + ".PropertySort", this.propertyGrid.PropertySort);

            // These fonts are static, so every PropertyNode of every instance shares them and the
            // most recently constructed control sets them. FontWithProperty is the tree font
            // underlined, used for nodes that carry stored values of their own.
            PropertyNode.DefaultFont = this.propertyTreeView.Font;
            PropertyNode.FontWithProperty = new Font(PropertyNode.DefaultFont.FontFamily, PropertyNode.DefaultFont.Size, PropertyNode.DefaultFont.Style | FontStyle.Underline);

            // Both editors fill the same panel; ShowPropertyEditor decides which one is visible.
            this.expressionControl.Dock = DockStyle.Fill;
            this.propertyGrid.Dock = DockStyle.Fill;

            // Add returns the new image's index in the snippet image list; the three indices are
            // kept for expressionControl_SnippetPopulating.
            this.eventImageIndex = this.expressionControl.SnippetImages.Images.Add(Resources.EventInfo, Color.Transparent);
            this.permissionImageIndex = this.expressionControl.SnippetImages.Images.Add(Resources.PermissionNode.ToBitmap(), Color.Transparent);
            this.principalImageIndex = this.expressionControl.SnippetImages.Images.Add(Resources.VGUserNode.ToBitmap(), Color.Transparent);

            // Expressions can only be added when the version helper allows expressions for this
            // action.
            this.addExpressionToolStripButton.Enabled = VGVersionHelper.SupportExpressionForPropertiesAction;
        }

        #region selected nodes
        /// <summary>
        /// PropertyNodes currently highlighted in the tree; their PropertyLists are what the grid
        /// edits together. Entries are added and removed only by Select(PropertyNode, bool), apart
        /// from the bulk Clear calls in UnSelectAll and the ActionTransport setter.
        /// </summary>
        private List<PropertyNode> selectedNodes = new List<PropertyNode>();
        #endregion

        #region Nodes and Target Type
        private DesignerVerb clearCurrentPropertyVerb;
		private DesignerVerb clearAllPropertiesForSelectedComponentVerb;
		private DesignerVerb clearAllPropertiesVerb;
		private DesignerVerb editParameterizedValueVerb;
		/// <summary>
		/// Name of the property descriptor last selected in the grid, or null when no property row
		/// is selected. The clear-current and edit-parameterized verbs act on this name across all
		/// selected nodes.
		/// </summary>
		private string currentPropertyName;
		/// <summary>
		/// Anchor for Control- and Shift-click multi-selection in propertyTreeView_AfterSelect; it
		/// is reset to null when an expression node is selected or the tree is rebuilt.
		/// </summary>
		private PropertyNode lastSelectedTreeNode;
		#endregion

		#region Private controls
		private HelpProvider helpProvider;
		private SplitContainer splitContainer;
		private SplitContainer horizontalSplitContainer;
		private TreeView propertyTreeView;
		private PropertyGrid propertyGrid;
		private CheckBox onlyModifedPropertiescheckBox;
		private SplitContainer bottomSplitContainer;

		#endregion

		/// <summary>
		/// Root node for the action's runtime target type. Its FieldName is empty, so values stored
		/// for the target object itself belong to it.
		/// </summary>
		private PropertyNode targetNode;
		/// <summary>
		/// Node for the event's arguments parameter. It exists only when the action is bound to an
		/// event that has one, and its FieldName is EventArgsName.
		/// </summary>
		private PropertyNode eventArgNode;
		/// <summary>
		/// Parent of all expression nodes. CreateRootExpressionNodeIfNeeded creates it lazily, and
		/// it is cleared when the tree is rebuilt.
		/// </summary>
		private ExpressionNode rootExpressionNode;
		#region tool strip
		private ToolStrip filterToolStrip;
		private ToolStripDropDownButton componentFilterDropDownButton;
		private ToolStripMenuItem onlyComponentMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem privateMembersMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem propertiesMenuItem;
		private ToolStripMenuItem fieldsMenuItem;
		private ToolStripMenuItem defaultMenuItem;
		private ToolStripMenuItem saveAsDefaultMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Current ComponentFilter flags; after construction only ReloadTargetNodes replaces them.
		/// </summary>
		private ComponentFilter filter;
		private ToolStripMenuItem internalMembersMenuItem;
        private ListView descriptionListView;
        private ColumnHeader propertyNameColumnHeader;
        private ColumnHeader propertyModificationColumnHeader;
		private ToolStripButton addExpressionToolStripButton;
		#endregion

		#region designer
		private PropertiesActionExpressionControl expressionControl;
        #endregion

		/// <summary>
		/// Indicates whether we are changing the context menu state.
		/// </summary>
		private bool filterChanging;

		#region snippet images
		private int eventImageIndex;
		private int permissionImageIndex;
		private int principalImageIndex;
		#endregion

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Handler for every PropertyNode's PropertyListChanged, where sender is the node whose
		/// values changed. The grid is refreshed, node colours are recomputed from the event-args
		/// node and the target node down, and a summary row is added for the node unless one is
		/// already present. Empty values skip the list step, because the node's own row removes
		/// itself in that case.
		/// </summary>
		private void OnPropertyListChanged(object sender, PropertyListChangedEventArgs e)
		{
			// Refresh the displayed values.
			this.propertyGrid.Refresh();

			if (this.eventArgNode != null)
			{
				PropertyNode.CalculateColorForNodeAndChildren(this.eventArgNode);
			}

			PropertyNode.CalculateColorForNodeAndChildren(this.targetNode);

            // e.Values holds the node's whole value collection, so a non-empty array means the
            // node now needs a summary row.
            if (e.Values.Values.Length > 0)
            {
                // An existing row for this node already refreshes its own text on changes, so the
                // method returns early to avoid a duplicate; that early return also skips
                // RedrawPropertyVerb for this change.
                foreach (ListViewItem item in this.descriptionListView.Items)
                {
                    if (((PropertyListViewItem)item).RelatedNode == sender)
                    {
                        return;
                    }
                }

                PropertyListViewItem listViewItem = new PropertyListViewItem((PropertyNode)sender);
                this.descriptionListView.Items.Add(listViewItem);
            }

			this.RedrawPropertyVerb();
		}

		/// <summary>
		/// Recomputes the Enabled state of the four verbs from the summary list, the selected nodes
		/// and the grid's selected row.
		/// </summary>
		private void RedrawPropertyVerb()
		{
			// Update context menu.
			this.clearAllPropertiesVerb.Enabled = this.descriptionListView.Items.Count > 0;

			// Clear all property verbs.
			this.clearAllPropertiesForSelectedComponentVerb.Enabled = false;
			// Clear-for-selected becomes enabled as soon as one selected node has at least one
			// stored value.
			foreach (PropertyNode selectedNode in this.selectedNodes)
			{
				if (selectedNode.Properties.Values.Values.Length > 0)
				{
					this.clearAllPropertiesForSelectedComponentVerb.Enabled = true;
					break;
				}
			}

			// Clear the current property verb.
			this.clearCurrentPropertyVerb.Enabled = false;
            // Edit-parameterized starts true once a property row is selected and turns false when
            // a checked node does not expose that property. The loop stops at the first node whose
            // stored value can be reset, which enables clear-current. Example: two selected nodes,
            // the first without a stored value and the second with one, leave both verbs enabled.
            bool editParameterizedValuePropertyVerb = false;

            if (this.propertyGrid.SelectedGridItem != null && this.propertyGrid.SelectedGridItem.PropertyDescriptor != null)
            {
                editParameterizedValuePropertyVerb = true;

                foreach (PropertyNode selectedNode in this.selectedNodes)
                {
                    PropertyDescriptor oneProperty = selectedNode.Properties.GetPropertyDescriptor(this.propertyGrid.SelectedGridItem.PropertyDescriptor.Name);

                    if (oneProperty == null)
                    {
                        editParameterizedValuePropertyVerb = false;
                    }
                    else if (oneProperty.CanResetValue(selectedNode.Properties))
                    {
                        this.clearCurrentPropertyVerb.Enabled = true;
                        break;
                    }
                }
            }

            // Parameterized value.
            this.editParameterizedValueVerb.Enabled = editParameterizedValuePropertyVerb;
		}

		/// <summary>
		/// Depth-first search for the PropertyNode whose value collection has the given dotted full
		/// name; it returns the first match or null. ChangeFilter uses it to reselect the same
		/// member after the tree is rebuilt.
		/// </summary>
		private PropertyNode FindNode(string fullName, TreeNodeCollection nodes)
		{
			foreach (PropertyNode node in nodes)
			{
				if (node.Properties.Values.FieldName == fullName)
				{
					return node;
				}

				PropertyNode subNode = FindNode(fullName, node.Nodes);

				if (subNode != null)
				{
					return subNode;
				}
			}

			return null;
		}

		/// <summary>
		/// Splits the filter flags into separate booleans for the recursive overload. Example:
		/// Default (31) turns every flag on, while OnlyComponents | Properties (9) shows only
		/// public properties whose type is a component, unless saved values force deeper members to
		/// stay.
		/// </summary>
		private void AddFields(PropertyNode node, string fullName, Type type, int level, ComponentFilter filter, List<VGPropertyValueCollection> list)
		{
			this.AddFields(node, fullName, type, level, (filter & ComponentFilter.Properties) == ComponentFilter.Properties, (filter & ComponentFilter.Fields) == ComponentFilter.Fields, (filter & ComponentFilter.PrivateMembers) == ComponentFilter.PrivateMembers, (filter & ComponentFilter.InternalMembers) == ComponentFilter.InternalMembers, (filter & ComponentFilter.OnlyComponents) == ComponentFilter.OnlyComponents, list);
		}

		/// <summary>
		/// Adds one tree level of the fields and properties of type under node, recursing through
		/// AddNodeAndSubFields. level is incremented on entry, so a call made with 0 adds at most
		/// three levels of members before the level &gt; 3 check stops it. Saved entries in list
		/// are removed as they are matched to members.
		/// </summary>
		private void AddFields(PropertyNode node, string fullName, Type type, int level, bool displayProperties, bool displayFields, bool displayPrivate, bool displayInternal, bool displayOnlyComponents, List<VGPropertyValueCollection> list)
		{
			level++;

			if (level > 3)
			{
				return;
			}

			// Get the fields
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				// Member types that the version helper rejects are not shown, even when values
				// were saved for them.
				if (VGVersionHelper.IsNotSupportedAsComponent(field.FieldType))
				{
					continue;
				}

				// Full names are dotted paths from the target. For example, a field button1 inside
				// a field panel1 becomes panel1.button1; at the root level there is no leading
				// dot.
				string newFullName = fullName.Length == 0 ? field.Name : (fullName + "." + field.Name);
				VGPropertyValueCollection values = this.FindAndRemoveValuesForField(newFullName, list);

				PropertyInfo property;

				// With no saved values and properties shown, a field that backs a property is
				// skipped, so the member appears once, through its property. A field with saved
				// values is kept at this step.
				if (values == null && displayProperties)
				{
					if (VGReflectionHelper.IsAccessedThroughProperty(field, out property))
					{
						continue;
					}
				}

				VGSetPropertiesActionControl.MemberAccess access;

				// Field access maps public to Public, family (protected) to Internal, and every
				// other field to Private; the result decides which filter flags can hide the
				// field.
				if (field.IsPublic)
				{
					access = MemberAccess.Public;
				}
				else if (field.IsFamily)
				{
					access = MemberAccess.Internal;
				}
				else
				{
					access = MemberAccess.Private;
				}

				// Fields are added first. The name dictionary below tracks only properties, so
				// duplicate-name handling applies among properties alone.
				this.AddNodeAndSubFields(field, field.FieldType, newFullName, level, list, values, displayProperties, displayFields, displayPrivate, displayInternal, displayOnlyComponents, node.Nodes, access);
			}

			// Maps each property name already handled at this level to the index its node got in
			// node.Nodes, or to -1 when the filter rejected it; a name seen twice comes from
			// hiding between a derived and a base type.
			Dictionary<string, int> properties = new Dictionary<string, int>(StringComparer.Ordinal);

			// With these flags, GetProperties includes inherited members and can return the same
			// name more than once when a derived type hides a base property.
			foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty))
			{
				if (VGVersionHelper.IsNotSupportedAsComponent(property.PropertyType))
				{
					continue;
				}

				string newFullName = fullName.Length == 0 ? property.Name : (fullName + "." + property.Name);
				VGPropertyValueCollection values = this.FindAndRemoveValuesForField(newFullName, list);

				// Get the property Get method.
				MethodInfo getMethod = property.GetGetMethod(true);

				if (getMethod == null)
				{
					// No get method, ignore this property.
					continue;
				}

				// If value is not null, we can't ignore it.
				// If it's declared in an ancestor type, we surely have a similar property in derived type so ignore it.
				// If the getter is not public, we can ignore it.
				if (values == null && property.DeclaringType != type && !getMethod.IsPublic)
				{
					continue;
				}

				int addedIndex;
				// A repeated name means two declarations of the same property. If
				// ResolveAmbigousProperty returns the declaration already added, this one is
				// skipped. Otherwise the earlier node is removed and its stored values move to
				// this declaration's node. A previous index of -1 (filtered out) leads straight to
				// adding this one.
				bool alreadyAdded = properties.TryGetValue(property.Name, out addedIndex);

				if (alreadyAdded)
				{
					if (addedIndex >= 0)
					{
						PropertyInfo ambigousProperty = VGReflectionHelper.ResolveAmbigousProperty(type, property.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
						PropertyNode addedNode = (PropertyNode)node.Nodes[addedIndex];

						if ((PropertyInfo)addedNode.value == ambigousProperty)
						{
							// We found an ambigous property. We want only the property in the
							// most derived type.
							continue;
						}

						// Values are carried over only when the earlier node had some. The first
						// occurrence of this full name already removed the saved entry from list,
						// so values is normally null here.
						if (addedNode.Properties.Values.Values.Length > 0)
						{
							values = addedNode.Properties.Values;
						}

						addedNode.Remove();
					}
				}

				MemberAccess access;

				// Property access is judged from the getter: public, assembly (internal), or
				// otherwise Private.
				if (getMethod.IsPublic)
				{
					access = MemberAccess.Public;
				}
				else if (getMethod.IsAssembly)
				{
					access = MemberAccess.Internal;
				}
				else
				{
					access = MemberAccess.Private;
				}

				int index = this.AddNodeAndSubFields(property, property.PropertyType, newFullName, level, list, values, displayProperties, displayFields, displayPrivate, displayInternal, displayOnlyComponents, node.Nodes, access);

				// Only the first declaration of a name is recorded in the dictionary.
				if (!alreadyAdded)
				{
					properties.Add(property.Name, index);
				}
			}
		}

		/// <summary>
		/// Linear search for an exact ordinal match on FieldName. The found entry is removed from
		/// list, so it is attached to a single node. Returns null for a null list or no match, for
		/// example when looking up #EventArgs in an action that had no PropertyValues.
		/// </summary>
		private VGPropertyValueCollection FindAndRemoveValuesForField(string fullName, List<VGPropertyValueCollection> list)
		{
			if (list == null)
			{
				return null;
			}

			for (int index = 0; index < list.Count; index++)
			{
				if (string.CompareOrdinal(list[index].FieldName, fullName) == 0)
				{
					VGPropertyValueCollection values = list[index];
					list.RemoveAt(index);
					return values;
				}
			}

			return null;
		}

		/// <summary>
		/// Creates the tree node for one member unless the filters reject it, then recurses into
		/// the member's type. Returns the index from TreeNodeCollection.Add, or -1 when the member
		/// was filtered out; AddFields stores that index for its duplicate-name handling.
		/// </summary>
		private int AddNodeAndSubFields(MemberInfo member, Type memberType, string fullname, int level, List<VGPropertyValueCollection> list, VGPropertyValueCollection values, bool displayProperties, bool displayFields, bool displayPrivate, bool displayInternal, bool displayOnlyComponents, TreeNodeCollection parent, VGSetPropertiesActionControl.MemberAccess access)
		{
			PropertyNode node;

			// Filters apply only to members with no saved values of their own and no saved
			// descendants; a member on the path to a saved value has to stay so that value keeps a
			// node.
			if (values == null)
			{
				// Force to expand the property to find lower level properties.
				bool hasSubValues = false;

				if (list != null)
				{
					foreach (VGPropertyValueCollection property in list)
					{
						// A plain ordinal prefix test: for fullname panel1, saved names such as
						// panel1.Text or panel1.button1.Visible count as sub-values and keep the
						// node.
						if (property.FieldName.StartsWith(fullname, StringComparison.Ordinal))
						{
							hasSubValues = true;
							break;
						}
					}
				}

				if (!hasSubValues)
				{
					// Any single rejected flag drops the member. Example: with PrivateMembers
					// unset, a private field is dropped even when fields are shown.
					if (!displayPrivate && access == VGSetPropertiesActionControl.MemberAccess.Private)
					{
						return -1;
					}

					if (!displayInternal && access == VGSetPropertiesActionControl.MemberAccess.Internal)
					{
						return -1;
					}

					if (!displayFields && (member.MemberType == MemberTypes.Field))
					{
						return -1;
					}

					if (!displayProperties && (member.MemberType == MemberTypes.Property))
					{
						return -1;
					}

					// OnlyComponents keeps only members whose type the version helper treats as a
					// component.
					if (displayOnlyComponents && !VGVersionHelper.IsComponent(memberType))
					{
						return -1;
					}
				}
			}

			if (member is FieldInfo)
			{
				// The node gets this control as its site, so its PropertyList can read
				// ShowOnlyModifiedProperties and subscribe to PropertyFilterChanged.
				node = new PropertyNode((FieldInfo)member, fullname, this, values);
			}
			else if (member is PropertyInfo)
			{
				node = new PropertyNode((PropertyInfo)member, fullname, this, values);
			}
			else
			{
				throw new NotSupportedException();
			}

			// A node built with saved values gets its summary row now; nodes without values get
			// one later, through OnPropertyListChanged.
			if (values != null)
			{
				this.descriptionListView.Items.Add(new PropertyListViewItem(node));
			}

			// Routes this node's value changes to the control, so colours, the summary list and
			// the verbs follow edits.
			node.PropertyListChanged += OnPropertyListChanged;

			// Only member types from an assembly that the security action reports as visible are
			// expanded further; other members become leaf nodes.
			if (VGSecurityAction.IsVisibleAssembly(memberType.Assembly.GetName()))
			{
				this.AddFields(node, fullname, memberType, level, displayProperties, displayFields, displayPrivate, displayInternal, displayOnlyComponents, list);
			}

			// The node's own children are ordered by sort key before the node joins parent.
			this.SortChildrenNodes(node.Nodes);

			// Add node in a tree.
			return parent.Add(node);
		}

		/// <summary>
		/// Sorts a node collection with TreeviewNodeSorter by removing and re-adding all its nodes.
		/// The tree's selected node is remembered when it belongs to this collection and is
		/// restored afterwards, because Clear detaches it. Collections of zero or one node are left
		/// alone.
		/// </summary>
		private void SortChildrenNodes(TreeNodeCollection treeNodes)
		{
			if (treeNodes.Count <= 1)
			{
				return;
			}

			TreeNode selectedNode = null;

			if (this.propertyTreeView.SelectedNode != null)
			{
				TreeNodeCollection nodes;

				if (this.propertyTreeView.SelectedNode.Parent == null)
				{
					nodes = this.propertyTreeView.Nodes;
				}
				else
				{
					nodes = this.propertyTreeView.SelectedNode.Parent.Nodes;
				}

				if (nodes == treeNodes)
				{
					selectedNode = this.propertyTreeView.SelectedNode;
				}
			}

			TreeNode[] nodesForSorting = new TreeNode[treeNodes.Count];
			treeNodes.CopyTo(nodesForSorting, 0);
			Array.Sort(nodesForSorting, TreeviewNodeSorter.Comparer);
			treeNodes.Clear();
			treeNodes.AddRange(nodesForSorting);

			if (selectedNode != null)
			{
				this.propertyTreeView.SelectedNode = selectedNode;
			}
		}

		/// <summary>
		/// Syncs the menu check marks with filter. filterChanging stays true for the whole update,
		/// so each CheckedChanged handler returns at once instead of calling ChangeFilter. Default
		/// and Save as default are enabled only when filter differs from the stored default.
		/// </summary>
		private void ChangeFilterMenuState(ComponentFilter filter)
		{
			this.filterChanging = true;
			this.onlyComponentMenuItem.Checked = (filter & ComponentFilter.OnlyComponents) == ComponentFilter.OnlyComponents;
			this.privateMembersMenuItem.Checked = (filter & ComponentFilter.PrivateMembers) == ComponentFilter.PrivateMembers;
			this.internalMembersMenuItem.Checked = (filter & ComponentFilter.InternalMembers) == ComponentFilter.InternalMembers;
			this.propertiesMenuItem.Visible = VGVersionHelper.SupportPropertyModification;
			this.propertiesMenuItem.Checked = (filter & ComponentFilter.Properties) == ComponentFilter.Properties;
			this.propertiesMenuItem.Visible = VGVersionHelper.SupportPropertyModification;
			this.fieldsMenuItem.Checked = (filter & ComponentFilter.Fields) == ComponentFilter.Fields;
			this.defaultMenuItem.Enabled = filter != this.GetDefaultFilter();
			this.saveAsDefaultMenuItem.Enabled = this.defaultMenuItem.Enabled;
			this.filterChanging = false;
		}

		/// <summary>
		/// Returns the saved filter when the stored version marker equals Int32.MaxValue (the value
		/// saveAsDefaultMenuItem_Click writes), otherwise ComponentFilter.Default (31). When
		/// property modification is not supported, the Properties bit (8) is removed, so 31 becomes
		/// 23.
		/// </summary>
		private ComponentFilter GetDefaultFilter()
		{
			int filterVersion = VGApplicationStorage.GetValue<int>("DefaultComponentFilterVersion", -1);
			ComponentFilter filter = ComponentFilter.Default;

			if (filterVersion == Int32.MaxValue)
			{
				filter = (ComponentFilter)VGApplicationStorage.GetValue<int>("DefaultComponentFilter", (int)ComponentFilter.Default);
			}

			if (!VGVersionHelper.SupportPropertyModification)
			{
				return filter & (~(ComponentFilter.Properties));
			}

			return filter;
		}

		/// <summary>
		/// Selects the summary row for a tree node and scrolls it into view; a null item, meaning
		/// the node has no stored values, clears the list's selection instead.
		/// </summary>
		private void Select(PropertyListViewItem item)
		{
			if (item == null)
			{
				this.descriptionListView.SelectedItems.Clear();
			}
			else
			{
				if (!item.Selected)
				{
					item.Selected = true;
					item.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Drives the tree's selection model: expression nodes switch the right panel to the
		/// expression editor, while property nodes update the multi-selection and hand their
		/// PropertyLists to the grid.
		/// </summary>
		private void propertyTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.componentFilterDropDownButton.Enabled = true;

			// Filtering does not apply to expressions, so the filter button is disabled, and all
			// property nodes are deselected because the grid is hidden.
			if (this.propertyTreeView.SelectedNode is ExpressionNode)
			{
				this.componentFilterDropDownButton.Enabled = false;
				ExpressionNode expressionNode = (ExpressionNode)this.propertyTreeView.SelectedNode;
				this.UnSelectAll();

				if (expressionNode == this.rootExpressionNode)
				{
					// The root node only groups expressions, so the editor is cleared and disabled
					// for it.
					this.expressionControl.SetExpressionContext(string.Empty, false, false);
					this.expressionControl.Enabled = false;
				}
				else
				{
					// Move up is offered when the node is not first among its siblings, and move
					// down when it is not last.
					this.expressionControl.SetExpressionContext(expressionNode.Expression, expressionNode.Index > 0, expressionNode.Index < (this.rootExpressionNode.Nodes.Count - 1));
					this.expressionControl.Enabled = true;
				}

				this.expressionControl.ReparseExpression();
				this.ShowPropertyEditor(this.expressionControl);
				// Clearing the anchor makes the next property click start a fresh single
				// selection.
				this.lastSelectedTreeNode = null;
				return;
			}

			// Get first selected node.
			PropertyNode currentNode = (PropertyNode)this.propertyTreeView.SelectedNode;

			// Keeps the summary list in step with the tree. The tree already has this node
			// selected, so the list's SelectedIndexChanged handler finds nothing to change.
			this.Select(currentNode.ListViewItem);

			// Manage multi selection supported by control key + mouse, and arrow key + shift.
			if (this.lastSelectedTreeNode != null)
			{
				// The test is for Control alone; Control together with Shift matches neither
				// branch and is handled as a plain click.
				if (Control.ModifierKeys == Keys.Control)
				{
					// Remove or add to selection.
					this.ToggleSelection(currentNode);
				}
				else if (Control.ModifierKeys == Keys.Shift)
				{
					// Select all nodes between last and current (included boths).
					TreeNode firstSelectedNode;
					TreeNode lastSelectedNode;

					// Get the begin node.
					if (this.IsBefore(this.lastSelectedTreeNode, currentNode))
					{
						firstSelectedNode = this.lastSelectedTreeNode;

						for (TreeNode oneNode = this.lastSelectedTreeNode; oneNode != null && oneNode.BackColor == SystemColors.Highlight; oneNode = this.GetPreviousNode(oneNode))
						{
							firstSelectedNode = oneNode;
						}

						lastSelectedNode = currentNode;
					}
					else
					{
						firstSelectedNode = currentNode;
						lastSelectedNode = this.lastSelectedTreeNode;

						for (TreeNode oneNode = this.lastSelectedTreeNode; oneNode != null && oneNode.BackColor == SystemColors.Highlight; oneNode = this.GetNextNode(oneNode, true))
						{
							lastSelectedNode = oneNode;
						}
					}

					// Clear the selection.
					this.UnSelectAll();

					// Select all items between the two nodes.
					while (firstSelectedNode != lastSelectedNode)
					{
						// GetNextNode with onlyExpanded true visits only children of expanded
						// nodes, so collapsed children are skipped; it returns only PropertyNodes,
						// so the cast holds.
						this.Select((PropertyNode)firstSelectedNode, true);
						firstSelectedNode = this.GetNextNode(firstSelectedNode, true);
					}

					this.Select((PropertyNode)lastSelectedNode, true);
				}
				else
				{
					// Clear the selection.
					this.UnSelectAll();
					this.Select(currentNode, true);
				}
			}
			else
			{
				// Clear the selection.
				this.UnSelectAll();
				this.Select(currentNode, true);
			}

			// Update the property grid.
			PropertyList[] lists = new PropertyList[this.selectedNodes.Count];

			// The grid edits all selected PropertyLists together.
			for (int index = 0; index < this.selectedNodes.Count; index++)
			{
				lists[index] = this.selectedNodes[index].Properties;
			}

			this.propertyGrid.SelectedObjects = lists;

			// The clicked node becomes the anchor for the next Control- or Shift-click.
			this.lastSelectedTreeNode = currentNode;
			this.ShowPropertyEditor(this.propertyGrid);
		}

		/// <summary>
		/// The row above node in display order is the previous sibling, or its last descendant as
		/// far as GetLastSubNode descends, or the parent when node is the first child.
		/// </summary>
		private TreeNode GetPreviousNode(TreeNode node)
		{
			if (node.PrevNode != null)
			{
				return this.GetLastSubNode(node.PrevNode);
			}

			return node.Parent;
		}

		/// <summary>
		/// Descends into LastNode repeatedly while node has an expanded previous sibling and node
		/// itself has children; otherwise returns node.
		/// </summary>
		private TreeNode GetLastSubNode(TreeNode node)
		{
			if (node.PrevNode != null && node.PrevNode.IsExpanded && node.LastNode != null)
			{
				return this.GetLastSubNode(node.LastNode);
			}

			return node;
		}

		/// <summary>
		/// Climbs the ancestors until one has a next sibling that is a PropertyNode and returns
		/// that sibling; returns null once the top is reached.
		/// </summary>
		private PropertyNode GetNextParentNode(TreeNode node)
		{
			if (node.Parent == null)
			{
				return null;
			}

			if (node.Parent.NextNode != null && (node.Parent.NextNode is PropertyNode))
			{
				return (PropertyNode)node.Parent.NextNode;
			}

			return this.GetNextParentNode(node.Parent);
		}

		/// <summary>
		/// Walks the whole tree in pre-order from its first root node, ignoring expansion, and
		/// reports which of the two nodes comes first; the same node passed twice gives true. It
		/// throws when the walk meets neither node before GetNextNode returns null.
		/// </summary>
		public bool IsBefore(TreeNode node1, TreeNode node2)
		{
			for (TreeNode rootNode = node1.TreeView.Nodes[0]; rootNode != null; rootNode = this.GetNextNode(rootNode, false))
			{
				if (node1 == rootNode)
				{
					return true;
				}

				if (node2 == rootNode)
				{
					return false;
				}
			}

			throw new InvalidOperationException("invalid method or argument for IsBefore");
		}

		/// <summary>
		/// Next node in pre-order: the first child (when onlyExpanded is false or node is
		/// expanded), else the next sibling, else the next sibling of the nearest ancestor that has
		/// one. Each step accepts only PropertyNodes, so expression nodes are never returned.
		/// </summary>
		private PropertyNode GetNextNode(TreeNode node, bool onlyExpanded)
		{
			if (!onlyExpanded || node.IsExpanded)
			{
				// Test the first node.
				if (node.FirstNode != null && node.FirstNode is PropertyNode)
				{
					return (PropertyNode)node.FirstNode;
				}
			}

			// Test the next node.
			if (node.NextNode != null && (node.NextNode is PropertyNode))
			{
				return (PropertyNode)node.NextNode;
			}

			return this.GetNextParentNode(node);
		}

		/// <summary>
		/// Iterates over a copy, because Select(node, false) removes each node from selectedNodes
		/// during the loop.
		/// </summary>
		private void UnSelectAll()
		{
			foreach (PropertyNode oneNode in this.selectedNodes.ToArray())
			{
				this.Select(oneNode, false);
			}

			this.selectedNodes.Clear();
		}

		/// <summary>
		/// The highlight back colour is the selection state: a highlighted node is deselected, and
		/// any other node is selected.
		/// </summary>
		private void ToggleSelection(PropertyNode treeNode)
		{
			this.Select(treeNode, treeNode.BackColor != SystemColors.Highlight);
		}

		/// <summary>
		/// Selection is shown by colour: selected nodes get the highlight back colour, unselected
		/// ones the tree's. Nodes whose subtree holds stored values keep red text in both states.
		/// Adding does not check for duplicates, so the callers clear or test the selection first.
		/// </summary>
		private void Select(PropertyNode propertyNode, bool select)
		{
			// Highlight the node.
			if (!select)
			{
				propertyNode.BackColor = this.propertyTreeView.BackColor;
				propertyNode.ForeColor = propertyNode.HasPropertyValues() ? System.Drawing.Color.Red : this.propertyTreeView.ForeColor;
				this.selectedNodes.Remove(propertyNode);
			}
			else
			{
				propertyNode.BackColor = SystemColors.Highlight;
				propertyNode.ForeColor = propertyNode.HasPropertyValues() ? System.Drawing.Color.Red : SystemColors.HighlightText;
				this.selectedNodes.Add(propertyNode);
			}
		}

		#region ISite Members

		/// <summary>
		/// The control acts as the ISite of every PropertyList only to answer GetService; it
		/// exposes no component, container or name, and reports false for design mode.
		/// </summary>
		public IComponent Component
		{
			get
			{
				return null;
			}
		}

		IContainer ISite.Container
		{
			get
			{
				return null;
			}
		}

		bool ISite.DesignMode
		{
			get
			{
				return false;
			}
		}

		string ISite.Name
		{
			get
			{
				return null;
			}

			set
			{
			}
		}

		#endregion

		#region IServiceProvider Members

		/// <summary>
		/// Serves the property grid and the editors it hosts. The menu command service (which
		/// carries the verbs) and the parameterized editor service are both this control; every
		/// other request gets null.
		/// </summary>
		object IServiceProvider.GetService(Type serviceType)
		{
			if (typeof(IMenuCommandService).IsAssignableFrom(serviceType))
			{
				return this;
			}

            if (typeof(IParameterizedEditiorService).IsAssignableFrom(serviceType))
            {
                return this;
            }

			return null;
		}

		#endregion

		#region IMenuCommandService Members
		/// <summary>
		/// Commands are not supported: in this IMenuCommandService implementation the add and
		/// remove methods do nothing, FindCommand returns null and GlobalInvoke returns false, so
		/// only Verbs carries content.
		/// </summary>
		public void AddCommand(MenuCommand command)
		{
		}

		public void RemoveVerb(DesignerVerb verb)
		{
		}

		public void RemoveCommand(MenuCommand command)
		{
		}

		public MenuCommand FindCommand(CommandID commandID)
		{
			return null;
		}

		public bool GlobalInvoke(CommandID commandID)
		{
			return false;
		}

		public void ShowContextMenu(CommandID menuID, int x, int y)
		{
		}

		public void AddVerb(DesignerVerb verb)
		{
		}

		/// <summary>
		/// A new collection is built on each read, so the verbs' Enabled states come straight from
		/// the fields that RedrawPropertyVerb updates.
		/// </summary>
		public DesignerVerbCollection Verbs
		{
			get
			{
				return new DesignerVerbCollection {
					this.clearAllPropertiesVerb,
					this.clearAllPropertiesForSelectedComponentVerb,
					this.clearCurrentPropertyVerb,
					this.editParameterizedValueVerb
				};
			}
		}
		#endregion

		#region Context menu verb
		/// <summary>
		/// Clears the stored values of every node in the whole tree, the event-args node included.
		/// </summary>
		private void handleClearAllProperties(object sender, EventArgs e)
		{
			this.ClearAll(this.propertyTreeView.Nodes);
		}

		/// <summary>
		/// Recurses depth-first. Each PropertyList.ClearAll sets its listed descriptors to null,
		/// which removes the stored values and raises the change events that update colours and the
		/// summary list.
		/// </summary>
		private void ClearAll(TreeNodeCollection nodes)
		{
			foreach (TreeNode oneNode in nodes)
			{
				if (oneNode is PropertyNode)
				{
					PropertyNode properyNode = (PropertyNode)oneNode;

					if (properyNode.Properties != null)
					{
						properyNode.Properties.ClearAll();
					}

					this.ClearAll(properyNode.Nodes);
				}
			}
		}

		/// <summary>
		/// Clears every listed stored value of each selected node's PropertyList.
		/// </summary>
		private void handleClearAllPropertiesForSelected(object sender, EventArgs e)
		{
			foreach (PropertyNode node in this.selectedNodes.ToArray())
			{
				node.Properties.ClearAll();
			}
		}

		/// <summary>
		/// Resets the grid's current property on every selected node. The name comes from
		/// propertyGrid_SelectedGridItemChanged, and a null name (no property row selected) does
		/// nothing.
		/// </summary>
		private void handleClearCurrentProperty(object sender, EventArgs e)
		{
			// Get the clear current property verb
			if (this.currentPropertyName == null)
			{
				return;
			}

			foreach (PropertyNode node in this.selectedNodes.ToArray())
			{
				node.Properties.ClearProperty(this.currentPropertyName);
			}
		}

		/// <summary>
		/// Opens the parameterized-value dialog once, for the first selected node, seeded with its
		/// current value when that value is already parameterized. The chosen value is then written
		/// to the same property of every selected node that has it. Cancelling, or a first node
		/// whose descriptor is not a PropertyDesc, leaves everything unchanged.
		/// </summary>
		private void handleEditParameterizedValue(object sender, EventArgs e)
		{
			// Get the edit with expression verb.
			if (this.currentPropertyName == null)
			{
				return;
			}

			VGIParameterizedValue newValue = null;
            PropertyNode[] array = this.selectedNodes.ToArray();

            foreach (PropertyNode node in array)
            {
                // The as cast yields null both for a missing property and for a descriptor not
                // built by PropertyList.
                PropertyDescriptor oneNode = node.Properties.GetPropertyDescriptor(this.currentPropertyName) as PropertyList.PropertyDesc;

                if (oneNode == null)
                {
                    return;
                }

                EditParameterizedValueForm form = new EditParameterizedValueForm();

                // The dialog gets the transport stored in the base class, not one rebuilt from the
                // tree by this class's getter.
                form.Action = base.ActionTransport;
                form.Property = oneNode;
                object value = oneNode.GetValue(this);

                if (value is VGIParameterizedValue)
                {
                    form.Value = (VGIParameterizedValue)value;
                }

                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    form.Dispose();
                    return;
                }

                newValue = form.Value;
                form.Dispose();
                // Only the first node's dialog is shown; the break leaves the loop right after it.
                break;
            }

            // Ok the user specify a new value for all selected nodes ?
            foreach (PropertyNode node in array)
            {
                PropertyDescriptor oneNode = node.Properties.GetPropertyDescriptor(this.currentPropertyName);

                if (oneNode != null)
                {
                    // SetValue on each PropertyDesc updates or adds the stored value and raises
                    // the change chain, so colours and the summary follow.
                    oneNode.SetValue(this, newValue);
                }
            }

			// We need to refresh the property to change the grid control used for this.currentPropertyName.
			this.propertyGrid.Refresh();
		}

		/// <summary>
		/// Tracks the selected grid row for the name-based verbs. A category row or an empty
		/// selection sets the name to null, which makes both verb handlers do nothing.
		/// </summary>
		private void propertyGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			if (e.NewSelection == null || e.NewSelection.PropertyDescriptor == null)
			{
				this.currentPropertyName = null;
				return;
			}

			this.currentPropertyName = e.NewSelection.PropertyDescriptor.Name;
			this.RedrawPropertyVerb();
		}
		#endregion

		#region IVGPropertyControl Members

		/// <summary>
		/// Valid only when InternalIsDataValid accepts both the expressions and the stored values.
		/// </summary>
		public override bool IsDataValid(bool showError)
		{
			if (!this.InternalIsDataValid(showError))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks every non-blank expression, then requires at least one non-blank expression or
		/// one stored value. With showError true, the user may accept expressions that fail the
		/// check; with showError false, any error or warning fails validation.
		/// </summary>
		private bool InternalIsDataValid(bool showError)
		{
            bool expressionFound = false;

            if (this.rootExpressionNode != null && this.rootExpressionNode.Nodes.Count > 0)
            {
                bool warning = false;
                bool error = false;

                foreach (ExpressionNode node in this.rootExpressionNode.Nodes)
                {
                    string expression = node.Expression.Trim();

                    if (expression.Length == 0)
                    {
                        continue;
                    }

                    expressionFound = true;
                    CompilerErrorCollection errors = new CompilerErrorCollection();

                    // A failing expression becomes the tree's selected node, so the last failing
                    // one stays selected. The scan of its diagnostics stops at the first real
                    // error; warnings before it only set the warning flag.
                    if (!ScriptHelper.ParseExpression(expression, base.ActionTransport, this.TargetType, errors))
                    {
                        this.propertyTreeView.SelectedNode = node;

                        foreach (object oneError in errors)
                        {
                            if (((CompilerError)oneError).IsWarning)
                            {
                                warning = true;
                            }
                            else
                            {
                                error = true;
                                break;
                            }
                        }
                    }
                }

                if (showError)
                {
                    // Errors take precedence over warnings; answering Yes keeps the data valid
                    // despite the problems, and No rejects it.
                    if (error)
                    {
                        if (MessageBox.Show(this, SR.UnableToEvaluateExpressionWithoutErrorAtDesginTime, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    else if (warning)
                    {
                        if (MessageBox.Show(this, SR.UnableToEvaluateExpressionWithoutWarningAtDesginTime, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }
                else if (error || warning)
                {
                    return false;
                }
            }

			// Gets the list of new VGPropertyValues.
            List<VGPropertyValueCollection> propertyValueList = new List<VGPropertyValueCollection>();
            // Collects each node's non-empty value collection, the event-args node included.
            this.GetPropertyValues(propertyValueList, this.propertyTreeView.Nodes);

			// There is at least one property modified.
			if (!expressionFound && propertyValueList.Count == 0)
			{
				if (showError)
				{
					MessageBox.Show(this, SR.NoModifiedProperty);
				}

				return false;
			}

			return true;
		}

		private void GetPropertyValues(List<VGPropertyValueCollection> list, TreeNodeCollection nodes)
		{
			foreach (TreeNode oneNode in nodes)
			{
				if (oneNode is PropertyNode)
				{
					if (((PropertyNode)oneNode).Properties.Values.Values.Length > 0)
					{
						list.Add(((PropertyNode)oneNode).Properties.Values);
					}

					this.GetPropertyValues(list, oneNode.Nodes);
				}
			}
		}

		/// <summary>
		/// Reading builds a fresh transport from the tree; writing loads a transport into the tree.
		/// Writing the same instance again is ignored, and a transport with the same target type
		/// and event-args parameter replaces the stored one without a rebuild.
		/// </summary>
		public override VGActionTransport ActionTransport
		{
			get
			{
				return this.GetCurrentAction();
			}

			set
			{
				VGArgumentValidation.CheckForNullReference(value, "Action");

				if (base.ActionTransport == value)
				{
					return;
				}

				// When the target type and the event-args parameter are the same, the tree is kept
				// and only the stored transport changes. This check reads
				// base.ActionTransport.Action, so the base transport must already be set before
				// the first assignment.
				if (this.TargetType == value.Action.RuntimeTargetType
                    && VGReflectionHelper.GetEventArgsParameter(base.ActionTransport.Action.RuntimeTargetType, base.ActionTransport.Action.EventName) == VGReflectionHelper.GetEventArgsParameter(value.Action.RuntimeTargetType, value.Action.EventName))
				{
					base.ActionTransport = value;
					return;
				}

				// Stored first, because ReloadTargetNodes below reads the runtime target type from
				// base.ActionTransport.
				base.ActionTransport = value;

				VGPropertyValueCollection[] valueCollection = null;
                string[] expressions = null;

				// We want some values in the action ?
				if (value.Action.Args != null)
				{
					// PropertyValues holds one collection per member path with saved values. Ex
					// holds expressions separated by line feeds, as GetCurrentAction writes them;
					// for example, a, line feed, b yields two expressions, a and b.
					valueCollection = value.Action.Args["PropertyValues"] as VGPropertyValueCollection[];

                    if (VGVersionHelper.SupportExpressionForPropertiesAction)
                    {
                        // Force requested expression.
                        string expressionTmp = string.Empty;

                        if (value.Action.Args.ContainsKey("Ex"))
                        {
                            expressionTmp = Convert.ToString(value.Action.Args["Ex"]);

                            if (expressionTmp != null)
                            {
                                expressions = expressionTmp.Split('\n');

                                if (expressions.Length == 0)
                                {
                                    expressions = null;
                                }
                            }
                        }
                    }
				}

				if (valueCollection != null || expressions != null)
				{
					string invalidField;

					// Do we found all fields ?
					if (!VGVersionHelper.CheckPropertyValuesArgument(value.Action.RuntimeTargetType, valueCollection, value.Permission, out invalidField, value.Action.EventName, expressions))
					{
						// When a saved field or expression no longer matches the target, the user
						// is told which one, and the property values are cleaned up before
						// loading; the expressions are kept as they are. The dialog is modal, so
						// loading continues after it closes.
						UnhandledExceptionForm form = new UnhandledExceptionForm(new Exception(), true);
						form.AllowsToQuit = false;
						form.Text = SR.InvalidFieldCaption;
						form.MessageText = SR.InvalidFieldError(invalidField);
						form.ShowDetails = false;
						form.ShowSupportUrlLink = false;
						form.ShowImage = false;
						form.ShowDialog(this);
						valueCollection = VGVersionHelper.CleanUpPropertyValues(value.Action.RuntimeTargetType, valueCollection, value.Permission, value.Action.EventName);
					}
				}

				// Full rebuild: all per-tree state is reset before the new nodes are created, so
				// no node, selection or anchor from the previous transport survives.
				using (new WaitCursor())
				{
					this.propertyTreeView.BeginUpdate();

					this.propertyTreeView.Nodes.Clear();
					this.propertyGrid.SelectedObject = null;
					this.selectedNodes.Clear();
					this.lastSelectedTreeNode = null;
					this.currentPropertyName = null;
					this.eventArgNode = null;
					this.rootExpressionNode = null;
					// The target node gets sort index 5 and an empty full name.
					this.targetNode = new PropertyNode(value.Action.RuntimeTargetType, this);
					this.targetNode.PropertyListChanged += OnPropertyListChanged;
					List<VGPropertyValueCollection> list;

					if (valueCollection != null)
					{
						// A copy, because FindAndRemoveValuesForField and AddFields consume
						// entries from it as they attach them to nodes.
						list = new List<VGPropertyValueCollection>(valueCollection);

						// The entry with an empty FieldName holds the values for the target object
						// itself.
						VGPropertyValueCollection values = this.FindAndRemoveValuesForField(string.Empty, list);

						if (values != null)
						{
							this.targetNode.Properties.Values = values;
							this.descriptionListView.Items.Add(new PropertyListViewItem(this.targetNode));
						}
					}
					else
					{
						list = null;
					}

					// The target's members are added under the current filter before the target
					// joins the tree; its TreeView is still null, so ReloadTargetNodes skips
					// BeginUpdate and EndUpdate on it.
					this.ReloadTargetNodes(this.filter, list);
					this.propertyTreeView.Nodes.Add(this.targetNode);
					this.targetNode.Expand();
					PropertyNode.CalculateDescriptionForNodeAndChildren(this.descriptionListView, this.targetNode);

					// The event-args node appears only when modifying event arguments is supported
					// and the action is bound to a named event whose handler has an arguments
					// parameter.
					if (VGVersionHelper.SupportModifiedPropertyOnEvent && value.Action.EventName != null && value.Action.EventName.Length > 0)
					{
						// Add a node for model args, if action is on event.
                        ParameterInfo eventArgs = VGReflectionHelper.GetEventArgsParameter(value.Action.RuntimeTargetType, value.Action.EventName);

						if (eventArgs != null)
						{
							// Sort index 1 puts this node ahead of the target (5) and the
							// expressions root (9).
							this.eventArgNode = new PropertyNode(eventArgs.ParameterType, EventArgsName, this, 1);
							this.eventArgNode.Name = SR.EventArgsNodeName(value.Action.EventName);
                            this.eventArgNode.ChangeImageIndex(typeof(EventInfo), false);

							VGPropertyValueCollection values = this.FindAndRemoveValuesForField(EventArgsName, list);

							if (values != null && values.Values.Length > 0)
							{
								this.eventArgNode.Properties.Values = values;
								this.descriptionListView.Items.Add(this.eventArgNode.ListViewItem);
							}

							// Starting at level 2 with only public properties adds at most one
							// level of event-args properties, whatever the filter menu says; saved
							// entries under #EventArgs still keep their nodes.
							this.AddFields(this.eventArgNode, EventArgsName, eventArgs.ParameterType, 2, ComponentFilter.Properties, list);
							this.eventArgNode.Expand();
							this.propertyTreeView.Nodes.Add(this.eventArgNode);
							PropertyNode.CalculateColorForNodeAndChildren(this.eventArgNode);
							this.eventArgNode.EnsureVisible();
						}
					}

                    if (VGVersionHelper.SupportExpressionForPropertiesAction)
                    {
                        if (expressions != null)
                        {
                            this.CreateRootExpressionNodeIfNeeded();

                            // Each saved expression becomes a node in saved order, and the first
                            // one added to an empty root is selected.
                            foreach (string node in expressions)
                            {
                                this.AddExpression(node, this.rootExpressionNode.Nodes.Count == 0);
                            }
                        }
                    }

					// Orders the root nodes by sort key: event args, then the target, then the
					// expressions.
					this.SortChildrenNodes(this.propertyTreeView.Nodes);
					this.propertyTreeView.EndUpdate();
					// Rebuilds the summary list from the finished tree, then refreshes the verbs.
					this.ReloadDescription();
					this.RedrawPropertyVerb();
				}
			}
		}

        /// <summary>
        /// Serialises the tree into a new transport. PropertyValues comes from every node with
        /// values, and Ex from the non-blank expressions joined by line feeds (nodes a, blank, b
        /// give a, line feed, b). The display name and description come from the version helper,
        /// using a new instance of the action type. The condition and event name are copied from
        /// the stored base transport, so that transport must be set first.
        /// </summary>
        private VGActionTransport GetCurrentAction()
		{
            VGHashtable actionArguments = new VGHashtable(new Hashtable { { "PropertyValues", GetPropertyValuesAsList().ToArray() } });
			VGSecurityAction securityAction = (VGSecurityAction)Activator.CreateInstance(this.SupportedActionType);
            if (this.rootExpressionNode != null && this.rootExpressionNode.Nodes.Count > 0)
            {
                StringBuilder builder = new StringBuilder();
                foreach (ExpressionNode node in this.rootExpressionNode.Nodes)
                {
                    string text = node.Expression.Trim();

                    if (text.Length == 0)
                    {
                        continue;
                    }

                    builder.Append(text);
                    builder.Append('\n');
                }

                if (builder.Length > 0)
                {
                    // Remove the last '\n' char.
                    builder.Remove(builder.Length - 1, 1);
                    actionArguments.Add("Ex", builder.ToString());
                }
            }

			string displayName = VGVersionHelper.GetDisplayName(securityAction, this.TargetType, this.TargetType.Name, actionArguments, null);
			string description = VGVersionHelper.GetDescription(securityAction, this.TargetType, this.TargetType.Name, actionArguments, null);

			VGGrantedAction action = new VGGrantedAction(this.SupportedActionType.AssemblyQualifiedName, actionArguments, base.ActionTransport.Action.ConditionExpression, this.TargetType.AssemblyQualifiedName, base.ActionTransport.Action.EventName, displayName, description);
			action.SerializeArguments();
			return new VGActionTransport(action, null, null);
		}

		/// <summary>
		/// Gathers the non-empty value collections in tree order; used by GetCurrentAction and to
		/// carry values across a filter change.
		/// </summary>
		private List<VGPropertyValueCollection> GetPropertyValuesAsList()
		{
            List<VGPropertyValueCollection> list = new List<VGPropertyValueCollection>();
			this.GetPropertyValues(list, this.propertyTreeView.Nodes);
			return list;
		}

		public override Type SupportedActionType
		{
			get
			{
				return typeof(VGSetPropertiesAction);
			}
		}
        #endregion

        #region Show only modified properties value
        /// <summary>
        /// Delegate to manage the event ShowOnlyModifiedPropertiesChanged.
        /// </summary>
        [Serializable]
        internal delegate void PropertyFilterChangedEventHandler(object sender, PropertyFilterChangedEventArgs e);

        /// <summary>
        /// Event arguments use to indicate that the ShowOnlyModifiedProperties property value
        /// changed.
        /// </summary>
        [Serializable]
        internal class PropertyFilterChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Indicates whether only modified properties are shown.
            /// </summary>
            private bool showOnlyModifiedProperties;

            /// <summary>
            /// Initializes a new instance of the <see cref="PropertyFilterChangedEventArgs"/> class.
            /// </summary>
            /// <param name="showOnlyModifiedProperties">Indicates whether only modified properties are shown.</param>
            public PropertyFilterChangedEventArgs(bool showOnlyModifiedProperties)
            {
                this.showOnlyModifiedProperties = showOnlyModifiedProperties;
            }

            /// <summary>
            /// Indicates whether only the modified properties are shown or all properties.
            /// </summary>
            public bool ShowOnlyModifiedProperties
            {
                get
                {
                    return this.showOnlyModifiedProperties;
                }
            }
        }

        /// <summary>
        /// Raised when the Only modified checkbox changes. Every PropertyList subscribes in its
        /// constructor so it can drop its cached descriptor list.
        /// </summary>
        private event PropertyFilterChangedEventHandler PropertyFilterChanged;

        /// <summary>
        /// Track when the checkbox to show or not the not modified properties changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void onlyModifedPropertiescheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The caches are cleared before the grid refresh, so the grid reads freshly filtered
            // descriptors.
            if (this.PropertyFilterChanged != null)
            {
                this.PropertyFilterChanged(this, new PropertyFilterChangedEventArgs(this.onlyModifedPropertiescheckBox.Checked));
            }

            this.propertyGrid.Refresh();
        }

        /// <summary>
        /// Indicates whether only modified properties must be shown.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if show only modified properties; otherwise, <c>false</c>.
        /// </value>
        private bool ShowOnlyModifiedProperties
        {
            get
            {
                return this.onlyModifedPropertiescheckBox.Checked;
            }
        }
        #endregion

        /// <summary>
        /// Editors asking through the service get the stored transport rather than one rebuilt from
        /// the tree.
        /// </summary>
        VGActionTransport IParameterizedEditiorService.GetCurrentAction()
        {
            return base.ActionTransport;
        }

        /// <summary>
        /// Persists the grid's sort under the key that the constructor reads back.
        /// </summary>
        private void propertyGrid_PropertySortChanged(object sender, EventArgs e)
        {
            VGApplicationStorage.SetValue(typeof(VGSetPropertiesAction).FullName + ".PropertySort", this.propertyGrid.PropertySort);
        }

        /// <summary>
        /// Each filter item toggles one flag and rebuilds the tree. The filterChanging guard drops
        /// the events raised while ChangeFilterMenuState sets check marks from code.
        /// </summary>
        private void onlyComponentMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.filterChanging)
            {
                return;
            }

            ComponentFilter filter = this.filter;

            if (this.onlyComponentMenuItem.Checked)
            {
                filter = filter | ComponentFilter.OnlyComponents;
            }
            else
            {
                filter = filter & ~ComponentFilter.OnlyComponents;
            }

            this.ChangeFilter(filter);
        }

        /// <summary>
        /// Rebuilds the target subtree under a new filter while keeping stored values: the current
        /// values are collected first and handed to ReloadTargetNodes, which reattaches them to the
        /// new nodes by full name. The cast holds because the filter button is disabled while an
        /// expression node is selected.
        /// </summary>
        private void ChangeFilter(ComponentFilter filter)
        {
            // Get value of the current selected node.
            PropertyNode selectedNode = (PropertyNode)this.propertyTreeView.SelectedNode;

            this.ReloadTargetNodes(filter, this.GetPropertyValuesAsList());
            this.ReloadDescription();

            // The rebuild removes the old child nodes, so a previously selected child is no longer
            // the tree's selection; FindNode looks up its replacement by FieldName, and the target
            // node is the fallback.
            if (selectedNode != null && selectedNode != this.propertyTreeView.SelectedNode)
            {
                PropertyNode updatedSelectedNode = this.FindNode(selectedNode.Properties.Values.FieldName, this.targetNode.Nodes);

                if (updatedSelectedNode != null)
                {
                    this.propertyTreeView.SelectedNode = updatedSelectedNode;
                }
            }

            if (this.propertyTreeView.SelectedNode == null)
            {
                this.propertyTreeView.SelectedNode = this.targetNode;
            }

            this.propertyTreeView.SelectedNode.EnsureVisible();
        }

        /// <summary>
        /// Refills the summary list from scratch in tree-root order (event args, the target
        /// subtree, then the expressions) and reselects the row of the tree's selected node.
        /// </summary>
        private void ReloadDescription()
        {
            this.descriptionListView.BeginUpdate();
            this.descriptionListView.Items.Clear();

            if (this.eventArgNode != null)
            {
                PropertyNode.CalculateDescriptionForNodeAndChildren(this.descriptionListView, this.eventArgNode);
            }

            PropertyNode.CalculateDescriptionForNodeAndChildren(this.descriptionListView, this.targetNode);

            if (this.rootExpressionNode != null)
            {
                foreach (ExpressionNode node in this.rootExpressionNode.Nodes)
                {
                    if (node.ListViewItem != null)
                    {
                        this.descriptionListView.Items.Add(node.ListViewItem);
                    }
                }
            }

            if (this.propertyTreeView.SelectedNode != null)
            {
                ListViewItem item;

                if (this.propertyTreeView.SelectedNode is PropertyNode)
                {
                    item = ((PropertyNode)this.propertyTreeView.SelectedNode).ListViewItem;
                }
                else
                {
                    item = ((ExpressionNode)this.propertyTreeView.SelectedNode).ListViewItem;
                }

                if (item != null && !item.Selected)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }

            this.descriptionListView.EndUpdate();
        }

        /// <summary>
        /// Replaces the target's children with a fresh reflection of the runtime target type,
        /// attaching entries from list to the new nodes with matching names. The filter is stored
        /// and shown first, so the menu matches the tree being built. The summary list is not
        /// refilled here; callers do that.
        /// </summary>
        private void ReloadTargetNodes(ComponentFilter filter, List<VGPropertyValueCollection> list)
        {
            this.filter = filter;
            this.ChangeFilterMenuState(this.filter);

            if (this.targetNode.TreeView != null)
            {
                this.targetNode.TreeView.BeginUpdate();
            }

            this.targetNode.Nodes.Clear();
            this.AddFields(this.targetNode, string.Empty, base.ActionTransport.Action.RuntimeTargetType, 0, filter, list);
            PropertyNode.CalculateColorForNodeAndChildren(this.targetNode);
            this.SortChildrenNodes(this.targetNode.Nodes);

            if (this.targetNode.TreeView != null)
            {
                this.targetNode.TreeView.EndUpdate();
            }

            this.RedrawPropertyVerb();
        }

        private void privateMembersMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.filterChanging)
            {
                return;
            }

            ComponentFilter filter = this.filter;

            if (this.privateMembersMenuItem.Checked)
            {
                filter = filter | ComponentFilter.PrivateMembers;
            }
            else
            {
                filter = filter & ~ComponentFilter.PrivateMembers;
            }

            this.ChangeFilter(filter);
        }

        private void propertiesMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.filterChanging)
            {
                return;
            }

            ComponentFilter filter = this.filter;

            if (this.propertiesMenuItem.Checked)
            {
                filter = filter | ComponentFilter.Properties;
            }
            else
            {
                filter = filter & ~ComponentFilter.Properties;
            }

            this.ChangeFilter(filter);
        }

        private void fieldsMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.filterChanging)
            {
                return;
            }

            ComponentFilter filter = this.filter;

            if (this.fieldsMenuItem.Checked)
            {
                filter = filter | ComponentFilter.Fields;
            }
            else
            {
                filter = filter & ~ComponentFilter.Fields;
            }

            this.ChangeFilter(filter);
        }

        /// <summary>
        /// Rebuilds the tree with the stored default filter.
        /// </summary>
        private void defaultMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                this.ChangeFilter(this.GetDefaultFilter());
                this.ChangeFilterMenuState(this.filter);
            }
        }

        /// <summary>
        /// Saves the current filter as the default, together with the Int32.MaxValue version marker
        /// that GetDefaultFilter checks. When property modification is unsupported, the Properties
        /// bit (8) is added before saving, so 23 is stored as 31; GetDefaultFilter strips it again
        /// while the feature stays unsupported. Refreshing the menu then disables Default and Save
        /// as default.
        /// </summary>
        private void saveAsDefaultMenuItem_Click(object sender, EventArgs e)
        {
            VGApplicationStorage.SetValue("DefaultComponentFilter", VGVersionHelper.SupportPropertyModification ? (int)this.filter : ((int)this.filter) | 8);
            VGApplicationStorage.SetValue("DefaultComponentFilterVersion", Int32.MaxValue);
            this.ChangeFilterMenuState(this.filter);
        }

        private void internalMembersMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.filterChanging)
            {
                return;
            }

            ComponentFilter filter = this.filter;

            if (this.internalMembersMenuItem.Checked)
            {
                filter = filter | ComponentFilter.InternalMembers;
            }
            else
            {
                filter = filter & ~ComponentFilter.InternalMembers;
            }

            this.ChangeFilter(filter);
        }

        /// <summary>
        /// Selecting a summary row selects its node in the tree. Rows whose node is no longer in a
        /// tree, and the node already selected, are ignored, which keeps the two controls from
        /// selecting each other in a loop.
        /// </summary>
        private void descriptionListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.descriptionListView.SelectedItems.Count > 0)
            {
                TreeNode node = ((PropertyListViewItem)this.descriptionListView.SelectedItems[0]).RelatedNode;

                if (node.TreeView != null && node.TreeView.SelectedNode != node)
                {
                    this.propertyTreeView.SelectedNode = node;
                    node.EnsureVisible();
                }
            }
        }

        private void descriptionListView_VisibleChanged(object sender, EventArgs e)
        {
            // A list filled while its page was hidden (after another event or target) shows
            // without its header row under Mono until it is laid out again, once it is shown.
            if (this.descriptionListView.Visible && this.descriptionListView.IsHandleCreated)
            {
                // BeginInvoke defers the empty BeginUpdate and EndUpdate pair until the message
                // loop runs after the visibility change; the pair only makes the list lay itself
                // out again.
                this.descriptionListView.BeginInvoke((MethodInvoker)delegate
                {
                    this.descriptionListView.BeginUpdate();
                    this.descriptionListView.EndUpdate();
                });
            }
        }

        /// <summary>
        /// Any value edit can change which verbs apply.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            this.RedrawPropertyVerb();
        }

        /// <summary>
        /// A new set of selected objects in the grid can change which verbs apply.
        /// </summary>
        private void propertyGrid_SelectedObjectsChanged(object sender, EventArgs e)
        {
            this.RedrawPropertyVerb();
        }

        /// <summary>
        /// Copies the editor text into the selected expression node (the root node is never
        /// edited), then fills e.Errors with the check result; a blank expression reports no
        /// errors.
        /// </summary>
        private void expressionControl_ExpressionChanged(object sender, ExpressionEditor.ExpressionChangedEventArgs e)
        {
            ExpressionNode node = this.propertyTreeView.SelectedNode as ExpressionNode;

            if (node != null && node != this.rootExpressionNode)
            {
                node.Expression = e.Expression;
            }

            e.Errors.Clear();

            if (e.Expression.Trim().Length == 0)
            {
                // No error with an empty expression.
                return;
            }

            ScriptHelper.ParseExpression(e.Expression, base.ActionTransport, this.TargetType, e.Errors);
        }

        private void expressionControl_HelpOnExpressionResquested(object sender, EventArgs e)
        {
            HelpHelper.ShowHelp(this, "ModifyingPropertyWithExpression.htm");
        }

        /// <summary>
        /// Removes the selected expression node and its summary row, then renumbers the remaining
        /// siblings 1, 2, 3 in their current order, so the sort keys stay contiguous.
        /// </summary>
        private void expressionControl_RemoveExpression(object sender, EventArgs e)
        {
            ExpressionNode node = (ExpressionNode)this.propertyTreeView.SelectedNode;
            node.Remove();

            if (node.ListViewItem != null)
            {
                node.ListViewItem.Remove();

                // Fix sort index.
                int index = 0;

                foreach (ExpressionNode oneNode in this.rootExpressionNode.Nodes)
                {
                    index++;
                    oneNode.ChangeSortIndex(index);
                }
            }
        }

        /// <summary>
        /// Builds the editor's snippet tree: #Principal; #EventArgs when the action is bound to an
        /// event, with one child per readable public instance property of the arguments type; and
        /// #Permission, with one child per permission attribute. Example: a property Handled of
        /// type Boolean gives the label Handled (Boolean) and the text #EventArgs.Handled, and an
        /// attribute Level gives #Permission['Level'].
        /// </summary>
        private void expressionControl_SnippetPopulating(object sender, ExpressionEditor.SnippetPopulatingEventArgs e)
        {
            // Add principal (this).
            e.Snippets.Add(new ExpressionEditor.Snippet("#Principal", this.principalImageIndex));

            // Add EventArgs (eventname = click or change etc.)
            string eventName = base.ActionTransport.Action.EventName;

            if (!string.IsNullOrEmpty(eventName))
            {
                ExpressionEditor.Snippet eventSnippet = new ExpressionEditor.Snippet(VGSetPropertiesActionControl.EventArgsName, this.eventImageIndex);
                e.Snippets.Add(eventSnippet);
                ParameterInfo eventArgs = VGReflectionHelper.GetEventArgsParameter(this.TargetType, eventName);

                if (eventArgs != null)
                {
                    foreach (PropertyInfo property in eventArgs.ParameterType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty))
                    {
                        if (property.CanRead)
                        {
                            eventSnippet.SubSnippets.Add(new ExpressionEditor.Snippet(string.Format("{0} ({1})", property.Name, property.PropertyType.Name), string.Format("#{1}.{0}", property.Name, "EventArgs")));
                        }
                    }
                }
            }

            // Add permissions.
            ExpressionEditor.Snippet permissionSnippet = new ExpressionEditor.Snippet("#Permission", this.permissionImageIndex);
            e.Snippets.Add(permissionSnippet);

            foreach (VGIPermissionAttribute attribute in base.ActionTransport.Permission.Attributes)
            {
                permissionSnippet.SubSnippets.Add(new ExpressionEditor.Snippet(string.Format("{0} ({1})", attribute.Name, attribute.ValueType.Name), string.Format("#{0}['{1}']", "Permission", attribute.Name)));
            }
        }

        /// <summary>
        /// Creates the root expression node at the end of the root collection the first time it is
        /// needed; later calls return the same node.
        /// </summary>
        private ExpressionNode CreateRootExpressionNodeIfNeeded()
        {
            if (this.rootExpressionNode == null)
            {
                this.rootExpressionNode = new ExpressionNode();
                this.propertyTreeView.Nodes.Insert(this.propertyTreeView.Nodes.Count, this.rootExpressionNode);
                this.rootExpressionNode.Expand();
            }

            return this.rootExpressionNode;
        }

        /// <summary>
        /// Appends an expression node whose sort index is the current child count, so the first
        /// node gets 00000, and adds its summary row. Selecting that row selects the node in the
        /// tree through descriptionListView_SelectedIndexChanged, which opens the editor.
        /// </summary>
        private ExpressionNode AddExpression(string expression, bool select)
        {
            // Can't use the node->AddChildren method because the node was created then added to property
            // tree (so the listview item). Next call to add children will add another item with
            // wrong index...
            this.CreateRootExpressionNodeIfNeeded();
            ExpressionNode node = new ExpressionNode(expression, this.rootExpressionNode.Nodes.Count);
            this.rootExpressionNode.Nodes.Add(node);

            this.descriptionListView.Items.Add(node.ListViewItem);

            if (select)
            {
                node.ListViewItem.Selected = true;
            }

            return node;
        }

        /// <summary>
        /// Adds an empty expression and selects it, so the user can type it at once.
        /// </summary>
        private void addExpressionToolStripButton_Click(object sender, EventArgs e)
        {
            this.AddExpression(string.Empty, true);
        }

        /// <summary>
        /// Shows either the grid with its Only modified checkbox or the expression editor; nothing
        /// changes when the grid's visibility already matches the request.
        /// </summary>
        private void ShowPropertyEditor(Control editor)
        {
            bool show = editor == this.propertyGrid;

            if (this.propertyGrid.Visible == show)
            {
                return;
            }

            this.propertyGrid.Visible = editor == this.propertyGrid;
            this.onlyModifedPropertiescheckBox.Visible = editor == this.propertyGrid;
            this.expressionControl.Visible = editor != this.propertyGrid;
        }

        /// <summary>
        /// Swaps sort keys with the next expression and re-sorts the siblings, which moves the node
        /// down one place and keeps it selected.
        /// </summary>
        private void expressionControl_MoveDown(object sender, EventArgs e)
        {
            ExpressionNode node = this.propertyTreeView.SelectedNode as ExpressionNode;

            if (node == null || node == this.rootExpressionNode)
            {
                return;
            }

            ExpressionNode nextNode = node.NextNode as ExpressionNode;

            if (nextNode == null)
            {
                return;
            }

            node.SwitchOrderNode(nextNode);
            this.SortChildrenNodes(this.rootExpressionNode.Nodes);
        }

        /// <summary>
        /// Mirror of expressionControl_MoveDown that swaps with the previous sibling.
        /// </summary>
        private void expressionControl_MoveUp(object sender, EventArgs e)
        {
            ExpressionNode node = this.propertyTreeView.SelectedNode as ExpressionNode;

            if (node == null || node == this.rootExpressionNode)
            {
                return;
            }

            ExpressionNode prevrNode = node.PrevNode as ExpressionNode;

            if (prevrNode == null)
            {
                return;
            }

            node.SwitchOrderNode(prevrNode);
            this.SortChildrenNodes(this.rootExpressionNode.Nodes);
        }

        /// <summary>
        /// The filter of components and members shown in the TreeView.
        /// </summary>
        [Flags]
        private enum ComponentFilter
        {
            /// <summary>
            /// Show only the components. If not set, show all properties.
            /// </summary>
            OnlyComponents = 1,

            /// <summary>
            /// The private members.
            /// </summary>
            PrivateMembers = 2,

            /// <summary>
            /// The internal members.
            /// </summary>
            InternalMembers = 4,

            /// <summary>
            /// The properties.
            /// </summary>
            Properties = 8,

            /// <summary>
            /// The fields.
            /// </summary>
            Fields = 16,

            /// <summary>
            /// All members (Private, Internal, Public).
            /// OnlyComponents flag is not included.
            /// </summary>
            All = PrivateMembers | InternalMembers | Properties | Fields,

            /// <summary>
            /// The default component filter.
            /// </summary>
            Default = OnlyComponents | All,

            /// <summary>
            /// The actual component filter version.
            /// </summary>
            Version = int.MaxValue
        }

        /// <summary>
        /// Provides the key used to sort the tree nodes.
        /// </summary>
        private interface ISortable
        {
            /// <summary>
            /// The key that TreeviewNodeSorter compares with current-culture ordering.
            /// </summary>
            string KeyForSort
            {
                get;
            }
        }

        /// <summary>
        /// Access level that the private and internal filters test; no filter hides a member for
        /// being public.
        /// </summary>
        private enum MemberAccess
        {
            Private,
            Internal,
            Public
        }

        /// <summary>
        /// Checks the expressions typed by the user.
        /// </summary>
        private static class ScriptHelper
        {
            /// <summary>
            /// Checks the expression against the runtime target type, the event-args type when the
            /// action has one, and the permission. It returns true only when no diagnostic was
            /// added, warnings included; both callers pass a collection that starts empty.
            /// </summary>
            public static bool ParseExpression(string expressionText, VGActionTransport action, Type propertyType, CompilerErrorCollection errors)
            {
                VGRuntimeExpression expression = new VGRuntimeExpression(expressionText);
                Type resultType;
                ParameterInfo eventArgs = VGReflectionHelper.GetEventArgsParameter(action.Action.RuntimeTargetType, action.Action.EventName);
                expression.Check(action.Action.RuntimeTargetType, eventArgs == null ? null : eventArgs.ParameterType, action.Permission, out resultType, errors, propertyType, true);
                return errors.Count == 0;
            }
        }

        private class TreeviewNodeSorter : IComparer<TreeNode>
        {
            #region IComparer<TreeNode> Members

            /// <summary>
            /// Nodes that are not ISortable sort before sortable ones and compare equal among
            /// themselves; sortable nodes compare their keys with current-culture ordering.
            /// </summary>
            int IComparer<TreeNode>.Compare(TreeNode x, TreeNode y)
            {
                ISortable node1 = x as ISortable;
                ISortable node2 = y as ISortable;

                if (node1 == null)
                {
                    if (node2 != null)
                    {
                        return -1;
                    }

                    return 0;
                }

                if (node2 == null)
                {
                    return 1;
                }

                return string.Compare(node1.KeyForSort, node2.KeyForSort, StringComparison.CurrentCulture);
            }

            /// <summary>
            /// One shared comparer instance; the comparer holds no state.
            /// </summary>
            private static TreeviewNodeSorter comparer = new TreeviewNodeSorter();

            public static TreeviewNodeSorter Comparer
            {
                get
                {
                    return comparer;
                }
            }
            #endregion
        }

        /// <summary>
        /// Tree node for one free-form expression, or, through the parameterless constructor, for
        /// the root that groups them. Its sort key is a zero-padded index, so string comparison
        /// follows numeric order.
        /// </summary>
        private sealed class ExpressionNode : ReflectionNode, ISortable
        {
            private PropertyListViewItem listViewItem;

            /// <summary>
            /// True only for the root, whose Text stays the fixed label whatever Expression is set
            /// to.
            /// </summary>
            private bool fixedText;

            private string expression;

            /// <summary>
            /// Index used to sort the nodes.
            /// </summary>
            private string sortIndex;

            /// <summary>
            /// Creates the root node.
            /// </summary>
            public ExpressionNode()
                : base(new System.CodeDom.CodeComment(SR.RootExpressionNodeText))
            {
                this.fixedText = true;
                this.expression = string.Empty;
                // 9 sorts the expressions root after the event-args (1) and target (5) nodes.
                this.sortIndex = "9";
            }

            public ExpressionNode(string expression, int index)
                : base(new System.CodeDom.CodeComment(string.Empty))
            {
                // The list item is created before Expression is set, so the setter can also write
                // the text into the item's second column.
                this.listViewItem = new PropertyListViewItem(this);
                this.Expression = expression;
                this.ChangeSortIndex(index);
            }

            public PropertyListViewItem ListViewItem
            {
                get
                {
                    return this.listViewItem;
                }
            }

            /// <summary>
            /// Setting updates the node text (a placeholder label for an empty value) and the
            /// summary row's tooltip and second column.
            /// </summary>
            public string Expression
            {
                get
                {
                    return this.expression;
                }

                set
                {
                    if (!this.fixedText)
                    {
                        this.Text = string.IsNullOrEmpty(value) ? SR.EmptyExpressionLabel : value;
                    }

                    this.expression = value;

                    if (this.listViewItem != null)
                    {
                        this.listViewItem.ToolTipText = this.Text;
                        this.listViewItem.SubItems[1].Text = this.Text;
                    }
                }
            }

            /// <summary>
            /// Swaps sort keys only; the caller must re-sort the siblings for the tree order to
            /// change.
            /// </summary>
            public void SwitchOrderNode(ExpressionNode nodeToSwitch)
            {
                string index = this.sortIndex;
                this.sortIndex = nodeToSwitch.sortIndex;
                nodeToSwitch.sortIndex = index;
            }

            public void ChangeSortIndex(int index)
            {
                // Five-digit zero padding keeps string order equal to numeric order; for example,
                // 9 becomes 00009, which sorts before 00010.
                this.sortIndex = index.ToString("D5", CultureInfo.InvariantCulture);
            }

            #region ISortable Members
            string ISortable.KeyForSort
            {
                get
                {
                    return this.sortIndex;
                }
            }
            #endregion
        }

        /// <summary>
        /// Tree node for the target type, the event-args parameter, or one field or property; its
        /// PropertyList holds the values stored for that member path.
        /// </summary>
        private sealed class PropertyNode : ReflectionNode, ISortable
        {
            /// <summary>
            /// Shared fonts set by the control's constructor; FontWithProperty marks a node that
            /// has stored values of its own.
            /// </summary>
            public static Font FontWithProperty;
            public static Font DefaultFont;
            private PropertyList properties;
            private PropertyListViewItem listViewItem;

            /// <summary>
            /// Index used to sort the nodes.
            /// </summary>
            private string sortIndex;

            public event PropertyListChangedEventHandler PropertyListChanged;

            /// <summary>
            /// Forwards PropertyList changes with this node as sender. The cached summary row is
            /// dropped when the values become empty, because that row removes itself from the list;
            /// the getter creates a new one when values return.
            /// </summary>
            public void OnPropertyListChanged(object sender, PropertyListChangedEventArgs e)
            {
                if (this.Properties.Values.Values.Length == 0)
                {
                    this.listViewItem = null;
                }

                if (this.PropertyListChanged != null)
                {
                    this.PropertyListChanged(this, e);
                }
            }

            public PropertyNode(FieldInfo field, string fullName, ISite site)
                : 
                this(field, fullName, site, null)
            {
            }

            /// <summary>
            /// Colours the subtree bottom-up and returns whether any node in it has stored values.
            /// A node is red when it or a descendant has values, and underlined only for values of
            /// its own. Example: a target with no values and a child button1 with one value leaves
            /// button1 red and underlined, the target red in the default font, and returns true.
            /// </summary>
            public static bool CalculateColorForNodeAndChildren(PropertyNode node)
            {
                bool modified = false;

                foreach (PropertyNode oneNode in node.Nodes)
                {
                    modified |= CalculateColorForNodeAndChildren(oneNode);
                }

                if (modified || (node.Properties.Values.Values.Length > 0))
                {
                    node.ForeColor = Color.Red;
                    node.NodeFont = node.Properties.Values.Values.Length == 0 ? DefaultFont : FontWithProperty;
                    return true;
                }

                node.NodeFont = DefaultFont;
                node.ForeColor = SystemColors.WindowText;
                return false;
            }

            /// <summary>
            /// Adds each subtree node's summary row that is not yet in a list, depth-first, so
            /// parents come before their children; nodes without values have no row.
            /// </summary>
            public static void CalculateDescriptionForNodeAndChildren(ListView listView, PropertyNode node)
            {
                PropertyListViewItem listViewItem = node.ListViewItem;

                if (listViewItem != null && listViewItem.ListView == null)
                {
                    listView.Items.Add(listViewItem);
                }

                foreach (PropertyNode oneNode in node.Nodes)
                {
                    CalculateDescriptionForNodeAndChildren(listView, oneNode);
                }
            }

            /// <summary>
            /// A node gets a PropertyList only when a site is given; without saved values, it
            /// starts with an empty collection named by the full path.
            /// </summary>
            public PropertyNode(FieldInfo field, string fullName, ISite site, VGPropertyValueCollection values)
                : base(field)
            {
                if (site != null)
                {
                    this.Properties = new PropertyList(field.FieldType, values == null ? new VGPropertyValueCollection(fullName, new VGPropertyValue[0]) : values, site);
                }
            }

            public PropertyNode(PropertyInfo property, string fullName, ISite site)
                : 
                this(property, fullName, site, null)
            {
            }

            public PropertyNode(PropertyInfo property, string fullName, ISite site, VGPropertyValueCollection values)
                : base(property)
            {
                if (site != null)
                {
                    this.Properties = new PropertyList(property.PropertyType, values == null ? new VGPropertyValueCollection(fullName, new VGPropertyValue[0]) : values, site);
                    this.Properties.PropertyListChanged += this.OnPropertyListChanged;
                }

                this.sortIndex = "5";
            }

            public PropertyNode(Type type, ISite site)
                : 
                this(type, string.Empty, site, 5)
            {
            }

            /// <summary>
            /// The sort index must be a single digit from 0 to 9, so it forms a one-character
            /// prefix of the sort key.
            /// </summary>
            public PropertyNode(Type type, string fullName, ISite site, int sortIndex)
                : base(type)
            {
                if (sortIndex < 0 || sortIndex > 9)
                {
                    throw new ArgumentOutOfRangeException("sortIndex", "sortIndex should be >= 0 and <= 9");
                }

                if (site != null)
                {
                    this.Properties = new PropertyList(type, new VGPropertyValueCollection(fullName, new VGPropertyValue[0]), site);
                }

                this.sortIndex = sortIndex.ToString();
            }

            /// <summary>
            /// Created lazily; null whenever the node has no stored values.
            /// </summary>
            public PropertyListViewItem ListViewItem
            {
                get
                {
                    if (this.Properties.Values.Values.Length == 0)
                    {
                        return null;
                    }

                    if (this.listViewItem == null)
                    {
                        this.listViewItem = new PropertyListViewItem(this);
                    }

                    return this.listViewItem;
                }
            }

            public PropertyList Properties
            {
                get
                {
                    return this.properties;
                }

                // Moves the change subscription to the new list and raises a change at once, so
                // listeners see the new values.
                set
                {
                    if (this.properties != null)
                    {
                        this.properties.PropertyListChanged -= this.OnPropertyListChanged;
                    }

                    this.properties = value;
                    this.properties.PropertyListChanged += this.OnPropertyListChanged;

                    this.OnPropertyListChanged(this.properties, new PropertyListChangedEventArgs(this.properties.Values));
                }
            }

            /// <summary>
            /// True when this node or any descendant has stored values; false for a node without a
            /// PropertyList.
            /// </summary>
            public bool HasPropertyValues()
            {
                if (this.properties != null)
                {
                    if (this.properties.Values.Values.Length != 0)
                    {
                        return true;
                    }

                    foreach (PropertyNode node in this.Nodes)
                    {
                        if (node.HasPropertyValues())
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            #region ISortable Members
            string ISortable.KeyForSort
            {
                get
                {
                    // The sort-index prefix groups nodes, and the text orders them within a group;
                    // for example, 5Enabled sorts before 5Text.
                    return this.sortIndex + this.Text;
                }
            }
            #endregion
        }

        /// <summary>
        /// Summary row for a node. The first column is the member's full path (this for the target
        /// and for expressions); the second column and the tooltip show the stored values or the
        /// expression text.
        /// </summary>
        private sealed class PropertyListViewItem : ListViewItem
        {
            private TreeNode relatedNode;

            public TreeNode RelatedNode
            {
                get
                {
                    return this.relatedNode;
                }
            }

            public PropertyListViewItem(ExpressionNode node)
            {
                this.relatedNode = node;
                this.Text = "this";
                this.ToolTipText = node.Text;
                this.SubItems.Add(this.ToolTipText);
                this.ImageIndex = node.ImageIndex;
            }

            public PropertyListViewItem(PropertyNode node)
            {
                this.relatedNode = node;
                this.Text = node.Properties.Values.FieldName;

                if (this.Text == string.Empty)
                {
                    this.Text = "this";
                }

                this.ToolTipText = this.CalculateDescription();
                this.SubItems.Add(this.ToolTipText);
                // Follows the node's later changes: the row refreshes its text, or removes itself
                // once the node has no values.
                node.PropertyListChanged += new PropertyListChangedEventHandler(this.OnPropertyListChanged);
                this.ImageIndex = node.ImageIndex;
            }

            /// <summary>
            /// Only rows built for a PropertyNode subscribe to this handler, so the cast holds.
            /// </summary>
            private void OnPropertyListChanged(object sender, PropertyListChangedEventArgs e)
            {
                if (((PropertyNode)this.relatedNode).Properties.Values.Values.Length == 0)
                {
                    this.Remove();
                    return;
                }

                this.ToolTipText = this.CalculateDescription();
                this.SubItems[1].Text = this.ToolTipText;
            }

            /// <summary>
            /// Produces one line per stored value as path.property=text, using each value's
            /// TypeConverter. Example: row button1 with Enabled false and Text OK gives
            /// button1.Enabled=False and button1.Text=OK on two lines. A converter failure is
            /// traced and shown as the exception text on a single line in angle brackets.
            /// </summary>
            private string CalculateDescription()
            {
                if (!(this.relatedNode is PropertyNode))
                {
                    return this.Text;
                }

                StringBuilder description = new StringBuilder();

                foreach (VGPropertyValue propertyValue in ((PropertyNode)this.relatedNode).Properties.Values.Values)
                {
                    string text;

                    try
                    {
                        text = TypeDescriptor.GetConverter(propertyValue.Value).ConvertToString(propertyValue.Value);
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                        text = "<" + ex.ToString().Replace(Environment.NewLine, " ") + ">";
                    }

                    description.Append(this.Text);
                    description.Append('.');
                    description.Append(propertyValue.PropertyName);
                    description.Append('=');
                    description.AppendLine(text);
                }

                // Drops the final line break added by AppendLine.
                if (description.Length > Environment.NewLine.Length)
                {
                    description.Remove(description.Length - Environment.NewLine.Length, Environment.NewLine.Length);
                }

                return description.ToString();
            }
        }

        /// <summary>
        /// Carries the full value collection of the list that changed.
        /// </summary>
        [Serializable]
        internal class PropertyListChangedEventArgs : EventArgs
        {
            public PropertyListChangedEventArgs(VGPropertyValueCollection values)
            {
                this.values = values;
            }

            public VGPropertyValueCollection Values
            {
                get
                {
                    return this.values;
                }
            }

            private VGPropertyValueCollection values;
        }

        internal delegate void PropertyListChangedEventHandler(object sender, PropertyListChangedEventArgs e);

        /// <summary>
        /// Component that the grid edits in place of a real object of selectedType. It describes
        /// selectedType's properties through PropertyDesc entries whose values live in
        /// currentValues. Its Site must be the VGSetPropertiesActionControl, because the
        /// constructor and GetFilteredProperties cast it to that type.
        /// </summary>
        private sealed class PropertyList : Component, ICustomTypeDescriptor
        {
            #region designer

            /// <summary>
            /// Gets the actual type of the object.
            /// </summary>
            public Type selectedType;
            /// <summary>
            /// Cached descriptor list; set to null whenever the values or the Only modified setting
            /// change, and rebuilt on the next request.
            /// </summary>
            private PropertyDescriptorCollection filteredProperties;
            private VGPropertyValueCollection currentValues;
            #endregion

            public event PropertyListChangedEventHandler PropertyListChanged;

            public PropertyList(Type selectedType, VGPropertyValueCollection defaultValues, ISite site)
            {
                VGArgumentValidation.CheckForNullReference(selectedType, "selectedType");
                VGArgumentValidation.CheckForNullReference(defaultValues, "defaultValues");

                this.selectedType = selectedType;
                this.currentValues = defaultValues;
                // Setting Site lets the grid and its editors reach the control's services through
                // GetService.
                this.Site = site;

                ((VGSetPropertiesActionControl)site).PropertyFilterChanged += new PropertyFilterChangedEventHandler(this.OnPropertyFilterChanged);
            }

            private void OnPropertyFilterChanged(object sender, PropertyFilterChangedEventArgs e)
            {
                // Clear filtered properties.
                this.filteredProperties = null;
            }

            public string GetClassName()
            {
                // By design return the name of the object.
                return TypeDescriptor.GetClassName(this.selectedType, true);
            }

            public AttributeCollection GetAttributes()
            {
                return TypeDescriptor.GetAttributes(this.selectedType, true);
            }

            public string GetComponentName()
            {
                return TypeDescriptor.GetComponentName(this.selectedType, true);
            }

            public TypeConverter GetConverter()
            {
                // By design return the converter.
                return TypeDescriptor.GetConverter(this.selectedType, true);
            }

            public EventDescriptor GetDefaultEvent()
            {
                return null;
            }

            /// <summary>
            /// Prefers the first listed property that has a stored value, so the grid opens on a
            /// modified property; otherwise it falls back to the type's default property.
            /// </summary>
            public PropertyDescriptor GetDefaultProperty()
            {
                // By design return one default property.
                if (this.filteredProperties != null && this.filteredProperties.Count > 0)
                {
                    foreach (PropertyDescriptor oneDescriptor in this.filteredProperties)
                    {
                        if (oneDescriptor.CanResetValue(this))
                        {
                            return oneDescriptor;
                        }
                    }
                }

                return TypeDescriptor.GetDefaultProperty(this.selectedType, true);
            }

            public object GetEditor(Type editorBaseType)
            {
                // By design return the editor UI.
                return TypeDescriptor.GetEditor(this, editorBaseType, true);
            }

            /// <summary>
            /// No events are offered, so the grid shows properties only.
            /// </summary>
            public EventDescriptorCollection GetEvents(Attribute[] attributes)
            {
                return new EventDescriptorCollection(null);
            }

            public EventDescriptorCollection GetEvents()
            {
                return new EventDescriptorCollection(null);
            }

            /// <summary>
            /// Appends by copying into an array one element longer, so two values become three with
            /// the new one last; a null Values array starts a one-element array. The cache is then
            /// dropped and listeners are notified.
            /// </summary>
            public void AddPropertyValue(VGPropertyValue value)
            {
                VGArgumentValidation.CheckForNullReference(value, "value");

                if (this.currentValues.Values == null)
                {
                    this.currentValues.Values = new VGPropertyValue[] { value };
                }
                else
                {
                    VGPropertyValue[] array = new VGPropertyValue[this.currentValues.Values.Length + 1];
                    this.currentValues.Values.CopyTo(array, 0);
                    array[array.Length - 1] = value;
                    this.currentValues.Values = array;
                }

                // Clear filtered properties.
                this.filteredProperties = null;

                // Event the property is subclassed, it contains its own properties so we need to notify the parent node.
                if (this.PropertyListChanged != null)
                {
                    this.PropertyListChanged(this, new PropertyListChangedEventArgs(this.currentValues));
                }
            }

            /// <summary>
            /// Removes value by reference into an array one element shorter. Example: removing b
            /// from [a, b, c] moves index past b to 2, copies a into slot 0 and c into slot 1,
            /// giving [a, c]. If value is not found the array stays as it was, but the cache is
            /// still dropped and listeners are still notified.
            /// </summary>
            public void RemovePropertyValue(VGPropertyValue value)
            {
                VGArgumentValidation.CheckForNullReference(value, "value");

                if (this.currentValues.Values == null || this.currentValues.Values.Length == 0)
                {
                    return;
                }

                VGPropertyValue[] array = new VGPropertyValue[this.currentValues.Values.Length - 1];

                for (int index = 0; index < this.currentValues.Values.Length; index++)
                {
                    if (this.currentValues.Values[index] == value)
                    {
                        index++;

                        if (index > 1)
                        {
                            Array.Copy(this.currentValues.Values, 0, array, 0, index - 1);
                        }

                        if (index < this.currentValues.Values.Length)
                        {
                            Array.Copy(this.currentValues.Values, index, array, index - 1, this.currentValues.Values.Length - index);
                        }

                        this.currentValues.Values = array;
                        break;
                    }
                }

                // Clear filtered properties.
                this.filteredProperties = null;

                // Event the property is subclassed, it contains its own properties so we need to notify the parent node.
                if (this.PropertyListChanged != null)
                {
                    this.PropertyListChanged(this, new PropertyListChangedEventArgs(this.currentValues));
                }
            }

            public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return this.GetFilteredProperties(attributes);
            }

            public PropertyDescriptorCollection GetProperties()
            {
                return this.GetFilteredProperties(null);
            }

            /// <summary>
            /// Builds and caches the grid's descriptor list. Read-only and design-time-only
            /// properties are skipped; VGEditorBrowsable Always forces a property in, and other
            /// states, or no attribute, defer to IsBrowsable. Each kept descriptor is wrapped in a
            /// PropertyDesc holding the stored value with the same name, if any. With Only modified
            /// checked, properties without one are left out. attributes only matter when the cache
            /// is built.
            /// </summary>
            private PropertyDescriptorCollection GetFilteredProperties(Attribute[] attributes)
            {
                if (this.filteredProperties == null)
                {
                    bool showOnlyModifiedProperties = ((VGSetPropertiesActionControl)this.Site).ShowOnlyModifiedProperties;

                    this.filteredProperties = new PropertyDescriptorCollection(null);
                    PropertyDescriptorCollection originalProperties = null;

                    if (attributes == null)
                    {
                        originalProperties = TypeDescriptor.GetProperties(this.selectedType);
                    }
                    else
                    {
                        originalProperties = TypeDescriptor.GetProperties(this.selectedType, attributes);
                    }

                    foreach (PropertyDescriptor oneProperty in originalProperties)
                    {
                        // Exclude readonly property.
                        if (oneProperty.IsReadOnly || oneProperty.DesignTimeOnly)
                        {
                            continue;
                        }

                        // Manage custom filtering.
                        VGEditorBrowsableAttribute customBrowsableAttribute = (VGEditorBrowsableAttribute)oneProperty.Attributes[typeof(VGEditorBrowsableAttribute)];
                        bool add = false;

                        if (customBrowsableAttribute != null)
                        {
                            if (customBrowsableAttribute.State == VGEditorBrowsableState.Always)
                            {
                                add = true;
                            }
                            else if (customBrowsableAttribute.State == VGEditorBrowsableState.Advanced)
                            {
                                add = oneProperty.IsBrowsable;
                            }
                            else if (customBrowsableAttribute.State == VGEditorBrowsableState.Never)
                            {
                                add = oneProperty.IsBrowsable;
                            }
                        }
                        else
                        {
                            add = oneProperty.IsBrowsable;
                        }

                        if (add)
                        {
                            VGPropertyValue propertyValue = null;

                            if (this.Values.Values != null)
                            {
                                foreach (VGPropertyValue value in this.Values.Values)
                                {
                                    if (oneProperty.Name == value.PropertyName)
                                    {
                                        propertyValue = value;
                                        break;
                                    }
                                }
                            }

                            if (showOnlyModifiedProperties && propertyValue == null)
                            {
                                continue;
                            }

                            PropertyDesc propertyDesc = new PropertyDesc(this, oneProperty, propertyValue);
                            // Edits through any descriptor reach PropertyListChanged via
                            // OnPropertyValueChanged.
                            propertyDesc.PropertyValueChanged += this.OnPropertyValueChanged;
                            this.filteredProperties.Add(propertyDesc);
                        }
                    }
                }

                return this.filteredProperties;
            }

            /// <summary>
            /// Re-raises a descriptor edit as a list change with the descriptor as sender;
            /// PropertyNode forwards it with itself as sender.
            /// </summary>
            private void OnPropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
            {
                if (this.PropertyListChanged != null)
                {
                    this.PropertyListChanged(sender, new PropertyListChangedEventArgs(this.Values));
                }
            }

            /// <summary>
            /// Every descriptor's owner is this list, which the grid then passes as component to
            /// GetValue and SetValue.
            /// </summary>
            public object GetPropertyOwner(PropertyDescriptor pd)
            {
                return this;
            }

            #region Notifies parent (VGSetPropertiesActionControl) the property list changed.
            /// <summary>
            /// Gets the current values.
            /// </summary>
            /// <value>The values.</value>
            public VGPropertyValueCollection Values
            {
                get
                {
                    return this.currentValues;
                }

                // Replacing the collection drops the cache and notifies listeners; for a node,
                // this refreshes colours and the summary list.
                set
                {
                    this.currentValues = value;
                    this.filteredProperties = null;

                    if (this.PropertyListChanged != null)
                    {
                        this.PropertyListChanged(this, new PropertyListChangedEventArgs(this.Values));
                    }
                }
            }
            #endregion

            /// <summary>
            /// Sets each listed descriptor to null, which removes its stored value; listed means
            /// after the Only modified filter has been applied.
            /// </summary>
            public void ClearAll()
            {
                foreach (PropertyDesc pd in this.GetFilteredProperties(null))
                {
                    pd.SetValue(this, null);
                }
            }

            /// <summary>
            /// Resets every listed descriptor with the given name.
            /// </summary>
            public void ClearProperty(string propertyName)
            {
                foreach (PropertyDesc pd in this.GetFilteredProperties(null))
                {
                    if (pd.Name == propertyName)
                    {
                        pd.SetValue(this, null);
                    }
                }
            }

            // Gets property descriptor a given property name for Edit property with expression command.
            public PropertyDescriptor GetPropertyDescriptor(string propertyName)
            {
                // The collection's name indexer returns null when no listed descriptor has that
                // name, for example a property filtered out by Only modified.
                return this.GetFilteredProperties(null)[propertyName];
            }

            /// <summary>
            /// Nested argument type for descriptor edits, distinct from the Windows Forms type of
            /// the same name used by the grid's own event.
            /// </summary>
            [Serializable]
            internal class PropertyValueChangedEventArgs : EventArgs
            {
                private PropertyList.PropertyDesc property;
                private object oldValue;
                private object newValue;

                public PropertyValueChangedEventArgs(PropertyList.PropertyDesc property, object oldValue, object newValue)
                {
                    this.property = property;
                    this.oldValue = oldValue;
                    this.newValue = newValue;
                }

                public object OldValue
                {
                    get
                    {
                        return this.oldValue;
                    }
                }

                public object NewValue
                {
                    get
                    {
                        return this.newValue;
                    }
                }

                public PropertyList.PropertyDesc Property
                {
                    get
                    {
                        return this.property;
                    }
                }
            }

            internal delegate void PropertyValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);

            #region PropertyDesc
            /// <summary>
            /// Descriptor that reads and writes a stored VGPropertyValue instead of a live
            /// property. value is the typed value shown in the grid, and propertyValue is the
            /// stored entry, or null when none is stored.
            /// </summary>
            internal class PropertyDesc : PropertyDescriptor
            {
                public event PropertyValueChangedEventHandler PropertyValueChanged;

                public PropertyDesc(PropertyList propertyList, PropertyDescriptor baseProp, VGPropertyValue value)
                    : base(baseProp)
                {
                    this.name = baseProp.Name;
                    this.propertyList = propertyList;
                    this.baseProp = baseProp;
                    this.propertyValue = value;

                    // A stored entry is converted to the property's type for display; without one,
                    // the grid sees null.
                    if (this.propertyValue != null)
                    {
                        this.value = VGVersionHelper.GetValue(baseProp.PropertyType, this.propertyValue);
                        this.initialValue = this.value;
                    }
                }

                public bool HasPropertyValue
                {
                    get
                    {
                        return this.propertyValue != null;
                    }
                }

                /// <summary>
                /// Applies a grid edit to the stored collection. Same reference: nothing happens.
                /// Stored entry and null: the entry is removed. Stored entry and a value: the entry
                /// is updated in place. No entry and a value: a new entry is created and appended.
                /// The comparison is by reference, so an equal boxed value still counts as a
                /// change. Listeners are notified in every case past the first check.
                /// </summary>
                public override void SetValue(object component, object value)
                {
                    // Disable set value if value == this.value
                    if (value == this.value)
                    {
                        return;
                    }

                    object oldValue = this.value;

                    if (this.propertyValue != null)
                    {
                        if (value == null)
                        {
                            this.propertyList.RemovePropertyValue(this.propertyValue);
                            this.propertyValue = null;
                        }
                        else
                        {
                            VGVersionHelper.SetValue(this.PropertyType, this.propertyValue, value);
                        }
                    }
                    else if (value != null)
                    {
                        this.propertyValue = new VGPropertyValue(this.baseProp.Name, value);
                        VGVersionHelper.SetValue(this.PropertyType, this.propertyValue, value);

                        this.propertyList.AddPropertyValue(this.propertyValue);
                    }

                    this.value = value;

                    if (this.PropertyValueChanged != null)
                    {
                        this.PropertyValueChanged(this, new PropertyValueChangedEventArgs(this, oldValue, value));
                    }
                }

                public override object GetValue(object component)
                {
                    return this.value;
                }

                public override Type PropertyType
                {
                    get
                    {
                        return this.baseProp.PropertyType;
                    }
                }

                // By design return true even if the class do not implement canResetValue().
                public override bool CanResetValue(object component)
                {
                    // True exactly when a value is stored; this enables the clear-current verb and
                    // guides GetDefaultProperty.
                    return this.propertyValue != null;
                }

                public override void ResetValue(object component)
                {
                    if (this.propertyValue != null)
                    {
                        this.SetValue(component, null);
                    }
                }

                public override bool IsReadOnly
                {
                    get
                    {
                        return false;
                    }
                }

                public override bool IsBrowsable
                {
                    get
                    {
                        return true;
                    }
                }

                /// <summary>
                /// One editor instance, shared by every descriptor whose stored value is
                /// parameterized.
                /// </summary>
                private static ParameterizedValueEditor editor = new ParameterizedValueEditor();

                private string name;

                private PropertyList propertyList;
                private PropertyDescriptor baseProp;
                private object value;
                private VGPropertyValue propertyValue;
                private object initialValue;

                public override string Name
                {
                    get
                    {
                        return this.name;
                    }
                }

                /// <summary>
                /// Parameterized stored values get the dedicated dialog editor in the grid; all
                /// others use the property's usual editor.
                /// </summary>
                public override object GetEditor(Type editorBaseType)
                {
                    if ((this.propertyValue != null) && (this.propertyValue.Value is VGIParameterizedValue) && (editorBaseType == typeof(System.Drawing.Design.UITypeEditor)))
                    {
                        return editor;
                    }

                    return base.GetEditor(editorBaseType);
                }

                public override Type ComponentType
                {
                    get
                    {
                        return typeof(PropertyList);
                    }
                }

                /// <summary>
                /// Indicates whether a value has been set.
                /// </summary>
                /// <param name="component">The component.</param>
                /// <returns>Returns true when a value is set.</returns>
                public override bool ShouldSerializeValue(object component)
                {
                    // The grid shows a value in bold when this returns true, so values that have
                    // been set stand out.
                    return this.value != null;
                }

                /// <summary>
                /// Parameterized values get their own converter so the grid can show them as text;
                /// other values use the original property's converter.
                /// </summary>
                public override TypeConverter Converter
                {
                    get
                    {
                        if (this.value is VGIParameterizedValue)
                        {
                            return new VGParameterizedValueConverter();
                        }

                        return this.baseProp.Converter;
                    }
                }

                public override string Category
                {
                    get
                    {
                        return base.Category;
                    }
                }

              /// <summary>
              /// RefreshProperties.All makes the grid re-query all descriptors after each edit, so
              /// a row can switch between its usual editor and the parameterized one.
              /// </summary>
              protected override void FillAttributes(System.Collections.IList attributeList)
              {
                base.FillAttributes(attributeList);

                // Insert the attribute at the top of the list, so it is overridden by any other
                // attributes with the same type.
                attributeList.Insert(0, new RefreshPropertiesAttribute(RefreshProperties.All));
              }
            }
            #endregion
        }
    }
}
