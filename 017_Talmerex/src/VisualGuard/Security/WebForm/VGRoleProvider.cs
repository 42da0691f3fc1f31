/*
 * Adapts the role calls of ASP.NET to the roles API of the current runtime, which is read from
 * VGSecurityManager.Runtime on each call. FindRole resolves a role name by searching only the
 * roles of the runtime's application. GetRole and GetUser turn a missing role or user into a
 * ProviderException. A user's roles come from GetAllRolesForUser, narrowed by GetRolesForUser to
 * shared roles and the application's own roles, and IsUserInRole reuses that list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Linq;
using System.Web.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.WebForm
{
    /// <summary>
    /// ASP.NET role provider over the repository of the current runtime (VGSecurityManager.Runtime):
    /// the roles of the secured application and the shared roles, the users' roles held directly or
    /// through their groups. Names are compared without case.
    /// </summary>
    public class VGRoleProvider : RoleProvider
    {
        private string applicationName;

        public override string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
            {
                config = new NameValueCollection();
            }
            if (string.IsNullOrEmpty(name))
            {
                name = "VGRoleProvider";
            }
            // The name defaults to "VGRoleProvider"; applicationName is taken out of the config
            // before base.Initialize sees it.
            applicationName = config["applicationName"];
            config.Remove("applicationName");
            base.Initialize(name, config);
        }

        private static VGSecurityRuntime Runtime => VGSecurityManager.Runtime;

        private static VGRole FindRole(string roleName)
        {
            VGSecurityRuntime runtime = Runtime;
            // Returns the first role of the runtime's application whose name equals roleName,
            // ignoring case, or null: "admins" finds a role named "Admins".
            return runtime.Roles.GetRolesOfApplication(runtime.ApplicationId).FirstOrDefault(r => string.Equals(r.Name, roleName, StringComparison.OrdinalIgnoreCase));
        }

        private static VGRole GetRole(string roleName)
        {
            VGRole role = FindRole(roleName);
            if (role == null)
            {
                throw new ProviderException("the role '" + roleName + "' does not exist");
            }
            return role;
        }

        private static VGMembershipUser GetUser(string userName)
        {
            VGMembershipUser user = Runtime.Membership.GetUser(userName);
            if (user == null)
            {
                throw new ProviderException("the user '" + userName + "' does not exist");
            }
            return user;
        }

        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            // Both lists are built with ToList before the repository call. One unknown role or
            // user name therefore throws ProviderException, and the repository is not called at
            // all.
            List<VGRole> roles = roleNames.Select(GetRole).ToList();
            Runtime.Roles.AddUsersToRolesById(usernames.Select(n => GetUser(n).Id).ToList(), roles);
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            List<VGRole> roles = roleNames.Select(GetRole).ToList();
            Runtime.Roles.RemoveUsersFromRolesById(usernames.Select(n => GetUser(n).Id).ToList(), roles);
        }

        public override void CreateRole(string roleName)
        {
            // The existence check ignores case, so "admins" cannot be created beside an existing
            // "Admins".
            if (RoleExists(roleName))
            {
                throw new ProviderException("the role '" + roleName + "' already exists");
            }
            VGSecurityRuntime runtime = Runtime;
            runtime.Roles.CreateRole(roleName, string.Empty, runtime.Application.GetCurrentApplication());
        }

        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            VGRole role = FindRole(roleName);
            // An unknown role gives false instead of throwing, unlike GetUsersInRole.
            if (role == null)
            {
                return false;
            }
            // With throwOnPopulatedRole set, a role that holds any user throws and is kept;
            // without it, the role is deleted even when it has members.
            if (throwOnPopulatedRole && Runtime.Roles.GetUsersInRole(role).Count > 0)
            {
                throw new ProviderException("the role '" + roleName + "' has members");
            }
            Runtime.Roles.DeleteRole(role, true);
            return true;
        }

        public override bool RoleExists(string roleName)
        {
            return FindRole(roleName) != null;
        }

        public override string[] GetAllRoles()
        {
            VGSecurityRuntime runtime = Runtime;
            return runtime.Roles.GetRolesOfApplication(runtime.ApplicationId).Select(r => r.Name).ToArray();
        }

        public override string[] GetRolesForUser(string username)
        {
            VGSecurityRuntime runtime = Runtime;
            VGMembershipUser user = runtime.Membership.GetUser(username);
            if (user == null)
            {
                // An unknown user gives an empty array rather than an exception, so IsUserInRole
                // answers false for it.
                return new string[0];
            }
            Guid applicationId = runtime.ApplicationId;
            // The user's roles from the repository are narrowed to shared roles and to roles whose
            // ApplicationId is this runtime's.
            return runtime.Roles.GetAllRolesForUser(user).Where(r => r.IsSharedRole || r.ApplicationId == applicationId).Select(r => r.Name).ToArray();
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            return GetRolesForUser(username).Any(r => string.Equals(r, roleName, StringComparison.OrdinalIgnoreCase));
        }

        public override string[] GetUsersInRole(string roleName)
        {
            // An unknown role throws ProviderException through GetRole.
            return Runtime.Roles.GetUsersInRole(GetRole(roleName)).Select(u => u.UserName).ToArray();
        }

        /// <summary>The members of the role whose name matches (% and * for any text).</summary>
        public override string[] FindUsersInRole(string roleName, string usernameToMatch)
        {
            return Runtime.Roles.GetUsersInRole(GetRole(roleName)).Where(u => Matches(u.UserName, usernameToMatch)).Select(u => u.UserName).ToArray();
        }

        private static bool Matches(string value, string pattern)
        {
            // A null or empty pattern matches every name.
            if (string.IsNullOrEmpty(pattern))
            {
                return true;
            }
            // The pattern is escaped first, then % and the escaped * both become .*, and the
            // result is anchored at both ends and compared ignoring case. For example, "jo%"
            // becomes ^jo.*$ and matches "John" and "JOANNA", while the dot in "j.doe" stays a
            // literal dot.
            string expression = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("\\*", ".*") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(value ?? string.Empty, expression, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }
}
