using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Object that stores the information displayed by the <see cref="RolePermissionSetPropertyEditor"/>.
    /// </summary>
    public sealed class RolePermissionSet
    {
        private RoleNode role;
        private PermissionSetNode[] permSets;

        /// <summary>
        /// Initializes a new instance of the RolePermissionSet class.
        /// </summary>
        /// <param name="role">The role associated to this set of permission sets.</param>
        /// <param name="permSets">The permission sets.</param>
        public RolePermissionSet(RoleNode role, PermissionSetNode[] permSets)
        {
            // The constructor rejects a null role or array, so ToString can read role without its
            // own null check.
            VGArgumentValidation.CheckForNullReference(role,"role");
            VGArgumentValidation.CheckForNullReference(permSets,"permSets");
            this.role = role;
            this.permSets = permSets;
        }

        

        /// <summary>Gets the role.</summary>
        /// <value>The role.</value>
        public RoleNode Role
        {
            get
            {
               return role;
            }
        }
        /// <summary>Gets the permission sets.</summary>
        /// <value>The permission sets.</value>
        public PermissionSetNode[] PermissionSets
        {
            get
            {
               return permSets;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
        /// </returns>
        /// <exception cref="System.InvalidOperationException">Exception to be sent to the UnhandledExceptionManager.</exception>
        public override string ToString()
        {
            if (role.IsDisposed)
            {
                // If the role is disposed, we do not care about displaying something.
                return null;
            }
            // An empty array shows the localized "none" text instead of an empty list.
            if (permSets == null || permSets.Length == 0)
            {
                return SR.NoneText;
            }
            StringBuilder sb = new StringBuilder();
            foreach (PermissionSetNode permissionSetNode in permSets)
            {
                // Disposed permission set nodes are skipped. If every one is disposed, the builder
                // stays empty and the check below falls back to the "none" text.
                if (!permissionSetNode.IsDisposed)
                {
                    // For a shared role, each set name is prefixed with its application's display
                    // name, giving entries such as "Sales.Readers".
                    if (role.IsSharedRole)
                    {
                        string applicationDisplayName = string.Empty;
                        // A node with no Application node gets the application name from the
                        // runtime, using the permission set's ApplicationId.
                        if (permissionSetNode.Application == null)
                        {
                            applicationDisplayName = permissionSetNode.Repository.Runtime.Application.GetApplication(permissionSetNode.objVGPermissionSet.ApplicationId).Name;
                        }
                        else
                        {
                            applicationDisplayName = permissionSetNode.Application.DisplayName;
                        }
                        sb.Append(applicationDisplayName);
                        sb.Append(".");
                    }
                    sb.Append(permissionSetNode.DisplayName);
                    sb.Append(",");
                }
            }
            // Every entry is followed by a comma, so the last one is dropped: "A.Read,A.Write,"
            // becomes "A.Read,A.Write".
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            if (sb.ToString().Length == 0)
            {
                return SR.NoneText;
            }
            // The joined names are placed into the localized granted-permission-sets text.
            return SR.GrantedPermissionSetsPropertyText(sb.ToString());
        }
    }

    /// <summary>Provides properties to work with a property that used an
    /// editor which displays the <see cref="ChangePermissionSetsSelectionForm"/>.</summary>
    public class RolePermissionSetPropertyEditor : UITypeEditor
    {
        /// <summary>
        /// Initializes a new instance of the RolePermissionSetPropertyEditor class.
        /// </summary>
        public RolePermissionSetPropertyEditor() : base()
        {
            //Empty
        }

        /// <summary>
        /// Displays the permission set selection form and applies the selection to the role.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="provider">The service provider.</param>
        /// <param name="value">The current <see cref="RolePermissionSet"/>.</param>
        /// <returns>The edited value.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Exception to be sent to the UnhandledExceptionManager.
        /// </exception>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // With no provider or editor service, no dialog opens and the value comes back
            // unchanged.
            if (provider != null)
            {
                IWindowsFormsEditorService wfes = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (wfes != null)
                {
                    // The edited property must hold a RolePermissionSet, because the cast requires
                    // it.
                    RolePermissionSet realValue = (RolePermissionSet)value;
                    RepositoryNode repo = realValue.Role.Repository;
                    VGRole role = realValue.Role.objVGRole;
                    // The form is disposed after its selection has been read.
                    using (ChangePermissionSetsSelectionForm cpss = new ChangePermissionSetsSelectionForm(repo, role))
                    {
                        // The selection is applied only on OK. The Guid-keyed grant/revoke
                        // dictionary goes to the role node, which applies the change.
                        if (wfes.ShowDialog(cpss) == DialogResult.OK)
                        {
                            Dictionary<Guid, PermissionSetEntity> lstPermissionSetsToGrantRevoke = cpss.lstPermissionSetsToGrantRevoke;
                            realValue.Role.SetPermissionSetsForRole(lstPermissionSetsToGrantRevoke);
                        }
                    }

                    // The same instance is returned, because the change was applied to the role
                    // node and not to this object.
                    return realValue;
                }
            }
            return value;
        }
        /// <summary>
        /// Gets the edit style of this editor.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>Modal edit style.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal gives the property an ellipsis button that opens the selection form.
            return UITypeEditorEditStyle.Modal;
        }
    }
}
