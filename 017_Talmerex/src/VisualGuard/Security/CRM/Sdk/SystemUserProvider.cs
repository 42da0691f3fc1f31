using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace Talmerex.VisualGuard.Security.CRM.Sdk
{
    /// <summary>Finds the CRM users of Windows accounts.</summary>
    public static class SystemUserProvider
    {
        /// <summary>
        /// The CRM user of the Windows account domain + userName (domain as "DOMAIN\"), also matching
        /// the first and last name when they are given; null when the organization has none.
        /// </summary>
        public static SystemUser GetUserIdIfExist(IOrganizationService service, string domain, string userName, string firstName, string lastName)
        {
            QueryExpression query = new QueryExpression(SystemUser.EntityLogicalName)
            {
                ColumnSet = new ColumnSet("systemuserid", "domainname", "firstname", "lastname")
            };
            query.Criteria.AddCondition("domainname", ConditionOperator.Equal, (domain ?? string.Empty) + userName);
            if (!string.IsNullOrEmpty(firstName))
            {
                query.Criteria.AddCondition("firstname", ConditionOperator.Equal, firstName);
            }
            if (!string.IsNullOrEmpty(lastName))
            {
                query.Criteria.AddCondition("lastname", ConditionOperator.Equal, lastName);
            }
            Microsoft.Xrm.Sdk.Entity entity = service.RetrieveMultiple(query).Entities.FirstOrDefault();
            return entity == null ? null : entity.ToEntity<SystemUser>();
        }
    }
}
