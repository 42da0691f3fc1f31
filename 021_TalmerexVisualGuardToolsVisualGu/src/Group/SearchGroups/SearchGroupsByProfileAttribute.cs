/*
 * Builds a search criterion for one group profile attribute, choosing the input control from the
 * attribute's data type. Draw places a single control at pnlParent.Controls[0], and
 * SetDefaultValueForSearchControl and SearchGroups both read it back from that slot with the same
 * type switch. SearchGroups passes the control's value to the matching
 * runtime.Groups.FindGroupsByProfileAttributeValue overload. It then records the value in
 * objLastSearchedValue.LstSearchedProfileAttributes, keyed by attribute Id, so the next Draw can
 * restore the same input.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    /// <summary>
    /// Provide features to display control for searching depending on the attribute type
    /// </summary>
    public class SearchGroupsByProfileAttribute : BaseSearchGroupBy
    {

        /// <summary>
        /// Gets or sets the profile attribute.
        /// </summary>
        /// <value>The profile attribute.</value>
        VGGroupProfileAttribute ProfileAttribute { get; set; }

        /// <summary>
        /// The attribute's DataTypeEnum drives every switch in this class, and for list attributes
        /// its ProfileAttributeDefinition supplies the selectable items.
        /// </summary>
        internal SearchGroupsByProfileAttribute(VGGroupProfileAttribute profileAttribute)
        {
            ProfileAttribute = profileAttribute;
        }


        /// <summary>
        /// Draws this instance.
        /// </summary>
        public override void Draw()
        {
            // Call Base class
            base.Draw();

            // Create control depending on attribute type
            switch (ProfileAttribute.DataTypeEnum)
            {
                // Free text input capped at 64 characters, with a tooltip naming the attribute.
                case VGCommonProfileDataType.TextData:

                    TextBox textBox = new TextBox();
                    textBox.MaxLength = 64;
                    ToolTip textToolTip = new ToolTip();
                    textToolTip.InitialDelay = 100;
                    textToolTip.ToolTipTitle = string.Format("{0} : {1}",
                                                                  SearchUserResource.Attribute,
                                                                  ProfileAttribute.DisplayName);
                    textToolTip.SetToolTip(textBox, string.Format(Group.ResourceFiles.GroupResources.SearchByAttribute_StringTooltip,
                                                                        ProfileAttribute.DisplayName));
                    SetBehaviorForSearchControl(textBox);
                    pnlParent.Controls.Add(textBox);
                    break;

                // Decimal, integer and date attributes share one criteria control that offers an
                // equals choice or a from/to range; SearchGroups and the restore step then tell
                // the three types apart.
                case VGCommonProfileDataType.DecimalData:
                case VGCommonProfileDataType.IntegerData:
                case VGCommonProfileDataType.DateTimeData:

                    ucCommonProfileAttributeSearchCriteria objSearchSearchUserByIntegerData = new ucCommonProfileAttributeSearchCriteria(ProfileAttribute);
                    SetBehaviorForSearchControl(objSearchSearchUserByIntegerData);
                    pnlParent.Controls.Add(objSearchSearchUserByIntegerData);
                    break;

                case VGCommonProfileDataType.BooleanData:

                    CheckBox check = new CheckBox();
                    ToolTip booleanToolTip = new ToolTip();
                    booleanToolTip.InitialDelay = 100;
                    booleanToolTip.ToolTipTitle = string.Format("{0} : {1}",
                                                                  SearchUserResource.Attribute,
                                                                  ProfileAttribute.DisplayName);
                    booleanToolTip.SetToolTip(check, string.Format(Group.ResourceFiles.GroupResources.SearchByAttribute_BooleanTooltip,
                                                                        ProfileAttribute.DisplayName));
                    SetBehaviorForSearchControl(check);
                    pnlParent.Controls.Add(check);

                    break;

                // The combo box only allows picking one of the definition's items, so SearchGroups
                // can pass the selected item as the exact list value.
                case VGCommonProfileDataType.ListData:

                    ComboBox cboList = new ComboBox();
                    cboList.DropDownStyle = ComboBoxStyle.DropDownList;              // only select from list.

                    // A direct cast, so a definition of another type throws here; a null
                    // definition leaves the combo empty.
                    VGProfileAttributeDefinitionDropDownList listDef = (VGProfileAttributeDefinitionDropDownList)ProfileAttribute.ProfileAttributeDefinition;
                    if (listDef != null)
                    {
                        foreach (string objItem in listDef.Items)
                        {
                            cboList.Items.Add(objItem);
                        }
                    }

                    SetBehaviorForSearchControl(cboList);
                    pnlParent.Controls.Add(cboList);
                    // For any data type not listed here no control is added, and the restore step
                    // below falls into its default case.
                    break;
            }

            // Must run after the control is in the panel, because every branch of the restore
            // reads pnlParent.Controls[0].
            SetDefaultValueForSearchControl();
        }

        /// <summary>
        /// Sets the default value for search control.
        /// </summary>
        protected override void SetDefaultValueForSearchControl()
        {
            // Restores the control from the entry saved by SaveLastSearchedAttributeValue; when
            // this attribute has no saved entry the control keeps its fresh state.
            ucCommonProfileAttributeSearchCriteria ucSearchCriteria;

            switch (ProfileAttribute.DataTypeEnum)
            {
                case VGCommonProfileDataType.TextData:
                    TextBox txtText = (pnlParent.Controls[0] as TextBox);
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        txtText.Text = Convert.ToString(objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id].Value);
                    }
                    break;
                // The saved value is selected only if it is still one of the combo's items, so an
                // item removed from the definition leaves no selection.
                case VGCommonProfileDataType.ListData:
                    ComboBox combo = (pnlParent.Controls[0] as ComboBox);

                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        string value = Convert.ToString(objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id].Value);
                        if (combo.Items.Contains(value))
                        {
                            combo.SelectedItem = value;
                        }
                    }
                    break;
                case VGCommonProfileDataType.BooleanData:
                    CheckBox chk = pnlParent.Controls[0] as CheckBox;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        chk.Checked = Convert.ToBoolean(objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id].Value);
                    }
                    break;
                // Mirrors how SearchGroups saves: a range search stores FromValue and ToValue with
                // Value null, and an equals search stores Value only. For example, a range search
                // saved as From=1 Jan and To=31 Jan restores both date pickers, while an equals
                // search restores only datetimeFrom.
                case VGCommonProfileDataType.DateTimeData:
                    ucSearchCriteria = pnlParent.Controls[0] as Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ucCommonProfileAttributeSearchCriteria;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        LastSearchedGroupProfileAttribute objGroupProfileAttributeValue = objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id];
                        ucSearchCriteria.SearchCriteriaSelectedItem = objGroupProfileAttributeValue.SearchBy.ToString();
                        if (objGroupProfileAttributeValue.SearchBy == SearchUserResource.SearchByBetween)
                        {
                            ucSearchCriteria.datetimeFrom = Convert.ToDateTime(objGroupProfileAttributeValue.FromValue);
                            ucSearchCriteria.datetimeTo = Convert.ToDateTime(objGroupProfileAttributeValue.ToValue);
                        }
                        else
                        {
                            ucSearchCriteria.datetimeFrom = Convert.ToDateTime(objGroupProfileAttributeValue.Value);
                        }
                    }
                    break;
                // The saved numbers are converted with the current UI culture, so a value stored
                // as text is parsed with that culture's decimal separator.
                case VGCommonProfileDataType.DecimalData:
                    ucSearchCriteria = pnlParent.Controls[0] as Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ucCommonProfileAttributeSearchCriteria;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        LastSearchedGroupProfileAttribute objGroupProfileAttributeValue = objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id];
                        ucSearchCriteria.SearchCriteriaSelectedItem = objGroupProfileAttributeValue.SearchBy.ToString();
                        if (objGroupProfileAttributeValue.SearchBy == SearchUserResource.SearchByBetween)
                        {
                            ucSearchCriteria.numberFrom = Convert.ToDouble(objGroupProfileAttributeValue.FromValue, System.Globalization.CultureInfo.CurrentUICulture);
                            ucSearchCriteria.numberTo = Convert.ToDouble(objGroupProfileAttributeValue.ToValue, System.Globalization.CultureInfo.CurrentUICulture);
                        }
                        else
                        {
                            ucSearchCriteria.numberFrom = Convert.ToDouble(objGroupProfileAttributeValue.Value, System.Globalization.CultureInfo.CurrentUICulture);
                        }
                    }
                    break;

                // Same restore as the decimal case, but the saved values become Int32, so a stored
                // range of 5 to 10 sets numberFrom 5 and numberTo 10.
                case VGCommonProfileDataType.IntegerData:
                    ucSearchCriteria = pnlParent.Controls[0] as Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ucCommonProfileAttributeSearchCriteria;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        LastSearchedGroupProfileAttribute objGroupProfileAttributeValue = objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id];
                        ucSearchCriteria.SearchCriteriaSelectedItem = objGroupProfileAttributeValue.SearchBy.ToString();
                        if (objGroupProfileAttributeValue.SearchBy == SearchUserResource.SearchByBetween)
                        {
                            ucSearchCriteria.numberFrom = Convert.ToInt32(objGroupProfileAttributeValue.FromValue);
                            ucSearchCriteria.numberTo = Convert.ToInt32(objGroupProfileAttributeValue.ToValue);
                        }
                        else
                        {
                            ucSearchCriteria.numberFrom = Convert.ToInt32(objGroupProfileAttributeValue.Value);
                        }
                    }
                    break;

                // Reached for data types Draw has no control for; it shows a message instead of
                // restoring anything.
                default:
                    MessageBox.Show("Implementation is not yet supported for this datatype");
                    break;
            }
        }

        /// <summary>
        /// The range criteria control gets a wide 700 by 25 size to fit its mode selector and two
        /// inputs; every other control gets 250 by 21.
        /// </summary>
        internal override void SetBehaviorForSearchControl(Control control)
        {
            if (control is ucCommonProfileAttributeSearchCriteria)
            {
                control.Size = new Size(700, 25);
            }
            else
            {
                control.Size = new Size(250, 21);
            }

        }

        /// <summary>
        /// Searches the groups.
        /// </summary>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="PageIndex">Index of the page.</param>
        /// <param name="TotalRecords">The total records.</param>
        /// <returns></returns>
        public override List<VGGroup> SearchGroups(int PageSize, int PageIndex, VGSortOrderType sortOrder, VGGroupSortByColumnType sortBy, out int TotalRecords)
        {
            TotalRecords = 0;
            List<VGGroup> searchResult = new List<VGGroup>();

            switch (ProfileAttribute.DataTypeEnum)
            {
                case VGCommonProfileDataType.TextData:
                    TextBox txtText = (pnlParent.Controls[0] as TextBox);
                    if (txtText != null)
                    {
                        // The text is trimmed first, so an empty or blank box still runs a search
                        // with an empty string.
                        searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                            ProfileAttribute,
                            txtText.Text.Trim(),
                            PageIndex,
                            PageSize,
                            sortOrder,
                            sortBy,
                            out TotalRecords);

                        // Text, boolean and list searches save an empty SearchBy, so restoring
                        // them ignores the mode and only uses Value.
                        SaveLastSearchedAttributeValue(ProfileAttribute, txtText.Text.Trim(), null, null, "");
                    }
                    break;
                case VGCommonProfileDataType.BooleanData:
                    CheckBox chk = pnlParent.Controls[0] as CheckBox;
                    if (chk != null)
                    {
                        // An unchecked box searches for false rather than skipping the attribute.
                        searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                          ProfileAttribute,
                          chk.Checked,
                          PageIndex,
                          PageSize,
                          sortOrder,
                          sortBy,
                          out TotalRecords);

                        SaveLastSearchedAttributeValue(ProfileAttribute, chk.Checked, null, null, "");
                    }
                    break;
                case VGCommonProfileDataType.ListData:
                    ComboBox combo = (pnlParent.Controls[0] as ComboBox);
                    if (combo != null && combo.SelectedItem != null)
                    {
                        string selectedValue = Convert.ToString(combo.SelectedItem);
                        searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                            ProfileAttribute,
                            selectedValue,
                            PageIndex,
                            PageSize,
                            sortOrder,
                            sortBy,
                            out TotalRecords);
                        SaveLastSearchedAttributeValue(ProfileAttribute, selectedValue, null, null, "");
                    }
                    break;
                case VGCommonProfileDataType.DateTimeData:
                    ucCommonProfileAttributeSearchCriteria ucSearchCtl1 = pnlParent.Controls[0] as ucCommonProfileAttributeSearchCriteria;
                    // ValidateInputControls gates the search, so nothing is queried or saved until
                    // the criteria control accepts its inputs.
                    if (ucSearchCtl1 != null && ucSearchCtl1.ValidateInputControls())
                    {
                        // Only the equals choice uses the single-value overload; any other
                        // selection is treated as a range from datetimeFrom to datetimeTo.
                        if (Convert.ToString(ucSearchCtl1.SearchCriteriaSelectedItem) == SearchUserResource.SearchByEquals)
                        {
                            searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                                ProfileAttribute,
                                ucSearchCtl1.datetimeFrom,
                                PageIndex,
                                PageSize,
                                sortOrder,
                                sortBy,
                                out TotalRecords);
                            SaveLastSearchedAttributeValue(ProfileAttribute, ucSearchCtl1.datetimeFrom, null, null, SearchUserResource.SearchByEquals);
                        }
                        else
                        {
                            searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                                ProfileAttribute,
                                ucSearchCtl1.datetimeFrom,
                                ucSearchCtl1.datetimeTo,
                                PageIndex,
                                PageSize,
                                sortOrder,
                                sortBy,
                                out TotalRecords);
                            // The range is saved with Value null and SearchBy set to the between
                            // text, which is exactly what the restore step tests for.
                            SaveLastSearchedAttributeValue(ProfileAttribute, null, ucSearchCtl1.datetimeFrom, ucSearchCtl1.datetimeTo, SearchUserResource.SearchByBetween);
                        }
                    }
                    break;
                case VGCommonProfileDataType.DecimalData:
                    ucCommonProfileAttributeSearchCriteria ucSearchCtl2 = pnlParent.Controls[0] as ucCommonProfileAttributeSearchCriteria;
                    if (ucSearchCtl2 != null && ucSearchCtl2.ValidateInputControls())
                    {
                        if (Convert.ToString(ucSearchCtl2.SearchCriteriaSelectedItem) == SearchUserResource.SearchByEquals)
                        {
                            // The query receives numberFrom as a double, while the saved entry
                            // keeps the control's raw value and is converted again on restore.
                            searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                                ProfileAttribute,
                                Convert.ToDouble(ucSearchCtl2.numberFrom),
                                PageIndex,
                                PageSize,
                                sortOrder,
                                sortBy,
                                out TotalRecords);
                            SaveLastSearchedAttributeValue(ProfileAttribute, ucSearchCtl2.numberFrom, null, null, SearchUserResource.SearchByEquals);
                        }
                        else
                        {
                            // A range such as 1.5 to 4 goes to the two-value overload as doubles
                            // and is saved as FromValue 1.5 and ToValue 4.
                            searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                                ProfileAttribute,
                                Convert.ToDouble(ucSearchCtl2.numberFrom),
                                Convert.ToDouble(ucSearchCtl2.numberTo),
                                PageIndex,
                                PageSize,
                                sortOrder,
                                sortBy,
                                out TotalRecords);
                            SaveLastSearchedAttributeValue(ProfileAttribute, null, ucSearchCtl2.numberFrom, ucSearchCtl2.numberTo, SearchUserResource.SearchByBetween);
                        }
                    }
                    break;
                case VGCommonProfileDataType.IntegerData:
                    ucCommonProfileAttributeSearchCriteria ucSearchCtl3 = pnlParent.Controls[0] as ucCommonProfileAttributeSearchCriteria;
                    if (ucSearchCtl3 != null && ucSearchCtl3.ValidateInputControls())
                    {
                        if (Convert.ToString(ucSearchCtl3.SearchCriteriaSelectedItem) == SearchUserResource.SearchByEquals)
                        {
                            // Integer searches convert the control's numbers with Convert.ToInt32,
                            // so the integer overloads of the runtime search are used.
                            searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                                ProfileAttribute,
                                Convert.ToInt32(ucSearchCtl3.numberFrom),
                                PageIndex,
                                PageSize,
                                sortOrder,
                                sortBy,
                                out TotalRecords);
                            SaveLastSearchedAttributeValue(ProfileAttribute, ucSearchCtl3.numberFrom, null, null, SearchUserResource.SearchByEquals);
                        }
                        else
                        {
                            // Both range bounds go through Convert.ToInt32; a range of 5 to 10
                            // calls the two-value overload with 5 and 10.
                            searchResult = runtime.Groups.FindGroupsByProfileAttributeValue(
                                ProfileAttribute,
                                Convert.ToInt32(ucSearchCtl3.numberFrom),
                                Convert.ToInt32(ucSearchCtl3.numberTo),
                                PageIndex,
                                PageSize,
                                sortOrder,
                                sortBy,
                                out TotalRecords);
                            SaveLastSearchedAttributeValue(ProfileAttribute, null, ucSearchCtl3.numberFrom, ucSearchCtl3.numberTo, SearchUserResource.SearchByBetween);
                        }
                    }
                    break;
            }

            return searchResult;
        }

        /// <summary>
        /// An existing entry is updated in place and every field is overwritten, so switching from
        /// a range to an equals search clears FromValue and ToValue. Callers always pass
        /// ProfileAttribute, so the lookup key attribute.Id and the insert key ProfileAttribute.Id
        /// are the same.
        /// </summary>
        private void SaveLastSearchedAttributeValue(VGCommonProfileAttribute attribute, object value, object valueFrom, object valueTo, string searchBy)
        {
            if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(attribute.Id))
            {
                // Update
                LastSearchedGroupProfileAttribute savedSearchedValue = objLastSearchedValue.LstSearchedProfileAttributes[attribute.Id];
                savedSearchedValue.DataType = attribute.DataTypeEnum;
                savedSearchedValue.FromValue = valueFrom;
                savedSearchedValue.SearchBy = searchBy;
                savedSearchedValue.ToValue = valueTo;
                savedSearchedValue.Value = value;
            }
            else
            {
                LastSearchedGroupProfileAttribute objLastSearchedProfileAttributeValue = new LastSearchedGroupProfileAttribute();
                objLastSearchedProfileAttributeValue.AttributeId = ProfileAttribute.Id;
                objLastSearchedProfileAttributeValue.DataType = attribute.DataTypeEnum;
                objLastSearchedProfileAttributeValue.FromValue = valueFrom;
                objLastSearchedProfileAttributeValue.SearchBy = searchBy;
                objLastSearchedProfileAttributeValue.ToValue = valueTo;
                objLastSearchedProfileAttributeValue.Value = value;
                objLastSearchedValue.LstSearchedProfileAttributes.Add(ProfileAttribute.Id, objLastSearchedProfileAttributeValue);
            }
        }
    }
}
