/*
 * Drop-down editor for choosing which web portal an application uses, or none. The constructor
 * binds a list box to the portals of the given VGWebPortalUI, shows each by Name, and either
 * selects the current portal by Id or, for an empty Id, unchecks the box and disables the list.
 * Choosing a portal or unchecking the box writes WebPortalId and closes the drop-down.
 */
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    public class SupportedWebPortalUserControl : UserControl
    {
        IWindowsFormsEditorService _service = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox _webportalList;
        private System.Windows.Forms.CheckBox _useWebPortal;

        public SupportedWebPortalUserControl(IWindowsFormsEditorService service, VGWebPortalUI webportalUI)
        {
            InitializeComponent();
            this._service = service;

            WebPortalId = webportalUI.Id;

            WebPortals = webportalUI.WebPortals;
            objWebPortalUI = webportalUI;

            _webportalList.DataSource = WebPortals;
            _webportalList.DisplayMember = "Name";
            _webportalList.ValueMember = "Id";

            // Binding a data source selects the first row, so the selection is cleared before the
            // current portal is chosen by value.
            _webportalList.SelectedIndex = -1;
            if (WebPortalId != Guid.Empty)
            {
                _useWebPortal.Checked = true;
            
                _webportalList.SelectedValue = webportalUI.Id;
            }
            else
            {
                _useWebPortal.Checked = false;
                _webportalList.Enabled = false;
                _webportalList.SelectedIndex = -1;
            }
 
            // Handlers are attached only after the initial state is set, so setup neither rewrites
            // WebPortalId nor closes the drop-down.
            _webportalList.SelectedIndexChanged += new EventHandler(_webportalList_SelectedIndexChanged);
            _useWebPortal.CheckedChanged += new EventHandler(_useWebPortal_CheckedChanged);
        }

        void _webportalList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected portal becomes WebPortalId and ends the edit; with no selected item the
            // index is forced back to -1.
            if (_webportalList.Items.Count > 0)
            {
                if (_webportalList.SelectedItem != null)
                {
                    WebPortalId = ((VGWebPortal)this._webportalList.SelectedItem).Id;
                    _service.CloseDropDown();
                }
                else
                {
                    this._webportalList.SelectedIndex = -1;
                }
            }
        }
        void _useWebPortal_CheckedChanged(object sender, EventArgs e)
        {
            // The list follows the box. Checking it leaves WebPortalId unchanged and the drop-down
            // open so a portal can be picked; unchecking clears the Id to Guid.Empty and closes
            // the drop-down.
            this._webportalList.Enabled = _useWebPortal.Checked;

            if (!_useWebPortal.Checked)
            {
                WebPortalId = Guid.Empty;
                _service.CloseDropDown();
            }
        }
        public override string ToString()
        {
            // The text is the chosen portal's Guid.
            return this.WebPortalId.ToString();
        }

        public VGWebPortalUI objWebPortalUI { get; set; }

        public List<VGWebPortal> WebPortals { set; get; }

        /// <summary>
        /// Id of webportal associate to application
        /// </summary>
        public Guid WebPortalId { set; get; }
        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode dans l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportedWebPortalUserControl));
            this._webportalList = new System.Windows.Forms.ListBox();
            this._useWebPortal = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _webportalList
            // 
            resources.ApplyResources(this._webportalList, "_webportalList");
            this._webportalList.FormattingEnabled = true;
            this._webportalList.Name = "_webportalList";
            // 
            // _useWebPortal
            // 
            resources.ApplyResources(this._useWebPortal, "_useWebPortal");
            this._useWebPortal.Name = "_useWebPortal";
            this._useWebPortal.UseVisualStyleBackColor = true;
            // 
            // SupportedWebPortalUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._useWebPortal);
            this.Controls.Add(this._webportalList);
            this.Name = "SupportedWebPortalUserControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
