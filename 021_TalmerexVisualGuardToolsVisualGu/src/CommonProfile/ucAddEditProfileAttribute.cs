/*
 * Lets a user add a new profile attribute, or edit an existing one, for the entity type the caller
 * supplies, and reports the result through two events. The host must call one of the
 * InitializeControls overloads first. That call builds the operations object from the runtime and
 * entity type, fills the data-type and group lists, and in edit mode loads a binary-serialized
 * copy of the attribute into the fields. The property grid holds the type-specific definition,
 * either directly or inside a date wrapper that GetProfileAttributeDefinitionFromPropertyGrid
 * unwraps again. On OK, ValidateControls checks the input, then the copy is updated or a new
 * attribute is created, and OperationCompleted is raised.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    public partial class ucAddEditProfileAttribute : UserControl
    {
        /// <summary>
        /// Set to true once an attribute is passed to InitializeControls and not cleared
        /// afterwards. It chooses between update and create in btnOK_Click and lets the unchanged
        /// name pass IsPropertyNameExists.
        /// </summary>
        private bool IsEditMode = false;
        /// <summary>
        /// In edit mode this is the same object as dummyAttributeObject. btnOK_Click writes the
        /// field values into it, then replaces it with whatever UpdateProfileAttribute returns.
        /// </summary>
        VGCommonProfileAttribute objAttribute = null;
        /// <summary>
        /// Deep copy of the attribute being edited, so edits in the fields and grid land on the
        /// copy and not on the caller's instance.
        /// </summary>
        VGCommonProfileAttribute dummyAttributeObject = null;
        /// <summary>
        /// Holds the definition for the data type last chosen in the combo, or the copy's
        /// definition in edit mode.
        /// </summary>
        VGIProfileAttributeDefinition objAttributeDefinition = null;

        /// <summary>
        /// Name the attribute had when editing began. IsPropertyNameExists compares against it so
        /// that keeping the same name is not reported as a duplicate.
        /// </summary>
        string BeforeUpdatePropertyName = string.Empty;

        #region "Public events Declaration"

        /// <summary>
        /// Raised after an update completes, or after a create returns a non-null attribute.
        /// </summary>
        public event EventHandler OperationCompleted;
        /// <summary>
        /// Raised by the Cancel button, and by Escape when the property grid does not have focus.
        /// </summary>
        public event EventHandler OperationCanceled;

        #endregion

        #region "Public Properties"

        /// <summary>
        /// SetToolTipForControls reads this to choose between the group and role wording in the log
        /// tooltip.
        /// </summary>
        internal VGEntityProfileAttributeType EntityAttributeType { get; set; }
        internal VGSecurityRuntime Runtime { get; private set; }
        /// <summary>
        /// Created in InitializeControls by the factory, and every list, create and update call
        /// goes through it. The control therefore needs initializing before OK or a data-type
        /// change is handled.
        /// </summary>
        VGICommonAttributeOperationsUI VGIAttributeOperations { get; set; }

        #endregion

        #region "Constructor"
        public ucAddEditProfileAttribute()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the group controls are created there.
            CommonUIHelperFunctions.ApplyGroupControlCosmeticChanges(this.grpOtherInfo);
            CommonUIHelperFunctions.ApplyGroupControlCosmeticChanges(this.grpPrimaryInformation);
        }

        #endregion

        #region "Public Functions"
        /// <summary>
        /// Add-mode overload: passing a null attribute leaves IsEditMode false.
        /// </summary>
        public void InitializeControls(VGEntityProfileAttributeType entityType, VGSecurityRuntime runtime, List<string> lstAttributeCategories)
        {
            InitializeControls(entityType, runtime, lstAttributeCategories, null as VGCommonProfileAttribute);
        }

        /// <summary>
        /// With a non-null attribute, this switches to edit mode and works only on a clone of that
        /// attribute. lstAttributeCategories must not be null, since ForEach is called on it.
        /// </summary>
        public void InitializeControls(VGEntityProfileAttributeType entityType, VGSecurityRuntime runtime, List<string> lstAttributeCategories, VGCommonProfileAttribute profileAttribute)
        {
            if (profileAttribute != null)
            {
                IsEditMode = true;
                
                dummyAttributeObject = CreateProfileAttributeClone(profileAttribute);
            }

            EntityAttributeType = entityType;
            Runtime = runtime;

            // The factory picks the operations implementation for this runtime and entity type.
            VGIAttributeOperations = VGAttributeOperationsFactory.CreateFactory(Runtime, entityType);

            // For both add and edit, OK is enabled only when the operations object allows updates.
            this.btnOK.Enabled = VGIAttributeOperations.CanUpdateProfileAttribute;

            // Items are cleared first so a repeated call does not list the data types twice.
            cboDataTypeValue.Items.Clear();
            // Items are VGCommonProfileDataType member names.
            // cboDataTypeValue_SelectedIndexChanged and btnOK_Click parse them back with
            // Enum.Parse, so they must stay exact enum names.
            foreach (string strDataType in VGIAttributeOperations.GetSupportedProfileAttributeDataTypes())
            {
                //In VisualGuard Console we should not show the enum data type since it
                //can not be created from VisualGuard Console.
                if (strDataType != VGCommonProfileDataType.vgCommonProfileDataTypeEnum.ToString())
                {
                    cboDataTypeValue.Items.Add(strDataType);
                }
            }

            // Categories appear as suggestions, but cboGroups also accepts free text, and its
            // trimmed Text is what gets saved.
            lstAttributeCategories.ForEach(x => { 
                this.cboGroups.Items.Add(x);
            });

            // The tooltip wording depends on EntityAttributeType, so this call must come after
            // that property is assigned above.
            SetToolTipForControls();

            #region "Load "New" Attribute Properties"

            if (IsEditMode == false)
            {
                // Selecting index 0 fires cboDataTypeValue_SelectedIndexChanged, which loads the
                // definition for the first listed type into the grid. This throws if the combo is
                // empty, that is, if the only supported type is enum.
                cboDataTypeValue.SelectedIndex = 0;
                #region "To fix UI issue within "propertygrid""

                // An unsaved attribute has no id to show, so the id box is hidden and the
                // description box is made taller.
                lblPropertyId.Visible = false;
                txtPropertyId.Visible = false;
                txtDescription.Height = 75;

                #endregion
            }

            #endregion

            #region "Display attribute properties in edit mode"

            if (IsEditMode == true)
            {
                // Edit mode reuses the clone's own definition instead of asking the factory for a
                // new one.
                this.objAttributeDefinition = dummyAttributeObject.ProfileAttributeDefinition;


               
                this.btnOK.Enabled = VGIAttributeOperations.CanUpdateProfileAttribute;

                this.objAttribute = dummyAttributeObject;

                // Captured before any edit so the duplicate-name check can recognise the original
                // name.
                BeforeUpdatePropertyName = dummyAttributeObject.PropertyName;

                this.txtPropertyName.Text = dummyAttributeObject.PropertyName;
                this.txtDisplayName.Text = dummyAttributeObject.DisplayName;

                this.txtPropertyId.Text = dummyAttributeObject.Id.ToString();

                this.cboGroups.Text = dummyAttributeObject.GroupName;
                this.txtDescription.Text = dummyAttributeObject.Description;

                // Order matters here. Checking this box fires chkIsReadOnlyAPI_CheckedChanged,
                // which forces the UI box on and disables it, and the next line then writes the
                // stored UI value.
                this.chkIsReadOnlyAPI.Checked = dummyAttributeObject.IsReadOnly;
                this.chkIsReadOnlyUI.Checked = dummyAttributeObject.IsReadOnlyForUI;
                this.chkVisible.Checked = dummyAttributeObject.IsVisible;
                this.chkIsSearchAllowed.Checked = dummyAttributeObject.AllowSearch;
                this.chkIsRequired.Checked = dummyAttributeObject.IsRequired;
                chkNeedToSaveInLog.Checked = dummyAttributeObject.SaveInLog;

                // Enum attributes are filtered out of the combo, so for them nothing is selected.
                // Selecting an item fires SelectedIndexChanged, which puts a fresh definition in
                // the grid, and the next call puts the attribute's own definition back.
                if (cboDataTypeValue.Items.Contains(dummyAttributeObject.DataTypeEnum.ToString()))
                {
                    cboDataTypeValue.SelectedItem = dummyAttributeObject.DataTypeEnum.ToString();
                }
                
                this.SetPropertyGridSource(dummyAttributeObject.ProfileAttributeDefinition);

                // The name and data type are locked after loading, so an edit cannot change either
                // of them.
                ChangeControlsForEditMode();
            }

            #endregion
        }

        /// <summary>
        /// Puts information tooltips on the log and read-only checkboxes and on their labels. Only
        /// the log text is formatted with the group or role wording.
        /// </summary>
        private void SetToolTipForControls()
        {
            string textToAddInTooltip = string.Empty;
           
                if (this.EntityAttributeType == CommonProfile.VGEntityProfileAttributeType.Group)
                {
                    textToAddInTooltip = ProfileAttributeResource.GroupEntity;
                }
                else
                {
                    textToAddInTooltip = ProfileAttributeResource.RoleEntity;
                }
                
            //Need to set tooltip for labels also. UI Tools Console-Attribute-Tooltip is not displayed for 'Need To SaveIn Log' and 'Is Read Only For Ui' attribute.
            toolTipController1.SetToolTipIconType(lblNeedtoSaveInLog, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTipIconType(chkNeedToSaveInLog, DevExpress.Utils.ToolTipIconType.Information);

            toolTipController1.SetToolTip(chkNeedToSaveInLog, string.Format(ProfileAttributeResource.NeedToSaveInLogToolTip, textToAddInTooltip));
            toolTipController1.SetToolTip(lblNeedtoSaveInLog, string.Format(ProfileAttributeResource.NeedToSaveInLogToolTip, textToAddInTooltip));

            toolTipController1.SetToolTipIconType(chkIsReadOnlyAPI, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTip(chkIsReadOnlyAPI, ProfileAttributeResource.ReadOnlyForAPITooltip);

            toolTipController1.SetToolTipIconType(lblReadOnlyForAPI, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTip(lblReadOnlyForAPI, ProfileAttributeResource.ReadOnlyForAPITooltip);

            toolTipController1.SetToolTipIconType(chkIsReadOnlyUI, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTip(chkIsReadOnlyUI, ProfileAttributeResource.ReadOnlyForUITooltip);

            toolTipController1.SetToolTipIconType(lblReadOnlyForUI, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTip(lblReadOnlyForUI, ProfileAttributeResource.ReadOnlyForUITooltip);
        }

        /// <summary>
        /// Date-time definitions are wrapped in VGUIDateDefinition so the grid can show extra
        /// properties. Any other definition is placed in the grid as it is.
        /// </summary>
        private void SetPropertyGridSource(VGIProfileAttributeDefinition profileAttributeDefinition)
        {
            if (profileAttributeDefinition is VGProfileAttributeDefinitionDateTime)
            {
                VGUIDateDefinition dateTimeDefinition = new VGUIDateDefinition((VGProfileAttributeDefinitionDateTime)profileAttributeDefinition);
                this.propertyGrid1.SelectedObject = dateTimeDefinition;
            }
            else
            {
                this.propertyGrid1.SelectedObject = profileAttributeDefinition;
            }
        }

        //This function is used to get VGIProfileAttributeDefinition. Earlier VGIProfileAttributeDefinition was used as the data source 
        //for propertygrid to set the attribute properties but in this case (DateTime) we need to show other properties also which is not
        //being shown by VGIProfileAttributeDefinition. 
        private VGIProfileAttributeDefinition GetProfileAttributeDefinitionFromPropertyGrid()
        {
            // Returns null when nothing is selected or when the object is of neither known type.
            // ValidateControls turns that null into an exception.
            if (this.propertyGrid1.SelectedObject == null)
            {
                return null;
            }
            if (this.propertyGrid1.SelectedObject is VGIProfileAttributeDefinition)
            {
                return (VGIProfileAttributeDefinition)this.propertyGrid1.SelectedObject;
            }
            else if (this.propertyGrid1.SelectedObject is VGUIDateDefinition)
            {
                // Returns the definition held in the wrapper's _dateTimeDefinition field.
                return ((VGUIDateDefinition)this.propertyGrid1.SelectedObject)._dateTimeDefinition;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps the rule that an attribute read-only for the API is also read-only in the UI.
        /// </summary>
        private void chkIsReadOnlyAPI_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsReadOnlyAPI.Checked)
            {
                //If the attribute is readonly for API then will be become readonly for UI also    
                chkIsReadOnlyUI.Checked = true;
                // Disabled so the UI box cannot be cleared while the API box is checked.
                chkIsReadOnlyUI.Enabled = false;
            }
            else
            {
                // Unchecking the API box re-enables the UI box but leaves it checked.
                chkIsReadOnlyUI.Enabled = true;
            }
        }

        private void cboDataTypeValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and skipping that case avoids
            // calling ToString on a null item.
            if (cboDataTypeValue.SelectedIndex >= 0)
            {
                // Enum.Parse throws ArgumentException if an item is not a member name, which is
                // why the combo must hold exact names.
                VGCommonProfileDataType selectedValue = (VGCommonProfileDataType)Enum.Parse(typeof(VGCommonProfileDataType), cboDataTypeValue.SelectedItem.ToString());
                // The grid now shows the definition the operations object returns for the chosen
                // type, replacing whatever was shown for the previous type.
                VGIProfileAttributeDefinition profileAttributeDefinition = VGIAttributeOperations.GetProfileAttributeDefinitionByDataType(selectedValue);
                this.objAttributeDefinition = profileAttributeDefinition;
                SetPropertyGridSource(profileAttributeDefinition);
            }
        }

        #endregion

        #region "Private Functions"
        private void ChangeControlsForEditMode()
        {
            // Property name and data type stay fixed once the attribute exists.
            txtPropertyName.ReadOnly = true;
            cboDataTypeValue.Enabled = false;
        }

        private VGCommonProfileAttribute CreateProfileAttributeClone(VGCommonProfileAttribute profileAttribute)
        {
            // Round-trips the attribute through BinaryFormatter in memory, which yields a separate
            // object graph. Every object reachable from the attribute must be serializable, or
            // Serialize throws.
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, profileAttribute);

                // The stream must be rewound, because Deserialize reads from the current position,
                // which after Serialize is the end.
                memoryStream.Position = 0;

                return (VGCommonProfileAttribute)binaryFormatter.Deserialize(memoryStream);
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, showing a message and
        /// returning false. A missing grid definition throws instead of showing a message.
        /// </summary>
        private bool ValidateControls()
        {
            // A name of only spaces trims to empty and is rejected here.
            if (this.txtPropertyName.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this, SR.PleaseEnterPropertyName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                this.txtPropertyName.Select();
                this.txtPropertyName.Focus();

                return false;
            }

            // The duplicate check runs on the trimmed text, as the create call uses the
            // trimmed name.
            if (IsPropertyNameExists(this.txtPropertyName.Text.Trim()) == true)
            {
                // Uses the entered name as the message title.
                MessageBox.Show(this, SR.PropertyNameAlreadyExist, this.txtPropertyName.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return false;
            }


            if (this.txtDisplayName.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this, SR.PleaseEnterDisplayName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                this.txtDisplayName.Select();
                this.txtDisplayName.Focus();

                return false;
            }

            // In edit mode the combo is disabled and may have no selection, as with enum
            // attributes, so this check applies only in add mode.
            if (IsEditMode == false && cboDataTypeValue.SelectedIndex < 0)
            {
                MessageBox.Show(this, SR.PleaseSelectDatatype, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                this.cboDataTypeValue.Select();

                return false;
            }

            VGIProfileAttributeDefinition newAttributeDefinition = GetProfileAttributeDefinitionFromPropertyGrid();
            if (newAttributeDefinition == null)
            {
                // Throws rather than showing a message, so btnOK_Click passes the exception on to
                // its caller.
                throw new InvalidOperationException(@"Attribute definition is null");
            }

            if (this.chkIsRequired.Checked == true)
            {
                // The default is converted with Convert.ToString, and only null or an empty string
                // fails. A default of 0 becomes "0" and passes.
                if (newAttributeDefinition != null && string.IsNullOrEmpty(Convert.ToString(newAttributeDefinition.GetDefaultValue())))
                {
                    // The title comes from this.Parent.Text, so the control must have a parent at
                    // this point.
                    MessageBox.Show(this, ProfileAttributeResource.MustProvideDefaultValueForIsRequired, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                }
            }

            // The cast relies on a drop-down data type always coming with a
            // VGProfileAttributeDefinitionDropDownList. An empty Items list is rejected.
            if (newAttributeDefinition.DataTypeEnum == VGCommonProfileDataType.vgCommonProfileDataTypeDropDown &&
                ((VGProfileAttributeDefinitionDropDownList)newAttributeDefinition).Items.Count() <= 0)
            {
                MessageBox.Show(this, ProfileAttributeResource.MustProvideItemsForDropDownType, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private bool IsPropertyNameExists(string propertyname)
        {
            // The comparison with the original name is case-sensitive, while the lookup below
            // ignores case through ToLower. For example, adding "Age" fails when "AGE" already
            // exists.
            if (IsEditMode == true && propertyname == BeforeUpdatePropertyName)
            {
                return false;
            }
            else
            {
                return VGIAttributeOperations.GetAllProfileAttributes().Exists(x => x.PropertyName.ToLower() == propertyname.ToLower());
            }
        }

        #endregion

        #region "Control Event Handlers"

        /// <summary>
        /// ProcessCmdKey also calls this with null arguments on Enter, and the handler does not use
        /// them.
        /// </summary>
        internal void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is disposed when the using block ends, including on the early
                // returns.
                using (new WaitCursor())
                {
                    if (ValidateControls() == false)
                    {
                        return;
                    }


                    // In add mode ValidateControls has already ensured an item is selected, so
                    // SelectedItem is not null there; edit mode uses the stored data type.
                    VGCommonProfileDataType profileDataType = IsEditMode ? objAttribute.DataTypeEnum : (VGCommonProfileDataType)Enum.Parse(typeof(VGCommonProfileDataType), cboDataTypeValue.SelectedItem.ToString());

                    if (IsEditMode)
                    {
                        // Property name and data type are not written back; only these fields can
                        // change in edit mode.
                        objAttribute.DisplayName = this.txtDisplayName.Text.Trim();
                        objAttribute.Description = this.txtDescription.Text.Trim();
                        objAttribute.GroupName = this.cboGroups.Text.Trim();

                        objAttribute.AllowSearch = this.chkIsSearchAllowed.Checked;
                        objAttribute.IsReadOnly = this.chkIsReadOnlyAPI.Checked;
                        objAttribute.IsReadOnlyForUI = this.chkIsReadOnlyUI.Checked;
                        objAttribute.IsRequired = this.chkIsRequired.Checked;
                        objAttribute.IsVisible = this.chkVisible.Checked;
                        objAttribute.SaveInLog = this.chkNeedToSaveInLog.Checked;

                        VGIProfileAttributeDefinition newAttributeDefinition = GetProfileAttributeDefinitionFromPropertyGrid();

                        //Check if attribute definition properties are changed
                        if (ValidateAttributeDefinition(objAttribute.ProfileAttributeDefinition, newAttributeDefinition))
                        {
                            // ValidateAttributeDefinition returns true for every pair, so the
                            // grid's definition is always assigned here.
                            objAttribute.ProfileAttributeDefinition = newAttributeDefinition;
                        }
                        else
                        {
                            SetPropertyGridSource(objAttribute.ProfileAttributeDefinition);
                        }

                        #region To Check if new value is within the existing range then only make changes in the DB table.

                        // The out call must assign ex, so this initial Exception is always
                        // replaced before it is read.
                        Exception ex = new Exception();
                        bool IsValid = objAttribute.ProfileAttributeDefinition.ValidateAttributeDefinition(out ex);

                        // On failure nothing is sent to the operations object, but the values
                        // copied into objAttribute above stay in it.
                        if (!IsValid)
                        {
                            MessageBox.Show(ex.Message, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        #endregion

                        // objAttribute is replaced by the returned object, so a second OK click
                        // works on that object.
                        objAttribute = VGIAttributeOperations.UpdateProfileAttribute(objAttribute);

                        OnOperationCompleted(EventArgs.Empty);
                    }
                    else
                    {
                        // A new attribute goes last: with 4 existing attributes it gets display
                        // order 5.
                        int attributeDisplayOrder = VGIAttributeOperations.GetAllProfileAttributes().Count + 1;
                        VGIProfileAttributeDefinition profileAttributeDefinition = null;

                        //need to get the attribute definition
                        if (this.propertyGrid1.SelectedObject != null)
                        {
                            // ValidateControls has already thrown if the grid is empty, so this
                            // definition is not null.
                            profileAttributeDefinition = GetProfileAttributeDefinitionFromPropertyGrid();
                        }

                        #region To Check if new value is within the existing range then only make changes in the DB table.

                        Exception ex = new Exception();
                        bool IsValid = profileAttributeDefinition.ValidateAttributeDefinition(out ex);

                        if (!IsValid)
                        {
                            MessageBox.Show(ex.Message, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        #endregion

                        // The create counts as successful only when a non-null attribute comes
                        // back. Otherwise no event is raised and the control stays as it is.
                        if (VGIAttributeOperations.CreateProfileAttribute(this.txtPropertyName.Text.Trim(), profileDataType, this.txtDisplayName.Text.Trim(), this.txtDescription.Text.Trim(), this.chkVisible.Checked, this.chkIsReadOnlyAPI.Checked, this.chkIsReadOnlyUI.Checked, this.chkIsRequired.Checked, this.chkIsSearchAllowed.Checked, attributeDisplayOrder, this.cboGroups.Text.Trim(), profileAttributeDefinition, chkNeedToSaveInLog.Checked) != null)
                        {
                            OnOperationCompleted(EventArgs.Empty);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Every exception, including the one from ValidateControls, is passed on to the
                // caller.
                throw exception;
            }
        }

        /// <summary>
        /// Returns true for any pair of definitions without examining either one.
        /// </summary>
        private bool ValidateAttributeDefinition(VGIProfileAttributeDefinition oldAttributeDefinition,
                                                 VGIProfileAttributeDefinition newAttributeDefinition)
        {
            return true;
        }

        /// <summary>
        /// Also called from ProcessCmdKey on Escape. It only raises the event and saves nothing.
        /// </summary>
        internal void btnCancel_Click(object sender, EventArgs e)
        {
            OnOperationCanceled(EventArgs.Empty);
        }

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        protected void OnOperationCompleted(EventArgs args)
        {
            if (OperationCompleted != null)
            {
                OperationCompleted(this, args);
            }
        }

        protected void OnOperationCanceled(EventArgs args)
        {
            if (OperationCanceled != null)
            {
                OperationCanceled(this, args);
            }
        }

        #endregion
        /// <summary>
        /// Set by the grid's Enter and Leave handlers. While it is true, ProcessCmdKey leaves Enter
        /// and Escape to the grid, so finishing a cell edit does not trigger OK or Cancel.
        /// </summary>
        bool isPropertyGridActive = false; 

        /// <summary>
        /// keyData includes modifier flags, so Shift+Enter does not equal Keys.Enter and goes to
        /// the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // if propertyGrid is on focus return false
            // in this way propertyGrid will manage the
            // Enter and Escape keys 
            if (isPropertyGridActive)
                return false;

            // call OK_Click if Enter was pressed
            if (keyData == Keys.Enter && this.btnOK.Enabled)
            {
                // Enter reaches OK only while the button is enabled, which mirrors the check made
                // in InitializeControls.
                this.btnOK_Click(null, null);
                // Returning true marks the key as handled, so it goes no further.
                return true;
            }

            // call Cancel_Click if Escape was pressed
            if (keyData == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
                return true;
            }

            // Every other key goes through the default command-key handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void propertyGrid1_Enter(object sender, EventArgs e)
        {
            // Set when focus moves into the property grid.
            isPropertyGridActive = true;
        }

        private void propertyGrid1_Leave(object sender, EventArgs e)
        {
            // Cleared when focus leaves the grid, so Enter and Escape act on the control again.
            isPropertyGridActive = false;
        }
        
    }
}
