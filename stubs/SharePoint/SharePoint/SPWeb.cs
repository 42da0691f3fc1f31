// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System;
using System.Linq;
using System.Web;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// A web (site) with its users, permission levels and role assignments, kept in memory for the
    /// process: every SPSite opened on the same address gives the same web.
    /// </summary>
    public class SPWeb : IDisposable
    {
        internal SPWeb(string url)
        {
            Url = url;
        }

        public string Url { get; }

        public SPUserCollection AllUsers { get; } = new SPUserCollection();

        public SPRoleDefinitionCollection RoleDefinitions { get; } = new SPRoleDefinitionCollection();

        public SPRoleAssignmentCollection RoleAssignments { get; } = new SPRoleAssignmentCollection();

        /// <summary>Whether the web has its own permissions instead of its parent's.</summary>
        public bool HasUniqueRoleAssignments { get; private set; }

        /// <summary>Whether changes are allowed during a GET request.</summary>
        public bool AllowUnsafeUpdates { get; set; }

        /// <summary>The number of times the web's changes were committed.</summary>
        public int UpdateCount { get; private set; }

        /// <summary>The user of the current request (by its login name, encoded claim or not).</summary>
        public SPUser CurrentUser
        {
            get
            {
                HttpContext context = HttpContext.Current;
                string name = context == null || context.User == null || context.User.Identity == null ? null : context.User.Identity.Name;
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }
                string plain = name.Substring(name.LastIndexOf('|') + 1);
                return AllUsers.Cast<SPUser>().FirstOrDefault(u => string.Equals(u.LoginName, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(u.LoginName.Substring(u.LoginName.LastIndexOf('|') + 1), plain, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>The user with this login name, added to the web when it is not there yet.</summary>
        public SPUser EnsureUser(string logonName)
        {
            if (string.IsNullOrEmpty(logonName))
            {
                throw new ArgumentNullException("logonName");
            }
            SPUser user = AllUsers.Cast<SPUser>().FirstOrDefault(u => string.Equals(u.LoginName, logonName, StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                CheckUpdatesAllowed();
                user = new SPUser(this, logonName);
                AllUsers.Add(user);
            }
            return user;
        }

        /// <summary>Gives the web its own permissions (copying its parent's when copyRoleAssignments).</summary>
        public void BreakRoleInheritance(bool copyRoleAssignments)
        {
            CheckUpdatesAllowed();
            HasUniqueRoleAssignments = true;
        }

        /// <summary>Commits the web's changes.</summary>
        public void Update()
        {
            UpdateCount++;
        }

        public void Dispose()
        {
        }

        private void CheckUpdatesAllowed()
        {
            HttpContext context = HttpContext.Current;
            if (!AllowUnsafeUpdates && context != null && string.Equals(context.Request.HttpMethod, "GET", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Updates are currently disallowed on GET requests. To allow updates on a GET, set the 'AllowUnsafeUpdates' property on SPWeb.");
            }
        }
    }
}
