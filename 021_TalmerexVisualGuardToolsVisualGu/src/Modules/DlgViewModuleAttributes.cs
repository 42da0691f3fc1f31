using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.IdentityModule;
using DevExpress.XtraGrid.Columns;
using System.Linq;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// Read-only wrapper that exposes a module attribute as string and bool properties for grid
    /// binding; the grid column FieldNames must match these property names.
    /// </summary>
    public class VGIdentityModuleProfileAttributeUI
    {
        private VGIdentityModuleProfileAttribute profileAttribute = null;

        /// <summary>
        /// Gets the Id of the profile attribute
        /// </summary>
        public string AttributeId
        {
            get
            {
                // The Id is turned into a string so the grid shows it as text.
                return profileAttribute.Id.ToString();
            }
        }

        /// <summary>
        /// Gets the PropertyName of the profile attribute
        /// </summary>
        public string PropertyName
        {
            get
            {
                return profileAttribute.PropertyName;
            }
        }

        /// <summary>
        /// Gets the DisplayName of the profile attribute
        /// </summary>
        public string DisplayName
        {
            get
            {
                return profileAttribute.DisplayName;
            }
        }

        /// <summary>
        /// Gets the DataType of the profile attribute
        /// </summary>
        public string DataType
        {
            get
            {
                return profileAttribute.DataType.ToString();
            }
        }

        /// <summary>
        /// Gets the description of the profile attribute
        /// </summary>
        public string Description
        {
            get
            {
                return profileAttribute.Description;
            }
        }

        /// <summary>
        /// Bound to the grdcolAttributeType column.
        /// </summary>
        public string AttributeType
        {
            get
            {
                return profileAttribute.AttributeType.ToString();
            }
        }

        /// <summary>
        /// The property name differs from the wrapped member, and the
        /// grdcolAttributeInformationType column binds to this name.
        /// </summary>
        public string VGAttributeInformationType
        {
            get
            {
                return profileAttribute.AttributeInformationType.ToString();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public bool IsReadOnly
        {
            get
            {
                return profileAttribute.IsReadOnly;
            }
        }


        /// <summary>
        /// The attribute is not checked for null, and every getter reads it.
        /// </summary>
        public VGIdentityModuleProfileAttributeUI(VGIdentityModuleProfileAttribute attribute)
        {
            profileAttribute = attribute;
        }
    }

    /// <summary>
    /// Represent the 'View Module Attributes' form.
    /// </summary>
    public partial class frmViewModuleAttributes : Form
    {
       

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public frmViewModuleAttributes( string moduleName, List<VGIdentityModuleProfileAttribute> lstModuleProfileAttributes)
        {
            InitializeComponent();
            // The cosmetic changes are applied before the data source is bound.
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdModuleAttributes);

            // Each attribute is wrapped so the grid binds to the UI properties and never edits the
            // module objects.
            List<VGIdentityModuleProfileAttributeUI> lstUIProfileAttributes = lstModuleProfileAttributes.ConvertAll(new Converter<VGIdentityModuleProfileAttribute, VGIdentityModuleProfileAttributeUI>(frmViewModuleAttributes.ConvertInUIObject));

            grdModuleAttributes.DataSource = lstUIProfileAttributes.ToList<VGIdentityModuleProfileAttributeUI>();


            // SR.ViewModuleAttribute is a format string whose {0} receives the module name.
            this.Text = string.Format(SR.ViewModuleAttribute, moduleName);

        }


        /// <summary>
        /// Convert in UI profile attribute.
        /// </summary>
        public static VGIdentityModuleProfileAttributeUI ConvertInUIObject(VGIdentityModuleProfileAttribute attribute)
        {
            VGIdentityModuleProfileAttributeUI uiAttribute = new VGIdentityModuleProfileAttributeUI(attribute);

            return uiAttribute;
        }


        #endregion
    }


}
