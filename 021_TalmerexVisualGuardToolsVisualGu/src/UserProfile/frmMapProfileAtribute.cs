/*
 * Runs a modal dialog that maps one profile attribute to an attribute of an identity module. The
 * constructor loads two lists once: the existing mappings for the profile attribute and the
 * identity modules. It fills the module combo with the module names and then listens for selection
 * changes, so picking a module loads that module's attributes into the second combo. OK checks
 * both selections and the mapping rules against those lists, creates the mapping and closes the
 * dialog. Any exception is shown in an exception form and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
    public partial class frmMapProfileAtribute : Form
    {
        private VGSecurityRuntime Runtime;
        private VGProfileAttribute SelectedProfileAttribute;

        public frmMapProfileAtribute(VGSecurityRuntime runtime, VGProfileAttribute selectedProfileAttribute)
        {
            InitializeComponent();

            // The resource-applied caption is used as a format template, so this must run after
            // InitializeComponent; the group box text below is formatted the same way with the
            // display name and data type.
            this.Text = string.Format(this.Text, selectedProfileAttribute.DisplayName);
            Runtime = runtime;
            SelectedProfileAttribute = selectedProfileAttribute;

            // The mapping list is loaded only here, so btnOK_Click checks against this snapshot,
            // not against mappings created later.
            ListMappedAttributes = Runtime.Profile.GetAllModuleProfileMappedAttributesByProfileAttributeID(selectedProfileAttribute.Id);
            ListIdentityModules = Runtime.Modules.GetModulesByType(VGModuleType.Identity);

            using (new WaitCursor())
            {
                grpMapAttribute.Text = string.Format(grpMapAttribute.Text, selectedProfileAttribute.DisplayName, selectedProfileAttribute.DataType.ToString());

                FillModules();
                // Attached after FillModules, so the attribute list loads only when the user picks
                // a module; until then cboAttribute is empty.
                cboModule.SelectedIndexChanged += new EventHandler(cboModule_SelectedIndexChanged);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    // Control the requirement fields
                    if (cboModule.SelectedItem == null)
                    {
                        MessageBox.Show(this, SR.PleaseSelectModule, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboModule.Select();
                        return;
                    }

                    // Because ValueMember is "ModuleAttribute", SelectedValue is the wrapped
                    // attribute object itself, which the next lines cast back.
                    if (cboAttribute.SelectedValue == null)
                    {
                        MessageBox.Show(this, SR.PleaseSelectProfileAttribute, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboAttribute.Select();
                        return;
                    }

                    // Control business rules about mapping attributes
                    VGIdentityModuleProfileAttribute selectedModuleAttribute = cboAttribute.SelectedValue as VGIdentityModuleProfileAttribute;
                    // The module combo holds only names, so the module object is looked up again
                    // by name.
                    VGModule selectedModule = ListIdentityModules.Find(delegate(VGModule x) { return x.Name == cboModule.SelectedItem.ToString(); });

                    if (selectedModuleAttribute == null)
                    {
                        throw new InvalidOperationException(SR.UserProfileAttributeDoesNotExist);
                    }

                    // Mapping already exist
                    if (ListMappedAttributes.Find(delegate(VGModuleMappedProfile x) { return x.ModuleProfileAttributeId == selectedModuleAttribute.Id && x.VGProfileAttributeId == SelectedProfileAttribute.Id && x.ModuleId == selectedModule.Id; }) != null)
                    {
                        // The exact-duplicate check runs before the broader same-module check, so
                        // a repeated mapping gets this specific message.
                        MessageBox.Show(this, SR.MappingAlreadyExists, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Not mapped but attributes have not the same type
                    if (SelectedProfileAttribute.DataType != selectedModuleAttribute.DataType)
                    {
                        MessageBox.Show(this, SR.MappingNotAllowedDueToDataTypeDiffer, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboAttribute.Select();
                        return;
                    }

                    // Not mapped but they're both mapped with another attribute of the same module
                    if (ListMappedAttributes.Find(delegate(VGModuleMappedProfile x) { return x.ModuleId == selectedModuleAttribute.ModuleId; }) != null)
                    {
                        // Any existing mapping of this profile attribute to the same module blocks
                        // a new one, whichever module attribute it uses: if it is already mapped
                        // to attribute X of module A, choosing attribute Y of A ends here.
                        MessageBox.Show(this, SR.MappingNotAllowedForProfileAttribute(SelectedProfileAttribute.DisplayName, selectedModuleAttribute.ModuleName), SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboAttribute.Select();
                        return;
                    }

                    // Define referential link
                    Runtime.Profile.CreateModuleProfileMappedAttribute(SelectedProfileAttribute, selectedModuleAttribute);
                }

                // Shown after the WaitCursor block ends, so the normal cursor is back first;
                // setting DialogResult closes the modal dialog, while every early return above
                // leaves it open.
                MessageBox.Show(this, SR.MappingCreatedSuccessfully, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                (new UnhandledExceptionForm(ex, true) { MessageText = ex.StackTrace }).ShowDialog();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog without creating anything.
            DialogResult = DialogResult.Cancel;
        }

        void cboModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the source first removes the previous module's attributes, so with no
            // module selected the combo stays empty.
            cboAttribute.DataSource = null;
            if (cboModule.SelectedIndex >= 0)
            {
                List<ModuleAttributeComboItem> listItems = new List<ModuleAttributeComboItem>();
                // Attributes are fetched by module name; a null result is treated as an empty
                // list.
                List<VGIdentityModuleProfileAttribute> listCorrespondingProfileAttribute = Runtime.Profile.GetAllModuleProfileAttributes(Convert.ToString(cboModule.SelectedItem));
                if (listCorrespondingProfileAttribute == null)
                {
                    listCorrespondingProfileAttribute = new List<VGIdentityModuleProfileAttribute>();
                }

                foreach (VGIdentityModuleProfileAttribute vgApplicationModuleAttribute in listCorrespondingProfileAttribute)
                {
                    listItems.Add(new ModuleAttributeComboItem(vgApplicationModuleAttribute));
                }

                cboAttribute.DataSource = listItems;
                // ValueMember and DisplayMember are set after DataSource, so SelectedValue yields
                // the attribute object and the list shows ItemName.
                cboAttribute.ValueMember = "ModuleAttribute";
                cboAttribute.DisplayMember = "ItemName";
            }
        }

        private void FillModules()
        {
            cboModule.Items.Clear();
            // Only names go into the combo, which is why lookups elsewhere match by name.
            ListIdentityModules.ForEach(x => cboModule.Items.Add(x.Name));
        }

        private List<VGModule> ListIdentityModules
        {
            get;
            set;
        }

        private List<VGModuleMappedProfile> ListMappedAttributes
        {
            get;
            set;
        }
    }

    // Classe utilitaire permettant de mettre les attributs de modules dans une liste déroulante
    class ModuleAttributeComboItem
    {
        /// <summary>
        /// Wraps a module attribute so the combo can show a label while still holding the object;
        /// for display name Email and data type String, ItemName is "Email - (String)".
        /// </summary>
        public ModuleAttributeComboItem(VGIdentityModuleProfileAttribute moduleAttribute)
        {
            this.ModuleAttribute = moduleAttribute;
            this.ItemName = string.Format("{0} - ({1})", moduleAttribute.DisplayName, moduleAttribute.DataType.ToString());
        }

        public string ItemName { get; set; }
        public VGIdentityModuleProfileAttribute ModuleAttribute { get; set; }
    }
}
