/*
 * Creates a new user profile attribute or edits an existing one, reading and writing attributes
 * only through Runtime.Profile. Both constructors run Initialize, which builds the controls, loads
 * the groups, data types and information types, and in edit mode copies each attribute value into
 * its control and locks the name, type and id. Choosing a data type swaps the visible
 * default-value editor and sets the max length, search and validation-expression rules. Drop-down
 * items are held in the observable _lstDropDownItems, and its change handler mirrors each add or
 * remove into the list box and the default-item combo. On OK, ValidateControls runs, the default
 * value is converted per type and checked against the validation expression, and then the
 * attribute is either updated in place or created through one of three create calls.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.UserProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.ResourceFiles;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ToolTipIconType = DevExpress.Utils.ToolTipIconType;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
    /// <summary>
    /// Modal form whose DialogResult tells the caller the outcome: OK after a successful update or
    /// a non-null create result, Cancel from the cancel button or Escape.
    /// </summary>
    internal class frmAddEditUserProfileAttribute : Form
    {
        /// <summary>
        /// Property name the attribute had when the edit form opened. IsPropertyNameExists skips
        /// the duplicate check while the typed name still equals it. It stays empty in add mode.
        /// </summary>
        private string BeforeUpdatePropertyName = string.Empty;
        /// <summary>
        /// Set once in Initialize. It chooses update versus create in btnOK_Click, and it changes
        /// how the max length floor, the information-type list and the duplicate check behave.
        /// </summary>
        private bool IsEditMode;
        /// <summary>
        /// Taken from the repository node; every read and write of profile attributes in this form
        /// goes through its Profile member.
        /// </summary>
        private VGSecurityRuntime Runtime;
        private RepositoryNode Repository;
        /// <summary>
        /// The attribute being edited; null in add mode, which
        /// chkIsMultiProfileAllowed_CheckedChanged relies on to skip its confirmation prompt.
        /// </summary>
        private VGProfileAttribute objAttribute;
        /// <summary>
        /// Holds the drop-down items. The list box and default combo only show them, kept in step
        /// by _lstDropDownItems_CollectionChanged, and the save reads this collection rather than
        /// either control.
        /// </summary>
        private ObservableCollection<string> _lstDropDownItems;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPropertyName;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDefaultValue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkVisible;
        private System.Windows.Forms.CheckBox chkIsReadOnlyAPI;
        private System.Windows.Forms.CheckBox chkIsRequired;
        private System.Windows.Forms.CheckBox chkIsSearchAllowed;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblValidationExpression;
        private System.Windows.Forms.TextBox txtValidationExpression;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboDataTypeValue;
        private System.Windows.Forms.CheckBox chkboolDefaultValue;
        private System.Windows.Forms.DateTimePicker dtPicker_DefaultValue;
        private System.Windows.Forms.Label lblMaxLength;
        private System.Windows.Forms.NumericUpDown numericMaxLength;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboInternalInformationType;
        private System.Windows.Forms.CheckBox chkIsDefaultValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboGroups;
        private DevExpress.XtraEditors.GroupControl grpPrimary;
        private DevExpress.XtraEditors.GroupControl grpOtherInformation;
        private ucSelectImage ucSelectImage1;
        private System.Windows.Forms.CheckBox chkIsMultiProfileAllowed;
        private System.Windows.Forms.Label lblIsMultiProfileAllowed;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lblPropertyId;
        private System.Windows.Forms.Label lblReadOnlyForUI;
        private System.Windows.Forms.CheckBox chkIsReadOnlyUI;
        private System.Windows.Forms.Label lblReadOnlyForAPI;
        private System.Windows.Forms.CheckBox chkNeedToSaveInLog;
        private System.Windows.Forms.Label lblNeedToSaveInLog;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.ComboBox cboDefaultDropDown;
        private System.Windows.Forms.Label lblDefaultDropDownItem;
        private System.Windows.Forms.Label lblDropdownItems;
        private DevExpress.XtraEditors.ListBoxControl lstDropDownItems;
        private System.Windows.Forms.Panel pnlDropDownItem;
        private System.Windows.Forms.Panel pnlOtherThanDropDown;
        private DevExpress.XtraEditors.SimpleButton btnRemoveItem;
        private DevExpress.XtraEditors.SimpleButton btnEditItem;
        private DevExpress.XtraEditors.SimpleButton btnAddItem;
        private System.Windows.Forms.CheckBox chkIsAvailableAsClaim;
        private System.Windows.Forms.Label lblIsAvailableAsClaim;

        #region "Constructors"
        //Add Constructor
        public frmAddEditUserProfileAttribute(RepositoryNode repository, List<string> attributeGroups)
        {
            // Add mode: with no attribute, Initialize hides the id and selects the first data
            // type.
            Initialize(false, repository, null, attributeGroups);
        }

        //Edit Constructor
        public frmAddEditUserProfileAttribute(RepositoryNode repository, VGProfileAttribute attribute, List<string> attributeGroups)
        {
            // Edit mode: the attribute supplies the initial values, and btnOK_Click later changes
            // it in place and passes it to UpdateProfileAttribute.
            Initialize(true, repository, attribute, attributeGroups);
        }
        #endregion

        #region "Event Handlers"

        /// <summary>
        /// Save path: validate the fields, turn the default into a string or image according to the
        /// data type, check it against the validation expression, then update or create. Every
        /// early return leaves the form open with its input intact.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The using statement disposes the wait cursor object on every exit from this
                // block, including the early returns and exceptions.
                using (var waitCursor = new WaitCursor())
                {
                    // ValidateControls rejects a missing data type, so the Enum.Parse calls below
                    // always have a selected item to read.
                    if (!ValidateControls())
                    {
                        return;
                    }

                    // The combo holds the dictionary values from
                    // GetSupportedVGProfileAttributeDataTypes. Enum.Parse turns them back into
                    // VGProfileDataType by member name and throws into the catch below for any
                    // string that is not such a name.
                    VGProfileDataType datatype = (VGProfileDataType)Enum.Parse(typeof(VGProfileDataType), cboDataTypeValue.SelectedItem.ToString());
                    // Read for every type. For non-Text types
                    // cboDataTypeValue_SelectedIndexChanged has already forced this combo to None.
                    VGAttribute_InformationType internalInformationType = (VGAttribute_InformationType)Enum.Parse(typeof(VGAttribute_InformationType), cboInternalInformationType.SelectedItem.ToString());

                    // Validate the default value.
                    string defaultValueAsString = string.Empty;
                    // Starts as the picker's current image. Only the unchecked branch below sets
                    // it to null, so when a default is wanted every data type passes this image on
                    // to DefaultImageValue or to CreateProfileAttribute.
                    object defaultValueAsObject = ucSelectImage1.Image;

                    if (!chkIsDefaultValue.Checked)
                    {
                        // With no default wanted, both forms of the default are cleared, and the
                        // validation-expression check further down is skipped.
                        defaultValueAsString = string.Empty;
                        defaultValueAsObject = null;
                    }
                    else
                    {
                        switch (datatype)
                        {
                            case VGProfileDataType.BinaryData:
                                // Binary data has no default editor, so the default string stays
                                // empty.
                                break;
                            case VGProfileDataType.Integer:
                                // Integer defaults are saved as the text the user typed, as it
                                // is. Double defaults are read in the current UI culture and
                                // saved in invariant form, as Initialize reads them back.
                                defaultValueAsString = Convert.ToString(txtDefaultValue.Text.Trim(), CultureInfo.CurrentUICulture);
                                break;
                            case VGProfileDataType.Double:
                                var doubleText = txtDefaultValue.Text.Trim();
                                defaultValueAsString = doubleText.Length == 0 ? doubleText : Convert.ToDouble(doubleText, CultureInfo.CurrentUICulture).ToString("R", CultureInfo.InvariantCulture);
                                break;
                            case VGProfileDataType.Boolean:
                                // Stored as bool.ToString, so "True" or "False", which Initialize
                                // reads back with Convert.ToBoolean.
                                defaultValueAsString = chkboolDefaultValue.Checked.ToString();
                                break;
                            case VGProfileDataType.DateTime:
                                // Written with the invariant culture so that Initialize can parse
                                // it back with InvariantCulture, whatever the console's culture.
                                defaultValueAsString = dtPicker_DefaultValue.Value.ToString(CultureInfo.InvariantCulture);
                                break;
                            case VGProfileDataType.Image:
                                // Check that an image has been selected.
                                if (ucSelectImage1.Image == null)
                                {
                                    // Image is the only type where a checked default with no value
                                    // stops the save. Focus moves to the picker's select button.
                                    MessageBox.Show(SR.PleaseSelectDefaultImage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    ucSelectImage1.btnSelectImage.Select();
                                    return;
                                }
                                defaultValueAsObject = ucSelectImage1.Image;
                                break;
                            case VGProfileDataType.DropDown:
                                // Convert.ToString of a null selection gives an empty string.
                                // ValidateControls has already rejected that case when the default
                                // box is checked.
                                defaultValueAsString = Convert.ToString(cboDefaultDropDown.SelectedItem);
                                break;
                            default:
                                // Text and any type not listed above use the trimmed text
                                // unchanged.
                                defaultValueAsString = Convert.ToString(txtDefaultValue.Text.Trim(), CultureInfo.CurrentUICulture);
                                break;
                        }

                        // Check if the value matches the  validation expression.
                        if (!CommonUIHelperFunctions.IsValueValidForValidationExpression(defaultValueAsString, txtValidationExpression.Text.Trim(), datatype))
                        {
                            // A default that fails the expression aborts the save before anything
                            // is written, and the form stays open.
                            MessageBox.Show(SR.DefaultValueDoesNotMeetValidationExpression, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }

                    List<string> dropDownItems = null;

                    if (datatype == VGProfileDataType.DropDown)
                    {
                        // ToList takes a snapshot of the items, so the list handed to the runtime
                        // does not follow later changes to the observable collection.
                        dropDownItems = _lstDropDownItems.ToList();
                    }

                    // Edit mode writes onto objAttribute itself. Property name, data type and
                    // information type are not copied because those controls are locked in edit
                    // mode.
                    if (IsEditMode)
                    {
                        // Save the changes.
                        objAttribute.DisplayName = txtDisplayName.Text.Trim();
                        objAttribute.DefaultValue = defaultValueAsString;
                        objAttribute.Description = txtDescription.Text.Trim();
                        objAttribute.GroupName = cboGroups.Text.Trim();
                        objAttribute.AllowSearch = chkIsSearchAllowed.Checked;
                        objAttribute.IsReadOnly = chkIsReadOnlyAPI.Checked;
                        objAttribute.IsReadOnlyForUI = chkIsReadOnlyUI.Checked;
                        objAttribute.IsRequired = chkIsRequired.Checked;
                        objAttribute.IsVisible = chkVisible.Checked;
                        objAttribute.ValidationExpression = txtValidationExpression.Text.Trim();
                        // Assigned for every type. It is null only when the default box is
                        // unchecked.
                        objAttribute.DefaultImageValue = defaultValueAsObject;
                        objAttribute.IsMultiProfileSupported = chkIsMultiProfileAllowed.Checked;
                        objAttribute.SaveInLog = chkNeedToSaveInLog.Checked;
                        objAttribute.IsAvailableAsClaim = chkIsAvailableAsClaim.Checked;
                        // Binary default data is cleared on every edit save.
                        objAttribute.DefaultBinaryData = null;

                        if (datatype == VGProfileDataType.DropDown)
                        {
                            // Only drop-down attributes get their item list replaced. DefaultValue
                            // is assigned the same string it was given above.
                            objAttribute.DropDownItems = dropDownItems;
                            objAttribute.DefaultValue = defaultValueAsString;
                        }

                        // Only Text keeps a max length; every other type is saved with 0, as in
                        // the add path.
                        if (datatype != VGProfileDataType.Text)
                        {
                            objAttribute.MaxLength = 0;
                        }
                        else
                        {
                            // NumericUpDown allows values up to decimal.MaxValue, and
                            // Convert.ToInt32 throws OverflowException above int.MaxValue. The
                            // catch below then reports it.
                            objAttribute.MaxLength = Convert.ToInt32(numericMaxLength.Value);
                        }
                        // The update runs before DialogResult is set. If it throws, the catch
                        // shows the error and the form stays open.
                        Runtime.Profile.UpdateProfileAttribute(objAttribute);
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // Save the attribute to the database.
                        var displayOrder = Runtime.Profile.GetAllProfileAttributes().Count + 1;
                        // The display order above places the new attribute after all existing
                        // ones: with 7 attributes, it gets order 8.
                        int maxLength = 0;

                        // Non-Text types keep maxLength at 0.
                        if (datatype == VGProfileDataType.Text)
                        {
                            maxLength = Convert.ToInt32(numericMaxLength.Value);
                        }

                        VGProfileAttribute attribute = null;
                        if (datatype == VGProfileDataType.DropDown)
                        {
                            // Drop-down attributes use their own create call. It takes the item
                            // list and the default string, but no max length, search flag or
                            // validation expression.
                            attribute = Runtime.Profile.CreateDropDownProfileAttribute
                                (txtPropertyName.Text.Trim(), txtDisplayName.Text.Trim(), txtDescription.Text.Trim(), dropDownItems,
                                defaultValueAsString, chkVisible.Checked, chkIsReadOnlyAPI.Checked,
                                chkIsReadOnlyUI.Checked, chkIsRequired.Checked, chkIsMultiProfileAllowed.Checked,
                                displayOrder, cboGroups.Text.Trim(), internalInformationType, chkNeedToSaveInLog.Checked, chkIsAvailableAsClaim.Checked);
                        }
                        else if (datatype == VGProfileDataType.BinaryData)
                        {
                            // Binary data is created with a null default and a literal false
                            // argument. No max length, validation expression or image is passed.
                            attribute = Runtime.Profile.CreateBinaryDataProfileAttribute
                                (txtPropertyName.Text.Trim(), txtDisplayName.Text.Trim(), txtDescription.Text.Trim(), null
                                , chkVisible.Checked, chkIsReadOnlyAPI.Checked, chkIsReadOnlyUI.Checked, chkIsRequired.Checked,
                                false, chkIsMultiProfileAllowed.Checked, displayOrder, cboGroups.Text.Trim(), internalInformationType,
                                chkNeedToSaveInLog.Checked, chkIsAvailableAsClaim.Checked);
                        }
                        else
                        {

                            // Every other type goes through the general create call. It receives
                            // the data type, max length, both default forms and the validation
                            // expression text as typed, untrimmed.
                            attribute = Runtime.Profile.CreateProfileAttribute
                                (txtPropertyName.Text.Trim(), datatype,
                                txtDisplayName.Text.Trim(), txtDescription.Text.Trim(), maxLength,
                                defaultValueAsString, defaultValueAsObject, chkVisible.Checked, chkIsReadOnlyAPI.Checked,
                                chkIsReadOnlyUI.Checked, chkIsRequired.Checked, chkIsSearchAllowed.Checked, chkIsMultiProfileAllowed.Checked,
                                displayOrder, cboGroups.Text.Trim(), txtValidationExpression.Text, internalInformationType, chkNeedToSaveInLog.Checked,
                                chkIsAvailableAsClaim.Checked);
                        }

                        // A null result leaves DialogResult unset, so the form stays open without
                        // a message.
                        if (attribute != null)
                        {
                            // If the attribute was saved successfully, close this form.
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception from parsing, validation or the runtime calls ends up here. The
                // form stays open because DialogResult was not set before the failure.
                var exceptionForm = new UnhandledExceptionForm(exc, false) { MessageText = exc.Message };
                exceptionForm.ShowDialog();
            }
        }

        /// <summary>
        /// The event handler to cancel the changes made.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">This parameter is not used.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also has DialogResult Cancel set in InitializeComponent and is the form's
            // CancelButton, so Escape closes the form the same way.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// The event handle to handle the change in the data type.
        /// </summary>
        /// <param name="sender">The sender parameter.</param>
        /// <param name="e">This parameter is not used.</param>
        private void cboDataTypeValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means that any type change drops a typed default, even a change back
            // to the same type later.
            txtDefaultValue.Text = string.Empty;

            // A SelectedIndex of -1 only resets the text; no visibility or rule changes are made.
            if (cboDataTypeValue.SelectedIndex > -1)
            {
                // Hide all controls initially.
                txtDefaultValue.Visible = false;
                chkboolDefaultValue.Visible = false;
                dtPicker_DefaultValue.Visible = false;
                ucSelectImage1.Visible = false;
                numericMaxLength.Visible = false;
                lblMaxLength.Visible = false;
                cboDefaultDropDown.Visible = false;
                pnlDropDownItem.Visible = false;
                // pnlOtherThanDropDown is shown by default and hidden only by the DropDown and
                // BinaryData cases.
                pnlOtherThanDropDown.Visible = true;

                // Set the default values.
                chkIsSearchAllowed.Enabled = true;

                // Show the controls according to data type.
                VGProfileDataType datatype = (VGProfileDataType)Enum.Parse(typeof(VGProfileDataType),
                    cboDataTypeValue.SelectedItem.ToString());

                switch (datatype)
                {
                    case VGProfileDataType.Text:
                        {
                            txtDefaultValue.Visible = true;
                            lblMaxLength.Visible = true;
                            numericMaxLength.Visible = true;
                            break;
                        }
                    case VGProfileDataType.Integer:
                    case VGProfileDataType.Double:
                        {
                            txtDefaultValue.Visible = true;
                            break;
                        }
                    case VGProfileDataType.Boolean:
                        {
                            chkboolDefaultValue.Visible = true;
                            break;
                        }
                    case VGProfileDataType.DateTime:
                        {
                            dtPicker_DefaultValue.Visible = true;
                            break;
                        }
                    case VGProfileDataType.Image:
                        {
                            // Image attributes cannot be searched, so the flag is unchecked and
                            // locked. The validation-expression Enabled set here is overwritten
                            // after the switch by the IsValidationExpressionSupported result.
                            chkIsSearchAllowed.Checked = false;
                            chkIsSearchAllowed.Enabled = false;
                            txtValidationExpression.Enabled = false;
                            // The picker takes the text box's position, so it appears in the same
                            // spot inside pnlOtherThanDropDown.
                            ucSelectImage1.Location = txtDefaultValue.Location;
                            ucSelectImage1.Visible = true;
                            break;
                        }
                    case VGProfileDataType.DropDown:
                        {
                            pnlDropDownItem.Visible = true;
                            pnlOtherThanDropDown.Visible = false;
                            cboDefaultDropDown.Visible = true;
                            // The default combo follows the default-value check box.
                            // chkIsDefaultValue_CheckedChanged keeps it in step after this.
                            cboDefaultDropDown.Enabled = chkIsDefaultValue.Checked;
                            break;
                        }
                    case VGProfileDataType.BinaryData:
                        {
                            // Binary data hides both panels, leaving no default editor visible at
                            // all.
                            pnlDropDownItem.Visible = false;
                            pnlOtherThanDropDown.Visible = false;
                            chkIsSearchAllowed.Checked = false;
                            chkIsSearchAllowed.Enabled = false;
                            break;
                        }
                    default:
                        {
                            txtDefaultValue.Visible = true;
                            break;
                        }
                }

                //Setting the validation expression field
                bool isValidtionExpressionSupported = Runtime.Profile.IsValidationExpressionSupported(datatype);
                // Enabled and ReadOnly are both taken from the runtime's answer for this type, so
                // the two settings never disagree.
                txtValidationExpression.Enabled = isValidtionExpressionSupported;
                txtValidationExpression.ReadOnly = !isValidtionExpressionSupported;

                // Only Text attributes get an editable max length and a choosable information
                // type.
                if (datatype == VGProfileDataType.Text)
                {
                    cboInternalInformationType.Enabled = true;
                    numericMaxLength.Enabled = true;

                    if (!IsEditMode)
                    {
                        // Add mode floor is 50. A lower current value is raised to it: for
                        // example, a 0 left from a previous non-Text choice becomes 50.
                        numericMaxLength.Minimum = 50;
                        numericMaxLength.Maximum = decimal.MaxValue;
                        if (numericMaxLength.Value < numericMaxLength.Minimum)
                        {
                            numericMaxLength.Value = numericMaxLength.Minimum;
                        }
                    }
                    else
                    {
                        // Edit mode floor is the stored length, so an edit can raise the max
                        // length but not lower it. objAttribute is already set when Initialize
                        // selects the type and triggers this.
                        numericMaxLength.Minimum = objAttribute.MaxLength;
                        numericMaxLength.Value = objAttribute.MaxLength;
                    }
                }
                else
                {
                    // Non-Text types drop max length to 0 and lock it. They also reset the
                    // information type to None and lock it, so only Text attributes can carry an
                    // information type.
                    numericMaxLength.Minimum = 0;
                    numericMaxLength.Value = 0;
                    numericMaxLength.Enabled = false;

                    cboInternalInformationType.SelectedItem = VGAttribute_InformationType.None.ToString();
                    cboInternalInformationType.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Only Add and Remove are mirrored. This form changes the collection only through Add and
        /// Remove, and an edit is a Remove followed by an Add. Both target controls sort their
        /// items, so the insertion order does not affect the display.
        /// </summary>
        private void _lstDropDownItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (string newitem in e.NewItems)
                {
                    lstDropDownItems.Items.Add(newitem);
                    cboDefaultDropDown.Items.Add(newitem);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (string olditem in e.OldItems)
                {
                    // Removal is by value, taking out the first equal item from each control.
                    lstDropDownItems.Items.Remove(olditem);
                    cboDefaultDropDown.Items.Remove(olditem);
                }
            }
        }
        #endregion
        #region "Private Methods"

        /// <summary>
        /// Validate the controls on the screen.
        /// </summary>
        /// <returns><c>True</c> if all controls are valid, <c>false</c> otherwise.</returns>
        private bool ValidateControls()
        {
            // Perform field level validation.
            if (txtPropertyName.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this, SR.PleaseEnterPropertyName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPropertyName.Select();
                txtPropertyName.Focus();
                return false;
            }

            // Checks the trimmed text, as the save trims it. The comparison is exact and
            // case-sensitive.
            if (IsPropertyNameExists(txtPropertyName.Text.Trim()))
            {
                // Focus is not moved for a duplicate name. In edit mode the name box is read-only,
                // so this fires only for a new name.
                MessageBox.Show(this, SR.PropertyNameAlreadyExist, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (txtDisplayName.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this, SR.PleaseEnterDisplayName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDisplayName.Select();
                txtDisplayName.Focus();
                return false;
            }

            // Must come before the Enum.Parse below, which needs a selected item.
            if (cboDataTypeValue.SelectedIndex < 0)
            {
                MessageBox.Show(this, SR.PleaseSelectDatatype, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboDataTypeValue.Select();
                return false;
            }

            var type = ((VGProfileDataType)Enum.Parse(typeof(VGProfileDataType), cboDataTypeValue.SelectedItem.ToString()));
           
            if (type == VGProfileDataType.DropDown)
            {
                // Counts the backing collection, not the list box.
                if (_lstDropDownItems.ToList().Count == 0)
                {
                    MessageBox.Show(this, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.MustProvideItemsForDropDownType, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnAddItem.Select();
                    return false;
                }

                // A default item is required only when the default box is checked.
                if (chkIsDefaultValue.Checked && cboDefaultDropDown.SelectedIndex < 0)
                {
                    MessageBox.Show(this, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.MustProvideDefaultItemForDropDownType, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cboDefaultDropDown.Select();
                    return false;
                }
            }

            // Default values for other types are checked later in btnOK_Click, not here.
            return true;
        }

        /// <summary>
        /// Checks if the property name already exists in the database.
        /// </summary>
        /// <param name="propertyname">The name of property.</param>
        /// <returns><c>True</c> if the attribute with the given name already exists.</returns>
        private bool IsPropertyNameExists(string propertyname)
        {
            // In edit mode the unchanged original name does not count as a clash with itself.
            if (IsEditMode)
            {
                //if it is edit mode then don't check for duplicacy.
                if (propertyname == this.BeforeUpdatePropertyName)
                {
                    return false;
                }
            }

            // The list is fetched fresh from the runtime, and the match is exact and
            // case-sensitive: with an existing "Email", the name "email" passes.
            return Runtime.Profile.GetAllProfileAttributes().Exists(x => x.PropertyName == propertyname);
        }

        /// <summary>
        /// Fills the information-type combo with the enum names, sorted. In add mode it leaves out
        /// types already used by an attribute; in edit mode it shows all of them and locks the
        /// combo.
        /// </summary>
        private void LoadVGInternalInformationType()
        {
            cboInternalInformationType.Items.Clear();
            var allInfoType = Enum.GetNames(typeof(VGAttribute_InformationType));

            var lstProfileAttributes = Runtime.Profile.GetAllProfileAttributes();
            var lstDefinedVGAttributeInfoType = new List<string>();

            // We don't want to show the attribute information type defined before.
            // Example : FirstName, LastName, Email attribute should not be show another time.
            // Except in edit mode.
            if (!IsEditMode)
            {
                // Example: if one attribute already has Email, Email is left out of the add-mode
                // list. None is filtered out by the Where, so it is never excluded.
                lstDefinedVGAttributeInfoType = lstProfileAttributes.Where(attribute => attribute.VGAttributeInformationType != VGAttribute_InformationType.None).Select(attribute => attribute.VGAttributeInformationType.ToString()).ToList();
            }

            // Names are listed in alphabetical order, not enum order.
            foreach (string vgAttributeInformationType in allInfoType.OrderBy(x => x))
            {
                if (!lstDefinedVGAttributeInfoType.Contains(vgAttributeInformationType))
                {
                    cboInternalInformationType.Items.Add(vgAttributeInformationType);
                }
            }

            // None is always in the list, because it can never enter the exclusion list, so this
            // selection always finds its item.
            cboInternalInformationType.SelectedItem = VGAttribute_InformationType.None.ToString();

            if (IsEditMode)
            {
                // If it's edit mode then we cannot modify to another attribute type.
                cboInternalInformationType.Enabled = false;
            }
        }

        /// <summary>
        /// Load all the data type supported in the data type value combo box.
        /// </summary>
        private void LoadDataTypeValues()
        {
            try
            {
                cboDataTypeValue.Items.Clear();

                // Only the display strings are added. Every handler in this form turns the
                // selected string back into VGProfileDataType with Enum.Parse.
                IDictionary<VGProfileDataType, string> dictionary = Runtime.Profile.GetSupportedVGProfileAttributeDataTypes();

                foreach (string dataType in dictionary.Values)
                {
                    cboDataTypeValue.Items.Add(dataType);
                }
            }
            catch (Exception exc)
            {
                // A failure is only traced, and the combo is left empty.
                VGTrace.TraceException(exc);
            }
        }

        /// <summary>
        /// Change the state of various controls in edit mode.
        /// </summary>
        private void ChangeControlsForEditMode()
        {
            // Id, property name, data type and information type cannot change once the attribute
            // exists.
            txtId.ReadOnly = true;
            txtPropertyName.ReadOnly = true;
            cboDataTypeValue.Enabled = false;
            cboInternalInformationType.Enabled = false;
            // Called after the data type is selected, so the current value is the stored max
            // length. It becomes the floor, and an edit can only raise it.
            numericMaxLength.Minimum = numericMaxLength.Value;
        }
        #endregion
        #region "Methods"
        /// <summary>
        /// Initialize the all the controls on the form.
        /// </summary>
        /// <param name="iseditMode">The flag to indicated the state.</param>
        private void Initialize(bool iseditMode, RepositoryNode repository, VGProfileAttribute attribute, List<string> attributeGroups)
        {
            // Must run first, because every following line uses controls it creates.
            InitializeComponent();
            _lstDropDownItems = new ObservableCollection<string>();
            // Subscribed before any item is added, so the edit-mode items loaded later reach both
            // the list box and the default combo.
            _lstDropDownItems.CollectionChanged += _lstDropDownItems_CollectionChanged;

            CommonUIHelperFunctions.ApplyGroupControlCosmeticChanges(grpOtherInformation);
            CommonUIHelperFunctions.ApplyGroupControlCosmeticChanges(grpPrimary);

            Runtime = repository.Runtime;
            Repository = repository;

            dtPicker_DefaultValue.CustomFormat = CommonUIHelperFunctions.DateTimeFormat;
            // Lifts the ceiling of 50 that InitializeComponent sets.
            numericMaxLength.Maximum = decimal.MaxValue;

            IsEditMode = iseditMode;

            SetToolTip();

            if (!Repository.IsAllowedMultiUserProfile)
            {
                lblIsMultiProfileAllowed.Visible = false;
                chkIsMultiProfileAllowed.Visible = false;
                // Unchecked for new attributes. Edit mode later copies the attribute's own flag
                // into this hidden box.
                chkIsMultiProfileAllowed.Checked = false;

                // Move the validation expression into the place of the hidden multi-profile option.
                lblValidationExpression.Location = lblIsMultiProfileAllowed.Location;
                // The validation expression moves into the place of the hidden multi-profile
                // option, so no gap is left.
                txtValidationExpression.Location = chkIsMultiProfileAllowed.Location;
            }

            LoadGroups(attributeGroups);
            // Binding the data source selects the first group. Resetting to -1 leaves the group
            // empty for new attributes, and edit mode sets the text later.
            cboGroups.SelectedIndex = -1;

            LoadDataTypeValues();
            // Attached after the combo is filled and before any selection is made, so the
            // selections below run the handler.
            cboDataTypeValue.SelectedIndexChanged += new EventHandler(cboDataTypeValue_SelectedIndexChanged);
            // chkIsReadOnlyAPI now has two handlers, run in subscription order.
            // chkIsReadOnlyAPI_CheckedChanged from InitializeComponent forces the UI read-only box
            // first, and then this one unchecks the default-value box.
            chkIsReadOnlyAPI.CheckedChanged += new EventHandler(chkIsReadOnly_CheckedChanged);

            if (!IsEditMode)
            {
                // In add mode select the first data type.
                chkIsDefaultValue.Checked = false;
                // The line above unchecked the default box from its checked starting state, which
                // ran chkIsDefaultValue_CheckedChanged and disabled every default editor.
                // Selecting index 0 then runs the type handler. If that type is not Text, the
                // handler disables the information-type combo, and nothing below re-enables it.
                cboDataTypeValue.SelectedIndex = 0;
                // New attributes start out available as claims.
                chkIsAvailableAsClaim.Checked = true;

                // The id is not known yet.
                lblPropertyId.Visible = false;
                txtId.Visible = false;
            }

            // Runs after the add-mode type selection but before the edit values are copied, so the
            // edit-mode information-type selection below finds its item.
            LoadVGInternalInformationType();

            if (iseditMode)
            {
                // Disable the OK button if the user does not have permission to perform this operation.
                btnOK.Enabled = Runtime.Administration.CanUpdateProfileAttribute();
                this.Text = SR.EditUserProfileAttribute;
                this.Icon = ImageResource.EditAttribute_icon;

                // Must be set before the data type is selected below, because the Text branch of
                // the type handler reads objAttribute.MaxLength.
                objAttribute = attribute;

                //Initialize all the controls with the data from the attribute.                
                BeforeUpdatePropertyName = attribute.PropertyName;
                txtPropertyName.Text = attribute.PropertyName;
                txtDisplayName.Text = attribute.DisplayName;
                txtId.Text = attribute.Id.ToString();

                // Setting Text also shows a group name that is missing from the bound list.
                cboGroups.Text = attribute.GroupName;
                txtValidationExpression.Text = attribute.ValidationExpression;
                txtDescription.Text = attribute.Description;
                // Checking this runs both API handlers: the UI read-only box is forced on and the
                // default box is unchecked. Both boxes are set again just after and further down.
                chkIsReadOnlyAPI.Checked = attribute.IsReadOnly;
                chkIsReadOnlyUI.Checked = attribute.IsReadOnlyForUI;
                chkVisible.Checked = attribute.IsVisible;
                chkIsSearchAllowed.Checked = attribute.AllowSearch;
                // The multi-profile handler is attached only at the end of Initialize, so this
                // assignment shows no confirmation dialog.
                chkIsMultiProfileAllowed.Checked = attribute.IsMultiProfileSupported;
                chkIsAvailableAsClaim.Checked = attribute.IsAvailableAsClaim;
                // A multi-profile attribute shows save-in-log as off and locked, the same rule
                // chkIsMultiProfileAllowed_CheckedChanged applies to later changes.
                if (!attribute.IsMultiProfileSupported)
                {
                    chkNeedToSaveInLog.Checked = attribute.SaveInLog;
                }
                else
                {
                    chkNeedToSaveInLog.Checked = false;
                    chkNeedToSaveInLog.Enabled = false;
                }
                chkIsRequired.Checked = attribute.IsRequired;

                // Selecting the type runs cboDataTypeValue_SelectedIndexChanged, which clears
                // txtDefaultValue. That is why default values are restored only after this. A
                // stored type missing from the combo leaves nothing selected.
                if (cboDataTypeValue.Items.Contains(attribute.DataType.ToString()))
                {
                    cboDataTypeValue.SelectedItem = attribute.DataType.ToString();
                }
                if (attribute.DataType == VGProfileDataType.DropDown)
                {
                    // Each Add goes through the collection handler and fills both the list box and
                    // the default combo before the default item is looked up below.
                    foreach (string item in attribute.DropDownItems)
                    {
                        _lstDropDownItems.Add(item);
                    }
                }
                // In edit mode LoadVGInternalInformationType listed every type, so the attribute's
                // own type is present.
                if (cboInternalInformationType.Items.Contains(attribute.VGAttributeInformationType.ToString()))
                {
                    cboInternalInformationType.SelectedItem = attribute.VGAttributeInformationType.ToString();
                }

                //Change the controls state                
                ChangeControlsForEditMode();
                // Image defaults are kept in DefaultImageValue; every other type reads the
                // DefaultValue string.
                if (attribute.DataType != VGProfileDataType.Image)
                {
                    // A null, empty or all-blank default string leaves the default box unchecked.
                    if (attribute.DefaultValue != null && !string.IsNullOrEmpty(attribute.DefaultValue.Trim()))
                    {
                        chkIsDefaultValue.Checked = true;

                        if (attribute.DataType == VGProfileDataType.DateTime)
                        {
                            DateTime result = DateTime.MinValue;
                            var d = Convert.ToDateTime(attribute.DefaultValue, CultureInfo.InvariantCulture);
                            // Parsed with the invariant culture, matching how btnOK_Click writes
                            // it. A date outside the picker's range is clamped: for example, a
                            // stored DateTime.MinValue becomes DateTimePicker.MinimumDateTime. A
                            // value exactly on a bound also takes that bound.
                            if (DateTime.TryParse(attribute.DefaultValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                            {
                                if (DateTimePicker.MinimumDateTime < result && result < DateTimePicker.MaximumDateTime)
                                {
                                    dtPicker_DefaultValue.Value = result;
                                }
                                else if (result <= DateTimePicker.MinimumDateTime)
                                {
                                    dtPicker_DefaultValue.Value = DateTimePicker.MinimumDateTime;
                                }
                                else 
                                {
                                    dtPicker_DefaultValue.Value = DateTimePicker.MaximumDateTime;
                                }
                            }
                        }
                        else if (attribute.DataType == VGProfileDataType.Boolean)
                        {
                            // Reads back the "True" or "False" text that btnOK_Click writes.
                            chkboolDefaultValue.Checked = Convert.ToBoolean(attribute.DefaultValue);
                        }
                        else if (attribute.DataType == VGProfileDataType.Double)
                        {
                            // The invariant stored text is shown in the UI culture: "3.5" appears
                            // as 3,5 where the comma is the decimal separator. btnOK_Click
                            // converts it back the other way.
                            txtDefaultValue.Text = Convert.ToDouble(attribute.DefaultValue, CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentUICulture);
                        }
                        else if (attribute.DataType == VGProfileDataType.DropDown)
                        {
                            // The stored default is selected only if it is still among the items;
                            // otherwise the combo stays unselected.
                            if (cboDefaultDropDown.Items.Contains(attribute.DefaultValue))
                            {
                                cboDefaultDropDown.SelectedItem = attribute.DefaultValue;
                            }
                        }
                        else
                        {
                            // Text, Integer and any other string defaults are shown as stored.
                            txtDefaultValue.Text = Convert.ToString(attribute.DefaultValue, CultureInfo.CurrentUICulture);
                        }
                    }
                    else
                    {
                        chkIsDefaultValue.Checked = false;
                        txtDefaultValue.Text = string.Empty;
                    }
                }
                else
                {
                    if (attribute.DefaultImageValue != null)
                    {
                        // Enabling the picker and checking the default box also runs
                        // chkIsDefaultValue_CheckedChanged, which enables the editors; the stored
                        // image is set last.
                        ucSelectImage1.Enabled = true;
                        chkIsDefaultValue.Checked = true;
                        ucSelectImage1.Image = (Image)attribute.DefaultImageValue;
                    }
                    else
                    {
                        // With no stored image, the picker is disabled and emptied.
                        ucSelectImage1.Enabled = false;
                        chkIsDefaultValue.Checked = false;
                        ucSelectImage1.Image = null;
                    }
                }
            }
            else
            {
                //This is a Add Attribute form.
                //set the form icon.
                this.Icon = ImageResource.NewAttribute_icon;
                this.Text = SR.NewUserprofileAttribute;
            }

            // Attached last, so that loading the edit values cannot trigger the multi-profile
            // confirmation dialog.
            chkIsMultiProfileAllowed.CheckedChanged += chkIsMultiProfileAllowed_CheckedChanged;
        }

        /// <summary>
        /// Assign tooltips to the attribute dialog's controls.
        /// </summary>
        private void SetToolTip()
        {
            // Runs after InitializeComponent and replaces the resource tooltips set there for
            // these controls. Each label and its check box get the same text, so hovering either
            // one shows it.
            toolTipController1.SetToolTipIconType(this.lblNeedToSaveInLog, ToolTipIconType.Information);
            toolTipController1.SetToolTip(this.lblNeedToSaveInLog, UserResources.NeedToSaveInLogToolTip);

            toolTipController1.SetToolTipIconType(this.chkNeedToSaveInLog, ToolTipIconType.Information);
            toolTipController1.SetToolTip(this.chkNeedToSaveInLog, UserResources.NeedToSaveInLogToolTip);

            toolTipController1.SetToolTipIconType(this.chkIsReadOnlyAPI, ToolTipIconType.Information);
            toolTipController1.SetToolTip(this.chkIsReadOnlyAPI, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.ReadOnlyForAPITooltip);

            toolTipController1.SetToolTipIconType(this.lblReadOnlyForAPI, ToolTipIconType.Information);
            toolTipController1.SetToolTip(this.lblReadOnlyForAPI, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.ReadOnlyForAPITooltip);

            toolTipController1.SetToolTipIconType(this.chkIsReadOnlyUI, ToolTipIconType.Information);
            toolTipController1.SetToolTip(this.chkIsReadOnlyUI, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.ReadOnlyForUITooltip);

            toolTipController1.SetToolTipIconType(this.lblReadOnlyForUI, ToolTipIconType.Information);
            toolTipController1.SetToolTip(this.lblReadOnlyForUI, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.ReadOnlyForUITooltip);

            toolTipController1.SetToolTipIconType(this.lblIsAvailableAsClaim, ToolTipIconType.Information);
            toolTipController1.SetToolTip(this.lblIsAvailableAsClaim, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.IsAvailableAsClaimToolTip);

            toolTipController1.SetToolTipIconType(this.chkIsAvailableAsClaim, ToolTipIconType.Information);
            toolTipController1.SetToolTip(this.chkIsAvailableAsClaim, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.IsAvailableAsClaimToolTip);
        }

        /// <summary>
        /// Loads all the attribute groups in the combo box.
        /// </summary>
        /// <param name="lstGroups">List of attribute group names.</param>
        private void LoadGroups(List<string> lstGroups)
        {
            // The caller's list is bound directly as the data source.
            cboGroups.DataSource = lstGroups;
        }

        /// <summary>
        /// The event handler to handle the IsReadonly property check changed event.
        /// </summary>
        /// <param name="sender">THe sender object.</param>
        /// <param name="e">This parameter is not used.</param>
        private void chkIsReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the default box here runs chkIsDefaultValue_CheckedChanged, which clears
            // and disables every default editor.
            if (chkIsReadOnlyAPI.Checked)
            {
                chkIsDefaultValue.Checked = false;
            }
        }

        /// <summary>
        /// The event handler to validate the key press on the text box.
        /// </summary>
        /// <param name="sender">THe sender object.</param>
        /// <param name="e">This parameter is not used.</param>
        private void txtDefaultValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters typed characters for Integer and Double only; other types and key presses
            // with no type selected pass through. Setting Handled to true drops the key.
            if (cboDataTypeValue.SelectedIndex >= 0)
            {
                VGProfileDataType datatype = (VGProfileDataType)Enum.Parse
                    (typeof(VGProfileDataType), cboDataTypeValue.SelectedItem.ToString());

                if (datatype == VGProfileDataType.Integer)
                {
                    // A minus sign is accepted at any position and any number of times; later
                    // parsing decides whether the text is valid. Other keys pass only if they are
                    // digits or control keys such as Backspace, so 'a' is dropped.
                    if (e.KeyChar == '-')
                    {
                        e.Handled = false;
                        return;
                    }

                    //Check if the key pressed is allowed.
                    e.Handled =
                        (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar));
                }
                else if (datatype == VGProfileDataType.Double)
                {
                    // For Double a minus sign is accepted the same way. Digits, control keys, '.'
                    // and ',' pass the general check below.
                    if (e.KeyChar == '-')
                    {
                        e.Handled = false;
                        return;
                    }
                    //Check if the key pressed is allowed.
                    e.Handled =
                        (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) &&
                        e.KeyChar != '.' && e.KeyChar != ',');

                    // '.' and ',' are each allowed once, so "1,234.5" can be typed but a second
                    // '.' is dropped.
                    if (e.KeyChar == '.')
                    {
                        //check if the text already has the '.' given.
                        if ((sender as TextBox).Text.IndexOf('.') > -1)
                        {
                            e.Handled = true;
                        }
                    }

                    if (e.KeyChar == ',')
                    {
                        //check if the text already has the ',' given.
                        if ((sender as TextBox).Text.IndexOf(',') > -1)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }/*end if cboDataTypeValue.SelectedIndex >= 0*/
        }

        /// <summary>
        /// The event handler that occurs when the control leaves the text box.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">This parameter is not used.</param>
        private void txtDefaultValue_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the default box with non-blank text and a type selected.
            if (!string.IsNullOrEmpty(txtDefaultValue.Text.Trim()) && cboDataTypeValue.SelectedIndex >= 0)
            {
                VGProfileDataType datatype = (VGProfileDataType)Enum.Parse
                    (typeof(VGProfileDataType), cboDataTypeValue.SelectedItem.ToString());

                if (datatype == VGProfileDataType.Integer)
                {
                    int result = 0;
                    // Parsed with the invariant culture and NumberStyles.Number, so "1,000" passes
                    // as 1000 while "1.5" fails. After a failure, result is 0, so the box shows 0.
                    if (!int.TryParse(txtDefaultValue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
                    {
                        MessageBox.Show(SR.InvalidDefaultValueForAttribute, SR.InvalidDefaultValueCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtDefaultValue.Clear();
                        txtDefaultValue.Text = result.ToString();
                    }
                }
                else if (datatype == VGProfileDataType.Double)
                {
                    double result = 0;
                    // Also parsed with the invariant culture and NumberStyles.Number: "1,234.5"
                    // passes. After a failure, result is 0, so the box shows 0.
                    if (!double.TryParse(txtDefaultValue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
                    {
                        MessageBox.Show(SR.InvalidDefaultValueForAttribute, SR.InvalidDefaultValueCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtDefaultValue.Clear();
                        txtDefaultValue.Text = result.ToString();
                    }
                }

                // For Text, Double and Integer, a non-empty validation expression is tested as a
                // case-insensitive regular expression against the default text.
                if (datatype == VGProfileDataType.Text || datatype == VGProfileDataType.Double || datatype == VGProfileDataType.Integer)
                {
                    if (!string.IsNullOrEmpty(txtValidationExpression.Text.Trim()))
                    {
                        try
                        {
                            // An invalid pattern throws in the Regex constructor and is reported
                            // as an invalid default by the catch below.
                            Regex r = new Regex(txtValidationExpression.Text.Trim(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

                            // This only warns and moves focus back; the text is kept. btnOK_Click
                            // checks the default again through
                            // IsValueValidForValidationExpression.
                            if (!r.IsMatch(txtDefaultValue.Text))
                            {
                                MessageBox.Show(string.Format(SR.InvalidDefaultValueForAttribute));
                                txtDefaultValue.Focus();
                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(string.Format(SR.InvalidDefaultValueForAttribute));
                            txtDefaultValue.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// THE event handler that is called when the max length is changed.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">This parameter is not used.</param>
        private void numericMaxLength_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the default text box within the attribute's max length: a value of 50 limits
            // typing to 50 characters. A value of 0, used for non-Text types, means TextBox
            // applies no explicit limit of its own. Convert.ToInt32 throws for values above
            // int.MaxValue.
            txtDefaultValue.MaxLength = Convert.ToInt32(numericMaxLength.Value);
        }

        /// <summary>
        /// The event handler that catches the checked changed event of IsDefaultValue CheckBox.
        /// </summary>
        /// <param name="sender">The sender parameter.</param>
        /// <param name="e">This parameter is not used.</param>
        private void chkIsDefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsDefaultValue.Checked)
            {
                // A default cannot be set while the attribute is read-only for API. Unchecking the
                // box re-enters this handler through the else branch, which clears the editors.
                if (chkIsReadOnlyAPI.Checked)
                {
                    MessageBox.Show(SR.CantSetDefaultValue, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    chkIsDefaultValue.Checked = false;
                }
                else
                {
                    ucSelectImage1.Enabled = true;
                    chkboolDefaultValue.Enabled = true;
                    txtDefaultValue.Enabled = true;
                    dtPicker_DefaultValue.Enabled = true;
                    // Restores the real date format that the unchecked branch replaced with a
                    // single space.
                    dtPicker_DefaultValue.Format = DateTimePickerFormat.Custom;
                    dtPicker_DefaultValue.CustomFormat = Tools.VisualGuardConsole.CommonUIHelper.CommonUIHelperFunctions.DateTimeFormat;
                    cboDefaultDropDown.Enabled = true;
                }
            }
            else
            {
                chkboolDefaultValue.Enabled = false;
                txtDefaultValue.Enabled = false;
                dtPicker_DefaultValue.Enabled = false;
                txtDefaultValue.Text = string.Empty;
                dtPicker_DefaultValue.Format = DateTimePickerFormat.Custom;
                // A single-space custom format makes the picker look blank while still holding a
                // value.
                dtPicker_DefaultValue.CustomFormat = " ";
                chkboolDefaultValue.Checked = false;
                ucSelectImage1.Image = null;
                ucSelectImage1.Enabled = false;
                cboDefaultDropDown.Enabled = false;
            }
        }

        /// <summary>
        /// The event handler that catches the checked changed event of the IsMultiProfileSupported CheckBox.
        /// </summary>
        /// <param name="sender">The sender parameter.</param>
        /// <param name="e">This parameter is not used.</param>
        private void chkIsMultiProfileAllowed_CheckedChanged(object sender, EventArgs e)
        {
            // Only turning the flag off, on an attribute that was multi-profile when loaded, asks
            // for confirmation. New attributes never prompt, because objAttribute is null.
            if (objAttribute != null && objAttribute.IsMultiProfileSupported && !chkIsMultiProfileAllowed.Checked) //IsMultiProfile Off from true
            {
                DeleteNodeConfirmationForm frmConfirm = new DeleteNodeConfirmationForm();
                frmConfirm.Text = SR.IsMultiUserProfile_Off_ProfileAttributeCaption;
                frmConfirm.WarningMessage = SR.IsMultiUserProfile_Off_ProfileAttributeConfirmation;
                if (frmConfirm.ShowDialog() != DialogResult.OK)
                {
                    // Re-checking runs this handler again, which takes the checked branch and
                    // locks save-in-log again.
                    chkIsMultiProfileAllowed.Checked = true; //Don't allow to changed IsMultiProfile Off from true
                    return;
                }
            }

            // Multi-profile attributes cannot be saved in the log, so the box is cleared and
            // locked; turning the flag off only unlocks it.
            if (chkIsMultiProfileAllowed.Checked)
            {
                chkNeedToSaveInLog.Checked = false;
                chkNeedToSaveInLog.Enabled = false;
            }
            else
            {
                chkNeedToSaveInLog.Enabled = true;
            }
        }

        /// <summary>
        /// The event handler for checked changed event of the IsReadonlyAPI check box.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">This parameter is not used.</param>
        private void chkIsReadOnlyAPI_CheckedChanged(object sender, EventArgs e)
        {
            // Read-only for API implies read-only for UI. The UI box is forced on and locked until
            // API read-only is cleared; clearing it unlocks the box but leaves it checked.
            if (chkIsReadOnlyAPI.Checked)
            {
                chkIsReadOnlyUI.Checked = true;
                chkIsReadOnlyUI.Enabled = false;
            }
            else
            {
                chkIsReadOnlyUI.Enabled = true;
            }
        }

        private void lstDropDownItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and remove stay enabled only while an item is selected.
            btnRemoveItem.Enabled = btnEditItem.Enabled = (lstDropDownItems.SelectedItem != null);
        }

        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            if (lstDropDownItems.SelectedItem == null)
            {
                return;
            }
            var item = lstDropDownItems.SelectedItem.ToString();

            if (_lstDropDownItems.Contains(item))
            {
                // Removal goes through the collection, so the handler also takes the item out of
                // the default combo.
                _lstDropDownItems.Remove(item);
            }
        }

        private void btnEditItem_Click(object sender, EventArgs e)
        {
            if (lstDropDownItems.SelectedItem == null)
            {
                return;
            }
            var item = lstDropDownItems.SelectedItem.ToString();

            // The dialog is prefilled with the current item. A null or empty result leaves the
            // list unchanged.
            var newitem = CommonUIHelperFunctions.ShowTextboxDialog(Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.Item, Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.EditDropDownItemCaption, item);

            if (string.IsNullOrEmpty(newitem))
            {
                return;
            }

            // An edit is a Remove followed by an Add, so the new text lands wherever sorting
            // places it in both controls.
            if (_lstDropDownItems.Contains(item))
            {
                _lstDropDownItems.Remove(item);
                _lstDropDownItems.Add(newitem);
            }
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            var item = CommonUIHelperFunctions.ShowTextboxDialog(Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.Item,
                Tools.VisualGuardConsole.CommonProfile.ResourceFiles.ProfileAttributeResource.AddDropDownItemCaption, "");
            if (string.IsNullOrEmpty(item))
            {
                return;
            }

            // The duplicate check ignores case: with "Red" present, "RED" is ignored without a
            // message.
            foreach (var itm in _lstDropDownItems)
            {
                if (itm.ToUpper() == item.ToUpper())
                {
                    return;
                }
            }
            // Adding through the collection fires the handler that fills both sorted controls.
            _lstDropDownItems.Add(item);
        }
        #endregion

        #region "Designer"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip controller created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resources and wires the designer-time handlers.
        /// numericMaxLength starts with Minimum, Maximum and Value all at 50, and chkIsDefaultValue
        /// and chkVisible start checked. Initialize changes the max length range and the default
        /// box afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddEditUserProfileAttribute));
            this.label1 = new System.Windows.Forms.Label();
            this.txtPropertyName = new System.Windows.Forms.TextBox();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDefaultValue = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.chkIsReadOnlyAPI = new System.Windows.Forms.CheckBox();
            this.chkIsRequired = new System.Windows.Forms.CheckBox();
            this.chkIsSearchAllowed = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblValidationExpression = new System.Windows.Forms.Label();
            this.txtValidationExpression = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.chkIsDefaultValue = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboInternalInformationType = new System.Windows.Forms.ComboBox();
            this.lblMaxLength = new System.Windows.Forms.Label();
            this.numericMaxLength = new System.Windows.Forms.NumericUpDown();
            this.chkboolDefaultValue = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboDataTypeValue = new System.Windows.Forms.ComboBox();
            this.dtPicker_DefaultValue = new System.Windows.Forms.DateTimePicker();
            this.cboGroups = new System.Windows.Forms.ComboBox();
            this.grpPrimary = new DevExpress.XtraEditors.GroupControl();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblPropertyId = new System.Windows.Forms.Label();
            this.pnlOtherThanDropDown = new System.Windows.Forms.Panel();
            this.ucSelectImage1 = new ucSelectImage();
            this.pnlDropDownItem = new System.Windows.Forms.Panel();
            this.btnRemoveItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddItem = new DevExpress.XtraEditors.SimpleButton();
            this.cboDefaultDropDown = new System.Windows.Forms.ComboBox();
            this.lblDefaultDropDownItem = new System.Windows.Forms.Label();
            this.lstDropDownItems = new DevExpress.XtraEditors.ListBoxControl();
            this.lblDropdownItems = new System.Windows.Forms.Label();
            this.grpOtherInformation = new DevExpress.XtraEditors.GroupControl();
            this.chkIsAvailableAsClaim = new System.Windows.Forms.CheckBox();
            this.lblIsAvailableAsClaim = new System.Windows.Forms.Label();
            this.chkNeedToSaveInLog = new System.Windows.Forms.CheckBox();
            this.lblReadOnlyForAPI = new System.Windows.Forms.Label();
            this.lblNeedToSaveInLog = new System.Windows.Forms.Label();
            this.lblReadOnlyForUI = new System.Windows.Forms.Label();
            this.chkIsReadOnlyUI = new System.Windows.Forms.CheckBox();
            this.lblIsMultiProfileAllowed = new System.Windows.Forms.Label();
            this.chkIsMultiProfileAllowed = new System.Windows.Forms.CheckBox();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrimary)).BeginInit();
            this.grpPrimary.SuspendLayout();
            this.pnlOtherThanDropDown.SuspendLayout();
            this.pnlDropDownItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDropDownItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOtherInformation)).BeginInit();
            this.grpOtherInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.toolTipController1.SetAllowHtmlText(this.label1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label1.AllowHtmlText"))));
            this.label1.Name = "label1";
            this.toolTipController1.SetTitle(this.label1, resources.GetString("label1.Title"));
            this.toolTipController1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label1.ToolTipIconType"))));
            // 
            // txtPropertyName
            // 
            resources.ApplyResources(this.txtPropertyName, "txtPropertyName");
            this.toolTipController1.SetAllowHtmlText(this.txtPropertyName, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtPropertyName.AllowHtmlText"))));
            this.txtPropertyName.Name = "txtPropertyName";
            this.toolTipController1.SetTitle(this.txtPropertyName, resources.GetString("txtPropertyName.Title"));
            this.toolTipController1.SetToolTip(this.txtPropertyName, resources.GetString("txtPropertyName.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtPropertyName, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtPropertyName.ToolTipIconType"))));
            // 
            // txtDisplayName
            // 
            resources.ApplyResources(this.txtDisplayName, "txtDisplayName");
            this.toolTipController1.SetAllowHtmlText(this.txtDisplayName, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtDisplayName.AllowHtmlText"))));
            this.txtDisplayName.Name = "txtDisplayName";
            this.toolTipController1.SetTitle(this.txtDisplayName, resources.GetString("txtDisplayName.Title"));
            this.toolTipController1.SetToolTip(this.txtDisplayName, resources.GetString("txtDisplayName.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtDisplayName, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtDisplayName.ToolTipIconType"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.toolTipController1.SetAllowHtmlText(this.label2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label2.AllowHtmlText"))));
            this.label2.Name = "label2";
            this.toolTipController1.SetTitle(this.label2, resources.GetString("label2.Title"));
            this.toolTipController1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label2.ToolTipIconType"))));
            // 
            // txtDefaultValue
            // 
            resources.ApplyResources(this.txtDefaultValue, "txtDefaultValue");
            this.toolTipController1.SetAllowHtmlText(this.txtDefaultValue, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtDefaultValue.AllowHtmlText"))));
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.toolTipController1.SetTitle(this.txtDefaultValue, resources.GetString("txtDefaultValue.Title"));
            this.toolTipController1.SetToolTip(this.txtDefaultValue, resources.GetString("txtDefaultValue.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtDefaultValue, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtDefaultValue.ToolTipIconType"))));
            this.txtDefaultValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultValue_KeyPress);
            this.txtDefaultValue.Leave += new System.EventHandler(this.txtDefaultValue_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.toolTipController1.SetAllowHtmlText(this.label5, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label5.AllowHtmlText"))));
            this.label5.Name = "label5";
            this.toolTipController1.SetTitle(this.label5, resources.GetString("label5.Title"));
            this.toolTipController1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label5, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label5.ToolTipIconType"))));
            // 
            // chkVisible
            // 
            resources.ApplyResources(this.chkVisible, "chkVisible");
            this.toolTipController1.SetAllowHtmlText(this.chkVisible, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkVisible.AllowHtmlText"))));
            this.chkVisible.Checked = true;
            this.chkVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVisible.Name = "chkVisible";
            this.toolTipController1.SetTitle(this.chkVisible, resources.GetString("chkVisible.Title"));
            this.toolTipController1.SetToolTip(this.chkVisible, resources.GetString("chkVisible.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkVisible, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkVisible.ToolTipIconType"))));
            this.chkVisible.UseVisualStyleBackColor = true;
            // 
            // chkIsReadOnlyAPI
            // 
            resources.ApplyResources(this.chkIsReadOnlyAPI, "chkIsReadOnlyAPI");
            this.toolTipController1.SetAllowHtmlText(this.chkIsReadOnlyAPI, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsReadOnlyAPI.AllowHtmlText"))));
            this.chkIsReadOnlyAPI.Name = "chkIsReadOnlyAPI";
            this.toolTipController1.SetTitle(this.chkIsReadOnlyAPI, resources.GetString("chkIsReadOnlyAPI.Title"));
            this.toolTipController1.SetToolTip(this.chkIsReadOnlyAPI, resources.GetString("chkIsReadOnlyAPI.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsReadOnlyAPI, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsReadOnlyAPI.ToolTipIconType"))));
            this.chkIsReadOnlyAPI.UseVisualStyleBackColor = true;
            this.chkIsReadOnlyAPI.CheckedChanged += new System.EventHandler(this.chkIsReadOnlyAPI_CheckedChanged);
            // 
            // chkIsRequired
            // 
            resources.ApplyResources(this.chkIsRequired, "chkIsRequired");
            this.toolTipController1.SetAllowHtmlText(this.chkIsRequired, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsRequired.AllowHtmlText"))));
            this.chkIsRequired.Name = "chkIsRequired";
            this.toolTipController1.SetTitle(this.chkIsRequired, resources.GetString("chkIsRequired.Title"));
            this.toolTipController1.SetToolTip(this.chkIsRequired, resources.GetString("chkIsRequired.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsRequired, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsRequired.ToolTipIconType"))));
            this.chkIsRequired.UseVisualStyleBackColor = true;
            // 
            // chkIsSearchAllowed
            // 
            resources.ApplyResources(this.chkIsSearchAllowed, "chkIsSearchAllowed");
            this.toolTipController1.SetAllowHtmlText(this.chkIsSearchAllowed, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsSearchAllowed.AllowHtmlText"))));
            this.chkIsSearchAllowed.Name = "chkIsSearchAllowed";
            this.toolTipController1.SetTitle(this.chkIsSearchAllowed, resources.GetString("chkIsSearchAllowed.Title"));
            this.toolTipController1.SetToolTip(this.chkIsSearchAllowed, resources.GetString("chkIsSearchAllowed.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsSearchAllowed, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsSearchAllowed.ToolTipIconType"))));
            this.chkIsSearchAllowed.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.toolTipController1.SetAllowHtmlText(this.label7, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label7.AllowHtmlText"))));
            this.label7.Name = "label7";
            this.toolTipController1.SetTitle(this.label7, resources.GetString("label7.Title"));
            this.toolTipController1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label7, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label7.ToolTipIconType"))));
            // 
            // lblValidationExpression
            // 
            resources.ApplyResources(this.lblValidationExpression, "lblValidationExpression");
            this.toolTipController1.SetAllowHtmlText(this.lblValidationExpression, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblValidationExpression.AllowHtmlText"))));
            this.lblValidationExpression.Name = "lblValidationExpression";
            this.toolTipController1.SetTitle(this.lblValidationExpression, resources.GetString("lblValidationExpression.Title"));
            this.toolTipController1.SetToolTip(this.lblValidationExpression, resources.GetString("lblValidationExpression.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblValidationExpression, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblValidationExpression.ToolTipIconType"))));
            // 
            // txtValidationExpression
            // 
            resources.ApplyResources(this.txtValidationExpression, "txtValidationExpression");
            this.toolTipController1.SetAllowHtmlText(this.txtValidationExpression, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtValidationExpression.AllowHtmlText"))));
            this.txtValidationExpression.Name = "txtValidationExpression";
            this.toolTipController1.SetTitle(this.txtValidationExpression, resources.GetString("txtValidationExpression.Title"));
            this.toolTipController1.SetToolTip(this.txtValidationExpression, resources.GetString("txtValidationExpression.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtValidationExpression, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtValidationExpression.ToolTipIconType"))));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.toolTipController1.SetAllowHtmlText(this.label9, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label9.AllowHtmlText"))));
            this.label9.Name = "label9";
            this.toolTipController1.SetTitle(this.label9, resources.GetString("label9.Title"));
            this.toolTipController1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label9, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label9.ToolTipIconType"))));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.toolTipController1.SetAllowHtmlText(this.txtDescription, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtDescription.AllowHtmlText"))));
            this.txtDescription.Name = "txtDescription";
            this.toolTipController1.SetTitle(this.txtDescription, resources.GetString("txtDescription.Title"));
            this.toolTipController1.SetToolTip(this.txtDescription, resources.GetString("txtDescription.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtDescription, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtDescription.ToolTipIconType"))));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.toolTipController1.SetAllowHtmlText(this.btnOK, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnOK.AllowHtmlText"))));
            this.btnOK.Name = "btnOK";
            this.toolTipController1.SetTitle(this.btnOK, resources.GetString("btnOK.Title"));
            this.toolTipController1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.btnOK, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnOK.ToolTipIconType"))));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.toolTipController1.SetAllowHtmlText(this.btnCancel, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnCancel.AllowHtmlText"))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.toolTipController1.SetTitle(this.btnCancel, resources.GetString("btnCancel.Title"));
            this.toolTipController1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.btnCancel, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnCancel.ToolTipIconType"))));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.toolTipController1.SetAllowHtmlText(this.label10, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label10.AllowHtmlText"))));
            this.label10.Name = "label10";
            this.toolTipController1.SetTitle(this.label10, resources.GetString("label10.Title"));
            this.toolTipController1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label10, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label10.ToolTipIconType"))));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.toolTipController1.SetAllowHtmlText(this.label12, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label12.AllowHtmlText"))));
            this.label12.Name = "label12";
            this.toolTipController1.SetTitle(this.label12, resources.GetString("label12.Title"));
            this.toolTipController1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label12, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label12.ToolTipIconType"))));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.toolTipController1.SetAllowHtmlText(this.label13, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label13.AllowHtmlText"))));
            this.label13.Name = "label13";
            this.toolTipController1.SetTitle(this.label13, resources.GetString("label13.Title"));
            this.toolTipController1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label13, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label13.ToolTipIconType"))));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.toolTipController1.SetAllowHtmlText(this.label14, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label14.AllowHtmlText"))));
            this.label14.Name = "label14";
            this.toolTipController1.SetTitle(this.label14, resources.GetString("label14.Title"));
            this.toolTipController1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label14, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label14.ToolTipIconType"))));
            // 
            // chkIsDefaultValue
            // 
            resources.ApplyResources(this.chkIsDefaultValue, "chkIsDefaultValue");
            this.toolTipController1.SetAllowHtmlText(this.chkIsDefaultValue, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsDefaultValue.AllowHtmlText"))));
            this.chkIsDefaultValue.Checked = true;
            this.chkIsDefaultValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsDefaultValue.Name = "chkIsDefaultValue";
            this.toolTipController1.SetTitle(this.chkIsDefaultValue, resources.GetString("chkIsDefaultValue.Title"));
            this.toolTipController1.SetToolTip(this.chkIsDefaultValue, resources.GetString("chkIsDefaultValue.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsDefaultValue, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsDefaultValue.ToolTipIconType"))));
            this.chkIsDefaultValue.UseVisualStyleBackColor = true;
            this.chkIsDefaultValue.CheckedChanged += new System.EventHandler(this.chkIsDefaultValue_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.toolTipController1.SetAllowHtmlText(this.label6, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label6.AllowHtmlText"))));
            this.label6.Name = "label6";
            this.toolTipController1.SetTitle(this.label6, resources.GetString("label6.Title"));
            this.toolTipController1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label6, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label6.ToolTipIconType"))));
            // 
            // cboInternalInformationType
            // 
            resources.ApplyResources(this.cboInternalInformationType, "cboInternalInformationType");
            this.toolTipController1.SetAllowHtmlText(this.cboInternalInformationType, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("cboInternalInformationType.AllowHtmlText"))));
            this.cboInternalInformationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInternalInformationType.FormattingEnabled = true;
            this.cboInternalInformationType.Name = "cboInternalInformationType";
            this.toolTipController1.SetTitle(this.cboInternalInformationType, resources.GetString("cboInternalInformationType.Title"));
            this.toolTipController1.SetToolTip(this.cboInternalInformationType, resources.GetString("cboInternalInformationType.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.cboInternalInformationType, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cboInternalInformationType.ToolTipIconType"))));
            // 
            // lblMaxLength
            // 
            resources.ApplyResources(this.lblMaxLength, "lblMaxLength");
            this.toolTipController1.SetAllowHtmlText(this.lblMaxLength, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblMaxLength.AllowHtmlText"))));
            this.lblMaxLength.Name = "lblMaxLength";
            this.toolTipController1.SetTitle(this.lblMaxLength, resources.GetString("lblMaxLength.Title"));
            this.toolTipController1.SetToolTip(this.lblMaxLength, resources.GetString("lblMaxLength.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblMaxLength, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblMaxLength.ToolTipIconType"))));
            // 
            // numericMaxLength
            // 
            resources.ApplyResources(this.numericMaxLength, "numericMaxLength");
            this.toolTipController1.SetAllowHtmlText(this.numericMaxLength, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("numericMaxLength.AllowHtmlText"))));
            this.numericMaxLength.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericMaxLength.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericMaxLength.Name = "numericMaxLength";
            this.toolTipController1.SetTitle(this.numericMaxLength, resources.GetString("numericMaxLength.Title"));
            this.toolTipController1.SetToolTip(this.numericMaxLength, resources.GetString("numericMaxLength.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.numericMaxLength, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("numericMaxLength.ToolTipIconType"))));
            this.numericMaxLength.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericMaxLength.ValueChanged += new System.EventHandler(this.numericMaxLength_ValueChanged);
            // 
            // chkboolDefaultValue
            // 
            resources.ApplyResources(this.chkboolDefaultValue, "chkboolDefaultValue");
            this.toolTipController1.SetAllowHtmlText(this.chkboolDefaultValue, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkboolDefaultValue.AllowHtmlText"))));
            this.chkboolDefaultValue.Name = "chkboolDefaultValue";
            this.toolTipController1.SetTitle(this.chkboolDefaultValue, resources.GetString("chkboolDefaultValue.Title"));
            this.toolTipController1.SetToolTip(this.chkboolDefaultValue, resources.GetString("chkboolDefaultValue.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkboolDefaultValue, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkboolDefaultValue.ToolTipIconType"))));
            this.chkboolDefaultValue.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.toolTipController1.SetAllowHtmlText(this.label3, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label3.AllowHtmlText"))));
            this.label3.Name = "label3";
            this.toolTipController1.SetTitle(this.label3, resources.GetString("label3.Title"));
            this.toolTipController1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label3, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label3.ToolTipIconType"))));
            // 
            // cboDataTypeValue
            // 
            resources.ApplyResources(this.cboDataTypeValue, "cboDataTypeValue");
            this.toolTipController1.SetAllowHtmlText(this.cboDataTypeValue, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("cboDataTypeValue.AllowHtmlText"))));
            this.cboDataTypeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataTypeValue.FormattingEnabled = true;
            this.cboDataTypeValue.Name = "cboDataTypeValue";
            this.toolTipController1.SetTitle(this.cboDataTypeValue, resources.GetString("cboDataTypeValue.Title"));
            this.toolTipController1.SetToolTip(this.cboDataTypeValue, resources.GetString("cboDataTypeValue.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.cboDataTypeValue, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cboDataTypeValue.ToolTipIconType"))));
            // 
            // dtPicker_DefaultValue
            // 
            resources.ApplyResources(this.dtPicker_DefaultValue, "dtPicker_DefaultValue");
            this.toolTipController1.SetAllowHtmlText(this.dtPicker_DefaultValue, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("dtPicker_DefaultValue.AllowHtmlText"))));
            this.dtPicker_DefaultValue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPicker_DefaultValue.Name = "dtPicker_DefaultValue";
            this.toolTipController1.SetTitle(this.dtPicker_DefaultValue, resources.GetString("dtPicker_DefaultValue.Title"));
            this.toolTipController1.SetToolTip(this.dtPicker_DefaultValue, resources.GetString("dtPicker_DefaultValue.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.dtPicker_DefaultValue, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("dtPicker_DefaultValue.ToolTipIconType"))));
            // 
            // cboGroups
            // 
            resources.ApplyResources(this.cboGroups, "cboGroups");
            this.toolTipController1.SetAllowHtmlText(this.cboGroups, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("cboGroups.AllowHtmlText"))));
            this.cboGroups.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboGroups.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGroups.FormattingEnabled = true;
            this.cboGroups.Name = "cboGroups";
            this.toolTipController1.SetTitle(this.cboGroups, resources.GetString("cboGroups.Title"));
            this.toolTipController1.SetToolTip(this.cboGroups, resources.GetString("cboGroups.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.cboGroups, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cboGroups.ToolTipIconType"))));
            // 
            // grpPrimary
            // 
            resources.ApplyResources(this.grpPrimary, "grpPrimary");
            this.grpPrimary.Controls.Add(this.txtId);
            this.grpPrimary.Controls.Add(this.lblPropertyId);
            this.grpPrimary.Controls.Add(this.txtDescription);
            this.grpPrimary.Controls.Add(this.label9);
            this.grpPrimary.Controls.Add(this.label14);
            this.grpPrimary.Controls.Add(this.label1);
            this.grpPrimary.Controls.Add(this.chkIsDefaultValue);
            this.grpPrimary.Controls.Add(this.label6);
            this.grpPrimary.Controls.Add(this.cboInternalInformationType);
            this.grpPrimary.Controls.Add(this.txtDisplayName);
            this.grpPrimary.Controls.Add(this.label2);
            this.grpPrimary.Controls.Add(this.cboDataTypeValue);
            this.grpPrimary.Controls.Add(this.label3);
            this.grpPrimary.Controls.Add(this.txtPropertyName);
            this.grpPrimary.Controls.Add(this.pnlOtherThanDropDown);
            this.grpPrimary.Controls.Add(this.pnlDropDownItem);
            this.grpPrimary.Name = "grpPrimary";
            // 
            // txtId
            // 
            resources.ApplyResources(this.txtId, "txtId");
            this.toolTipController1.SetAllowHtmlText(this.txtId, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtId.AllowHtmlText"))));
            this.txtId.Name = "txtId";
            this.toolTipController1.SetTitle(this.txtId, resources.GetString("txtId.Title"));
            this.toolTipController1.SetToolTip(this.txtId, resources.GetString("txtId.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtId, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtId.ToolTipIconType"))));
            // 
            // lblPropertyId
            // 
            resources.ApplyResources(this.lblPropertyId, "lblPropertyId");
            this.toolTipController1.SetAllowHtmlText(this.lblPropertyId, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblPropertyId.AllowHtmlText"))));
            this.lblPropertyId.Name = "lblPropertyId";
            this.toolTipController1.SetTitle(this.lblPropertyId, resources.GetString("lblPropertyId.Title"));
            this.toolTipController1.SetToolTip(this.lblPropertyId, resources.GetString("lblPropertyId.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblPropertyId, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblPropertyId.ToolTipIconType"))));
            // 
            // pnlOtherThanDropDown
            // 
            resources.ApplyResources(this.pnlOtherThanDropDown, "pnlOtherThanDropDown");
            this.toolTipController1.SetAllowHtmlText(this.pnlOtherThanDropDown, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlOtherThanDropDown.AllowHtmlText"))));
            this.pnlOtherThanDropDown.Controls.Add(this.label5);
            this.pnlOtherThanDropDown.Controls.Add(this.chkboolDefaultValue);
            this.pnlOtherThanDropDown.Controls.Add(this.numericMaxLength);
            this.pnlOtherThanDropDown.Controls.Add(this.ucSelectImage1);
            this.pnlOtherThanDropDown.Controls.Add(this.lblMaxLength);
            this.pnlOtherThanDropDown.Controls.Add(this.txtDefaultValue);
            this.pnlOtherThanDropDown.Controls.Add(this.dtPicker_DefaultValue);
            this.pnlOtherThanDropDown.Name = "pnlOtherThanDropDown";
            this.toolTipController1.SetTitle(this.pnlOtherThanDropDown, resources.GetString("pnlOtherThanDropDown.Title"));
            this.toolTipController1.SetToolTip(this.pnlOtherThanDropDown, resources.GetString("pnlOtherThanDropDown.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.pnlOtherThanDropDown, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlOtherThanDropDown.ToolTipIconType"))));
            // 
            // ucSelectImage1
            // 
            resources.ApplyResources(this.ucSelectImage1, "ucSelectImage1");
            this.ucSelectImage1.AllowDrop = true;
            this.toolTipController1.SetAllowHtmlText(this.ucSelectImage1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("ucSelectImage1.AllowHtmlText"))));
            this.ucSelectImage1.BackColor = System.Drawing.Color.White;
            this.ucSelectImage1.Image = ((System.Drawing.Image)(resources.GetObject("ucSelectImage1.Image")));
            this.ucSelectImage1.IsReadOnly = false;
            this.ucSelectImage1.Name = "ucSelectImage1";
            this.toolTipController1.SetTitle(this.ucSelectImage1, resources.GetString("ucSelectImage1.Title"));
            this.toolTipController1.SetToolTip(this.ucSelectImage1, resources.GetString("ucSelectImage1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.ucSelectImage1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("ucSelectImage1.ToolTipIconType"))));
            // 
            // pnlDropDownItem
            // 
            resources.ApplyResources(this.pnlDropDownItem, "pnlDropDownItem");
            this.toolTipController1.SetAllowHtmlText(this.pnlDropDownItem, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlDropDownItem.AllowHtmlText"))));
            this.pnlDropDownItem.BackColor = System.Drawing.Color.Transparent;
            this.pnlDropDownItem.Controls.Add(this.btnRemoveItem);
            this.pnlDropDownItem.Controls.Add(this.btnEditItem);
            this.pnlDropDownItem.Controls.Add(this.btnAddItem);
            this.pnlDropDownItem.Controls.Add(this.cboDefaultDropDown);
            this.pnlDropDownItem.Controls.Add(this.lblDefaultDropDownItem);
            this.pnlDropDownItem.Controls.Add(this.lstDropDownItems);
            this.pnlDropDownItem.Controls.Add(this.lblDropdownItems);
            this.pnlDropDownItem.Name = "pnlDropDownItem";
            this.toolTipController1.SetTitle(this.pnlDropDownItem, resources.GetString("pnlDropDownItem.Title"));
            this.toolTipController1.SetToolTip(this.pnlDropDownItem, resources.GetString("pnlDropDownItem.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.pnlDropDownItem, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlDropDownItem.ToolTipIconType"))));
            // 
            // btnRemoveItem
            // 
            resources.ApplyResources(this.btnRemoveItem, "btnRemoveItem");
            this.btnRemoveItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveItem.ImageOptions.Image")));
            this.btnRemoveItem.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // btnEditItem
            // 
            resources.ApplyResources(this.btnEditItem, "btnEditItem");
            this.btnEditItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditItem.ImageOptions.Image")));
            this.btnEditItem.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnEditItem.Name = "btnEditItem";
            this.btnEditItem.Click += new System.EventHandler(this.btnEditItem_Click);
            // 
            // btnAddItem
            // 
            resources.ApplyResources(this.btnAddItem, "btnAddItem");
            this.btnAddItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddItem.ImageOptions.Image")));
            this.btnAddItem.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // cboDefaultDropDown
            // 
            resources.ApplyResources(this.cboDefaultDropDown, "cboDefaultDropDown");
            this.toolTipController1.SetAllowHtmlText(this.cboDefaultDropDown, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("cboDefaultDropDown.AllowHtmlText"))));
            this.cboDefaultDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefaultDropDown.FormattingEnabled = true;
            this.cboDefaultDropDown.Name = "cboDefaultDropDown";
            this.cboDefaultDropDown.Sorted = true;
            this.toolTipController1.SetTitle(this.cboDefaultDropDown, resources.GetString("cboDefaultDropDown.Title"));
            this.toolTipController1.SetToolTip(this.cboDefaultDropDown, resources.GetString("cboDefaultDropDown.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.cboDefaultDropDown, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cboDefaultDropDown.ToolTipIconType"))));
            // 
            // lblDefaultDropDownItem
            // 
            resources.ApplyResources(this.lblDefaultDropDownItem, "lblDefaultDropDownItem");
            this.toolTipController1.SetAllowHtmlText(this.lblDefaultDropDownItem, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblDefaultDropDownItem.AllowHtmlText"))));
            this.lblDefaultDropDownItem.Name = "lblDefaultDropDownItem";
            this.toolTipController1.SetTitle(this.lblDefaultDropDownItem, resources.GetString("lblDefaultDropDownItem.Title"));
            this.toolTipController1.SetToolTip(this.lblDefaultDropDownItem, resources.GetString("lblDefaultDropDownItem.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblDefaultDropDownItem, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblDefaultDropDownItem.ToolTipIconType"))));
            // 
            // lstDropDownItems
            // 
            resources.ApplyResources(this.lstDropDownItems, "lstDropDownItems");
            this.lstDropDownItems.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstDropDownItems.Name = "lstDropDownItems";
            this.lstDropDownItems.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lstDropDownItems.SelectedIndexChanged += new System.EventHandler(this.lstDropDownItems_SelectedIndexChanged);
            // 
            // lblDropdownItems
            // 
            resources.ApplyResources(this.lblDropdownItems, "lblDropdownItems");
            this.toolTipController1.SetAllowHtmlText(this.lblDropdownItems, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblDropdownItems.AllowHtmlText"))));
            this.lblDropdownItems.Name = "lblDropdownItems";
            this.toolTipController1.SetTitle(this.lblDropdownItems, resources.GetString("lblDropdownItems.Title"));
            this.toolTipController1.SetToolTip(this.lblDropdownItems, resources.GetString("lblDropdownItems.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblDropdownItems, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblDropdownItems.ToolTipIconType"))));
            // 
            // grpOtherInformation
            // 
            resources.ApplyResources(this.grpOtherInformation, "grpOtherInformation");
            this.grpOtherInformation.Controls.Add(this.chkIsAvailableAsClaim);
            this.grpOtherInformation.Controls.Add(this.lblIsAvailableAsClaim);
            this.grpOtherInformation.Controls.Add(this.chkNeedToSaveInLog);
            this.grpOtherInformation.Controls.Add(this.lblReadOnlyForAPI);
            this.grpOtherInformation.Controls.Add(this.lblNeedToSaveInLog);
            this.grpOtherInformation.Controls.Add(this.lblReadOnlyForUI);
            this.grpOtherInformation.Controls.Add(this.chkIsReadOnlyUI);
            this.grpOtherInformation.Controls.Add(this.lblIsMultiProfileAllowed);
            this.grpOtherInformation.Controls.Add(this.chkIsMultiProfileAllowed);
            this.grpOtherInformation.Controls.Add(this.cboGroups);
            this.grpOtherInformation.Controls.Add(this.txtValidationExpression);
            this.grpOtherInformation.Controls.Add(this.label10);
            this.grpOtherInformation.Controls.Add(this.lblValidationExpression);
            this.grpOtherInformation.Controls.Add(this.chkIsSearchAllowed);
            this.grpOtherInformation.Controls.Add(this.chkVisible);
            this.grpOtherInformation.Controls.Add(this.chkIsReadOnlyAPI);
            this.grpOtherInformation.Controls.Add(this.label12);
            this.grpOtherInformation.Controls.Add(this.label7);
            this.grpOtherInformation.Controls.Add(this.chkIsRequired);
            this.grpOtherInformation.Controls.Add(this.label13);
            this.grpOtherInformation.Name = "grpOtherInformation";
            // 
            // chkIsAvailableAsClaim
            // 
            resources.ApplyResources(this.chkIsAvailableAsClaim, "chkIsAvailableAsClaim");
            this.toolTipController1.SetAllowHtmlText(this.chkIsAvailableAsClaim, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsAvailableAsClaim.AllowHtmlText"))));
            this.chkIsAvailableAsClaim.Name = "chkIsAvailableAsClaim";
            this.toolTipController1.SetTitle(this.chkIsAvailableAsClaim, resources.GetString("chkIsAvailableAsClaim.Title"));
            this.toolTipController1.SetToolTip(this.chkIsAvailableAsClaim, resources.GetString("chkIsAvailableAsClaim.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsAvailableAsClaim, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsAvailableAsClaim.ToolTipIconType"))));
            this.chkIsAvailableAsClaim.UseVisualStyleBackColor = true;
            // 
            // lblIsAvailableAsClaim
            // 
            resources.ApplyResources(this.lblIsAvailableAsClaim, "lblIsAvailableAsClaim");
            this.toolTipController1.SetAllowHtmlText(this.lblIsAvailableAsClaim, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblIsAvailableAsClaim.AllowHtmlText"))));
            this.lblIsAvailableAsClaim.Name = "lblIsAvailableAsClaim";
            this.toolTipController1.SetTitle(this.lblIsAvailableAsClaim, resources.GetString("lblIsAvailableAsClaim.Title"));
            this.toolTipController1.SetToolTip(this.lblIsAvailableAsClaim, resources.GetString("lblIsAvailableAsClaim.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblIsAvailableAsClaim, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblIsAvailableAsClaim.ToolTipIconType"))));
            // 
            // chkNeedToSaveInLog
            // 
            resources.ApplyResources(this.chkNeedToSaveInLog, "chkNeedToSaveInLog");
            this.toolTipController1.SetAllowHtmlText(this.chkNeedToSaveInLog, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkNeedToSaveInLog.AllowHtmlText"))));
            this.chkNeedToSaveInLog.Name = "chkNeedToSaveInLog";
            this.toolTipController1.SetTitle(this.chkNeedToSaveInLog, resources.GetString("chkNeedToSaveInLog.Title"));
            this.toolTipController1.SetToolTip(this.chkNeedToSaveInLog, resources.GetString("chkNeedToSaveInLog.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkNeedToSaveInLog, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkNeedToSaveInLog.ToolTipIconType"))));
            this.chkNeedToSaveInLog.UseVisualStyleBackColor = true;
            // 
            // lblReadOnlyForAPI
            // 
            resources.ApplyResources(this.lblReadOnlyForAPI, "lblReadOnlyForAPI");
            this.toolTipController1.SetAllowHtmlText(this.lblReadOnlyForAPI, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblReadOnlyForAPI.AllowHtmlText"))));
            this.lblReadOnlyForAPI.Name = "lblReadOnlyForAPI";
            this.toolTipController1.SetTitle(this.lblReadOnlyForAPI, resources.GetString("lblReadOnlyForAPI.Title"));
            this.toolTipController1.SetToolTip(this.lblReadOnlyForAPI, resources.GetString("lblReadOnlyForAPI.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblReadOnlyForAPI, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblReadOnlyForAPI.ToolTipIconType"))));
            // 
            // lblNeedToSaveInLog
            // 
            resources.ApplyResources(this.lblNeedToSaveInLog, "lblNeedToSaveInLog");
            this.toolTipController1.SetAllowHtmlText(this.lblNeedToSaveInLog, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblNeedToSaveInLog.AllowHtmlText"))));
            this.lblNeedToSaveInLog.Name = "lblNeedToSaveInLog";
            this.toolTipController1.SetTitle(this.lblNeedToSaveInLog, resources.GetString("lblNeedToSaveInLog.Title"));
            this.toolTipController1.SetToolTip(this.lblNeedToSaveInLog, resources.GetString("lblNeedToSaveInLog.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblNeedToSaveInLog, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblNeedToSaveInLog.ToolTipIconType"))));
            // 
            // lblReadOnlyForUI
            // 
            resources.ApplyResources(this.lblReadOnlyForUI, "lblReadOnlyForUI");
            this.toolTipController1.SetAllowHtmlText(this.lblReadOnlyForUI, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblReadOnlyForUI.AllowHtmlText"))));
            this.lblReadOnlyForUI.Name = "lblReadOnlyForUI";
            this.toolTipController1.SetTitle(this.lblReadOnlyForUI, resources.GetString("lblReadOnlyForUI.Title"));
            this.toolTipController1.SetToolTip(this.lblReadOnlyForUI, resources.GetString("lblReadOnlyForUI.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblReadOnlyForUI, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblReadOnlyForUI.ToolTipIconType"))));
            // 
            // chkIsReadOnlyUI
            // 
            resources.ApplyResources(this.chkIsReadOnlyUI, "chkIsReadOnlyUI");
            this.toolTipController1.SetAllowHtmlText(this.chkIsReadOnlyUI, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsReadOnlyUI.AllowHtmlText"))));
            this.chkIsReadOnlyUI.Name = "chkIsReadOnlyUI";
            this.toolTipController1.SetTitle(this.chkIsReadOnlyUI, resources.GetString("chkIsReadOnlyUI.Title"));
            this.toolTipController1.SetToolTip(this.chkIsReadOnlyUI, resources.GetString("chkIsReadOnlyUI.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsReadOnlyUI, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsReadOnlyUI.ToolTipIconType"))));
            this.chkIsReadOnlyUI.UseVisualStyleBackColor = true;
            // 
            // lblIsMultiProfileAllowed
            // 
            resources.ApplyResources(this.lblIsMultiProfileAllowed, "lblIsMultiProfileAllowed");
            this.toolTipController1.SetAllowHtmlText(this.lblIsMultiProfileAllowed, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblIsMultiProfileAllowed.AllowHtmlText"))));
            this.lblIsMultiProfileAllowed.Name = "lblIsMultiProfileAllowed";
            this.toolTipController1.SetTitle(this.lblIsMultiProfileAllowed, resources.GetString("lblIsMultiProfileAllowed.Title"));
            this.toolTipController1.SetToolTip(this.lblIsMultiProfileAllowed, resources.GetString("lblIsMultiProfileAllowed.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblIsMultiProfileAllowed, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblIsMultiProfileAllowed.ToolTipIconType"))));
            // 
            // chkIsMultiProfileAllowed
            // 
            resources.ApplyResources(this.chkIsMultiProfileAllowed, "chkIsMultiProfileAllowed");
            this.toolTipController1.SetAllowHtmlText(this.chkIsMultiProfileAllowed, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsMultiProfileAllowed.AllowHtmlText"))));
            this.chkIsMultiProfileAllowed.Name = "chkIsMultiProfileAllowed";
            this.toolTipController1.SetTitle(this.chkIsMultiProfileAllowed, resources.GetString("chkIsMultiProfileAllowed.Title"));
            this.toolTipController1.SetToolTip(this.chkIsMultiProfileAllowed, resources.GetString("chkIsMultiProfileAllowed.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsMultiProfileAllowed, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsMultiProfileAllowed.ToolTipIconType"))));
            this.chkIsMultiProfileAllowed.UseVisualStyleBackColor = true;
            // 
            // toolTipController1
            // 
            this.toolTipController1.Rounded = true;
            // 
            // frmAddEditUserProfileAttribute
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpPrimary);
            this.Controls.Add(this.grpOtherInformation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEditUserProfileAttribute";
            this.toolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrimary)).EndInit();
            this.grpPrimary.ResumeLayout(false);
            this.grpPrimary.PerformLayout();
            this.pnlOtherThanDropDown.ResumeLayout(false);
            this.pnlOtherThanDropDown.PerformLayout();
            this.pnlDropDownItem.ResumeLayout(false);
            this.pnlDropDownItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDropDownItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOtherInformation)).EndInit();
            this.grpOtherInformation.ResumeLayout(false);
            this.grpOtherInformation.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
