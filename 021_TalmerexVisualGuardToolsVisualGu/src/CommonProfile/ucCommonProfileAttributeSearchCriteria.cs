/*
 * Builds a one-row search filter for a single common profile attribute: a combo box chooses Equals
 * or Between, and the attribute's data type decides which inputs appear. The constructor fills the
 * combo box and selects Equals, which runs the selection handler to hide every input, reset the
 * values and show either one text box or date picker for Equals, or a pair joined by the And label
 * for Between. Callers run ValidateInputControls before reading the typed properties; it shows an
 * error box and returns false at the first bad entry.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using CommonProfileAttribute = Talmerex.VisualGuard.Security.CommonProfileAttribute;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    /// <summary>
    /// Represents a control providing search critera for a particular profile attribute
    /// </summary>
    public partial class ucCommonProfileAttributeSearchCriteria : UserControl
    {
        #region Private members
        /// <summary>
        /// Attribute whose DataTypeEnum picks the visible inputs and the validation rules; it is
        /// assigned in the constructor before the selection handler can first run.
        /// </summary>
        private VGCommonProfileAttribute ProfileAttribute = null;
        #endregion Private members

        #region properties
        /// <summary>
        /// Gets or sets the datetimd of the System control labeled as lblFrom
        /// </summary>
        /// <value>
        /// A <see cref="System.DateTime"/> object, representing the datetimeFrom value.
        /// </value>
        public DateTime datetimeFrom
        {
            // A picker cannot hold DateTime.MinValue, so its MinDate is used as the "no date"
            // marker and is reported back as DateTime.MinValue.
            get
            {
                if (dtFrom.Value == dtFrom.MinDate)
                    return DateTime.MinValue;

                // Any other value, including the time of day, is returned as shown in the picker.
                return dtFrom.Value;
            }
            // Assigning DateTime.MinValue directly would fall below the picker's MinDate, which
            // the picker rejects, so it is swapped for MinDate.
            set
            {
                if (value == DateTime.MinValue)
                    dtFrom.Value = dtFrom.MinDate;
                else
                    dtFrom.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the datetimd of the System control labeled as lblTo
        /// </summary>
        /// <value>
        /// A <see cref="System.DateTime"/> object, representing the datetimeTo value.
        /// </value>
        public DateTime datetimeTo
        {
            // Same MinDate-to-MinValue mapping as datetimeFrom, applied to the To picker.
            get
            {
                if (dtTo.Value == dtTo.MinDate)
                    return DateTime.MinValue;

                return dtTo.Value;
            }
            // DateTime.MinValue is stored as a MinDate so the picker accepts it; other values are
            // stored as given.
            set
            {
                if (value == DateTime.MinValue)
                    dtTo.Value = dtFrom.MinDate;
                else
                    dtTo.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of the System control labeled as lblFrom
        /// </summary>
        /// <value>
        /// A <see cref="System.Double"/> object, representing the numberFrom value.        
        /// </value>
        /// <exception cref="System.FormatException">
        /// The System control set by this property cannot hold a double value as set.
        /// 
        /// </exception>
        public double numberFrom
        {
            // Parses the text box on every read with the current UI culture, so empty or
            // non-numeric text throws FormatException; read it only after ValidateInputControls
            // succeeds.
            get
            {
                return Convert.ToDouble(txtFrom.Text, System.Globalization.CultureInfo.CurrentUICulture);
            }
            set
            {
                // Writes the number back in current UI culture format, so setting 0 shows "0" and
                // a parsed value replaces whatever spacing the user typed.
                txtFrom.Text = value.ToString(System.Globalization.CultureInfo.CurrentUICulture);            
            }
        }

        /// <summary>
        /// Gets or sets the number of the System control labeled as lblTo
        /// </summary>
        /// <value>
        /// A <see cref="System.Double"/> object, representing the numberTo value.       
        /// </value>
        public double numberTo
        {
            get
            {
                // Same culture-based parse as numberFrom, against the To text box; it throws on
                // empty or non-numeric text.
                return Convert.ToDouble(txtTo.Text, System.Globalization.CultureInfo.CurrentUICulture);
            }
            set
            {
                txtTo.Text = value.ToString(System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        /// <summary>
        /// Gets or sets the currently selected search criteria
        /// </summary>
        /// <value>
        /// A <see cref="System.Object"/> instance representing the currently selected search criteria.
        /// </value>
        public object SearchCriteriaSelectedItem
        {
            get
            {
                // Holds one of the two resource strings added by FillSearchCriteria, or null when
                // nothing is selected.
                return cboCriteria.SelectedItem;
            }
            set
            {
                // Setting a different item raises SelectedIndexChanged, so the visible inputs and
                // reset values follow the new choice.
                cboCriteria.SelectedItem = value;
            }
        }
        #endregion properties

        #region constructor
        /// <summary>
        /// Initializes a new instance of ucCommonProfileAttributeSearchCriteria
        /// </summary>
        /// <param name="profileAttribute">A <see cref="Talmerex.VisualGuard.Security.Membership.VGCommonProfileAttribute"/> for which the search panel is to be created</param>
        /// <remarks>The constructor calls FillSearchCriteria to fill the ComboBox for the search critera types</remarks>
        public ucCommonProfileAttributeSearchCriteria(VGCommonProfileAttribute profileAttribute)
        {
            // Designer controls must exist before any of the following lines touch them.
            this.InitializeComponent();            
            // Replaces the designer's fixed format string with the shared console format so both
            // pickers display dates the same way.
            this.dtFrom.CustomFormat = CommonUIHelperFunctions.DateTimeFormat;
            this.dtTo.CustomFormat = CommonUIHelperFunctions.DateTimeFormat;
            // Start values only; the selection handler triggered at the end of the constructor
            // overwrites them with yesterday and today.
            this.dtFrom.Value = DateTime.Now;
            this.dtTo.Value = DateTime.Now;

            // Must be set before the handler is attached and fired, because the handler switches
            // on this attribute's data type.
            ProfileAttribute = profileAttribute;
            // Items must be in the list before they can be selected below.
            FillSearchCriteria();            
            // The handler is attached before the initial selection so that selecting Equals runs
            // it once and sets the starting visibility.
            this.cboCriteria.SelectedIndexChanged += new EventHandler(cboCriteria_SelectedIndexChanged);
            // Equals is the default mode; a data type with no matching case in the handler leaves
            // all inputs hidden.
            this.cboCriteria.SelectedItem = SearchUserResource.SearchByEquals;
        }
        #endregion constructor

        #region private method
        /// <summary>
        /// The item order is fixed: index 0 is Equals, index 1 is Between.
        /// </summary>
        private void FillSearchCriteria()
        {
            // Clearing first keeps a repeat call from listing each choice twice.
            cboCriteria.Items.Clear();
            cboCriteria.Items.Add(SearchUserResource.SearchByEquals);
            cboCriteria.Items.Add(SearchUserResource.SearchByBetween);
        }

        /// <summary>
        /// Each switch of mode starts from a clean state: all inputs hidden and all values reset,
        /// then only the inputs for the chosen mode and data type are shown.
        /// </summary>
        private void cboCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {                        
            lblAnd.Visible = false;
            dtTo.Visible = false;
            txtTo.Visible = false;
            dtFrom.Visible = false;
            txtFrom.Visible = false;
            // Resets the text boxes to "0" so stale numbers from the other mode do not carry over.
            numberTo = 0;
            numberFrom = 0;
            // Defaults span one day at midnight; on the 10th, From becomes the 9th 00:00 and To
            // the 10th 00:00, a range that already passes the From-before-To check.
            datetimeFrom = DateTime.Now.Date.AddDays(-1);
            datetimeTo = DateTime.Now.Date;

            // The choice is told apart by comparing display text with the resource string, so the
            // item text and SearchByBetween must stay identical.
            if (cboCriteria.SelectedItem.ToString() == SearchUserResource.SearchByBetween)
            {
                switch(ProfileAttribute.DataTypeEnum)
                {
                    // Decimal and Int share the numeric text-box inputs.
                    case CommonProfileAttribute.VGCommonProfileDataType.Decimal:                        
                    case CommonProfileAttribute.VGCommonProfileDataType.Int:
                        this.lblAnd.Visible = true;
                        this.txtTo.Visible = true;
                        this.txtFrom.Visible = true;
                        break;                        
                    
                    // DateTime uses the two pickers instead of the text boxes; any other data type
                    // shows no inputs at all.
                    case CommonProfileAttribute.VGCommonProfileDataType.DateTime:
                        this.dtTo.Visible = true;
                        this.lblAnd.Visible = true;
                        this.dtFrom.Visible = true;
                        break;
                }                
            }
            else
            {
                // Equals needs a single value, so only the From control of the matching kind is
                // made visible.
                switch (ProfileAttribute.DataTypeEnum)
                {
                    case CommonProfileAttribute.VGCommonProfileDataType.Decimal:                    
                    case CommonProfileAttribute.VGCommonProfileDataType.Int:                        
                        this.txtFrom.Visible = true;
                        break;

                    case CommonProfileAttribute.VGCommonProfileDataType.DateTime:                        
                        this.dtFrom.Visible = true;                        
                        break;
                }                
            }           
        }

        #endregion private methods

        #region public methods
        /// <summary>
        /// Validates the controls for empty entry and consistent user values
        /// </summary>
        /// <returns>
        /// true if the controls contain valid values, false otherwise
        /// </returns>
        public bool ValidateInputControls()
        {
            // Starts valid; each failed check shows a message, sets this to false and leaves the
            // switch, so the user sees only the first problem.
            bool retValue = true;
            if (cboCriteria.SelectedItem.ToString() == SearchUserResource.SearchByBetween)
            {
                switch (ProfileAttribute.DataTypeEnum)
                {
                    case CommonProfileAttribute.VGCommonProfileDataType.Decimal:
                    case CommonProfileAttribute.VGCommonProfileDataType.Int:
                        // Empty text is checked before parsing so it gets its own message rather
                        // than the generic invalid-number one.
                        if (string.IsNullOrEmpty(txtFrom.Text))
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectFromNumberValue,
                                            GroupResources.SearchGroupsCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                            break;
                        }

                        if (string.IsNullOrEmpty(txtTo.Text))
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectToNumberValue,
                                            GroupResources.SearchGroupsCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                            break;
                        }

                        try
                        {
                            // Parsing trimmed text and storing it through the property rewrites
                            // the text box in normalized form, so " 5 " becomes "5".
                            numberFrom = Convert.ToDouble(txtFrom.Text.Trim(), System.Globalization.CultureInfo.CurrentUICulture);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(SearchUserResource.InvalidNumberValue,
                                            GroupResources.SearchGroupsCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                            break;
                        }

                        try
                        {
                            numberTo = Convert.ToDouble(txtTo.Text.Trim(), System.Globalization.CultureInfo.CurrentUICulture);
                        }
                        catch(Exception)
                        {
                            MessageBox.Show(SearchUserResource.InvalidNumberValue,
                                            GroupResources.SearchGroupsCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                            break; 
                        }
                        
                        // The range must be strictly increasing: From 5 and To 5 is rejected, as
                        // is From 7 and To 3.
                        if (!(numberFrom < numberTo))
                        {
                            MessageBox.Show(SearchUserResource.FromNumberCanteGreaterThanToNumber,
                                            GroupResources.SearchGroupsCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                            break; 
                        }  
                        break;

                    case CommonProfileAttribute.VGCommonProfileDataType.DateTime:
                        // Dates are compared against DateTime.MinValue, the value the properties
                        // use to mean "no date".
                        if (dtFrom.Value == DateTime.MinValue)
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectFromDate,                                 
                                            GroupResources.SearchGroupsCaption, 
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                        }
                        else if (dtTo.Value == DateTime.MinValue)
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectToDate,                                 
                                            GroupResources.SearchGroupsCaption, 
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                        }
                        else if(!(dtFrom.Value < dtTo.Value))
                        {
                            MessageBox.Show(SearchUserResource.FromDateCantbeGreaterThanToDate,
                                            GroupResources.SearchGroupsCaption, 
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                        }
                        else
                        {
                            // Valid pickers are written back through the properties, which leave
                            // any date other than DateTime.MinValue unchanged.
                            datetimeFrom = dtFrom.Value;
                            datetimeTo = dtTo.Value;
                        }
                        break;
                }
            }
            else
            {
                switch (ProfileAttribute.DataTypeEnum)
                {
                    case CommonProfileAttribute.VGCommonProfileDataType.Decimal:
                    case CommonProfileAttribute.VGCommonProfileDataType.Int:                        
                        // Equals mode checks only the From input; the To text box stays hidden and
                        // is not read.
                        if (string.IsNullOrEmpty(txtFrom.Text))
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectValueToSearch,
                                           GroupResources.SearchGroupsCaption,
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
                            retValue = false;
                            break;                            
                        }

                        try
                        {
                            // The same trim, parse and normalize step as in Between mode, without
                            // a second value or order check.
                            numberFrom = Convert.ToDouble(txtFrom.Text.Trim(), System.Globalization.CultureInfo.CurrentUICulture);
                        }
                        catch(Exception)
                        {
                            MessageBox.Show(SearchUserResource.InvalidNumberValue,
                                            GroupResources.SearchGroupsCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                            break;
                        }
                        break;

                    case CommonProfileAttribute.VGCommonProfileDataType.DateTime:
                        // Only the From picker matters for an Equals date search.
                        if (dtFrom.Value == DateTime.MinValue)
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectDate,
                                            GroupResources.SearchGroupsCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            retValue = false;
                        }
                        else
                        {                            
                            datetimeFrom = dtFrom.Value;                            
                        }
                        break;                    
                }
            }
            // True when every check for the current mode passed, and also for data types not
            // covered by any case, since nothing is checked for them.
            return retValue;
        }
        #endregion public methods
    }
}
