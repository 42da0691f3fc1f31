/*
 * Supplies a role provider whose overrides pass straight to the base role provider, changing only
 * how a user name is read before a role lookup, plus a runtime provider that hands out the CRM
 * module's per-request runtime.
 */
using System;
using System.Configuration.Provider;
using System.Web.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Security.WebForm;
using Talmerex.VisualGuard.Security.CRM.Sdk;
using System.ServiceModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using System.Security.Principal;
using Microsoft.Xrm.Sdk.WebServiceClient;
using System.DirectoryServices.AccountManagement;
using Configuration = System.Configuration;
using Talmerex.VisualGuard.Security.CraftSystem;
using Talmerex.VisualGuard.Security.CraftSystem.Cache;

namespace Talmerex.VisualGuard.Security.CRM
{
	#region VGCRMRoleProvider
	/// <summary>
	/// Extends Visual Guard role management.
	/// </summary>
	public class VGCRMRoleProvider : VGRoleProvider
	{
		#region Methods

		public override void AddUsersToRoles(string[] usernames, string[] roleNames)
		{
			base.AddUsersToRoles(usernames, roleNames);
		}

		public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
		{
			return base.DeleteRole(roleName, throwOnPopulatedRole);
		}

		public override string[] FindUsersInRole(string roleName, string usernameToMatch)
		{
			return base.FindUsersInRole(roleName, usernameToMatch);
		}

		public override string[] GetUsersInRole(string roleName)
		{
			return base.GetUsersInRole(roleName);
		}

		public override string[] GetAllRoles()
		{
			return base.GetAllRoles();
		}

		public override string[] GetRolesForUser(string username)
		{
			if (username.Contains("|"))
			{
				username = username.Substring(username.LastIndexOf('|') + 1);
			}
			return base.GetRolesForUser(username);
		}

		public override bool IsUserInRole(string username, string roleName)
		{
			return base.IsUserInRole(username, roleName);
		}

		public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
		{
			base.RemoveUsersFromRoles(usernames, roleNames);
		}

		public override bool RoleExists(string roleName)
		{
			return base.RoleExists(roleName);
		}

		public override void CreateRole(string roleName)
		{
			base.CreateRole(roleName);
		}

		#endregion
	}
	#endregion

	/// <summary>
	/// Registered with the security manager by VGCRMModule.Initialize.
	/// </summary>
	internal class VGCRMRuntimeProvider : VGIRuntimeProvider
	{
		#region VGIRuntimeProvider Members

		public VGSecurityRuntime GetSecurityRuntime()
		{
			// Outside a request HttpContext.Current is null, so callers get the shared static
			// runtime.
			return VGCRMModule.GetSecurityRuntime(HttpContext.Current);
		}

		#endregion
	}
}
