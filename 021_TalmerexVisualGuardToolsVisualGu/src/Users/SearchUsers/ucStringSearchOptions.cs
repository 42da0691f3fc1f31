using System;
using System.Linq;
using System.Windows.Forms;

using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.UserProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Handles behavior corresponding to logical operator selected for search users.
    /// </summary>
    internal partial class ucStringSearchOptions : UserControl
    {
        /// <summary>
        /// Selected text value
        /// </summary>
        public string SelectedText
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                txtValue.Text = value;
            }
        }

        /// <summary>
        /// Selected combobox value
        /// </summary>
        public string SearchCriteriaSelectedItem
        {
            get
            {
                // Convert.ToString returns an empty string rather than null when nothing is
                // selected.
                return Convert.ToString(cboCriteria.SelectedItem);
            }
            set
            {
                // Values not in the list are ignored, so the current selection is kept when a
                // stale or null value is restored.
                if (value != null && cboCriteria.Items.Contains(value))
                {
                    cboCriteria.SelectedItem = value;
                }
            }
        }

        /// <summary>
        /// Initilizes instance of <see cref="ucStringSearchOptions"/>.
        /// </summary>
        public ucStringSearchOptions()
        {
            InitializeComponent();
            FillSearchCriteria();
            // Must run after FillSearchCriteria, because selecting an item not yet in the list has
            // no effect.
            cboCriteria.SelectedItem = SearchUserResource.Contains;
        }

        /// <summary>
        /// Fills search criteria combobox.
        /// </summary>
        private void FillSearchCriteria()
        {
            cboCriteria.Items.Clear();
            cboCriteria.Items.Add(SearchUserResource.Contains);
            cboCriteria.Items.Add(SearchUserResource.Exactly);
            cboCriteria.Items.Add(SearchUserResource.StartsWith);
            cboCriteria.Items.Add(SearchUserResource.EndsWith);
        }

        /// <summary>
        /// Validates whether control has valid value.
        /// </summary>
        /// <returns>Return boolean value whether control has valid value.</returns>
        public bool ValidateInputControls()
        {
            // Always true: any text, including empty text, is accepted for a text criterion.
            return true;
        }
    }
}
