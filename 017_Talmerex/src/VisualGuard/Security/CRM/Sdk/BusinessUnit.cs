/*
 * Early-bound CRM business unit entity whose only typed member is Id; the constructor passes the
 * logical name so the base entity is a businessunit.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace Talmerex.VisualGuard.Security.CRM.Sdk
{
    /// <summary>The CRM entity "businessunit" (a business unit; the root one has no parent).</summary>
    [DataContract]
    [EntityLogicalName("businessunit")]
    public class BusinessUnit : Microsoft.Xrm.Sdk.Entity
    {
        public const string EntityLogicalName = "businessunit";

        public BusinessUnit() : base(EntityLogicalName)
        {
        }

        [AttributeLogicalName("businessunitid")]
        public override Guid Id
        {
            get { return base.Id; }
            set
            {
                // Writing the key attribute as well as base.Id keeps both holding the same key.
                SetAttributeValue("businessunitid", value);
                base.Id = value;
            }
        }
    }
}
