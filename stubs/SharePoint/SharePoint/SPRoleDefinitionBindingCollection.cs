// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    /// <summary>The permission levels a role assignment gives.</summary>
    public class SPRoleDefinitionBindingCollection : IEnumerable<SPRoleDefinition>
    {
        private readonly List<SPRoleDefinition> definitions = new List<SPRoleDefinition>();

        internal SPRoleDefinitionBindingCollection()
        {
        }

        public void Add(SPRoleDefinition roleDefinition)
        {
            if (!definitions.Contains(roleDefinition))
            {
                definitions.Add(roleDefinition);
            }
        }

        public IEnumerator<SPRoleDefinition> GetEnumerator() => definitions.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
