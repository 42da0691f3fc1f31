// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    /// <summary>The role assignments of a web.</summary>
    public class SPRoleAssignmentCollection : IEnumerable<SPRoleAssignment>
    {
        private readonly List<SPRoleAssignment> assignments = new List<SPRoleAssignment>();

        internal SPRoleAssignmentCollection()
        {
        }

        public int Count => assignments.Count;

        public void Add(SPRoleAssignment roleAssignment)
        {
            assignments.Add(roleAssignment);
        }

        public IEnumerator<SPRoleAssignment> GetEnumerator() => assignments.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
