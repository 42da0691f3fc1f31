/*
 * Holds the granted-permission links of one permission set or one role as a read-only value with a
 * cached text form, and provides a modal property-grid editor for that value.
 * GrantedPermissionsArray records the owner kind it was built for, and PermissionSet or RoleNode
 * returns null for the other kind. The editor reloads the repository, takes the permission set's
 * current GrantedPermissions and shows ChangeGrantedPermissionsForm. It returns the form's result
 * on OK and the reloaded value otherwise.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;

using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;

using System.Text;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    public class GrantedPermissionsArray
    {
        PermissionSetNode _permissionSet;
        RoleNode _roleNode;
        PermissionGrantedToEntityType _permissionGrantedToType;
        ReadOnlyCollection<GrantedPermissionNode> _grantedPermissions;
        string _list;
        /// <SUMMARY>
        /// This private ctor should only be called by public ctor overloads.
        /// </SUMMARY>
        private GrantedPermissionsArray(GrantedPermissionNode[] grantedPermissions)
        {
            // ReadOnlyCollection wraps the array instead of copying it, and a null array throws
            // ArgumentNullException, so _grantedPermissions is never null after construction.
            _grantedPermissions = new ReadOnlyCollection<GrantedPermissionNode>(grantedPermissions);
        }

        public GrantedPermissionsArray(RoleNode roleNode, GrantedPermissionNode[] grantedPermissions)
            : this(grantedPermissions)
        {
            _permissionGrantedToType = PermissionGrantedToEntityType.Role;
            _roleNode = roleNode;
        }

        public GrantedPermissionsArray(PermissionSetNode permissionSet, GrantedPermissionNode[] grantedPermissions)
            : this(grantedPermissions)
        {
            _permissionGrantedToType = PermissionGrantedToEntityType.PermissionSet;
            _permissionSet = permissionSet;
        }

        /// <summary>
        /// A map from Guid to PermissionEntity exposed inside the assembly, with a public setter
        /// for other types to fill.
        /// </summary>
        internal Dictionary<Guid,PermissionEntity> lstPermissionsModifiedForRole { get; set;}

        internal PermissionGrantedToEntityType PermissionGrantedToType
        {
            get { return _permissionGrantedToType; }
        }

        /// <SUMMARY>
        /// Returns the granted permission currently granted to a role or a principal.
        /// </SUMMARY>
        /// <VALUE>A <SEE CREF="GrantedPermissionNode[]"/></VALUE>
        public ReadOnlyCollection<GrantedPermissionNode> GrantedPermissions
        {
            get { return _grantedPermissions; }
        }

        public PermissionSetNode PermissionSet
        {
            get
            {
                // Returns null when the value was built for a role, so callers must check the
                // owner kind or test for null.
                if (_permissionGrantedToType != PermissionGrantedToEntityType.PermissionSet)
                {
                    return null;
                }

                return _permissionSet;
            }
        }

        public RoleNode RoleNode
        {
            get
            {
                if (_permissionGrantedToType != PermissionGrantedToEntityType.Role)
                {
                    return null;
                }

                return _roleNode;
            }
        }

        public override string ToString()
        {
            // The text is built once and cached, so later label changes are not reflected. An
            // empty collection gives the none text. Otherwise the labels are sorted with
            // Node.NodeComparer and joined, so three links give "[x,y,z]" in comparer order.
            if (_list == null)
            {
                if (_grantedPermissions == null || _grantedPermissions.Count == 0)
                    _list = Talmerex.VisualGuard.Tools.VisualGuardConsole.SR.NoneText;
                else
                {
                    GrantedPermissionNode[] sorted = new GrantedPermissionNode[_grantedPermissions.Count];
                    _grantedPermissions.CopyTo(sorted, 0);
                    Array.Sort(sorted, Node.NodeComparer);

                    StringBuilder list = new StringBuilder();
                    list.Append('[');
                    foreach (GrantedPermissionNode node in sorted)
                    {
                        list.Append(node.DisplayName);
                        list.Append(',');
                    }
                    // The loop appends a comma after every label, so the last one is removed
                    // before the closing bracket.
                    list.Remove(list.Length - 1, 1); // removing last "," character
                    list.Append(']');

                    _list = list.ToString();
                }
            }

            return _list;
        }
    }

    public class GrantedPermissionsPropertyEditor : UITypeEditor
    {
        public GrantedPermissionsPropertyEditor()
        {
            
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The value is cast to GrantedPermissionsArray and treated as belonging to a
            // permission set. The repository is reloaded first, and if the permission set is
            // disposed afterwards the original value comes back unchanged.
            GrantedPermissionsArray gpa = (GrantedPermissionsArray)value;
          
            gpa.PermissionSet.Repository.RefreshAll();
            if (gpa.PermissionSet.IsDisposed)
                return value;
            // The dialog edits the permission set's freshly read grants rather than the value
            // passed in.
            gpa = gpa.PermissionSet.GrantedPermissions;
            using (ChangeGrantedPermissionsForm f = new ChangeGrantedPermissionsForm())             
            {
                f.GrantedPermissions = gpa;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    dialogResult = DialogResult.OK;
                    return f.GrantedPermissions;
                }
                else
                {
                    return gpa;
                }
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Set to OK after an accepted edit and never reset here, so it stays at its default until
        /// the first accepted edit.
        /// </summary>
        public DialogResult dialogResult { get; private set; }
    }
}
