/*
 * Lets the user map one attribute of an identity module to one user profile attribute. The
 * constructor stores the runtime and module name, then loads both attribute lists into combo boxes
 * and caches the module's existing mappings. On OK, the handler validates the two selections
 * against that cache and creates the mapping through Runtime.Profile. Two small wrapper classes
 * give each combo item its display text and carry the underlying attribute as its value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// Represent the create mapping form
    /// </summary>
    public partial class frmCreateMapping : Form
    {
        #region Private Properties

        /// <summary>
        /// Runtime object
        /// </summary>
        VGSecurityRuntime Runtime = null;

        /// <summary>
        /// Name of the module
        /// </summary>
        string ModuleName;
        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmCreateMapping(VGSecurityRuntime runtime, string identityModule)
        {
            InitializeComponent();

            // Both fields must be assigned before the Fill methods run, since those methods read
            // Runtime and ModuleName.
            Runtime = runtime;
            ModuleName = identityModule;
            using (new WaitCursor())
            {

                // The designed caption of the group box is used as a format string, and the module
                // name fills its {0} placeholder.
                grpMapAttribute.Text = string.Format(grpMapAttribute.Text, ModuleName);
                FillModuleAttributes();
                FillProfileAttributes();
                // This is a snapshot taken once at construction, and every duplicate check in
                // btnOK_Click runs against it rather than a fresh query.
                ListMappedAttributes = Runtime.Profile.GetAllModuleProfileMappedAttributes(ModuleName);
            }

        }

        /// <summary>
        /// Fill the list of profile attributes.
        /// </summary>
        private void FillProfileAttributes()
        {
            // Detaching the old data source first lets the new list replace the previous binding.
            cboUserProfileAttribute.DataSource = null;

            // Sorting by ViewOrder sets the order of the combo entries. The full list is kept so
            // btnOK_Click can look the selection up again by PropertyName.
            ListUserProfileAttributes = Runtime.Profile.GetAllProfileAttributes().OrderBy(x => x.ViewOrder).ToList();

            List<ProfileAttributeComboItem> lstProfileComboItems = new List<ProfileAttributeComboItem>();
            ListUserProfileAttributes.ForEach(x => lstProfileComboItems.Add(new ProfileAttributeComboItem(x)));

            cboUserProfileAttribute.DataSource = lstProfileComboItems;

            // DisplayMember shows the wrapper's "name - (type)" text. ValueMember makes
            // SelectedValue the wrapped VGProfileAttribute, which btnOK_Click casts back.
            cboUserProfileAttribute.DisplayMember = "ItemName";
            cboUserProfileAttribute.ValueMember = "ProfileAttribute";
        }

        /// <summary>
        /// Fill the module attribute cobobox.
        /// </summary>
        private void FillModuleAttributes()
        {
            cboModuleAttribute.DataSource = null;

            // Module attributes are not sorted, so they appear in the order the runtime returns
            // them.
            ListModuleProfileAttributes = Runtime.Profile.GetAllModuleProfileAttributes(ModuleName);

            List<ModuleAttributeComboItem> lstModuleComboItems = new List<ModuleAttributeComboItem>();
            ListModuleProfileAttributes.ForEach(x => lstModuleComboItems.Add(new ModuleAttributeComboItem(x)));

            cboModuleAttribute.DataSource = lstModuleComboItems;

            cboModuleAttribute.DisplayMember = "ItemName";
            cboModuleAttribute.ValueMember = "ModuleAttribute";

        }

        /// <summary>
        /// Gets the list of all profile attribute in VisualGuard
        /// </summary>
        List<VGProfileAttribute> ListUserProfileAttributes { get; set; }

        /// <summary>
        /// Gets the list of all profile attribute in module 
        /// </summary>
        List<VGIdentityModuleProfileAttribute> ListModuleProfileAttributes { get; set; }

        /// <summary>
        /// Existing mappings of this module, each linking a ModuleProfileAttributeId to a
        /// VGProfileAttributeId.
        /// </summary>
        List<VGModuleMappedProfile> ListMappedAttributes { get; set; }
        #endregion

        #region Event Handler 

        /// <summary>
        /// Event handler function for OK button
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            try
            {

                using (new WaitCursor())
                {
                    // With DropDownList style and an empty data source, SelectedItem is null, so
                    // the user cannot continue.
                    if (cboModuleAttribute.SelectedItem == null)
                    {
                        MessageBox.Show(this, SR.PleaseSelectModuleAttribute, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboModuleAttribute.Select();
                        return;
                    }

                    if (cboUserProfileAttribute.SelectedItem == null)
                    {
                        MessageBox.Show(this, SR.PleaseSelectProfileAttribute, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboUserProfileAttribute.Select();
                        return;
                    }


                   

                    // Get selected profile object

                    VGProfileAttribute userprofileAttribute = ListUserProfileAttributes.Find(x => x.PropertyName == (cboUserProfileAttribute.SelectedValue as VGProfileAttribute).PropertyName.ToString());


                    // Get selected module object
                    VGIdentityModuleProfileAttribute moduleprofileAttribute = ListModuleProfileAttributes.Find(x => x.PropertyName == (cboModuleAttribute.SelectedValue as VGIdentityModuleProfileAttribute).PropertyName.ToString());

                    #region attribute verification



                    // Exact-pair check. It runs before the broader profile-attribute check, so an
                    // identical mapping gets the more specific MappingAlreadyExists message.
                    if (ListMappedAttributes.Find(x => (x.ModuleProfileAttributeId == moduleprofileAttribute.Id) && (x.VGProfileAttributeId == userprofileAttribute.Id)) != null)
                    {
                        MessageBox.Show(this, SR.MappingAlreadyExists, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Types must be equal by plain != comparison, and no conversion between data
                    // types is considered.
                    if (userprofileAttribute.DataType != moduleprofileAttribute.DataType)
                    {
                        MessageBox.Show(this, SR.MappingNotAllowedDueToDataTypeDiffer, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboUserProfileAttribute.Select();
                        return;
                    }




                    // A profile attribute may appear in at most one mapping of this module,
                    // whichever module attribute it is paired with. For example, if profile
                    // attribute A is already mapped to module attribute X, mapping A to Y is
                    // refused.
                    if (ListMappedAttributes.Find(x => x.VGProfileAttributeId == userprofileAttribute.Id) != null)
                    {
                        MessageBox.Show(this, SR.MappingNotAllowedForProfileAttribute(userprofileAttribute.DisplayName, moduleprofileAttribute.ModuleName), SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboUserProfileAttribute.Select();
                        return;
                    }

                    #endregion

                    // A null result is treated as failure. The dialog stays open without a
                    // message, and DialogResult is left unchanged.
                    if (Runtime.Profile.CreateModuleProfileMappedAttribute(userprofileAttribute, moduleprofileAttribute) != null)
                    {
                        MessageBox.Show(this, SR.MappingCreatedSuccessfully, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        return;
                    }

                }

                // Reached only after a successful creation, because every validation or failure
                // path returns earlier. Setting DialogResult closes the modal dialog with OK.
                DialogResult = DialogResult.OK;

            }
            catch (Exception excp)
            {

                // Any exception from the lookups, casts or creation is shown in this form with the
                // stack trace as its text. The mapping dialog itself stays open.
                UnhandledExceptionForm form = new UnhandledExceptionForm(excp, true);
                form.MessageText = excp.StackTrace;

                form.ShowDialog();
            }

        }

        /// <summary>
        /// Event handler function for Cancel button
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // no processing required
            // just close the window
            DialogResult = DialogResult.Cancel;
        }
        
        #endregion
    }


    /// <summary>
    /// Combo item for a module attribute. ItemName combines the display name and data type, so a
    /// display name "Email" with type text "String" becomes "Email - (String)".
    /// </summary>
    internal class ModuleAttributeComboItem
    {
        public string ItemName { get; set; }

        /// <summary>
        /// Bound by name through ValueMember = "ModuleAttribute", so renaming this property breaks
        /// SelectedValue in btnOK_Click.
        /// </summary>
        public VGIdentityModuleProfileAttribute ModuleAttribute { get; set; }

        public ModuleAttributeComboItem(VGIdentityModuleProfileAttribute moduleAttribute)
        {
            ModuleAttribute = moduleAttribute;
            ItemName = string.Format("{0} - ({1})", moduleAttribute.DisplayName, moduleAttribute.DataType.ToString());
        }
    }

    /// <summary>
    /// Combo item for a profile attribute, built the same way as ModuleAttributeComboItem so both
    /// lists show the data type next to the name.
    /// </summary>
    internal class ProfileAttributeComboItem
    {
        public string ItemName { get; set; }

        /// <summary>
        /// Bound by name through ValueMember = "ProfileAttribute", so renaming this property breaks
        /// SelectedValue.
        /// </summary>
        public VGProfileAttribute ProfileAttribute { get; set; }

        public ProfileAttributeComboItem(VGProfileAttribute profileAttribute)
        {
            ProfileAttribute = profileAttribute;
            ItemName = string.Format("{0} - ({1})", profileAttribute.DisplayName, profileAttribute.DataType.ToString());
        }
    }
}
