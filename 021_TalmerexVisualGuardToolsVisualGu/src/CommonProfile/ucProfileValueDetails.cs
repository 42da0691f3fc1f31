/*
 * Builds a WinForms user control that shows and edits the profile attribute values of a single
 * group or role. InitializeControl fixes the entity type and ids and fetches the attribute
 * definitions once. RefreshDetails then loads the group or role from the security runtime and,
 * when asked, rebuilds the layout with one generated editor per visible attribute, grouped into
 * collapsible sections by GroupName. Each editor is named from its attribute's property name and
 * Id, and the save handler uses the same naming to find the editors again, validate each value,
 * write it into the entity and persist the entity through the runtime. A successful save raises
 * the group or role event and shows a message, and any edit in a generated editor sets
 * IsAnyValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ResourceFiles;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    /// <summary>
    /// This User Control is used to display the Profile Values.
    /// </summary>
    internal class ucProfileValueDetails : UserControl
    {
        /// <summary>
        /// Creates the attribute editors and keeps them so the save handler can look them up by
        /// name. It is replaced with a new instance on every profile value reload, so lookups only
        /// find editors from the latest build.
        /// </summary>
        private RuntimeControlCreationLibrary RuntimeControlCreationLib { get; set; }
        /// <summary>
        /// Set once by InitializeControl and used by every switch below to choose between the group
        /// and the role path. Any other value makes the get, set, update and id helpers throw.
        /// </summary>
        private VGEntityProfileAttributeType EntityType { get; set; }
        /// <summary>
        /// Set by the value-changed handler and reset to false after a profile value reload or a
        /// successful save. It is internal so the hosting code can read it.
        /// </summary>
        internal bool IsAnyValueChanged = false;

        #region Stage Initialization
        /// <summary>
        /// Command library which provides the generic methods to handle the Profile Value Management Operations
        /// </summary>
        VGICommonAttributeOperationsUI VGIOperations;
        /// <summary>
        /// List of the Profile Attributes displayed by this control
        /// </summary>
        List<VGCommonProfileAttributeUI> ListProfileAttributes;
        /// <summary>
        /// Only the entity that matches EntityType is loaded by RefreshDetails; the other one stays
        /// null.
        /// </summary>
        VGRole objVGRole;
        VGGroup objVGGroup;
        /// <summary>
        /// Both ids are captured on the first InitializeControl call and are used only when
        /// RefreshDetails reloads the entity.
        /// </summary>
        Guid RoleId;
        Guid GroupId;
        /// <summary>
        /// Makes the setup in InitializeControl run only once per control instance.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// Security runtime used to load and update the group or role. Unlike the other setup
        /// values, it is replaced on every InitializeControl call.
        /// </summary>
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// Cleared by a profile value reload and set at the end of
        /// LoadProfileDetailsControlsAtRuntime. RefreshDetails rebuilds the editors only while it
        /// is false.
        /// </summary>
        private bool IsProfileControlsLoaded;
        #endregion

        #region Designer Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tblMainOuterPanel;
        private System.Windows.Forms.GroupBox pnlUserprofileButtons;
        private ucMessageBar ucMessageBar_Profile;
        /// <summary>
        /// Shows the validation error icons next to the generated editors during a save.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraLayout.LayoutControl layoutControlProfileDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Supplies the attribute definition descriptions as tooltips on the generated editors.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController1;
        /// <summary>
        /// Its Enabled state is read while the editors are built, so it decides whether
        /// non-read-only attributes can be edited. The hosting code has to set it before
        /// RefreshDetails builds the controls.
        /// </summary>
        internal DevExpress.XtraEditors.SimpleButton btnProfileSave;
        #endregion

        // UI Event Control Delegate Methods

        /// <summary>
        /// Represents the Group Profile Value Status Changed event
        /// </summary>
        public event EventHandler<ProfileValueEventArgs<VGGroup>> OnProfileValuesSavedForGroup;
        /// <summary>
        /// Represents the Role Profile Value Status Changed event
        /// </summary>
        public event EventHandler<ProfileValueEventArgs<VGRole>> OnProfileValuesSavedForRole;

        /// <summary>
        /// Initializes a new instance of the ucProfileValueDetails class.
        /// </summary>
        public ucProfileValueDetails()
        {
            // Must run first so that layoutControlProfileDetails exists before the cosmetic
            // settings are applied to it.
            InitializeComponent();

            // Applying Cosmetic changes is done intentionally once object is initialized
            CommonUIHelperFunctions.ApplyLayoutControlCosmeticChanges(layoutControlProfileDetails);
        }

        /// <summary>
        /// Common Profile Initialization of the UI Control
        /// </summary>
        /// <param name="entityType">VGEntityProfileAttributeType.</param>
        /// <param name="roleId">The role id.</param>
        /// <param name="groupId">The group id.</param>
        /// <param name="runtime">The security runtime.</param>
        internal void InitializeControl(VGEntityProfileAttributeType entityType, Guid roleId, Guid groupId, VGSecurityRuntime runtime)
        {
            // The runtime is always replaced, but the entity type, the ids and the operations
            // object are kept from the first call. For example, a second call with a different
            // roleId still reloads the first role.
            _runtime = runtime;
            if (isInitialized == false)
            {
                EntityType = entityType;
                RoleId = roleId;
                GroupId = groupId;
                // The factory returns the operations object for the given entity type. Both
                // RefreshDetails and the initial attribute list depend on it, so InitializeControl
                // has to be called before RefreshDetails.
                VGIOperations = VGAttributeOperationsFactory.CreateFactory(runtime, entityType);
                ListProfileAttributes = VGIOperations.GetAllProfileAttributes();
                this.isInitialized = true;
            }
        }

        /// <summary>
        /// Refreshes all controls with given ProfileAttribute types
        /// </summary>
        /// <param name="isProfileValuesReloadRequired">if set to <c>true</c> [is profile refresh required].</param>
        /// <param name="isEntityReloadRequired">if set to <c>true</c> [is entity reload required].</param>
        internal void RefreshDetails(bool isProfileValuesReloadRequired, bool isEntityReloadRequired)
        {
            //********** Ensure to do ProfileController/EntityController Reload initially. Do not change the order of this Reload operation
            if (RuntimeControlCreationLib == null)
            {
                // The first call creates the editor library and subscribes to its value-changed
                // event, so that later edits can mark the control as changed.
                RuntimeControlCreationLib = new RuntimeControlCreationLibrary();
                RuntimeControlCreationLib.ControlValueChanged += new EventHandler(RuntimeControlCreationLib_ControlValueChanged);
            }

            //Initialize any values for bind operations to reflect values on UI Control from an Entity
            if (isEntityReloadRequired == true)
            {
                // Reloads the group or role from the runtime, so the editors built afterwards show
                // the stored values. On the first refresh this must happen before the editors are
                // built, because LoadProfileDetailsControlsAtRuntime reads the entity's Id and its
                // values.
                switch (EntityType)
                {
                    case VGEntityProfileAttributeType.Group:
                        objVGGroup = _runtime.Groups.GetGroup(GroupId);
                        break;
                    case VGEntityProfileAttributeType.Role:
                        objVGRole = _runtime.Roles.GetRole(RoleId);
                        break;
                    default:
                        break;
                }

            }

            //********** Refresh and Reconstruct the controls with fresh values from the Value Controller   
            if (isProfileValuesReloadRequired == true)
            {
                // Fetches the attribute definitions again and starts a new editor library. The old
                // editors are then removed from the layout.
                ListProfileAttributes = VGIOperations.GetAllProfileAttributes();
                //Instantiate a new Control library from the base
                RuntimeControlCreationLib = new RuntimeControlCreationLibrary();

                // Reset the Layout Control */
                layoutControlProfileDetails.Clear(true, true);

                // Walks the row definitions backwards, so that each RemoveAt does not shift the
                // indexes still to be visited. It keeps index 0; for example, with three
                // definitions it removes 2, then 1, and leaves 0.
                for (int rowDefIndex = this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Count - 1; rowDefIndex >= 0; rowDefIndex--)
                {
                    if (rowDefIndex != 0)
                    {
                        this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.RemoveAt(rowDefIndex);
                    }
                }

                // Empties the root group and repaints it, so the rebuild below starts from a blank
                // layout.
                layoutControlGroup1.Clear();
                layoutControlGroup1.Invalidate();

                // As the new Control Library is initilalized, MUST INIT the Event Handler to capture the Value Change action
                RuntimeControlCreationLib.ControlValueChanged += new EventHandler(RuntimeControlCreationLib_ControlValueChanged);
                // Make this variable to false, so that the LoadProfileDetailsControlsAtRuntimeruntime methods load the controls again with updated values
                IsProfileControlsLoaded = false;

                // A rebuilt form shows the stored values again, so the changed flag and any old
                // message from the bar are reset.
                this.IsAnyValueChanged = false;
                this.ucMessageBar_Profile.ClearMessage();
            }


            //********** Ensure if No records exists, we notify the user and do not create any ProfileAttribute controls.
            if (ListProfileAttributes.Count <= 0)
            {
                // With no attribute definitions the whole control is disabled. The load below
                // still runs and simply adds no groups.
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }

            // Reloading only the entity does not rebuild editors that are already loaded. They
            // keep showing the values they were built with until a profile value reload is
            // requested.
            if (IsProfileControlsLoaded == false)
            {
                LoadProfileDetailsControlsAtRuntime();
            }

        }


        #region Helper Methods

        /// <summary>
        /// Load the Profile Details Control with CommonProfile Details
        /// </summary>
        private void LoadProfileDetailsControlsAtRuntime()
        {
            // Shows a wait cursor while the editors are built; it is disposed when the block ends.
            using (new WaitCursor())
            {
                //Get the Unique Entity Id. Do not pass this value as reference to any Method, as a Copy is required, which will be utilized to generate control Name 
                string uniqueEntityId = this.GenerateEntityUniqueId();
                // Initially Suspend the design redraw operation and optimise the time required to load the ui controls */
                CommonUIHelperFunctions.SuspendRedraw(layoutControlProfileDetails);

                // Stage 1: Configure the Layput control to accommodate the Details
                layoutControlProfileDetails.BeginUpdate();
                // The root group has no border and lays out its child groups horizontally.
                layoutControlGroup1.GroupBordersVisible = false;
                layoutControlGroup1.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;

                // Position of the next editor inside the current group. It is reset for each
                // group, passed to CreateControl as the row argument, and used to place two
                // editors per line.
                int rowCount = 0;
                try
                {

                    //Stage 2:  Load the Profile Attribute controls. To do this, First Find out the Business Entity that have been loaded   
                    List<IGrouping<string, VGCommonProfileAttributeUI>> listProfileAttributesByGrouping = ListProfileAttributes.GroupBy(x => x.GroupName).OrderBy(x => x.Key).ToList<IGrouping<string, VGCommonProfileAttributeUI>>();

                    // Iterating each Managed Entity 
                    LayoutControlGroup objGroupControl = null;
                    // Counts the groups that end up holding at least one layout item.
                    int iViewOrder = 0;

                    foreach (IGrouping<string, VGCommonProfileAttributeUI> GroupByKeyProperty in listProfileAttributesByGrouping)
                    {
                        // Each group starts numbering its editors at zero, so its first editor
                        // always begins a new line.
                        rowCount = 0;
                        objGroupControl = new LayoutControlGroup();
                        objGroupControl.Parent = layoutControlGroup1;
                        objGroupControl.Text = GroupByKeyProperty.Key;

                        ((LayoutGroup)objGroupControl).GroupBordersVisible = true;
                        ((LayoutGroup)objGroupControl).LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Flow;

                        ((LayoutGroup)objGroupControl).ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
                        ((LayoutGroup)objGroupControl).ExpandButtonVisible = true;

                        // Number of two-column rows the group needs, rounded up. For example, 5
                        // attributes give 5 / 2 + 1 = 3 and 4 attributes give 2. All attributes in
                        // the group are counted here, including hidden ones.
                        int iTotalCount = GroupByKeyProperty.ToList<VGCommonProfileAttributeUI>().Count;
                        int iRows;
                        if (iTotalCount % 2 != 0)
                        {
                            iRows = (iTotalCount / 2) + 1;
                        }
                        else
                        {
                            iRows = iTotalCount / 2;
                        }
                        // Only visible attributes are placed, in ViewOrder. Read-only attributes
                        // are still shown, but their editor is disabled.
                        foreach (VGCommonProfileAttributeUI o in GroupByKeyProperty.ToList<VGCommonProfileAttributeUI>().Where(x => x.IsVisible).OrderBy(x => x.ViewOrder))
                        {
                            //Show readonly items. Main reason is when admin administers the profiles, readonly values should be displayed
                            bool isControlEnabled = btnProfileSave.Enabled && o.IsReadOnlyForUI == false;
                            bool isControlReadOnly = o.IsReadOnlyForUI;

                            try
                            {
                                if (o.IsVisible == false)
                                {
                                    continue;
                                }

                                //Retrieve the current value for an Entity
                                object initialValue = GetValueFromEntity<object>(o.objVGProfileAttribute.Id);
                                string labelDisplayName = string.Empty;
                                // Labels longer than 15 characters after trimming are cut to 15
                                // and get two dots. For example, "Customer Account Number" becomes
                                // "Customer Accoun..". The full name still appears in the tooltip.
                                if (o.DisplayName.Trim().Length > 15)
                                {
                                    labelDisplayName = o.DisplayName.Trim().Substring(0, 15);
                                    labelDisplayName += "..";
                                }
                                else
                                {
                                    labelDisplayName = o.DisplayName.Trim();
                                }

                                #region Attribute Control Creation for the Profile Attribute

                                // Creating and setting Control for the Property
                                Control createdControl = null;
                                // InputParams carries the editor name, its initial value, the
                                // enabled flag and any type-specific settings into CreateControl.
                                InputParams inputParams = null;

                                // The user token is generated while assigning the tag name to the control.
                                // While binding the control with attribute, the Guid token is extracted from the Tag Name
                                switch (o.DataType)
                                {
                                    case VGCommonProfileDataType.String:
                                        // Here the logo or Ad Message can be set to 500 or so.
                                        inputParams = new InputParams(CustomUserType_Controls.GetAttributePropControlName(o.PropertyName, o.objVGProfileAttribute.Id.ToString()),
                                                                 initialValue, isControlEnabled);
                                        inputParams.SetParam(InputParameterTypes.DataType, SupportedDataTypes.String);
                                        inputParams.SetParam(InputParameterTypes.DisplayName, o.DisplayName);
                                        VGProfileAttributeDefinitionString objProfileAttributeDefinitionString = (VGProfileAttributeDefinitionString)o.objVGProfileAttribute.ProfileAttributeDefinition;
                                        if (!string.IsNullOrEmpty(objProfileAttributeDefinitionString.RegularExpression))
                                        {
                                            // A regular expression from the definition is passed
                                            // on trimmed, and only when it is not empty.
                                            inputParams.SetParam(InputParameterTypes.ValidationExpression, objProfileAttributeDefinitionString.RegularExpression.Trim());
                                        }
                                        // The cast below expects CreateControl to return a TextBox
                                        // for VGTextBox. MaxLength then limits typing to the
                                        // definition's length.
                                        createdControl = RuntimeControlCreationLib.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, inputParams, rowCount, 0);
                                        (createdControl as TextBox).MaxLength = objProfileAttributeDefinitionString.MaxLength;
                                        break;
                                    case VGCommonProfileDataType.Selection:
                                        //Set for Additional Metadata
                                        VGProfileAttributeDefinitionDropDownList objProfileAttributeDefinitionComboBox = (VGProfileAttributeDefinitionDropDownList)o.objVGProfileAttribute.ProfileAttributeDefinition;
                                        inputParams = new InputParams(CustomUserType_Controls.GetAttributePropControlName(o.PropertyName, o.objVGProfileAttribute.Id.ToString()),
                                                                 initialValue, isControlEnabled);
                                        //Set for Additional Metadata
                                        inputParams.SetParam(InputParameterTypes.DisplayName, o.DisplayName);
                                        // The drop-down is filled from the definition's item list,
                                        // with the stored value as its initial value.
                                        inputParams.SetParam(InputParameterTypes.DropDownItems, objProfileAttributeDefinitionComboBox.Items);
                                        createdControl =
                                          RuntimeControlCreationLib.CreateControl(RuntimeControlCreationLibrary.ControlType.VGComboBox, inputParams, rowCount, 0);
                                        break;
                                    case VGCommonProfileDataType.Integer:
                                        VGProfileAttributeDefinitionInteger objProfileAttributeDefinitionInteger = (VGProfileAttributeDefinitionInteger)o.objVGProfileAttribute.ProfileAttributeDefinition;
                                        inputParams = new InputParams(CustomUserType_Controls.GetAttributePropControlName(o.PropertyName, o.objVGProfileAttribute.Id.ToString()),
                                                                 initialValue, isControlEnabled);
                                        inputParams.SetParam(InputParameterTypes.DataType, SupportedDataTypes.Integer);
                                        inputParams.SetParam(InputParameterTypes.DisplayName, o.DisplayName);
                                        // The definition's bounds are passed to the numeric editor
                                        // as its maximum and minimum.
                                        inputParams.SetParam(InputParameterTypes.MaxValue, objProfileAttributeDefinitionInteger.MaxValue);
                                        inputParams.SetParam(InputParameterTypes.MinValue, objProfileAttributeDefinitionInteger.MinValue);
                                        createdControl = RuntimeControlCreationLib.CreateControl(RuntimeControlCreationLibrary.ControlType.VGNumericUpdown, inputParams, rowCount, 0);
                                        break;
                                    case VGCommonProfileDataType.Double:
                                        inputParams = new InputParams(CustomUserType_Controls.GetAttributePropControlName(o.PropertyName, o.objVGProfileAttribute.Id.ToString()),
                                                                 initialValue, isControlEnabled);
                                        inputParams.SetParam(InputParameterTypes.DataType, SupportedDataTypes.Double);
                                        inputParams.SetParam(InputParameterTypes.DisplayName, o.DisplayName);
                                        VGProfileAttributeDefinitionDouble objProfileAttributeDefinitionDoublePercentage = (VGProfileAttributeDefinitionDouble)o.objVGProfileAttribute.ProfileAttributeDefinition;
                                        // Doubles are edited as plain text. The number is parsed
                                        // only at save time, using the current UI culture.
                                        createdControl = RuntimeControlCreationLib.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, inputParams, rowCount, 0);
                                        break;
                                    case VGCommonProfileDataType.Flag:
                                        // A null value converts to false. A value that cannot be
                                        // converted throws, the exception is caught and the box
                                        // stays unchecked.
                                        bool IsTempChecked = false;
                                        try
                                        {
                                            IsTempChecked = Convert.ToBoolean(initialValue);
                                        }
                                        catch { }
                                        createdControl =
                                            RuntimeControlCreationLib.CreateControl(RuntimeControlCreationLibrary.ControlType.VGCheckbox, new InputParams(CustomUserType_Controls.GetAttributePropControlName(o.PropertyName, o.objVGProfileAttribute.Id.ToString()),
                                                                                     IsTempChecked, isControlEnabled), rowCount, 0);
                                        break;
                                    case VGCommonProfileDataType.DateTime:
                                        VGProfileAttributeDefinitionDateTime objProfileAttributeDefinitionDateTime = (VGProfileAttributeDefinitionDateTime)o.objVGProfileAttribute.ProfileAttributeDefinition;
                                        if (!string.IsNullOrEmpty(Convert.ToString(initialValue)))
                                        {
                                            try
                                            {
                                                Convert.ToDateTime(initialValue, CultureInfo.InvariantCulture);
                                            }
                                            catch { }
                                        }
                                        // The picker receives the stored value as it is, bounded
                                        // by the definition's MinDate and MaxDate.
                                        inputParams = new InputParams(CustomUserType_Controls.GetAttributePropControlName(o.PropertyName, o.objVGProfileAttribute.Id.ToString()),
                                                                 initialValue, isControlEnabled);
                                        inputParams.SetParam(InputParameterTypes.MinValue, objProfileAttributeDefinitionDateTime.MinDate);
                                        inputParams.SetParam(InputParameterTypes.MaxValue, objProfileAttributeDefinitionDateTime.MaxDate);

                                        createdControl =
                                            RuntimeControlCreationLib.CreateControl(RuntimeControlCreationLibrary.ControlType.VGDatePicker, inputParams, rowCount, 0);
                                        break;
                                    default:
                                        // Any other data type gets a read-only style label that
                                        // names the attribute. The label name uses the property
                                        // name plus the object's hash code, so the save handler's
                                        // name lookup does not target it.
                                        createdControl =
                                            RuntimeControlCreationLib.CreateControl(RuntimeControlCreationLibrary.ControlType.VGLabel, new InputParams(o.PropertyName + o.GetHashCode().ToString(),
                                                                                     string.Format("Item {0} is not supported due to its datatype", o.DisplayName), true), rowCount, 0);
                                        break;
                                }

                                // Set the Tool Tip of the RuntimeControlCreationLib
                                if (createdControl is NumericUpDown)
                                {
                                    // For a numeric editor the tooltip is set on each child
                                    // control inside it rather than on the outer control.
                                    foreach (Control x in (createdControl as NumericUpDown).Controls)
                                    {
                                        toolTipController1.SetToolTip(x, o.objVGProfileAttribute.AttributeDefinitionDescription);
                                        toolTipController1.SetToolTipIconType(x, DevExpress.Utils.ToolTipIconType.Information);
                                    }
                                }
                                else
                                {
                                    toolTipController1.SetToolTip(createdControl, o.objVGProfileAttribute.AttributeDefinitionDescription);
                                    toolTipController1.SetToolTipIconType(createdControl, DevExpress.Utils.ToolTipIconType.Information);
                                }


                                // The tooltip shows the name line, plus the description on a
                                // second line when the attribute has a description. With no
                                // description, only the name line is used.
                                string nameToolTip = string.Format(ProfileAttributeResource.ProfileAttributeNameToolTip, o.DisplayName);
                                string descriptionToolTip = string.IsNullOrEmpty(o.objVGProfileAttribute.Description) ? string.Empty : string.Format(ProfileAttributeResource.ProfileAttributeDescriptionToolTip, o.objVGProfileAttribute.Description);
                                string toolTipToDisplay = string.IsNullOrEmpty(descriptionToolTip) ? nameToolTip : string.Format("{0}{1}{2}", nameToolTip, Environment.NewLine, descriptionToolTip);


                                // Set the layout for the control 
                                LayoutControlItem layoutControlItem = new LayoutControlItem();
                                layoutControlItem.Parent = objGroupControl;
                                layoutControlItem.Text = labelDisplayName;
                                layoutControlItem.Control = createdControl as Control;

                                // Custom size constraints make the fixed MinSize and MaxSize below
                                // take effect. Every item is therefore 400 pixels wide.
                                layoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                                layoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                                layoutControlItem.OptionsToolTip.ToolTip = toolTipToDisplay;
                                layoutControlItem.OptionsToolTip.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;

                                Boolean isCustomMultiLineTextDisplay = false;
                                Boolean isControlForBestFit = false;
                                //Set the multi-line Text Box control for few of the attributes, where the Row length maybe high
                                if (o.DataType == VGCommonProfileDataType.String)
                                {
                                    TextBox txtControl = createdControl as TextBox;
                                    // TextLength here is the length of the stored value loaded
                                    // into the box. More than 100 characters switches the box to a
                                    // wrapped, vertically scrolling multi-line editor.
                                    if (txtControl.TextLength > 100)
                                    {
                                        txtControl.Multiline = true;
                                        txtControl.WordWrap = true;
                                        txtControl.ScrollBars = ScrollBars.Vertical;
                                        isCustomMultiLineTextDisplay = true;
                                    }
                                }

                                if (isCustomMultiLineTextDisplay == true)
                                {
                                    // Multi-line text boxes get a fixed 100-pixel height, while
                                    // all other editors stay at 25 pixels.
                                    layoutControlItem.MaxSize = new Size(400, 100);
                                    layoutControlItem.MinSize = new Size(400, 100);
                                    isControlForBestFit = true;
                                }
                                else
                                {
                                    //Standard Height cannot not be changed, seems to be in built !
                                    layoutControlItem.MaxSize = new Size(400, 25);
                                    layoutControlItem.MinSize = new Size(400, 25);
                                }

                                // Even positions start a new line, which gives two editors per
                                // line: positions 0 and 1 share a line, then 2 and 3. A multi-line
                                // text box always starts a new line. For example, at position 1 it
                                // opens its own line, and position 2 then starts another one.
                                if (rowCount % 2 == 0 || isControlForBestFit)
                                {
                                    layoutControlItem.StartNewLine = true;
                                }
                                // Counts only editors that were placed. An attribute whose
                                // creation throws is skipped without taking a position.
                                rowCount++;
                                #endregion

                            }
                            catch (Exception)
                            {
                            }
                        }

                        //Increment Group Control if Loaded Controls are not, as the Collection would have been initialized
                        if (objGroupControl.Items.Count > 0)
                        {
                            // An empty group is left in the layout, but it is not counted.
                            iViewOrder++;
                        }
                    }
                }//end try
                finally
                {
                    // Closes the BeginUpdate and the suspended redraw opened above. This runs even
                    // if building the groups failed.
                    layoutControlProfileDetails.EndUpdate();
                    CommonUIHelperFunctions.ResumeRedraw(layoutControlProfileDetails);
                }

                // Set only after the build finishes, so RefreshDetails will not rebuild the
                // editors until the next profile value reload.
                IsProfileControlsLoaded = true;
            }

        }

        /// <summary>
        /// Runtimes the control creation lib_ control value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        void RuntimeControlCreationLib_ControlValueChanged(object sender, EventArgs e)
        {
            // Every edit in a generated editor marks the control as changed and removes any
            // earlier message, such as a previous save confirmation.
            IsAnyValueChanged = true;
            this.ucMessageBar_Profile.ClearMessage();
        }

        /// <summary>
        /// Dynamically gets the value from an Entity
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="attributeId"></param>
        /// <returns></returns>
        private T GetValueFromEntity<T>(Guid attributeId)
        {
            // Reads the value from whichever entity RefreshDetails loaded. Any exception from
            // GetValue, including one caused by an entity that was never loaded, yields
            // default(T).
            switch (EntityType)
            {
                case VGEntityProfileAttributeType.Group:
                    try
                    {
                        return objVGGroup.GetValue<T>(attributeId);
                    }
                    catch { return default(T); }
                case VGEntityProfileAttributeType.Role:
                    try
                    {
                        return objVGRole.GetValue<T>(attributeId);
                    }
                    catch { return default(T); }
                default:
                    break;
            }

            // Reached only for entity types other than Group and Role.
            throw new InvalidOperationException("This entity Not supported");
        }

        /// <summary>
        /// Dynamically sets the value in an Entity
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="attributeId"></param>
        /// <param name="value"></param>
        private void SetValueInEntity<T>(Guid attributeId, T value)
        {
            // Writes into the in-memory entity only. Nothing is stored until UpdateEntity runs.
            switch (EntityType)
            {
                case VGEntityProfileAttributeType.Group:
                    objVGGroup.SetValue(attributeId, value);
                    break;
                case VGEntityProfileAttributeType.Role:
                    objVGRole.SetValue(attributeId, value);
                    break;
                default:
                    throw new InvalidOperationException("This entity Not supported");
            }
        }

        /// <summary>
        /// Sends the loaded group or role, with all values set so far, to the runtime for storage.
        /// </summary>
        private void UpdateEntity()
        {
            switch (EntityType)
            {
                case VGEntityProfileAttributeType.Group:
                    _runtime.Groups.UpdateGroup(objVGGroup);
                    break;
                case VGEntityProfileAttributeType.Role:
                    _runtime.Roles.UpdateRole(objVGRole);
                    break;
                default:
                    throw new InvalidOperationException("type Not supported");
            }
        }

        /// <summary>
        /// Generates the Entity Unique Id, to be used while constructing runtime controls
        /// </summary>
        /// <returns></returns>
        private string GenerateEntityUniqueId()
        {
            // Needs the matching entity to be loaded first; otherwise reading its Id dereferences
            // null.
            string strUniqueEntityId = string.Empty;
            switch (EntityType)
            {
                case VGEntityProfileAttributeType.Group:
                    strUniqueEntityId = objVGGroup.Id.ToString();
                    break;
                case VGEntityProfileAttributeType.Role:
                    strUniqueEntityId = objVGRole.Id.ToString();
                    break;
                default:
                    throw new InvalidOperationException("Not supported");
            }
            return strUniqueEntityId;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnProfileSave_Click(object sender, EventArgs e)
        {
            // A wait cursor is shown for the whole save, including validation and the update.
            using (new WaitCursor())
            {
                try
                {
                    //// PROFILE ATTRIBUTE VALIDATION STARTS ////
                    // Dynamically Get the control by the attribute properties
                    //Get the Profile Attribute Value into a generic object, as it can be string, integer etc.
                    //Integer, DateTime, Selection type is casted properly
                    var objListGroup = ListProfileAttributes.GroupBy(x => x.GroupName).ToList();
                    string strControlName;
                    Control currentControl;
                    object profileValue;
                    Exception exceptionForValidation = null;

                    foreach (var GroupByGroupName in objListGroup)
                    {
                        foreach (VGCommonProfileAttributeUI o in GroupByGroupName.ToList().OrderBy(x => x.ViewOrder))
                        {
                            // Hidden and read-only attributes are skipped, so their stored values
                            // are never overwritten from the UI.
                            if (o.IsVisible == false || o.IsReadOnlyForUI == true)
                            {
                                continue;
                            }
                            //Get the control by name 
                            strControlName = CustomUserType_Controls.GetAttributePropControlName(o.PropertyName, o.objVGProfileAttribute.Id.ToString());
                            // Uses the same naming rule as the build. A missing editor throws,
                            // which the catch at the end reports in the exception dialog.
                            currentControl = RuntimeControlCreationLib.GetControlByName(strControlName);

                            if (currentControl == null)
                            {
                                throw new InvalidOperationException("Control -" + o.PropertyName + " do not found");
                            }

                            // Reset for each attribute, so a data type without a case here passes
                            // null to validation.
                            profileValue = null;
                            //validate all fields based on their datatypes
                            switch (o.DataType)
                            {
                                case VGCommonProfileDataType.String:
                                    TextBox txtControl = currentControl as TextBox;
                                    // The value is stored trimmed. A required text that is empty
                                    // after trimming stops the save.
                                    profileValue = txtControl.Text.Trim();
                                    if (o.IsRequired && IsSetErrorProviderIfEmpty(txtControl.Text.Trim(), o.DisplayName, txtControl))
                                    {
                                        return;
                                    }
                                    break;

                                case VGCommonProfileDataType.Integer:
                                    NumericUpDown currentNumericUpDownControl = currentControl as NumericUpDown;
                                    // The numeric editor's decimal value is converted to int
                                    // before validation.
                                    profileValue = Convert.ToInt32(currentNumericUpDownControl.Value);
                                    if (o.IsRequired && IsSetErrorProviderIfEmpty(currentNumericUpDownControl.Text.Trim(), o.DisplayName, currentNumericUpDownControl))
                                    {
                                        return;
                                    }
                                    break;

                                case VGCommonProfileDataType.Double:
                                    // Cast the ObjectValue to Double, as it can be Double or Percentage
                                    TextBox currentDoubleTextBoxControl = currentControl as TextBox;
                                    // An empty, non-required field skips parsing, leaves
                                    // parseResult at 0 and so saves 0.
                                    if (o.IsRequired && IsSetErrorProviderIfEmpty(currentDoubleTextBoxControl.Text.Trim(), o.DisplayName, currentDoubleTextBoxControl))
                                    {
                                        return;
                                    }

                                    //double TryParse
                                    double parseResult = 0;
                                    // Parsing uses the current UI culture and allows float syntax.
                                    // For example, "abc" fails; TryParse then sets parseResult to
                                    // 0, the box is reset to "0", a warning is shown and the save
                                    // stops.
                                    if (!string.IsNullOrEmpty(currentDoubleTextBoxControl.Text) && double.TryParse(currentDoubleTextBoxControl.Text, System.Globalization.NumberStyles.Float, CultureInfo.CurrentUICulture, out parseResult) == false)
                                    {
                                        MessageBox.Show(SR.InvalidDefaultValueForAttribute,
                                                SR.InvalidDefaultValueCaption, MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                                        currentDoubleTextBoxControl.Clear();
                                        currentDoubleTextBoxControl.Text = parseResult.ToString(CultureInfo.CurrentUICulture);
                                        return;
                                    }

                                    profileValue = parseResult;
                                    break;

                                case VGCommonProfileDataType.Flag:
                                    CheckBox currentCheckBoxControl = currentControl as CheckBox;
                                    // The checked state is always saved, so a flag can never be
                                    // empty.
                                    profileValue = Convert.ToBoolean(currentCheckBoxControl.Checked);
                                    break;

                                case VGCommonProfileDataType.DateTime:
                                    DateTimePicker dateTimeControl = currentControl as DateTimePicker;
                                    if (dateTimeControl.Checked)
                                    {
                                        // Seconds are dropped; for example, 14:35:47 is saved as
                                        // 14:35:00. An unchecked picker saves null, which a
                                        // required attribute rejects.
                                        profileValue = Convert.ToDateTime(new DateTime(dateTimeControl.Value.Year, dateTimeControl.Value.Month, dateTimeControl.Value.Day, dateTimeControl.Value.Hour, dateTimeControl.Value.Minute, 00), CultureInfo.CurrentUICulture);
                                    }
                                    else
                                    {
                                        profileValue = null;
                                    }
                                    if (o.IsRequired && profileValue == null)
                                    {
                                        this.IsSetErrorProviderIfEmpty(string.Empty, o.DisplayName, dateTimeControl);
                                        return;
                                    }
                                    break;

                                case VGCommonProfileDataType.Selection:
                                    //Combobox for Selection type
                                    ComboBox currentComboboxControl = currentControl as ComboBox;
                                    // With nothing selected, Convert.ToString returns an empty
                                    // string, which a required attribute rejects.
                                    profileValue = Convert.ToString(currentComboboxControl.SelectedItem);
                                    if (o.IsRequired && IsSetErrorProviderIfEmpty(Convert.ToString(currentComboboxControl.SelectedItem), o.DisplayName, currentComboboxControl))
                                    {
                                        return;
                                    }
                                    break;

                            }

                            // Check the conformance of the Value to the Re grex 
                            if (o.objVGProfileAttribute.ProfileAttributeDefinition.ValidateAttributeValue(profileValue, out exceptionForValidation) == false)
                            {
                                this.SetErrorProvider(o.DisplayName, currentControl, exceptionForValidation.Message);
                                return;
                            }
                            this.ClearErrorProvider(currentControl);

                            if (o.objVGProfileAttribute.ProfileAttributeDefinition.CheckValue(profileValue, out exceptionForValidation) == false)
                            {
                                this.SetErrorProvider(o.DisplayName, currentControl, exceptionForValidation.Message);
                                return;
                            }
                            this.ClearErrorProvider(currentControl);

                            //This line is MOST Important. As this sets the Profile Value object in an Entity, that will be used for finally performing Create or  A Update into Database
                            this.SetValueInEntity(o.objVGProfileAttribute.Id, profileValue);

                        }
                    }


                    //// ALL PROFILE VALIDATION OVER, COMPLETE SAVE! ////

                    // Save the whole Entity. The CommonProfile values will be saved as well
                    this.UpdateEntity();

                    // Only the event matching the entity type fires, and both use a null sender.
                    // Every type other than Group takes the role branch.
                    if (EntityType == VGEntityProfileAttributeType.Group)
                    {
                        if (OnProfileValuesSavedForGroup != null)
                        {
                            OnProfileValuesSavedForGroup(null, new ProfileValueEventArgs<VGGroup>(objVGGroup));
                        }
                    }
                    else
                    {
                        if (OnProfileValuesSavedForRole != null)
                        {
                            OnProfileValuesSavedForRole(null, new ProfileValueEventArgs<VGRole>(objVGRole));
                        }
                    }

                    // The message bar stays until the next edit or refresh clears it, and the
                    // changed flag is reset because the stored values now match the editors.
                    ucMessageBar_Profile.SetMessage(ProfileAttributeResource.ProfileDetailsUpdatedSuccessfully);
                    this.IsAnyValueChanged = false;
                }//End try
                catch (Exception ex)
                {
                    // Any exception from the lookup, validation or update is shown in a modal
                    // exception dialog instead of being thrown further.
                    UnhandledExceptionForm objForm = new UnhandledExceptionForm(ex, true);
                    objForm.MessageText = ex.Message;
                    objForm.ShowDialog();
                }
            }


        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnProfileCancel_Click(object sender, EventArgs e)
        {
            // No Need of this operation, as the panel is refreshed when the user clicks on the other PopupDetails and comes back to the CommonProfilePopupDetails
        }

        #endregion

        #region Validation Section
        /// <summary>
        /// Helper method to SetError in the control, if the focused value is not of the specified format
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strPropertyName"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool IsSetErrorProviderIfEmpty(string strValue, string strPropertyName, Control control)
        {
            // An empty value shows a warning, moves the focus to the editor and sets its error
            // icon, then returns true so the caller stops the save. A non-empty value clears the
            // error icons of all editors.
            if (string.IsNullOrEmpty(strValue))
            {
                string sErrMessage = SR.FieldIsRequired(strPropertyName);
                MessageBox.Show(sErrMessage, strPropertyName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                //set error provider here
                control.Select();
                control.Focus();
                this.errorProvider1.SetError(control, sErrMessage);
                return true;
            }
            else
            {
                this.errorProvider1.Clear();
            }
            return false;
        }

        /// <summary>
        /// Helper method to Set Error in the relevant Control
        /// </summary>
        /// <param name="strPropertyName"></param>
        /// <param name="control"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool SetErrorProvider(string strPropertyName, Control control, string message)
        {
            // Always shows the message, focuses the editor, marks it and returns true.
            MessageBox.Show(message, strPropertyName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            //set error provider here
            control.Select();
            control.Focus();
            this.errorProvider1.SetError(control, message);
            return true;
        }

        /// <summary>
        /// Helper method to Clear Error in the relevant Control
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool ClearErrorProvider(Control control)
        {
            // Setting an empty error string removes the error icon from this editor only.
            this.errorProvider1.SetError(control, string.Empty);
            return true;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the error provider and the tooltip controller, so disposing it
            // releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucProfileValueDetails));
            this.tblMainOuterPanel = new System.Windows.Forms.TableLayoutPanel();
            this.layoutControlProfileDetails = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.pnlUserprofileButtons = new System.Windows.Forms.GroupBox();
            this.btnProfileSave = new DevExpress.XtraEditors.SimpleButton();
            this.ucMessageBar_Profile = new ucMessageBar();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tblMainOuterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlProfileDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.pnlUserprofileButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMainOuterPanel
            // 
            resources.ApplyResources(this.tblMainOuterPanel, "tblMainOuterPanel");
            this.tblMainOuterPanel.Controls.Add(this.layoutControlProfileDetails, 0, 0);
            this.tblMainOuterPanel.Controls.Add(this.pnlUserprofileButtons, 0, 1);
            this.tblMainOuterPanel.Name = "tblMainOuterPanel";
            // 
            // layoutControlProfileDetails
            // 
            resources.ApplyResources(this.layoutControlProfileDetails, "layoutControlProfileDetails");
            this.layoutControlProfileDetails.Name = "layoutControlProfileDetails";
            this.layoutControlProfileDetails.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(233, 127, 250, 350);
            this.layoutControlProfileDetails.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowHide = false;
            this.layoutControlGroup1.AppearanceGroup.BackColor = ((System.Drawing.Color)(resources.GetObject("layoutControlGroup1.AppearanceGroup.BackColor")));
            this.layoutControlGroup1.AppearanceGroup.Options.UseBackColor = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(917, 446);
            this.layoutControlGroup1.StartNewLine = true;
            this.layoutControlGroup1.TextVisible = false;
            // 
            // pnlUserprofileButtons
            // 
            this.pnlUserprofileButtons.Controls.Add(this.btnProfileSave);
            this.pnlUserprofileButtons.Controls.Add(this.ucMessageBar_Profile);
            resources.ApplyResources(this.pnlUserprofileButtons, "pnlUserprofileButtons");
            this.pnlUserprofileButtons.Name = "pnlUserprofileButtons";
            this.pnlUserprofileButtons.TabStop = false;
            // 
            // btnProfileSave
            // 
            resources.ApplyResources(this.btnProfileSave, "btnProfileSave");
            this.btnProfileSave.ImageOptions.Image = ImageResource.Save;
            this.btnProfileSave.Name = "btnProfileSave";
            this.btnProfileSave.Click += new System.EventHandler(this.btnProfileSave_Click);
            // 
            // ucMessageBar_Profile
            // 
            resources.ApplyResources(this.ucMessageBar_Profile, "ucMessageBar_Profile");
            this.ucMessageBar_Profile.Name = "ucMessageBar_Profile";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ucProfileValueDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMainOuterPanel);
            this.Name = "ucProfileValueDetails";
            this.tblMainOuterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlProfileDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.pnlUserprofileButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
