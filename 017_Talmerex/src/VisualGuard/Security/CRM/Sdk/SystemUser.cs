/*
 * Wraps the CRM "systemuser" record as a typed entity whose properties read and write the record's
 * attribute collection by logical name, and marks the assembly so the SDK can turn retrieved
 * records into these types, for example through ToEntity<SystemUser>().
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

// The CRM entities of this assembly are the early-bound types of the organization service proxy
// (OrganizationServiceProxy.EnableProxyTypes).
[assembly: ProxyTypesAssembly]

namespace Talmerex.VisualGuard.Security.CRM.Sdk
{
    /// <summary>The CRM entity "systemuser" (a user of the organization), with the attributes the module uses.</summary>
    [DataContract]
    [EntityLogicalName("systemuser")]
    public class SystemUser : Microsoft.Xrm.Sdk.Entity
    {
        public const string EntityLogicalName = "systemuser";

        /// <summary>
        /// The base constructor sets the logical name that queries and ToEntity conversions match
        /// against.
        /// </summary>
        public SystemUser() : base(EntityLogicalName)
        {
        }

        [AttributeLogicalName("systemuserid")]
        public override Guid Id
        {
            get { return base.Id; }
            set
            {
                // Writing both the attribute and the base Id keeps the record's Id and its
                // systemuserid attribute holding the same value.
                SetAttributeValue("systemuserid", value);
                base.Id = value;
            }
        }

        /// <summary>The Windows account, "DOMAIN\user".</summary>
        [AttributeLogicalName("domainname")]
        public string DomainName
        {
            // Yields null when the attribute was not retrieved, for example when it was left out
            // of the query's column set.
            get { return GetAttributeValue<string>("domainname"); }
            set { SetAttributeValue("domainname", value); }
        }

        [AttributeLogicalName("firstname")]
        public string FirstName
        {
            get { return GetAttributeValue<string>("firstname"); }
            set { SetAttributeValue("firstname", value); }
        }

        [AttributeLogicalName("lastname")]
        public string LastName
        {
            get { return GetAttributeValue<string>("lastname"); }
            set { SetAttributeValue("lastname", value); }
        }

        [AttributeLogicalName("businessunitid")]
        public EntityReference BusinessUnitId
        {
            // This is a reference to the business unit record, carrying its id and logical name,
            // rather than a bare Guid.
            get { return GetAttributeValue<EntityReference>("businessunitid"); }
            set { SetAttributeValue("businessunitid", value); }
        }
    }
}
