// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System.Linq;

namespace Microsoft.SharePoint
{
    /// <summary>A user of a web (its login name is the encoded claim, such as "i:0#.f|provider|name").</summary>
    public class SPUser : SPPrincipal
    {
        private readonly SPWeb web;

        internal SPUser(SPWeb web, string loginName) : base(loginName)
        {
            this.web = web;
        }

        /// <summary>The permission levels assigned to the user in the web.</summary>
        public SPRoleCollection Roles
        {
            get
            {
                return new SPRoleCollection(web.RoleAssignments.Where(a => a.Member == this).SelectMany(a => a.RoleDefinitionBindings).Select(d => new SPRole(d.Type)));
            }
        }
    }
}
