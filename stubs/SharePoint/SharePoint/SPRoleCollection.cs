// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    /// <summary>The permission levels of a user.</summary>
    public class SPRoleCollection : IEnumerable
    {
        private readonly List<SPRole> roles;

        internal SPRoleCollection(IEnumerable<SPRole> roles)
        {
            this.roles = new List<SPRole>(roles);
        }

        public int Count => roles.Count;

        public IEnumerator GetEnumerator() => roles.GetEnumerator();
    }
}
