/*
 * Builds the input row for one profile attribute criterion. A combo box chooses Equals or Between,
 * and the attribute's data type decides whether text boxes, date pickers or no inputs are shown.
 * The constructor fills the combo box, wires the selection handler and then selects Equals, so the
 * handler runs once and shows the first inputs. ValidateInputControls checks and parses the
 * visible inputs, shows one error box on the first failure, and writes the parsed values back
 * through the numberFrom, numberTo, datetimeFrom and datetimeTo properties for callers to read.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.UserProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// UserControl to handle for the criteria for searching users by profile attributes.
    /// </summary>
    internal partial class ucProfileAttributeSearchCriteria : UserControl
    {
        /// <summary>
        /// This attribute is set once in the constructor. Its DataType drives both which inputs are
        /// shown and how they are validated.
        /// </summary>
        private VGProfileAttribute ProfileAttribute;

        /// <summary>
        /// The From DateTime to search for.
        /// </summary>
        public DateTime datetimeFrom
        {
            get 
            {
                // A picker at its MinDate is reported as DateTime.MinValue, so callers see one
                // value that means "no date". The setter maps it back.
                if (dtFrom.Value == dtFrom.MinDate)
                    return DateTime.MinValue;
                else
                    return dtFrom.Value;
            }
            set
            {
                if (value == DateTime.MinValue)
                    dtFrom.Value = dtFrom.MinDate;
                else
                    dtFrom.Value = value;
            }
        }

        /// <summary>
        /// The To DateTime to search for.
        /// </summary>
        public DateTime datetimeTo
        {
            get 
            {
                if (dtTo.Value == dtTo.MinDate)
                    return DateTime.MinValue;
                else
                    return dtTo.Value;
            }
            set
            {
                if(value == DateTime.MinValue)
                    dtTo.Value= dtFrom.MinDate;
                else
                    dtTo.Value =  value;
            }
        }

        /// <summary>
        /// The From number to search for.
        /// </summary>
        public double numberFrom
        {
            get { return Convert.ToDouble(txtFrom.Text, CultureInfo.CurrentUICulture); }
            // The value is written with the same culture as the getter, so a value round-trips.
            // For example, 0 becomes "0" when the criterion changes.
            set { txtFrom.Text = value.ToString(CultureInfo.CurrentUICulture); }
        }


        /// <summary>
        /// The To number to search for.
        /// </summary>
        public double numberTo
        {
            get { return Convert.ToDouble(txtTo.Text, CultureInfo.CurrentUICulture); }
            set { txtTo.Text = value.ToString(CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Selected combobox value
        /// </summary>
        public object SearchCriteriaSelectedItem
        {
            get
            {
                return cboCriteria.SelectedItem;
            }
            set
            {
                cboCriteria.SelectedItem = value;
            }
        }

        /// <summary>
        /// Initializes instance of <see cref="ucProfileAttributeSearchCriteria"/>.
        /// </summary>
        public ucProfileAttributeSearchCriteria(VGProfileAttribute profileAttribute)
        {
            InitializeComponent();
            dtFrom.CustomFormat = CommonUIHelperFunctions.DateTimeFormat;
            dtTo.CustomFormat = CommonUIHelperFunctions.DateTimeFormat;
            dtFrom.Value = DateTime.Now;
            dtTo.Value = DateTime.Now;
            ProfileAttribute = profileAttribute;            
            FillSearchCriteria();
            // The handler is subscribed before the selection is set, so setting Equals at the next
            // line fires it. The designer leaves every input hidden, and without this order they
            // would stay hidden.
            cboCriteria.SelectedIndexChanged += cboCriteria_SelectedIndexChanged;
            // This works because FillSearchCriteria added this same resource string to the combo
            // box.
            cboCriteria.SelectedItem = SearchUserResource.SearchByEquals;
        }

        /// <summary>
        /// Fills search criteria combobox.
        /// </summary>
        private void FillSearchCriteria()
        {
            // Clearing first keeps the combo box at exactly the two criteria, even if the method
            // runs again.
            cboCriteria.Items.Clear();

            cboCriteria.Items.Add(SearchUserResource.SearchByEquals);
            cboCriteria.Items.Add(SearchUserResource.SearchByBetween);
        }

        /// <summary>
        /// Event to handle selection change event for search criteria combobox
        /// </summary>
        private void cboCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every input is hidden and every value is reset before the needed inputs are shown
            // again. Each change of criterion therefore starts from blank numbers of 0, a From
            // date of yesterday at midnight and a To date of today at midnight. That one-day span
            // already passes the From-before-To check.
            lblAnd.Visible = false;
            dtTo.Visible = false;
            txtTo.Visible = false;
            dtFrom.Visible = false;
            txtFrom.Visible = false;

            numberTo = 0;
            numberFrom = 0;
            datetimeFrom = DateTime.Now.Date.AddDays(-1);
            datetimeTo= DateTime.Now.Date;
            
            // The criterion is matched by comparing its text to the resource string, so any item
            // other than Between is handled as Equals.
            if (cboCriteria.SelectedItem.ToString() == SearchUserResource.SearchByBetween)
            {
                // Decimal and integer attributes share the text boxes and are validated as
                // numbers. Other data types show no input beyond the combo box.
                switch (ProfileAttribute.DataType)
                {
                    // Decimal and number attributes share the text boxes. Between shows both boxes
                    // and the "And" label.
                    case VGProfileDataType.Decimal:
                    case VGProfileDataType.Number:                        
                        lblAnd.Visible = true;
                        txtTo.Visible = true;
                        txtFrom.Visible = true;
                        break;

                    case VGProfileDataType.DateTime:
                        dtTo.Visible = true;
                        lblAnd.Visible = true;
                        dtFrom.Visible = true;
                        break;
                    // Any other data type shows no input beyond the combo box.
                    default:
                        //Do nothing
                        break;
                }
            }
            else
            {
                // Equals shows only the From input of the matching kind.
                switch (ProfileAttribute.DataType)
                {
                    case VGProfileDataType.Decimal:
                    case VGProfileDataType.Number:
                        txtFrom.Visible = true;
                        break;

                    case VGProfileDataType.DateTime:
                        dtFrom.Visible = true;
                        break;
                    default:
                        //Do nothing
                        break;
                }
            }
        }

        /// <summary>
        /// Validates whether control has valid value.
        /// </summary>
        /// <returns>Return boolean value whether control has valid value.</returns>
        public bool ValidateInputControls()
        {
            // Each branch stops at its first failed check, so only one message box appears per
            // call.
            bool booReturn = true;
            if (cboCriteria.SelectedItem.ToString() == SearchUserResource.SearchByBetween)
            {
                switch (ProfileAttribute.DataType)
                {
                    case VGProfileDataType.Decimal:
                    case VGProfileDataType.Number:
                        // Empty text is checked before parsing, so a missing From or To value gets
                        // its own message instead of the generic invalid-number one.
                        if (string.IsNullOrEmpty(txtFrom.Text))
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectFromNumberValue, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            booReturn = false;
                        }
                        else if (string.IsNullOrEmpty(txtTo.Text))
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectToNumberValue, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            booReturn = false;
                        }
                        else
                        {
                            // On a parse failure, break leaves the switch at once, so the To value
                            // is not parsed or compared.
                            try
                            {
                                // The value written back is also re-rendered into the text box by
                                // the setter. For example, " 12.50 " is trimmed, parsed as 12.5
                                // and shown as "12.5" in a culture that uses a dot as the decimal
                                // separator.
                                numberFrom = Convert.ToDouble(txtFrom.Text.Trim(), CultureInfo.CurrentUICulture);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(SearchUserResource.InvalidNumberValue, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                booReturn = false;
                                break;
                            }

                            try
                            {
                                numberTo = Convert.ToDouble(txtTo.Text.Trim(), CultureInfo.CurrentUICulture);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(SearchUserResource.InvalidNumberValue, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                booReturn = false;
                                break;
                            }
                            // The From number must be strictly less than the To number. From 7
                            // with To 5 is rejected, and so is 5 with 5.
                            if (!(numberFrom < numberTo))
                            {
                                MessageBox.Show(SearchUserResource.FromNumberCanteGreaterThanToNumber, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                booReturn = false;
                            }
                        }
                        break;

                    case VGProfileDataType.DateTime:
                        if (dtFrom.Value == DateTime.MinValue)
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectFromDate, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            booReturn = false;
                        }
                        else if (dtTo.Value == DateTime.MinValue)
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectToDate, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            booReturn = false;
                        }
                        else if (dtFrom.Value >= dtTo.Value)
                        {
                            MessageBox.Show(SearchUserResource.FromDateCantbeGreaterThanToDate, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            booReturn = false;
                        }
                        else
                        {
                            // The dates are written back through the properties only after every
                            // check has passed.
                            datetimeFrom = dtFrom.Value;
                            datetimeTo = dtTo.Value;
                        }
                        break;
                    default:
                        //Do nothing
                        break;
                }
            }
            else
            {
                // Equals needs only the From input, and the To controls are ignored.
                switch (ProfileAttribute.DataType)
                {
                    case VGProfileDataType.Decimal:
                    case VGProfileDataType.Number:
                        if (string.IsNullOrEmpty(txtFrom.Text))
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectValueToSearch, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            booReturn = false;
                        }
                        else
                        {
                            try
                            {
                                // A successful parse stores the trimmed and normalized number back
                                // in txtFrom through the numberFrom setter.
                                numberFrom = Convert.ToDouble(txtFrom.Text.Trim(), CultureInfo.CurrentUICulture);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(SearchUserResource.InvalidNumberValue, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                booReturn = false;
                                break;
                            }
                        }
                        break;

                    case VGProfileDataType.DateTime:
                        if (dtFrom.Value == DateTime.MinValue)
                        {
                            MessageBox.Show(SearchUserResource.PleaseSelectDate, SearchUserResource.CaptionSearchUsers, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            booReturn = false;
                        }
                        else
                        {
                            datetimeFrom = dtFrom.Value;
                        }
                        break;
                    default:
                        //Do nothing
                        break;
                }

            }

            // A true result is also returned for data types with no input, because nothing was
            // checked for them.
            return booReturn;
        }
    }

}
