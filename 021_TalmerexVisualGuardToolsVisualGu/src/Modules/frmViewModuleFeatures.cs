using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security.Module.ModuleOptions;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// Form listing the features of a module, grouped by category.
    /// A link allows switching between all features and the supported features only.
    /// </summary>
    public partial class frmViewModuleFeatures : Form
    {
        #region Constructor

        /// <summary>
        /// Initializes the form with the features of the given module.
        /// </summary>
        /// <param name="module">VGModule object.</param>
        /// <param name="lstFeatures">Module features.</param>
        public frmViewModuleFeatures(VGModule module, List<VGModuleFeature> lstFeatures)
        {
            InitializeComponent();

            Text = string.Format(SR.ViewModuleFeatures, module.Name);

            // The form opens with the full list, so the first click on the link filters to
            // supported features.
            isSupportedOnly = true;
            lblViewSupportedFeatures.Text = lblViewSupportedFeatures.Text;

            Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdModuleFeatures);

            this.ListFeatures = lstFeatures;

            lblModuleName.Text = module.Name;

            this.FillModuleFeatures();
        }
        #endregion

        #region Privates

        /// <summary>
        /// Binds the module features to the grid.
        /// </summary>
        private void FillModuleFeatures()
        {
            // Binds the unfiltered list that was passed to the constructor.
            this.grdModuleFeatures.DataSource = this.ListFeatures;
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the LinkClicked event of the lnkViewSupportedFeatures control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void lnkViewSupportedFeatures_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            List<VGModuleFeature> lstFeatures = null;

            if (this.isSupportedOnly)
            {
                isSupportedOnly = false;
                // Builds a new list, so ListFeatures keeps every feature and a later click can
                // restore the full view.
                lstFeatures = ListFeatures.Where(x => x.IsSupported == true).OrderByDescending(x => x.GroupName).ToList();
                this.grdModuleFeatures.DataSource = lstFeatures;

                // The link text is taken from hidden labels, so the resources supply both
                // captions.
                lnkViewSupportedFeatures.Text = lblViewAllFeatures.Text;
            }
            else
            {
                isSupportedOnly = true;
                // Rebinds a fresh copy of the full list rather than ListFeatures itself.
                lstFeatures = ListFeatures.OrderByDescending(x => x.GroupName).ToList();
                this.grdModuleFeatures.DataSource = lstFeatures;

                lnkViewSupportedFeatures.Text = lblViewSupportedFeatures.Text;
            }
            
        }

        #endregion

        #region Destructor
        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Variables

        /// <summary>
        /// Whether the next click on the link restricts the list to the supported features.
        /// </summary>
        private bool isSupportedOnly;

        private int lastRowHandle = -1;
        private ToolTipControlInfo lastInfo = null;
        private GridColumn lastColumn = null;

        /// <summary>
        /// List of module's features.
        /// </summary>
        private List<VGModuleFeature> ListFeatures;

        #endregion
        private void defaultToolTipController1_DefaultController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                // Only fills in a tooltip when no other source has supplied one, and only for the
                // features grid.
                if (e.Info == null && e.SelectedControl == grdModuleFeatures)
                {
                    GridView view = grdModuleFeatures.FocusedView as GridView;
                    // The hit test uses the mouse position relative to the grid control, so it can
                    // be passed as is.
                    GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);

                    // Group rows, headers and empty areas get no tooltip here.
                    if (info.InRowCell)
                    {
                        // Tooltip info is rebuilt only when the pointer moves to another cell.
                        // While it stays in the same cell, the cached object is handed back so the
                        // tooltip is not recreated on every mouse move.
                        if (lastRowHandle != info.RowHandle || lastColumn != info.Column)
                        {
                            lastColumn = info.Column;
                            lastRowHandle = info.RowHandle;                          
                            string strToolTip = string.Empty;

                            if (info.Column == grdcolFeatureName)
                            {
                                // The row may not resolve to a VGModuleFeature, in which case the
                                // tooltip text stays empty.
                                VGModuleFeature objModuleFeature = grdviewModuleFeatures.GetRow(info.RowHandle) as VGModuleFeature;
                                if (objModuleFeature != null)
                                {
                                    strToolTip = objModuleFeature.Description;
                                }
                            }
                            // The CellToolTipInfo ties the tooltip to this row and column, so a
                            // new cell yields a new tooltip. Cells outside the feature name column
                            // get an empty text.
                            lastInfo = new ToolTipControlInfo(new GridToolTipInfo(view, new CellToolTipInfo(info.RowHandle, info.Column, "Text")), strToolTip);
                        }
                        e.Info = lastInfo;
                    }                    
                }
            }
            catch(System.Exception ex)
            {
                // Errors raised while building the tooltip are shown in a dialog instead of
                // leaving the event handler.
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
                form.MessageText = ex.StackTrace;
                form.ShowDialog();
            }
        }
    }
}
