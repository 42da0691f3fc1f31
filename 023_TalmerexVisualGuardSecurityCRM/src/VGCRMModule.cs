/*
 * Plugs into the ASP.NET pipeline to authenticate each request against the security runtime and to
 * mirror the signed-in Windows user into the CRM organization. Init builds one static runtime
 * under a shared lock, then copies the CRM server settings into that runtime's web cache, where
 * the later CRM calls read them back. AuthenticateRequest tries a token first, then the Windows
 * identity or an anonymous session. When the result is not a success, it finds or creates the CRM
 * system user and reconciles that user's CRM roles with the runtime roles, using an organization
 * service proxy held in an instance field. AuthorizeRequest lets excluded pages through and, when
 * auto-login is set, ends requests that have no principal. GetSecurityRuntime gives each request
 * its own runtime, copied from the static one and stored in the request items.
 */
#region usings
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.IO;
using System.ServiceModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Token;
using Talmerex.VisualGuard.Security.Entity.Token;
using Talmerex.VisualGuard.Security.Form;
using Talmerex.VisualGuard.Security.Identity;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Profile;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.CraftSystem;
using Talmerex.VisualGuard.Security.CraftSystem.Cache;
using Talmerex.VisualGuard.Security.CraftSystem.Cache.SubCache;
using Talmerex.VisualGuard.Security.Membership;
using System.Security.Principal;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Security.CRM.Sdk;
using Talmerex.VisualGuard.Security.WebForm;
using System.Threading;
using System.DirectoryServices.AccountManagement;
using Talmerex.VisualGuard.Security.Group;
using System.Web.UI.HtmlControls;
using System.Linq.Expressions;
using System.Security;
using System.Security.Permissions;
using Configuration = Talmerex.VisualGuard.Security.CRM.Sdk.ServerConnection.Configuration;
#endregion
namespace Talmerex.VisualGuard.Security.CRM
{
	/// <summary>
	/// The link demand requires callers to hold at least Minimal ASP.NET hosting permission. The
	/// runtime and its lock are static and shared by every instance. The proxy, the cached server
	/// configuration and the user name fields belong to each instance and are rewritten on every
	/// request that syncs a user.
	/// </summary>
	[AspNetHostingPermission(SecurityAction.LinkDemand, Level=AspNetHostingPermissionLevel.Minimal)]
	public sealed class VGCRMModule : IHttpModule
	{
		#region ctor
		/// <summary>
		/// Inits the specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		public void Init(HttpApplication context)
		{
			Talmerex.VisualGuard.Security.WebForm.VGHttpModule.AttachTraceListener();

			context.AuthenticateRequest += new EventHandler(context_AuthenticateRequest);
			context.AuthorizeRequest += new EventHandler(context_AuthorizeRequest);
			context.EndRequest += new EventHandler(OnEndRequest);

			// NOTE : this is done because we need an early initialization of the security.
			Initialize();
			// Order matters: Initialize must set __runtime first, because LoadInitializeConfig
			// reads WebCache, which dereferences __runtime.Cache.
			VGHttpModule.LoadInitializeConfig(__runtime);
			LoadInitializeConfig(__runtime);
		}

		private void LoadInitializeConfig(VGSecurityRuntime runtime)
		{
			// Uses the same lock as Initialize, so config loads from several application instances
			// run one at a time.
			lock (syncRoot)
			{
				try
				{
					VGWebConfiguration vgWebConfig = WebConfigurationManager.GetSection("VGWebConfiguration") as VGWebConfiguration;
					if (vgWebConfig == null)
					{
						// Without the section the cache is left untouched, and GetVGCRMConfig
						// later copies whatever values it already holds.
						return;
					}

					// Only an instance that finds an empty server name fills the cache. If
					// VGCRMConfig is null, the name stays empty and the next instance tries again.
					if (string.IsNullOrEmpty(WebCache.CRMServerName))
					{
						VGCRMConfig config = vgWebConfig.VGCRMConfig;
						if (config != null)
						{
							WebCache.CRMServerName = config.ServerName;
							WebCache.CRMDomainName = config.DomainName;
							WebCache.CRMDomainUserName = config.DomainUserName;
							WebCache.CRMDomainPassword = config.DomainPassword;
						}
						VGTrace.WriteInfo("Loaded CRM Config > " + WebCache.CRMServerName, ClassName, "LoadInitializeConfig");
					}
				}
				catch (Exception ex)
				{
					// Any failure here, including a null runtime behind WebCache, is wrapped and
					// rethrown, so Init fails.
					throw VGTrace.TraceException(new ExecutionEngineException("VGCRMConfig can not be initialized", ex));
				}
			}
		}
		#endregion

		#region Init application security
		/// <summary>
		/// Double-checked creation. The first test skips the lock once the runtime exists. The
		/// second test stops two threads that both saw null from building two runtimes.
		/// </summary>
		private static void Initialize()
		{
			if (__runtime != null)
				return;

			lock(syncRoot)
			{
				if (__runtime != null)
					return;

				VGSecurityRuntime runtime = new VGSecurityRuntime();

				try
				{
					// Gets the application configuration content
					runtime.ConfigurationFile = Path.Combine(HttpRuntime.BinDirectory, VGSecurityManager.DefaultConfigurationFilename);
				}
				catch (Exception ex)
				{
					// A path failure is only traced, and CheckContext then runs without the
					// configuration file path set.
					VGTrace.TraceException(ex);
				}

				try
				{
					runtime.CheckContext(true);
				}
				catch (VGConfigurationException vge)
				{
					// Only VGConfigurationException is rethrown as a new exception carrying its
					// message; other exceptions propagate unchanged. Either way __runtime stays
					// null, so the next call retries.
					throw new VGConfigurationException(vge.Message);
				}

				// The runtime is published only after CheckContext passes. It is then registered
				// as the base module's default, and a CRM runtime provider is added with the value
				// 1000.
				__runtime = runtime;
				VGHttpModule.SetDefaultRuntime(runtime);
				VGSecurityManager.AddRuntimeProvider(new VGCRMRuntimeProvider(), 1000);
			}
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// Gets the security runtime.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public static VGSecurityRuntime GetSecurityRuntime(HttpContext context)
		{
			// Outside a request every caller gets the single static runtime. Anonymous loading is
			// attempted each time, and its errors are ignored.
			if (context == null)
			{ // Out of HttpContext
				Initialize();

				try
				{
					__runtime.LoadAnomymousSecurity(); // Security through VisualGuard.Security.config
				}
				catch
				{
				}
				return __runtime;
			}

			// In HttpContext
			VGSecurityRuntime sRuntime = GetSecurityRuntimeInContext(context);
			// The first call in a request builds the per-request copy; later calls in the same
			// request find it in the items.
			if (sRuntime == null)
			{
				lock (context.Items.SyncRoot)
				{
					if (__runtime == null)
					{
						// The static runtime is created here only if this module type is
						// registered in the application's module list; otherwise the exception
						// below is thrown.
						foreach (string key in context.ApplicationInstance.Modules.AllKeys)
						{
							IHttpModule module = context.ApplicationInstance.Modules[key];
							if (module is VGCRMModule)
							{ // NOTE : check that our HttpModule is declared in the .config 
								Initialize();
								break;
							}
						}

						if (__runtime == null)
							throw new InvalidOperationException("Can't initialize the Default Runtime in VGSharePointModule");
					}

					// Each request gets a new runtime built from the static one, stored under the
					// "#VGRUNTIME#" key.
					sRuntime = new VGSecurityRuntime(__runtime);
					context.Items["#VGRUNTIME#"] = sRuntime;
				}
			}

			return sRuntime;
		}

		internal static VGSecurityRuntime GetSecurityRuntimeInContext(HttpContext context)
		{
			return context.Items["#VGRUNTIME#"] as VGSecurityRuntime;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns at once when the current runtime already holds an authenticated principal.
		/// </summary>
		private void context_AuthenticateRequest(object sender, EventArgs e)
		{
			HttpContext context = HttpContext.Current;
			if (context == null)
				return;

			VGSecurityRuntime runtime = VGSecurityManager.Runtime;
			if (runtime.Principal != null && runtime.Principal.Identity.IsAuthenticated)
				return;

			// The state starts as Success, so a request with no token and no Windows identity ends
			// on the valid branch below.
			VGAuthorizationState state = new VGAuthorizationState(VGAuthorizationStatus.Success);
			string token = VGHttpModule.GetVGToken(context);

			if (string.IsNullOrEmpty(token))
			{
				// With no token, forms sign-out happens first, and the Windows or anonymous path
				// below still runs.
				VGFormsAuthentication.SignOut();
			}
			else
			{
				try
				{
					// A successful token returns immediately, skipping the page check and the CRM
					// sync. A failed token falls through with its failed state.
					state = Authenticate(context, new VGToken(token));

					if (!state.IsFailed)
					{
						return;
					}
				}
				catch (Exception)
				{
					VGTrace.WriteLineIf(true, "Exception in Authenticate by Token !");
					// The exception is rethrown after the trace line, which aborts the request.
					throw;
				}
			}

			IPrincipal currentPrincipal = context.User;
			if (currentPrincipal != null)
			{
				// NOTE : must we be in ASP.NET + Active Directory ? currentPrincipal.Identity is WindowsIdentity
				if (currentPrincipal.Identity is WindowsIdentity)
				{
					if (!currentPrincipal.Identity.IsAuthenticated)
						return;

					// NOTE : we must test it with IsInRole(Administrator) if success for something else than type myself
					VGWindowsIdentity windowsIdentity = new VGWindowsIdentity((WindowsIdentity)context.User.Identity);

					// This replaces the state, so the Windows load result decides the valid branch
					// below.
					state = runtime.LoadSecurity(windowsIdentity, VGHttpModule.GetDetailsToken(context), null);
				}

				// .. if not Windows authentication
				// ANONYMOUS ACCOUNT
				// NOTE : must we filter Anonymous or not ?
				if (runtime.Principal == null && runtime.IsAnonymousSessionSupported())
				{ // NOTE : should be executed once at the beginning when AnonymousSession is supported
					try
					{
						runtime.LoadAnomymousSecurity();
					}
					catch (Exception ex)
					{
						// Anonymous load errors are only traced, and the state stays as set above.
						VGTrace.TraceException(ex);
					}
				}
			}

			// Bit test on the flags: any status that includes the Success flag counts as valid.
			bool IsValid = (state.Status & VGAuthorizationStatus.Success) == VGAuthorizationStatus.Success;
			if (IsValid)
			{
				// A valid state ends the handler here whether or not the page is excluded; the CRM
				// sync below runs only for a state without Success.
				if (CanAccessPage(context))
				{
					return;
				}
			}
			else
			{
				// The id stays empty when there is no authenticated principal or when the sync
				// fails early. ValidateSystemRoleAssociation then throws internally and only
				// traces.
				Guid sysUserId = Guid.Empty;
				if (currentPrincipal != null && currentPrincipal.Identity.IsAuthenticated)
				{
					UpdateCRMSystem(runtime, currentPrincipal, out sysUserId);
				}

				VGFormsAuthentication.SignIn();
				ValidateSystemRoleAssociation(sysUserId);
			}
		}

		/// <summary>
		/// Opens its own proxy, confirms the CRM user exists and reads the user's roles, tracing
		/// when there are none. Every exception is traced and none leaves the method.
		/// </summary>
		private void ValidateSystemRoleAssociation(Guid sysUserId)
		{
			try
			{
				if (sysUserId == Guid.Empty)
				{
					throw new VGInvalidOperationException("SysUserId can't be empty in validation of system role.");
				}

				// The server configuration is fetched once per module instance and shared with
				// UpdateCRMSystem.
				if (config == null)
				{
					VGCRMConfig crmConfig = GetVGCRMConfig();
					ServerConnection connect = new ServerConnection(crmConfig);
					config = connect.GetServerConfiguration();
				}

				// Assigns the instance field _serviceProxy, which is disposed when this block
				// ends. Helpers that use the field must run inside it.
				using (_serviceProxy = new OrganizationServiceProxy(config.OrganizationUri,config.HomeRealmUri,config.Credentials, config.DeviceCredentials))
				{
					// Lets the proxy return early-bound entity types such as SystemUser.
					_serviceProxy.EnableProxyTypes();
					#region V2
					SystemUser sysUser = _serviceProxy.Retrieve("systemuser", sysUserId, new ColumnSet("systemuserid")).ToEntity<SystemUser>();

					if (sysUser == null)
						throw new VGInvalidOperationException("Couldn't find system user while validating system role of a user");

					List<SystemRoles> CRMRoles = GetUserCRMRoles(sysUser.Id);
					if (CRMRoles.Count <= 0)
					{
						VGTrace.WriteInfo(string.Format("No security roles are associated to user: {0}", sysUser.Id), ClassName, "ValidateSystemRoleAssociation");
					}
					#endregion
				}
			}
			catch (Exception ex)
			{
				VGTrace.TraceException(new Exception("Exception in UpdateCRMSystem.", ex));
			}
		}

		#region authentication methods
		/// <summary>
		/// A disabled runtime yields Success without loading anything. Loading, the cookie update
		/// and sign-in or sign-out all run under the runtime's lock.
		/// </summary>
		private VGAuthorizationState Authenticate(HttpContext context,VGToken token)
		{
			VGArgumentValidation.CheckForNullReference(context, "context");
			VGArgumentValidation.CheckForNullReference(token, "token");

			// NOTE : the application must not recreate a IPrincipal object
			VGSecurityRuntime runtime = VGSecurityManager.Runtime;
			if (!runtime.Enabled)
				return new VGAuthorizationState(VGAuthorizationStatus.Success);

			lock (runtime.SyncRoot)
			{
				VGAuthorizationState state = runtime.LoadSecurity(new VGTokenIdentity(token), VGHttpModule.GetDetailsToken(context), null);

				// This check runs after LoadSecurity, so the load has already happened when the
				// exception is thrown. AuthenticateRequest rethrows it.
				if (VGHttpModule._vgWebConfig.UserImpersonate)
				{
					throw new VGInvalidOperationException("Can't set impersonate as CRM is looking for system claims.");
				}

				if (!state.IsFailed)
				{
					if (runtime.Principal != null)
					{	// Write VisualGuard identity into a cookie.
						// The principal's token data goes into a cookie so later requests can
						// authenticate from it.
						VGHttpModule.SetVGTokenToCookie(context, runtime.Principal.Token.Data);
					}
					else
					{	// NOTE : when disconnect, we do not remove the cookie on the client side but recreate a new one
						VGFormsAuthentication.SignIn();	
					}
				}
				else
				{
					VGFormsAuthentication.SignOut();
				}

				return state;
			}
		}
		#endregion

		/// <summary>
		/// Determines whether the requested page is excluded from the authorization.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		internal bool CanAccessPage(HttpContext context)
		{
			// The path is app-relative, for example "~/Default.aspx". It returns true when any
			// entry in ExcludePages matches it; an empty list excludes nothing.
			string relativepath = context.Request.AppRelativeCurrentExecutionFilePath;

			return WebCache.ExcludePages.Exists(X => X.IsMatch(relativepath));
		}

		private void context_AuthorizeRequest(object sender, EventArgs e)
		{

			HttpApplication app = (HttpApplication)sender;
			HttpContext context = app.Context;

			if (context == null)
				return;

			// Another module has already waived authorization for this request.
			if (context.SkipAuthorization)
				return;

			if (CanAccessPage(context))
			{
				// Marking the request lets the later URL and file authorization steps skip it as
				// well.
				context.SkipAuthorization = true;

				return;
			}

			VGSecurityRuntime runtime = GetSecurityRuntime(context);

			if (VGHttpModule._vgWebConfig.AutoLoginPage &&
				 !context.SkipAuthorization)
			{
				if (runtime.Principal == null)
				{
					SignOut(runtime);

					if (context != null)
					{
						if (context.Session != null)
						{
							// Clears the items now, then ends the session.
							context.Session.Clear();
							// Remove all session state operates only in-process
							context.Session.Abandon();
						}

						string url = "http://" + context.Request.ServerVariables["HTTP_HOST"];
						context.Response.StatusCode = 401;
						context.Response.Redirect(url, false);
						context.Response.AddHeader("Location", url);
						context.Response.End();
					}
				}
			}
		}

		/// <summary>
		/// Only forms sign-out is performed.
		/// </summary>
		private void SignOut(VGSecurityRuntime runtime)
		{
			VGFormsAuthentication.SignOut();
		}

		/// <summary>
		/// Called when the current request ends.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnEndRequest(object sender, EventArgs e)
		{
			// Does nothing beyond checking for a live context.
			HttpApplication app = (HttpApplication)sender;
			HttpContext ctx = app.Context;
			if (ctx == null)
			{	// NOTE : context closed !
				return;
			}
		}

		/// <summary>
		/// Copies the values that LoadInitializeConfig placed in the web cache.
		/// </summary>
		private VGCRMConfig GetVGCRMConfig()
		{
			VGCRMConfig vgCRMConfig = new VGCRMConfig();
			vgCRMConfig.ServerName = this.WebCache.CRMServerName;
			vgCRMConfig.DomainName = this.WebCache.CRMDomainName;
			vgCRMConfig.DomainUserName = this.WebCache.CRMDomainUserName;
			vgCRMConfig.DomainPassword = this.WebCache.CRMDomainPassword;
			return vgCRMConfig;
		}

		/// <summary>
		/// Steps: fetch the server config, open the proxy, copy CRM roles into the runtime, find or
		/// create the user, then reconcile roles. Exceptions are only traced. If one occurs after
		/// Create, sysUserId already holds the user id.
		/// </summary>
		private void UpdateCRMSystem(VGSecurityRuntime runtime,  IPrincipal principal, out Guid sysUserId)
		{
			sysUserId = Guid.Empty;

			try
			{
				if (config == null)
				{
					VGCRMConfig crmConfig = GetVGCRMConfig();
					ServerConnection connect = new ServerConnection(crmConfig);
					config = connect.GetServerConfiguration();
				}

				using (_serviceProxy = new OrganizationServiceProxy(config.OrganizationUri,config.HomeRealmUri,config.Credentials, config.DeviceCredentials))
				{
					_serviceProxy.EnableProxyTypes();
					// With no runtime principal this throws, the catch below traces it, and user
					// creation and the role sync are skipped.
					UpdateCRMSystemRolesInVG(runtime);	// NOTE: We can call these in __runtime constructor as well
					
					// Create needs the proxy open and fills the name fields through IsUserExists.
					sysUserId = this.Create(config, principal);

					if (Guid.Empty == sysUserId)
						throw new VGInvalidOperationException("Couldn't find or create user in CRM.");

					VGCRMUserRoles visualGuardSystemRole = GetVGCRMUserRoles(sysUserId);
					RefreshUserSystemRoles(visualGuardSystemRole);
				}
			}
			catch (Exception ex)
			{
				VGTrace.TraceException(new Exception("Exception in UpdateCRMSystem.",ex));
			}
		}

		/// <summary>
		/// Runs only for a master administrator. Every CRM role whose name is missing from the
		/// runtime roles is created in the current application with an empty description. Matching
		/// is by name only.
		/// </summary>
		private void UpdateCRMSystemRolesInVG(VGSecurityRuntime runtime)
		{
			try
			{
				if (IsVGMasterAdministrator(runtime) == false)
					return;

				// No condition is set, so all CRM roles are returned with just their name and id.
				_businessUnitQuery = GetQueryExpression("role", new string[] { "name", "roleid" }, null);
				
				EntityCollection entityCollection = _serviceProxy.RetrieveMultiple(_businessUnitQuery);
				VGApplication vgApp = runtime.Application.GetCurrentApplication();
				foreach (Microsoft.Xrm.Sdk.Entity entity in entityCollection.Entities)
				{
					Sdk.Role role = entity.ToEntity<Sdk.Role>();
					if (runtime.Roles.RoleExists(role.Name) == false)
					{
						runtime.Roles.CreateRole(role.Name, string.Empty, vgApp);
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("Exception in UpdateCRMSystemRolesInVG", ex);
			}
		}

		/// <summary>
		/// Throws on a null principal. Returns false for a principal that is not a VGPrincipal or
		/// is not in _masterAdminRoleId.
		/// </summary>
		private bool IsVGMasterAdministrator(VGSecurityRuntime runtime)
		{
			if (runtime.Principal == null)
				throw new VGInvalidOperationException("VG Principal is null.");

			if ((runtime.Principal is VGPrincipal) == false)
				return false;

			VGPrincipal vgPrincipal = (VGPrincipal)runtime.Principal;
			if (vgPrincipal.IsInRole(_masterAdminRoleId, true) == false)
				return false;

			return true;
		}

		private void RefreshUserSystemRoles(VGCRMUserRoles userRoles)
		{
			try
			{
				// Set differences by exact role name. For VG {Sales, Admin} and CRM {Sales,
				// Support}, Admin is associated, Support is disassociated and Sales is left alone.
				List<SystemRoles> rolesToAssociate = userRoles.VGUserRoles.Roles.Where(p => (userRoles.CRMUserRoles.Roles.Any(p2 => p2.RoleName == p.RoleName)) == false).ToList();
				rolesToAssociate.ForEach(X => X.RoleAction = RoleAction.Associate);

				List<SystemRoles> rolesToDisassociate = userRoles.CRMUserRoles.Roles.Where(p => (userRoles.VGUserRoles.Roles.Any(p2 => p2.RoleName == p.RoleName)) == false).ToList();
				rolesToDisassociate.ForEach(X => X.RoleAction = RoleAction.DisAssociate);

				rolesToAssociate.AddRange(rolesToDisassociate);

				// UserId holds the CRM user's Guid as a string, set in GetVGCRMUserRoles.
				Guid crmUserId = new Guid(userRoles.CRMUserRoles.UserId);

				foreach (SystemRoles role in rolesToAssociate)
				{
					Sdk.Role crmRole = GetCRMSDKRole(role.RoleName);

					if (crmRole == null)
					{
						// A role name with no CRM role is traced and skipped, and the loop goes
						// on.
						VGTrace.WriteInfo(("Could not find role to " + role.RoleAction + ": " + role.RoleName), ClassName, "RefreshUserSystemRoles");
						continue;
					}
					
					if (role.RoleAction == RoleAction.Associate)
					{
						// Adds the role link through the systemuserroles_association relationship.
						_serviceProxy.Associate("systemuser", crmUserId, new Relationship("systemuserroles_association"), new EntityReferenceCollection() {new EntityReference("role", crmRole.Id)});
					}
					else if (role.RoleAction == RoleAction.DisAssociate)
					{
						_serviceProxy.Disassociate("systemuser", crmUserId, new Relationship("systemuserroles_association"), new EntityReferenceCollection() {new EntityReference("role", crmRole.Id)});
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("Exception in RefreshUserSystemRoles", ex);
			}
		}

		/// <summary>
		/// Queries roles by exact name and returns the first entity from the second run of the same
		/// query, or null when none matches.
		/// </summary>
		private Sdk.Role GetCRMSDKRole(string expressionValue)
		{
			// Overwrites the shared _expression and _businessUnitQuery fields.
			_expression = new ConditionExpression {AttributeName = "name", Operator = ConditionOperator.Equal};
			_expression.Values.Add(expressionValue);
			_businessUnitQuery = GetQueryExpression("role", new[] {"roleid"}, _expression);
			EntityCollection entityCollection = _serviceProxy.RetrieveMultiple(_businessUnitQuery);
			if (entityCollection.Entities.Count > 0)
			{
				VGTrace.WriteInfo("Role " + expressionValue + " is retrieved for the role assignment.", ClassName, "GetCRMSDKRole");
				EntityCollection entities = _serviceProxy.RetrieveMultiple(_businessUnitQuery);

				return entities.Entities[0].ToEntity<Sdk.Role>();
			}
			
			return null;
		}

		private QueryExpression GetQueryExpression(string entityName, string[] columnSet, ConditionExpression expression)
		{ 
			QueryExpression businessUnitQuery = new QueryExpression
			{
				EntityName = entityName,
				ColumnSet = new ColumnSet(columnSet)
			};
			// A null expression leaves the query unfiltered.
			if (expression != null)
				businessUnitQuery.Criteria.Conditions.Add(expression);
			return businessUnitQuery;
		}
		
		/// <summary>
		/// Gets the identifier of the existing system user, or creates the system user in the root business unit.
		/// </summary>
		private Guid Create(ServerConnection.Configuration serverConfig, IPrincipal principal)
		{
			try
			{
				// IsUserExists also sets _firstName, _lastName, _domain and _userName, which the
				// new user below reads, so it must run first.
				SystemUser systemUserAlreadyExist = IsUserExists(principal);

				if (systemUserAlreadyExist != null)
				{
					return systemUserAlreadyExist.Id;
				}

				// The root business unit is the one with no parent. Entities[0] throws if none
				// comes back.
				_expression = new ConditionExpression("parentbusinessunitid", ConditionOperator.Null);
				_businessUnitQuery = GetQueryExpression("businessunit", new[] {"businessunitid"}, _expression);
				EntityCollection businessUnitCollection = _serviceProxy.RetrieveMultiple(_businessUnitQuery);
				BusinessUnit businessUnit = businessUnitCollection.Entities[0].ToEntity<BusinessUnit>();

				SystemUser systemUser = new SystemUser
				{
					DomainName = _domain + _userName,
					FirstName = _firstName,
					LastName = _lastName,
					BusinessUnitId = new EntityReference {LogicalName = "businessunit", Name = "businessunit", Id = businessUnit.Id}
				};
				Guid crmUserId = _serviceProxy.Create(systemUser);
				VGTrace.WriteInfo(string.Format("Created a system user {0} for '{1}, {2}'", crmUserId, _lastName, _firstName), ClassName, "Create");

				return crmUserId;
			}
			catch (FaultException<OrganizationServiceFault>)
			{
				throw;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Gets the system user matching the specified windows principal.
		/// </summary>
		/// <param name="principal">The windows principal.</param>
		/// <returns>
		/// 	The system user if it exists; otherwise, <c>null</c>.
		/// </returns>
		private SystemUser IsUserExists(IPrincipal principal)
		{
			if (principal == null)
				throw new VGInvalidOperationException("Couldn't find Windows Principal in User Exists check.");

			// A principal that is not a WindowsPrincipal makes this cast throw; UpdateCRMSystem
			// traces the exception.
			WindowsPrincipal windowsPrincipal = (WindowsPrincipal)principal;
			// Sets the principal policy for the whole application domain, not just this thread.
			Thread.GetDomain().SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain))
			{
				// A name not found in the domain gives null, and reading GivenName then throws.
				var userPrincipal = UserPrincipal.FindByIdentity(ctx, principal.Identity.Name);
				_firstName = userPrincipal.GivenName;
				_lastName = userPrincipal.Surname;
			}

			string[] domain = principal.Identity.Name.Split('\\');

			// A name without a backslash leaves _domain and _userName as they were, either empty
			// or from an earlier request on this instance.
			if (domain.Length > 1)
			{
				_domain = domain[0] + "\\";
				_userName = domain[1];
			}

			// Looks the user up by domain and user name, passing null for the other two arguments.
			SystemUser systemUser = SystemUserProvider.GetUserIdIfExist(_serviceProxy, _domain, _userName, null, null);
			return systemUser;
		}

		private VGCRMUserRoles GetVGCRMUserRoles(Guid crmUserId)
		{
			try
			{
				// Uses the manager's current runtime, not the one passed to UpdateCRMSystem.
				VGSecurityRuntime runtime = VGSecurityManager.Runtime;
				if (runtime.Principal == null)
					throw new VGInvalidOperationException("Couldn't find Runtime Principal.");

				string vgUserId = runtime.Principal.RepositoryId;
				VGCRMUserRoles systemRoles = new VGCRMUserRoles();

				UserRoles userRoles = new UserRoles();
				userRoles.UserId = vgUserId;
				// A principal with no roles gives an empty VG list, and RefreshUserSystemRoles
				// then disassociates every CRM role of the user.
				if (runtime.Principal.Roles.Length > 0)
					foreach (VGGrantedRole role in runtime.Principal.Roles)
						userRoles.Roles.Add(new SystemRoles {RoleName = role.Name});

				systemRoles.VGUserRoles = userRoles;

				userRoles = new UserRoles();
				userRoles.UserId = crmUserId.ToString();
				userRoles.Roles = GetUserCRMRoles(crmUserId);

				systemRoles.CRMUserRoles = userRoles;
				return systemRoles;
			}
			catch (Exception ex)
			{
				throw new Exception("Exception in GetVGCRMUserRoles", ex);
			}
		}

		/// <summary>
		/// Joins role to systemuserroles to systemuser, filtered on the given user id, and returns
		/// one entry per role name. All columns are fetched, but only "name" is read.
		/// </summary>
		private List<SystemRoles> GetUserCRMRoles(Guid crmUserId)
		{
			List<SystemRoles> crmRoles = new List<SystemRoles>();
			QueryExpression query = new QueryExpression();

			query.EntityName = "role";
			query.ColumnSet = new ColumnSet(true);
			LinkEntity entity = new LinkEntity();
			entity.LinkFromEntityName = "role";
			entity.LinkFromAttributeName = "roleid";
			entity.LinkToEntityName = "systemuserroles";
			entity.LinkToAttributeName = "roleid";

			LinkEntity entity2 = new LinkEntity();
			entity2.LinkFromEntityName = "systemuserroles";
			entity2.LinkFromAttributeName = "systemuserid";
			entity2.LinkToEntityName = "systemuser";
			entity2.LinkToAttributeName = "systemuserid";
			_expression = new ConditionExpression("systemuserid", ConditionOperator.Equal, crmUserId);

			entity2.LinkCriteria = new FilterExpression();
			entity2.LinkCriteria.Conditions.Add(_expression);
			entity.LinkEntities.Add(entity2);
			query.LinkEntities.Add(entity);
			DataCollection<Microsoft.Xrm.Sdk.Entity> results = _serviceProxy.RetrieveMultiple(query).Entities;

			foreach(Microsoft.Xrm.Sdk.Entity entity3 in results)
			{
				// A result without a "name" attribute makes this indexer throw.
				crmRoles.Add(new SystemRoles { RoleName = entity3.Attributes["name"].ToString()});
			}

			return crmRoles;
		}

		#endregion

		#region private members
		/// <summary>
		/// Shared by all instances and set once by Initialize.
		/// </summary>
		private static VGSecurityRuntime __runtime;
		private static object syncRoot = new object();
		/// <summary>
		/// Valid only inside the using blocks that assign it.
		/// </summary>
		private OrganizationServiceProxy _serviceProxy;
		private Guid _masterAdminRoleId = new Guid("5689cb14-fe04-4a93-a930-23f53e7184fa");
		/// <summary>
		/// The CRM server configuration, fetched on first use and reused by this instance.
		/// </summary>
		ServerConnection.Configuration config = null;
		/// <summary>
		/// Filled by IsUserExists and read by Create.
		/// </summary>
		string _domain = string.Empty;
		string _userName = string.Empty;
		string _firstName = string.Empty;
		string _lastName = string.Empty;
		string _givenRole = string.Empty;
		/// <summary>
		/// Scratch query state, overwritten by each query helper.
		/// </summary>
		private QueryExpression _businessUnitQuery = null;
		private ConditionExpression _expression = null;
		private bool _hasProcessed = false;
		#endregion

		#region Propertyes
		private string ClassName { get { return "VGCRMModule"; } }
		private VGCraftWebCache WebCache
		{
			get
			{
				// Throws a NullReferenceException until Initialize has set __runtime.
				return __runtime.Cache.WebCache;
			}
		}
		#endregion
	}
}
