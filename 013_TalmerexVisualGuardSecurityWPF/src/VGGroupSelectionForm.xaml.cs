/*
 * Shows a WPF dialog that lists contextual groups in a ListBox and returns the ones the user
 * picks. The constructor localises the window, applies the selection mode, and then binds the
 * list, showing DisplayName and using Id as the selected value. The OK button is enabled only
 * while an item is selected. Clicking it sets DialogResult to true and closes the window.
 * SelectedGroups rebuilds its list from the ListBox selection on every read once items are bound.
 */
using System.Windows;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Service;
using Talmerex.VisualGuard.Security.WPF.UIHelper;
using System.Collections.Generic;
namespace Talmerex.VisualGuard.Security.WPF
{
    
    /// <summary>
    /// Interaction logic for VGGroupSelectionForm.xaml
    /// </summary>
    public partial class VGGroupSelectionForm : Window, IBaseWindow
    {
        #region Private Fields

        private Talmerex.VisualGuard.Security.App.VGGroupSelectionMode _selectionMode;

        #endregion

        #region Constructors
        /// <summary>
        /// Defaults to single selection.
        /// </summary>
        public VGGroupSelectionForm(List<VGContextualGroup> groups)
            : this(groups, Talmerex.VisualGuard.Security.App.VGGroupSelectionMode.Single)
        {
        }

        #endregion

        #region Fields

        private List<VGContextualGroup> _selectedGroups = new List<VGContextualGroup>();

        #endregion
        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VGGroupSelectionForm"/> class.
        /// </summary>
        /// <param name="groups">The groups.</param>
        public VGGroupSelectionForm(List<VGContextualGroup> groups, Talmerex.VisualGuard.Security.App.VGGroupSelectionMode selectionMode)
            : base()
        {
            InitializeComponent();
            this.SetLanguage();
            // _selectionMode starts at the enum's default value. Passing that same value makes the
            // setter return early, so the ListBox keeps the selection mode set in XAML.
            this.SelectionMode = selectionMode;
            FillGroups(groups);
        }

        #endregion

        #region Properties

        public List<VGContextualGroup> SelectedGroups
        {
            get
            {
                // Before any items are bound, this returns the stored list, which starts empty.
                if (this.lstBoxGroups.ItemsSource == null)
                {
                    return _selectedGroups;
                }
                // Each read replaces the field with a new list, so a list returned earlier is not
                // updated by later selection changes.
                _selectedGroups = new List<VGContextualGroup>();

                foreach (object item in this.lstBoxGroups.SelectedItems)
                {
                    _selectedGroups.Add((VGContextualGroup)item);
                }

                return _selectedGroups;
            }
        }

        public Talmerex.VisualGuard.Security.App.VGGroupSelectionMode SelectionMode
        {
            get
            {
                return _selectionMode;
            }
            set
            {
                // Values outside the enum, such as a cast integer, are rejected before any state
                // changes.
                if (!System.Enum.IsDefined(typeof(Talmerex.VisualGuard.Security.App.VGGroupSelectionMode), value))
                {
                    throw VGTrace.TraceException(new System.InvalidOperationException("Selection mode is not defined!!!"));
                }
                // Reassigning the current mode does nothing, so the ListBox is not touched.
                if (this._selectionMode == value)
                {
                    return;
                }

                switch (value)
                {
                    case Talmerex.VisualGuard.Security.App.VGGroupSelectionMode.Single:
                        this.lstBoxGroups.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                        break;
                    case Talmerex.VisualGuard.Security.App.VGGroupSelectionMode.Multiple:
                        this.lstBoxGroups.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
                        break;
                    case Talmerex.VisualGuard.Security.App.VGGroupSelectionMode.Extended:
                        this.lstBoxGroups.SelectionMode = System.Windows.Controls.SelectionMode.Extended;
                        break;
                    // None is accepted and stored but leaves the ListBox selection mode as it was
                    // (a ListBox has no mode without selection).
                    case Talmerex.VisualGuard.Security.App.VGGroupSelectionMode.None:
                        break;
                    default:
                        throw new VGInvalidOperationException("Selection mode Not supported for this value:" + System.Convert.ToString(value));
                }
                this._selectionMode = value;
            }
        }
        #endregion

        #region Methods

        void FillGroups(List<VGContextualGroup> groups)
        {
            this.lstBoxGroups.ItemsSource = groups;
            // These bindings use property names as strings, so VGContextualGroup must expose
            // DisplayName and Id.
            this.lstBoxGroups.DisplayMemberPath = "DisplayName";
            this.lstBoxGroups.SelectedValuePath = "Id";
        }

        bool IsSelectionValid()
        {
            // SelectedIndex is -1 when nothing is selected.
            return lstBoxGroups.SelectedIndex >= 0;
        }

        private void lstBoxGroups_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.btnOK.IsEnabled = this.IsSelectionValid();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Guards against a click arriving while nothing is selected, even though the button is
            // normally disabled then.
            if (this.IsSelectionValid())
            {
                this.DialogResult = true;
                this.Close();
            }
        }

        public void SetLanguage()
        {
            UIHelperMethods.SetLanguage(this);
        }

        #endregion
    }
}
