/*
 * Early-bound CRM security role entity; Id and Name read and write the base entity's attribute
 * collection under roleid and name.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace Talmerex.VisualGuard.Security.CRM.Sdk
{
    /// <summary>The CRM entity "role" (a security role of the organization).</summary>
    [DataContract]
    [EntityLogicalName("role")]
    public class Role : Microsoft.Xrm.Sdk.Entity
    {
        public const string EntityLogicalName = "role";

        public Role() : base(EntityLogicalName)
        {
        }

        [AttributeLogicalName("roleid")]
        public override Guid Id
        {
            get { return base.Id; }
            set
            {
                // Sets the roleid attribute too, so the attribute collection and base.Id carry the
                // same key.
                SetAttributeValue("roleid", value);
                base.Id = value;
            }
        }

        [AttributeLogicalName("name")]
        public string Name
        {
            // Null when the name attribute was not retrieved.
            get { return GetAttributeValue<string>("name"); }
            set { SetAttributeValue("name", value); }
        }
    }
}
