// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    /// <summary>The users of a web.</summary>
    public class SPUserCollection : IEnumerable
    {
        private readonly List<SPUser> users = new List<SPUser>();

        internal SPUserCollection()
        {
        }

        public int Count => users.Count;

        internal void Add(SPUser user) => users.Add(user);

        public IEnumerator GetEnumerator() => users.GetEnumerator();
    }
}
