using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// An attribute of a permission as granted (to a role or in a permission set): setting its value
    /// changes the grant, which UpdateRole / UpdatePermissionSet then write.
    /// </summary>
    public class VGGrantedPermissionAttribute
    {
        private readonly VGGrantedPermission grant;
        private readonly VGPermissionAttribute definition;

        internal VGGrantedPermissionAttribute(VGGrantedPermission grant, VGPermissionAttribute definition)
        {
            this.grant = grant;
            this.definition = definition;
        }

        public string Name => definition.Name;
        public string Description => definition.Description;
        public Type ValueType => definition.ValueType;
        public object DefaultValue => definition.DefaultValue ?? definition.Value;

        /// <summary>The grant's value, or the permission's when the grant gives none; null clears the grant's value.</summary>
        public object Value
        {
            get
            {
                string value;
                return grant.Attributes.TryGetValue(definition.Name, out value) ? value : definition.Value;
            }
            set
            {
                if (value == null)
                {
                    grant.Attributes.Remove(definition.Name);
                }
                else
                {
                    grant.Attributes[definition.Name] = VGProfileValues.Text(value);
                }
            }
        }

        public override string ToString() => Name + "=" + Value;
    }
}
