/*
 * A dialog that edits a list of permission attributes. The Attributes setter clones the supplied
 * array into a working array and fills a list box from it. The getter returns that working array
 * only when the dialog closed with OK, and otherwise returns the array that was passed in.
 * Selecting an entry wraps the working array and the selected index in a VGAttribute, which the
 * property grid edits in place, so edits land directly in the working copies. Add and delete
 * rebuild the working array, and add stops at ten entries. The window position and size are
 * restored on load and saved on closing.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions {
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Talmerex.VisualGuard.Common.UI;
    using Talmerex.VisualGuard.Common.UI.PropertyGrid;
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Membership;

  /// <summary>
  /// Allow to the user to edit the permission attributes.
  /// </summary>
  public class ChangePermissionAttributesForm : Form {


    /// <summary>
    /// The array last passed to the Attributes setter, returned unchanged by the getter when the
    /// dialog is not confirmed. It starts empty, so a dialog whose setter never ran returns a
    /// zero-length array.
    /// </summary>
    private VGPermissionAttribute[] initialAttrs = new VGPermissionAttribute[0];
    /// <summary>
    /// The working copy edited by the dialog. Its order matches the list box items, and the
    /// VGAttribute wrappers index into it.
    /// </summary>
    private VGPermissionAttribute[] attrs;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.ListBox attributeListBox;
    private System.Windows.Forms.PropertyGrid propertyGrid;
    private System.Windows.Forms.Button deleteButton;
    private System.Windows.Forms.Button addButton;
    private System.Windows.Forms.HelpProvider helpProvider;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The form constructor.
    /// </summary>
    public ChangePermissionAttributesForm() {
      InitializeComponent();
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePermissionAttributesForm));
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.attributeListBox = new System.Windows.Forms.ListBox();
      this.propertyGrid = new System.Windows.Forms.PropertyGrid();
      this.deleteButton = new System.Windows.Forms.Button();
      this.addButton = new System.Windows.Forms.Button();
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.SuspendLayout();
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.helpProvider.SetHelpKeyword(this.okButton, resources.GetString("okButton.HelpKeyword"));
      this.helpProvider.SetHelpNavigator(this.okButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("okButton.HelpNavigator"))));
      this.helpProvider.SetHelpString(this.okButton, resources.GetString("okButton.HelpString"));
      this.okButton.ImageKey = SR.DefaultApplicationDescription;
      this.okButton.Name = "okButton";
      this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
      // 
      // cancelButton
      // 
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.helpProvider.SetHelpKeyword(this.cancelButton, resources.GetString("cancelButton.HelpKeyword"));
      this.helpProvider.SetHelpNavigator(this.cancelButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cancelButton.HelpNavigator"))));
      this.helpProvider.SetHelpString(this.cancelButton, resources.GetString("cancelButton.HelpString"));
      this.cancelButton.ImageKey = SR.DefaultApplicationDescription;
      this.cancelButton.Name = "cancelButton";
      this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
      // 
      // attributeListBox
      // 
      resources.ApplyResources(this.attributeListBox, "attributeListBox");
      this.helpProvider.SetHelpKeyword(this.attributeListBox, resources.GetString("attributeListBox.HelpKeyword"));
      this.helpProvider.SetHelpNavigator(this.attributeListBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("attributeListBox.HelpNavigator"))));
      this.helpProvider.SetHelpString(this.attributeListBox, resources.GetString("attributeListBox.HelpString"));
      this.attributeListBox.Name = "attributeListBox";
      this.helpProvider.SetShowHelp(this.attributeListBox, ((bool)(resources.GetObject("attributeListBox.ShowHelp"))));
      this.attributeListBox.SelectedIndexChanged += new System.EventHandler(this.attributeListBox_SelectedIndexChanged);
      // 
      // propertyGrid
      // 
      resources.ApplyResources(this.propertyGrid, "propertyGrid");
      this.helpProvider.SetHelpKeyword(this.propertyGrid, resources.GetString("propertyGrid.HelpKeyword"));
      this.helpProvider.SetHelpNavigator(this.propertyGrid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("propertyGrid.HelpNavigator"))));
      this.helpProvider.SetHelpString(this.propertyGrid, resources.GetString("propertyGrid.HelpString"));
      this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.propertyGrid.Name = "propertyGrid";
      this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
      this.helpProvider.SetShowHelp(this.propertyGrid, ((bool)(resources.GetObject("propertyGrid.ShowHelp"))));
      this.propertyGrid.ToolbarVisible = false;
      this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
      // 
      // deleteButton
      // 
      resources.ApplyResources(this.deleteButton, "deleteButton");
      this.helpProvider.SetHelpKeyword(this.deleteButton, resources.GetString("deleteButton.HelpKeyword"));
      this.helpProvider.SetHelpNavigator(this.deleteButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("deleteButton.HelpNavigator"))));
      this.helpProvider.SetHelpString(this.deleteButton, resources.GetString("deleteButton.HelpString"));
      this.deleteButton.ImageKey = SR.DefaultApplicationDescription;
      this.deleteButton.Name = "deleteButton";
      this.helpProvider.SetShowHelp(this.deleteButton, ((bool)(resources.GetObject("deleteButton.ShowHelp"))));
      this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
      // 
      // addButton
      // 
      resources.ApplyResources(this.addButton, "addButton");
      this.helpProvider.SetHelpKeyword(this.addButton, resources.GetString("addButton.HelpKeyword"));
      this.helpProvider.SetHelpNavigator(this.addButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("addButton.HelpNavigator"))));
      this.helpProvider.SetHelpString(this.addButton, resources.GetString("addButton.HelpString"));
      this.addButton.ImageKey = SR.DefaultApplicationDescription;
      this.addButton.Name = "addButton";
      this.helpProvider.SetShowHelp(this.addButton, ((bool)(resources.GetObject("addButton.ShowHelp"))));
      this.addButton.Click += new System.EventHandler(this.addButton_Click);
      // 
      // helpProvider
      // 
      resources.ApplyResources(this.helpProvider, "helpProvider");
      // 
      // ChangePermissionAttributesForm
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.Controls.Add(this.addButton);
      this.Controls.Add(this.deleteButton);
      this.Controls.Add(this.propertyGrid);
      this.Controls.Add(this.attributeListBox);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.HelpButton = true;
      this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ChangePermissionAttributesForm";
      this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangePermissionAttributesForm_FormClosing);
      this.Load += new System.EventHandler(this.ChangePermissionAttributesForm_Load);
      this.Shown += new System.EventHandler(this.ChangePermissionAttributesForm_Shown);
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Return the new permission attributes.
    /// </summary>
    public VGPermissionAttribute[] Attributes {
      // The edits are returned only after OK, so any other close discards them.
      get {
        if (this.DialogResult == DialogResult.OK) {
          return this.attrs;
        }
        return initialAttrs;
      }
      // Each incoming attribute is cloned, so the grid never edits the caller's objects. Setting
      // SelectedIndex to 0 raises SelectedIndexChanged, which loads the property grid.
      set {
        if (value == null) {
          throw VGTrace.TraceException(new System.ArgumentNullException("Attributes"));
        }
        this.attributeListBox.Items.Clear();
        if (value.Length != 0) {
          this.attrs = new VGPermissionAttribute[value.Length];
          for (int i = 0; i < value.Length; i++) {
            this.attrs[i] = (VGPermissionAttribute) value[i].Clone();
            this.attributeListBox.Items.Add(this.attrs[i]);
          }
        } else {
          // An empty input is replaced by one new string attribute so the list never opens empty.
          // The array is allocated before GetNewName runs, and its only slot is still null, which
          // GetNewName skips, so the name is the plain default with no suffix.
          this.attrs = new VGPermissionAttribute[1];
          this.attrs[0] = new VGPermissionAttribute(this.GetNewName(), string.Empty, null, typeof(string));
          this.attributeListBox.Items.Add(this.attrs[0]);
        }
        if (this.attributeListBox.Items.Count > 0) {
          this.attributeListBox.SelectedIndex = 0;
        }
        // This is stored after copying, so the getter can hand back the caller's own array on
        // cancel.
        this.initialAttrs = value;
      }
    }

    /// <summary>
    /// Removes the selected entry and rebuilds the working array from the remaining list box items,
    /// which keeps both in the same order. The selection stays at the same position, or moves to
    /// the new last item when the last one was deleted. For example, deleting index 2 of 3 items
    /// selects index 1. Removing the only item leaves an empty array and no selection.
    /// </summary>
    private void deleteButton_Click(object sender, EventArgs e) {
      if (this.attributeListBox.SelectedIndex >= 0) {
        this.okButton.Enabled = true;
        int index = this.attributeListBox.SelectedIndex;
        this.attributeListBox.Items.RemoveAt(this.attributeListBox.SelectedIndex);
        if (this.attributeListBox.Items.Count > 0) {
          this.attrs = new VGPermissionAttribute[this.attributeListBox.Items.Count];
          for (int i = 0; i < this.attributeListBox.Items.Count; i++) {
            attrs[i] = (VGPermissionAttribute)this.attributeListBox.Items[i];
          }
          if (index < this.attributeListBox.Items.Count) {
            this.attributeListBox.SelectedIndex = index;
          } else if (this.attributeListBox.Items.Count > 0) {
            this.attributeListBox.SelectedIndex = this.attributeListBox.Items.Count - 1;
          }
        } else {
          this.attrs = new VGPermissionAttribute[0];
        }
      }
    }

    /// <summary>
    /// Appends a new string-typed attribute with a unique generated name and selects it, which
    /// reloads the property grid. Nothing happens at ten items, the same limit at which
    /// attributeListBox_SelectedIndexChanged disables this button.
    /// </summary>
    private void addButton_Click(object sender, EventArgs e) {
      if (this.attributeListBox.Items.Count == 10) {
        return;
      }
      this.okButton.Enabled = true;
      VGPermissionAttribute item = new VGPermissionAttribute(this.GetNewName(), "", null, typeof(string));
      VGPermissionAttribute[] tempAttrs = new VGPermissionAttribute[this.attrs.Length + 1];
      System.Array.Copy(this.attrs, tempAttrs, this.attrs.Length);
      this.attrs = new VGPermissionAttribute[tempAttrs.Length];
      System.Array.Copy(tempAttrs, this.attrs, tempAttrs.Length);
      // The grown array's last slot starts null and receives the new item here.
      this.attrs[this.attrs.Length - 1] = item;
      int index = this.attributeListBox.Items.Add(this.attrs[this.attrs.Length - 1]);
      this.attributeListBox.SelectedIndex = index;
    }

    /// <summary>
    /// Tries the default name, then the default followed by "(1)", "(2)" and so on, and returns the
    /// first one that no non-null entry of the working array uses. For example, if the default and
    /// "(1)" both exist, it returns the default followed by "(2)". Names are compared with
    /// case-sensitive string equality.
    /// </summary>
    private string GetNewName() {
      int index = 0;
      string name;
      while (true) {
        if (index == 0) {
          name = SR.DefaultPermissionAttributeNewName;
        } else {
          name = SR.DefaultPermissionAttributeNewName + "(" + index.ToString() + ")";
        }
        bool found = false;
        foreach (VGPermissionAttribute element in this.attrs) {
          if (element != null) {
            if (element.Name == name) {
              found = true;
              break;
            }
          }
        }
        if (!found) {
          break;
        }
        index++;
      }
      return name;
    }

    /// <summary>
    /// Assigning the item back to its own list box slot makes the list box re-read that item's
    /// display text after the grid edit.
    /// </summary>
    private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
      this.attributeListBox.Refresh();
      int selected = this.attributeListBox.SelectedIndex;
      this.attributeListBox.Items[selected] = this.attrs[selected];
    }

    /// <summary>
    /// Each selection change creates a fresh VGAttribute over the current working array, so the
    /// grid always indexes the array left by the latest add or delete. With no selection, the grid
    /// is cleared and delete is disabled. The add button is enabled only below ten items.
    /// </summary>
    private void attributeListBox_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.attributeListBox.Items.Count >= 0 && this.attributeListBox.SelectedIndex >= 0) {
        this.deleteButton.Enabled = true;
        this.propertyGrid.SelectedObject = new VGAttribute(this.attrs, this.attributeListBox.SelectedIndex);
      } else {
        this.deleteButton.Enabled = false;
        this.propertyGrid.SelectedObject = null;
      }
      this.addButton.Enabled = this.attributeListBox.Items.Count < 10;
    }

    private void ChangePermissionAttributesForm_Shown(object sender, EventArgs e) {
      this.propertyGrid.Focus();
    }

    private void ChangePermissionAttributesForm_FormClosing(object sender, FormClosingEventArgs e) {
      VGApplicationStorageExtended.SavePositionAndSize(this);
    }

    private void ChangePermissionAttributesForm_Load(object sender, EventArgs e) {
      VGApplicationStorageExtended.RestorePositionAndSize(this);
    }

    /// <summary>
    /// Clear resources.
    /// </summary>
    /// <param name="disposing">True to release managed and unmanaged ressources, false to release only unmanaged ressources.</param>
    protected override void Dispose(bool disposing) {
      // Drops the references to both arrays, the grid's selected wrapper and the list items before
      // the base class disposes the controls.
      if (disposing) {
        this.attrs = null;
        this.initialAttrs = null;
        this.propertyGrid.SelectedObject = null;
        this.attributeListBox.Items.Clear();
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// An adapter that lets the property grid edit one slot of the shared attribute array. Its
    /// properties read and write attrs[index] directly, and its ICustomTypeDescriptor members
    /// return descriptors ordered by SortPrefix.
    /// </summary>
    private class VGAttribute : ICustomTypeDescriptor {

      private VGPermissionAttribute[] attrs;
      private int index;

      /// <summary>
      /// Built on the first property request and reused afterwards. Because each selection creates
      /// a new wrapper, it matches the value type at the time of selection.
      /// </summary>
      PropertyDescriptorCollection srProps;

      public VGAttribute(VGPermissionAttribute[] attrs, int index) {
        this.attrs = attrs;
        this.index = index;
      }

      #region Attribute Properties

      [SRProperty("AttributeNamePropertyName",
        Description = "AttributeNamePropertyDescription",
        Category = "AttributePropertyCategory",
        SortPrefix = 5)]
      public string Name {
        get {
          return this.attrs[index].Name;
        }
        // Rejects an empty name, and any name already used by another slot, by throwing through
        // VGTrace before anything is assigned.
        set {
          if (value.Length == 0) {
            throw VGTrace.TraceException(new System.ArgumentException(SR.ValueIsRequired(SR.AttributeNamePropertyName)));
          }
          for (int i = 0; i < this.attrs.Length; i++) {
            if (i != this.index && this.attrs[i].Name == value) {
              throw VGTrace.TraceException(new System.ArgumentException(SR.AttributeNameAlreadyExists(value)));
            }
          }
          this.attrs[index].Name = value;
        }
      }

      /// <summary>
      /// A drop-down editor for the Type property. It shows a TypeUserControl below the grid row
      /// and returns the type chosen there.
      /// </summary>
      private class TypePropertyEditor : UITypeEditor {
        public TypePropertyEditor() {
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
          if (provider != null) {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc != null) {
              // Display a TypeUserControl and get back the selected type
              TypeUserControl ctl = new TypeUserControl((Type)value, edSvc);
              edSvc.DropDownControl(ctl);
              // DropDownControl returns once the drop-down closes. ctl.Type then reads the list
              // selection, which the control preselects when the current type is one of the listed
              // types.
              return ctl.Type;
            }
          }
          return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
          return UITypeEditorEditStyle.DropDown;
        }
      }

      [Editor(typeof(TypePropertyEditor), typeof(UITypeEditor))]
      [SRProperty("AttributeTypePropertyName",
        Description = "AttributeTypePropertyDescription",
        Category = "AttributePropertyCategory",
        SortPrefix = 0)]
      public Type Type {
        get {
          return this.attrs[index].ValueType;
        }
        // When the type changes, the old default value is carried over in up to three tries. The
        // new type's TypeConverter converts the old value first; if that fails, a constructor of
        // the new type that takes the old type is used; otherwise the new type's own default
        // applies. For example, switching a string default "5" to int gives 5. The string "abc"
        // fails conversion, and int has no constructor taking a string, so the default becomes 0.
        set {
          if (value == this.attrs[index].ValueType) {
            return;
          }
          object tempDefaultValue = null;
          try {
            tempDefaultValue = TypeDescriptor.GetConverter(value).ConvertFrom(this.attrs[index].DefaultValue);
          } catch (Exception ex) {
            VGTrace.TraceExceptionIf(VGTrace.TraceInfo, ex);
            try {
              ConstructorInfo constructor = value.GetConstructor(new Type[] { this.attrs[index].ValueType });
              if (constructor != null) {
                tempDefaultValue = constructor.Invoke(new object[] { this.attrs[index].DefaultValue });
              } else {
                tempDefaultValue = GetDefaultValue(value);
              }
            } catch (Exception ex2) {
              VGTrace.TraceExceptionIf(VGTrace.TraceInfo, ex2);
              tempDefaultValue = GetDefaultValue(value);
            }
          }
          this.attrs[index].ValueType = value;
          this.attrs[index].DefaultValue = tempDefaultValue;
        }
      }

      /// <summary>
      /// Lists the value types an attribute may take. Clicking any item closes the drop-down, and
      /// the Type property reports the selection.
      /// </summary>
      private class TypeUserControl : UserControl {

        private ListBox listBox;
        private System.ComponentModel.Container components;
        private Type type;
        private IWindowsFormsEditorService service;

        public TypeUserControl(Type type, IWindowsFormsEditorService service) {

          InitializeComponent();

          this.type = type;
          this.service = service;

          this.listBox.Click += new System.EventHandler(OnListBoxClick);

          // The list box is sorted, so these appear by type name rather than in this order. For
          // that reason the index returned by Add, not the loop position, is used for
          // preselection.
          Type[] types = { typeof(string), typeof(int), typeof(decimal), typeof(bool), typeof(DateTime) };

          foreach (Type addedType in types) {
            int index = this.listBox.Items.Add(addedType);

            if (addedType == this.type) {
              this.listBox.SelectedIndex = index;
            }
          }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
          if (disposing) {
            if (components != null) {
              components.Dispose();
            }
          }
          base.Dispose(disposing);
        }

        private void InitializeComponent() {
          this.listBox = new ListBox();
          SuspendLayout();
          // 
          // listBox
          // 
          this.listBox.BorderStyle = BorderStyle.None;
          this.listBox.Dock = DockStyle.Fill;
          this.listBox.Location = new Point(0, 0);
          this.listBox.Name = "listBox";
          this.listBox.Size = new Size(150, 143);
          this.listBox.Sorted = true;
          this.listBox.TabIndex = 0;
          // 
          // TypeUserControl
          // 
          this.Controls.Add(this.listBox);
          this.Name = "TypeUserControl";
          this.ResumeLayout(false);

        }

        public Type Type {
          get {
            return this.listBox.SelectedItem as Type;
          }
        }

        /// <summary>
        /// Closing the drop-down returns control to EditValue, which then reads Type.
        /// </summary>
        private void OnListBoxClick(object sender, EventArgs args) {
          this.service.CloseDropDown();
        }
      }

      [SRProperty("AttributeDescriptionPropertyName",
        Description = "AttributeDescriptionPropertyDescription",
        Category = "AttributePropertyCategory",
        SortPrefix = 10)]
      public string Description {
        get {
          return this.attrs[index].Description;
        }
        set {
          this.attrs[index].Description = value;
        }
      }

      /// <summary>
      /// Declared as object, but GetFilteredProperties gives its descriptor the converter of the
      /// attribute's value type, so the grid parses the entered text into that type.
      /// </summary>
      [SRProperty("AttributeDefaultValuePropertyName",
        Description = "AttributeDefaultValuePropertyDescription",
        Category = "AttributePropertyCategory",
        SortPrefix = 15)]
      public object Value {
        get {
          return this.attrs[index].DefaultValue;
        }
        set {
          if (value == this.attrs[index]) {
            return;
          }
          this.attrs[index].DefaultValue = value;
        }
      }
      /// <summary>
      /// Returns a zero-initialized instance for value types (0, false or DateTime.MinValue for the
      /// listed types) and null for reference types such as string.
      /// </summary>
      private object GetDefaultValue(Type value) {
        if (value.IsValueType) {
          return Activator.CreateInstance(value);
        } else {
          return null;
        }
      }

      #endregion

      #region ICustomTypeDescriptor Members

      public string GetClassName() {
        return TypeDescriptor.GetClassName(this, true);
      }

      public AttributeCollection GetAttributes() {
        return TypeDescriptor.GetAttributes(this, true);
      }

      public string GetComponentName() {
        return TypeDescriptor.GetComponentName(this, true);
      }

      public TypeConverter GetConverter() {
        return TypeDescriptor.GetConverter(this, true);
      }

      public EventDescriptor GetDefaultEvent() {
        return TypeDescriptor.GetDefaultEvent(this, true);
      }

      public PropertyDescriptor GetDefaultProperty() {
        return TypeDescriptor.GetDefaultProperty(this, true);
      }

      public object GetEditor(Type editorBaseType) {
        return TypeDescriptor.GetEditor(this, editorBaseType, true);
      }

      public EventDescriptorCollection GetEvents(Attribute[] attributes) {
        return TypeDescriptor.GetEvents(this, attributes, true);
      }

      public EventDescriptorCollection GetEvents() {
        return TypeDescriptor.GetEvents(this, true);
      }

      public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
        return GetFilteredProperties(attributes);
      }

      /// <summary>
      /// Builds the collection once. Each reflected property is wrapped in an SRPropertyDescriptor
      /// and keyed by SortPrefix times 1000, with the key incremented on collisions, so the
      /// SortedList yields the properties in prefix order. Type, Name, Description and Value get
      /// keys 0, 5000, 10000 and 15000. The attributes filter only affects the first call, because
      /// later calls return the cached collection.
      /// </summary>
      protected virtual PropertyDescriptorCollection GetFilteredProperties(Attribute[] attributes) {

        if (srProps == null) {

          PropertyDescriptorCollection props = null;

          if (attributes == null) {
            props = TypeDescriptor.GetProperties(this, true);
          } else {
            props = TypeDescriptor.GetProperties(this, attributes, true);
          }

          this.srProps = new PropertyDescriptorCollection(null);

          SortedList list = new SortedList(props.Count);

          foreach (PropertyDescriptor descriptor in props) {

            SRPropertyDescriptor srDescriptor = this.CreatePropertyDescriptor(descriptor);

            if (srDescriptor.Name == "Value") {
              srDescriptor.SetConverter(TypeDescriptor.GetConverter(this.attrs[index].ValueType));
            }
            int key = srDescriptor.SortPrefix * 1000;
            while (list.ContainsKey(key)) {
              key++;
            }
            list.Add(key, srDescriptor);
          }
          foreach (DictionaryEntry pair in list) {
            this.srProps.Add((SRPropertyDescriptor)pair.Value);
          }
        }
        return this.srProps;
      }

      public PropertyDescriptorCollection GetProperties() {
        return GetFilteredProperties(null);
      }

      public object GetPropertyOwner(PropertyDescriptor pd) {
        return this;
      }
      #endregion

      /// <summary>
      /// An overridable hook that supplies the descriptor wrapper used by GetFilteredProperties.
      /// </summary>
      protected virtual SRPropertyDescriptor CreatePropertyDescriptor(PropertyDescriptor prop) {
        return new SRPropertyDescriptor(prop);
      }

    }
  }
}
