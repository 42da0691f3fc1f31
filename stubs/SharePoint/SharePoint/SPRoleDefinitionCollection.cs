// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.SharePoint
{
    /// <summary>The permission levels of a web: the built-in ones.</summary>
    public class SPRoleDefinitionCollection
    {
        /// <summary>
        /// This list is fixed, while SharePoint reads a web's permission levels from the site.
        /// </summary>
        private readonly List<SPRoleDefinition> definitions = new List<SPRoleDefinition>
        {
            new SPRoleDefinition("Limited Access", SPRoleType.Guest),
            new SPRoleDefinition("Read", SPRoleType.Reader),
            new SPRoleDefinition("Contribute", SPRoleType.Contributor),
            new SPRoleDefinition("Design", SPRoleType.WebDesigner),
            new SPRoleDefinition("Full Control", SPRoleType.Administrator),
            new SPRoleDefinition("Edit", SPRoleType.Editor)
        };

        internal SPRoleDefinitionCollection()
        {
        }

        public SPRoleDefinition GetByType(SPRoleType roleType)
        {
            SPRoleDefinition definition = definitions.FirstOrDefault(d => d.Type == roleType);
            if (definition == null)
            {
                throw new ArgumentException("no permission level of type " + roleType, "roleType");
            }
            return definition;
        }
    }
}
