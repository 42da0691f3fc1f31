/*
 * A search criterion that finds users by the value of one profile attribute, with both the input
 * control and the membership query chosen by the attribute's data type. Draw puts one control for
 * that type into the parent panel and refills it from the last search. Search later reads the same
 * control back as pnlParent.Controls[0], runs the matching query and records what was searched.
 * Saved entries live in the shared last-search values, keyed by attribute id, so each attribute
 * keeps its own last input across redraws. Draw must therefore run before Search or before any
 * refill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.UserProfile;
using System.Globalization;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    class SearchByProfileAttribute : BaseSearchCriteria
    {
        /// <summary>
        /// The attribute being searched on. Its DataType drives every switch below, and its Id is
        /// the key of the saved last search.
        /// </summary>
        private VGProfileAttribute ProfileAttribute { get; set; }

        internal SearchByProfileAttribute(VGProfileAttribute profileAttribute)
        {
            ProfileAttribute = profileAttribute;
        }
        /// <summary>
        /// searches the membership engine for the criteria specified and returns the result, 
        /// when the Page index, Page Size etc. is passed. returns the total number of records in outparameter
        /// </summary>
        /// <param name="PageSize">total number of users to search</param>
        /// <param name="PageIndex">starting page index</param>
        /// <param name="SortBy">Sorts the search by user details column</param>
        /// <param name="SortOrder">sorting order of the result</param>
        /// <param name="TotalRecords">out parameter returns the total number of users for the search criteria</param>
        /// <returns>result</returns>
        public override List<VGMembershipUser> Search(int PageSize, int PageIndex, VGPrincipalSortByColumnType SortBy, VGSortOrderType SortOrder, out int TotalRecords)
        {
            // Both results start empty. An unhandled data type, a control of the wrong kind,
            // failed validation or an empty drop-down selection leaves them as they are, so the
            // caller gets an empty collection and a total of zero.
            TotalRecords = 0;
            VGMembershipUserCollection users = new VGMembershipUserCollection();
            try
            {
                // Each case casts Controls[0] to the control type that Draw creates for this data
                // type. A mismatch gives null, and that case then does nothing.
                switch (ProfileAttribute.DataType)
                {
                    case VGProfileDataType.String:
                        {
                            ucStringSearchOptions UCsearchby = pnlParent.Controls[0] as ucStringSearchOptions;
                            if (UCsearchby != null)
                            {
                                String Text = UCsearchby.SelectedText;

                                String selectItem = UCsearchby.SearchCriteriaSelectedItem.ToString();

                                // The chosen match mode is turned into % wildcards around the
                                // text. With the text abc, Contains gives %abc%, StartsWith gives
                                // abc% and EndsWith gives %abc. Any other mode sends the text as
                                // typed.
                                if (selectItem == SearchUserResource.Contains)
                                    Text = String.Format("%{0}%", Text);
                                else if (selectItem == SearchUserResource.StartsWith)
                                    Text = String.Format("{0}%", Text);
                                else if (selectItem == SearchUserResource.EndsWith)
                                    Text = String.Format("%{0}", Text);

                                // Trim runs after the wildcards are added, so spaces inside them
                                // are kept. For example, " ab " with Contains is sent as "% ab %".
                                users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute, Text.Trim(), PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);

                                // The typed text is saved without wildcards so the control can be
                                // refilled as the user entered it. The match mode goes into the
                                // shared StringSearchCriteriaItem and is not stored per attribute.
                                SaveLastSearchedAttributeValue(ProfileAttribute, UCsearchby.SelectedText, null, null, "");
                                objLastSearchedValue.StringSearchCriteriaItem = selectItem;
                            }
                            break;
                        }

                    case VGProfileDataType.Bool:
                        {
                            CheckBox chkbox = pnlParent.Controls[0] as CheckBox;
                            if (chkbox != null)
                            {
                                // An unchecked box searches for users whose attribute is false.
                                // There is no "any value" option.
                                users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute, chkbox.Checked, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                                SaveLastSearchedAttributeValue(ProfileAttribute, chkbox.Checked, null, null, "");
                            }
                            break;
                        }

                    case VGProfileDataType.DateTime:
                        {
                            ucProfileAttributeSearchCriteria control = pnlParent.Controls[0] as ucProfileAttributeSearchCriteria;

                            // When ValidateInputControls fails, no query is run and nothing is
                            // saved, so the result stays empty.
                            if (control != null && control.ValidateInputControls())
                            {
                                // Equals searches for a single date, which is saved as Value. Any
                                // other selection is treated as a range and saved as From and To,
                                // with SearchBy set to the between text so the refill code takes
                                // the matching branch.
                                if (Convert.ToString(control.SearchCriteriaSelectedItem) == SearchUserResource.SearchByEquals)
                                {
                                    users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute, control.datetimeFrom, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                                    SaveLastSearchedAttributeValue(ProfileAttribute, control.datetimeFrom, null, null, SearchUserResource.SearchByEquals);
                                }
                                else
                                {
                                    // The range overload takes the attribute's id rather than the
                                    // attribute object.
                                    users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute.Id, control.datetimeFrom, control.datetimeTo, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                                    SaveLastSearchedAttributeValue(ProfileAttribute, null, control.datetimeFrom, control.datetimeTo, SearchUserResource.SearchByBetween);
                                }
                            }
                            break;
                        }

                    case VGProfileDataType.Decimal:
                        {
                            ucProfileAttributeSearchCriteria control = pnlParent.Controls[0] as ucProfileAttributeSearchCriteria;

                            if (control != null && control.ValidateInputControls())
                            {
                                if (Convert.ToString(control.SearchCriteriaSelectedItem) == SearchUserResource.SearchByEquals)
                                {
                                    // The value is converted to double for the query, but the
                                    // unconverted control value is what gets saved.
                                    users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute, Convert.ToDouble(control.numberFrom), PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                                    SaveLastSearchedAttributeValue(ProfileAttribute, control.numberFrom, null, null, SearchUserResource.SearchByEquals);
                                }
                                else
                                {
                                    users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute.Id, Convert.ToDouble(control.numberFrom), Convert.ToDouble(control.numberTo), PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                                    SaveLastSearchedAttributeValue(ProfileAttribute, null, control.numberFrom, control.numberTo, SearchUserResource.SearchByBetween);
                                }
                            }
                            break;
                        }

                    case VGProfileDataType.Int:
                        {
                            ucProfileAttributeSearchCriteria control = pnlParent.Controls[0] as ucProfileAttributeSearchCriteria;

                            if (control != null && control.ValidateInputControls())
                            {
                                if (Convert.ToString(control.SearchCriteriaSelectedItem) == SearchUserResource.SearchByEquals)
                                {
                                    // The conversions run inside the try. If one of them throws,
                                    // the query is never reached and the empty result is returned.
                                    users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute, Convert.ToInt32(control.numberFrom), PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                                    SaveLastSearchedAttributeValue(ProfileAttribute, control.numberFrom, null, null, SearchUserResource.SearchByEquals);
                                }
                                else
                                {
                                    users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute.Id, Convert.ToInt32(control.numberFrom), Convert.ToInt32(control.numberTo), PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                                    SaveLastSearchedAttributeValue(ProfileAttribute, null, control.numberFrom, control.numberTo, SearchUserResource.SearchByBetween);
                                }
                            }
                            break;
                        }

                    case VGProfileDataType.DropDownList:
                        ComboBox cbobox = pnlParent.Controls[0] as ComboBox;
                        if (cbobox != null)
                        {
                            // Convert.ToString turns a missing selection into an empty string, and
                            // the check below rejects it.
                            String valueToSearch = Convert.ToString(cbobox.SelectedItem);
                            if (!String.IsNullOrEmpty(valueToSearch) && cbobox.Items.Contains(valueToSearch))
                            {
                                users = runtime.Membership.FindUsersByProfileAttributeValue(ProfileAttribute, valueToSearch, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                                SaveLastSearchedAttributeValue(ProfileAttribute, valueToSearch, null, null, "");
                            }
                        }
                        break;
                }
            }
            catch (System.Exception)
            { 
                /*sometimes this criteria contains invalid datatype that will throw runtime exception.
                 * we must catch the exception, because the lastsearch results are saved and it will be useful for the 
                 * user to modify the search criteria to correct.*/
            }
            
            // users holds the query result, or the initial empty collection if no query ran or a
            // step failed before one could assign it.
            return users;
        }

        /// <summary>
        /// Saves one attribute's last search in the shared dictionary. It updates the existing
        /// entry in place when the attribute id is already a key, and adds a new entry otherwise.
        /// Exact searches pass a value with null bounds, and range searches pass a null value with
        /// both bounds, so an overwrite also clears the fields of the other form.
        /// </summary>
        private void SaveLastSearchedAttributeValue(VGProfileAttribute attribute, object value, object valueFrom, object valueTo, String searchBy)
        {
            if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(attribute.Id))
            {
                LastSearchedProfileAttributeInformation infoObject = objLastSearchedValue.LstSearchedProfileAttributes[attribute.Id];
                infoObject.DataType = attribute.DataType;
                infoObject.FromValue = valueFrom;
                infoObject.SearchBy = searchBy;
                infoObject.ToValue = valueTo;
                infoObject.Value = value;                
            }
            else
            {
                LastSearchedProfileAttributeInformation objInformation = new LastSearchedProfileAttributeInformation();
                // The new entry's id and key come from this criterion's ProfileAttribute, while
                // the lookup above uses the attribute argument. Every call in this class passes
                // ProfileAttribute, so the two agree.
                objInformation.AttributeId = ProfileAttribute.Id;
                objInformation.DataType = attribute.DataType;
                objInformation.FromValue = valueFrom;
                objInformation.SearchBy = searchBy;
                objInformation.ToValue = valueTo;
                objInformation.Value = value;                
                objLastSearchedValue.LstSearchedProfileAttributes.Add(ProfileAttribute.Id, objInformation);
            }
        }

        /// <summary>
        /// Builds the single input control for the attribute's data type, sizes it, adds it to the
        /// panel, and then fills it from the saved search.
        /// </summary>
        public override void Draw()
        {
            base.Draw();

            switch (ProfileAttribute.DataType)
            {
                case VGProfileDataType.String:
                    {
                        ucStringSearchOptions stringpanel = new ucStringSearchOptions();
                        SetBehaviorForSearchControl(stringpanel);
                        pnlParent.Controls.Add(stringpanel);
                        SetDefaultValueForSearchControl();
                        break;
                    }

                case VGProfileDataType.Bool:
                    {
                        CheckBox chkbox = new CheckBox();
                        ToolTip toolTip = new ToolTip();
                        // The tooltip appears 100 milliseconds after the pointer rests on the
                        // checkbox.
                        toolTip.InitialDelay = 100;
                        toolTip.ToolTipTitle = String.Format("({0} : {1}", SearchUserResource.Attribute, ProfileAttribute.DisplayName);
                        toolTip.SetToolTip(chkbox, String.Format(SearchUserResource.SearchByAttribute_BooleanTooltip, ProfileAttribute.DisplayName));
                        SetBehaviorForSearchControl(chkbox);
                        pnlParent.Controls.Add(chkbox);
                        break;
                    }

                case VGProfileDataType.DateTime:
                case VGProfileDataType.Decimal:
                case VGProfileDataType.Int:
                    {
                        // DateTime, Decimal and Int share one control, which is given the
                        // attribute itself. Search and the refill code read its
                        // SearchCriteriaSelectedItem together with its datetime or number fields.
                        ucProfileAttributeSearchCriteria ucCriteria = new ucProfileAttributeSearchCriteria(ProfileAttribute);
                        SetBehaviorForSearchControl(ucCriteria);
                        pnlParent.Controls.Add(ucCriteria);
                        break;
                    }
                case VGProfileDataType.DropDownList:
                    {
                        ComboBox cbobox = new ComboBox();
                        // The DropDownList style allows only the listed items, so the selection is
                        // either one of the attribute's values or none.
                        cbobox.DropDownStyle = ComboBoxStyle.DropDownList;

                        // Items are listed in the same order as the attribute's DropDownItems.
                        ProfileAttribute.DropDownItems.ForEach(x =>
                        {
                            cbobox.Items.Add(x);
                        }
                        );


                        ToolTip toolTip = new ToolTip();
                        toolTip.InitialDelay = 100;
                        toolTip.ToolTipTitle = String.Format("({0} : {1}", SearchUserResource.Attribute, ProfileAttribute.DisplayName);
                        toolTip.SetToolTip(cbobox, String.Format(SearchUserResource.SearchByAttribute_DropDownTooltip, ProfileAttribute.DisplayName));
                        SetBehaviorForSearchControl(cbobox);
                        pnlParent.Controls.Add(cbobox);
                        break;
                    }
            }

            // The refill has to come after the control is added, because
            // SetDefaultValueForSearchControl looks for it at Controls[0].
            SetDefaultValueForSearchControl();
        }

        /// <summary>
        /// Restores the control from this attribute's saved entry, if there is one. Without an
        /// entry the control keeps its defaults. For the range types, the Equals or between choice
        /// is restored first, then either the single value or both bounds, mirroring how Search
        /// saved them.
        /// </summary>
        protected override void SetDefaultValueForSearchControl()
        {
            switch (ProfileAttribute.DataType)
            {
                case VGProfileDataType.String:
                    ucStringSearchOptions UCstrOption = pnlParent.Controls[0] as ucStringSearchOptions;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        UCstrOption.SelectedText = Convert.ToString(objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id].Value);
                        // The match mode comes from the shared field, so it reflects the last
                        // string search of any kind, such as the first-name search or another
                        // attribute, and not necessarily this attribute's own search.
                        UCstrOption.SearchCriteriaSelectedItem = objLastSearchedValue.StringSearchCriteriaItem;
                    }
                    break;

                case VGProfileDataType.Bool:
                    CheckBox chkbox = pnlParent.Controls[0] as CheckBox;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))                    
                    {
                        // Convert.ToBoolean returns a saved bool unchanged, and an entry with a
                        // null value gives false.
                        chkbox.Checked = Convert.ToBoolean(objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id].Value);
                    }
                    break;

                case VGProfileDataType.DateTime:
                    ucProfileAttributeSearchCriteria dateCriteria = pnlParent.Controls[0] as ucProfileAttributeSearchCriteria;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))                    
                    {
                        LastSearchedProfileAttributeInformation info = objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id];
                        dateCriteria.SearchCriteriaSelectedItem = info.SearchBy;
                        // Only the between text selects the bounds. An entry saved with the Equals
                        // text, or with any other text, reads Value instead.
                        if (info.SearchBy == SearchUserResource.SearchByBetween)
                        {
                            dateCriteria.datetimeFrom = Convert.ToDateTime(info.FromValue);
                            dateCriteria.datetimeTo = Convert.ToDateTime(info.ToValue);
                        }
                        else
                        {
                            dateCriteria.datetimeFrom = Convert.ToDateTime(info.Value);
                        }
                    }
                    break;

                case VGProfileDataType.Decimal:
                    ucProfileAttributeSearchCriteria decimalCriteria = pnlParent.Controls[0] as ucProfileAttributeSearchCriteria;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        LastSearchedProfileAttributeInformation info = objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id];
                        decimalCriteria.SearchCriteriaSelectedItem = info.SearchBy;
                        if (info.SearchBy == SearchUserResource.SearchByBetween)
                        {
                            // The From and To values are read only in the between branch, which is
                            // the only case where Search saves them non-null.
                            decimalCriteria.numberFrom = Convert.ToDouble(info.FromValue, CultureInfo.CurrentUICulture);
                            decimalCriteria.numberTo = Convert.ToDouble(info.ToValue, CultureInfo.CurrentUICulture);
                        }
                        else
                        {
                            decimalCriteria.numberFrom = Convert.ToDouble(info.Value, CultureInfo.CurrentUICulture);
                        }
                    }
                    break;

                case VGProfileDataType.Int:
                    ucProfileAttributeSearchCriteria intCriteria = pnlParent.Controls[0] as ucProfileAttributeSearchCriteria;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))
                    {
                        LastSearchedProfileAttributeInformation info = objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id];
                        intCriteria.SearchCriteriaSelectedItem = info.SearchBy;
                        if (info.SearchBy == SearchUserResource.SearchByBetween)
                        {
                            intCriteria.numberFrom = Convert.ToInt32(info.FromValue);
                            intCriteria.numberTo = Convert.ToInt32(info.ToValue);
                        }
                        else
                        {
                            // An equals entry stores its number in Value, because Search passed
                            // null for both bounds.
                            intCriteria.numberFrom = Convert.ToInt32(info.Value);
                        }
                    }
                    break;

                case VGProfileDataType.DropDownList:
                    ComboBox cbobox = pnlParent.Controls[0] as ComboBox;
                    if (objLastSearchedValue.LstSearchedProfileAttributes.ContainsKey(ProfileAttribute.Id))                    
                    {
                        String strItem = Convert.ToString(objLastSearchedValue.LstSearchedProfileAttributes[ProfileAttribute.Id].Value);
                        // A saved value that is no longer in the list is ignored, and the box
                        // stays unselected.
                        if (cbobox.Items.Contains(strItem))
                        {
                            cbobox.SelectedItem = strItem;
                        }
                    }
                    break;

                default:
                    // Any other data type shows a message instead of refilling. Draw adds no
                    // control for such a type, and Search returns the empty result.
                    MessageBox.Show("Implementation is not yet supported for this datatype");
                    break;
            }
        }

        /// <summary>
        /// Sizes the control by its kind: the range control is widest at 700 by 25, the string
        /// options control is 350 by 21 as in the first-name search, and a checkbox or combo box is
        /// 250 by 21.
        /// </summary>
        internal override void SetBehaviorForSearchControl(Control control)
        {
            if (control is ucProfileAttributeSearchCriteria)
                control.Size = new System.Drawing.Size(700, 25);
            else if (control is ucStringSearchOptions)
                control.Size = new System.Drawing.Size(350, 21);
            else
                control.Size = new System.Drawing.Size(250, 21);
        }

    }
}
