/*
 * Hooks VisualGuard security into a SharePoint web application through the ASP.NET request
 * pipeline. Every module instance shares one static runtime, built once under a lock. Each request
 * works on a copy of that runtime, kept in HttpContext.Items under "#VGRUNTIME#" and disposed at
 * EndRequest. AuthenticateRequest tries a VG token first, then falls back to the request's Windows
 * or claims identity. AuthorizeRequest lets excluded pages through and sends users with no
 * principal back to the site root. For page handlers, PreInit gives the authenticated user the
 * Reader role on the SharePoint web, and Init applies VG page security.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using Microsoft.IdentityModel.Web;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.CraftSystem.Cache.SubCache;
using Talmerex.VisualGuard.Security.WebForm;
using System.Security.Principal;
using Microsoft.IdentityModel.Claims;
using Talmerex.VisualGuard.Security.Token;
using System.Linq;
using Microsoft.SharePoint.Administration.Claims;
using Microsoft.SharePoint;

namespace Talmerex.VisualGuard.Security.SharePoint
{
    /// <summary>
    /// Code linking to this type must hold AspNetHostingPermission at the Minimal level.
    /// </summary>
    [AspNetHostingPermission(SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public sealed class VGSharePointModule : IHttpModule
    {
        /// <summary>
        /// Passed to CreateUserClaim as the provider name whenever a login name is not already an
        /// encoded claim.
        /// </summary>
        private const string _vgSharePointMembershipProviderName = "vgsharepointmembershipprovider";

        /// <summary>
        /// Shared by every module instance in the app domain. Initialize creates it, and Dispose
        /// clears it when the last instance goes away. Per-request runtimes are copies of it, made
        /// in GetSecurityRuntime.
        /// </summary>
        private static VGSecurityRuntime __runtime;
        /// <summary>
        /// Guards both __instanceCount and the creation and clearing of __runtime.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// Number of Init calls not yet matched by a Dispose. ASP.NET can create one module per
        /// HttpApplication instance.
        /// </summary>
        private static int __instanceCount;

        /// <summary>
        /// Register the VGSecurityModule to the Context HttpApplication
        /// Start the Runtime initialization by calling Initialize
        /// </summary>
        /// <param name="context"></param>
        public void Init(HttpApplication context)
        {
            VGHttpModule.AttachTraceListener();

            lock (syncRoot)
            {
                // Incremented under the lock because several application instances can initialize
                // at once. Dispose decrements it.
                __instanceCount++;
            }

            // ASP.NET raises these in pipeline order: AuthenticateRequest, AuthorizeRequest,
            // PreRequestHandlerExecute, EndRequest.
            context.AuthenticateRequest += context_AuthenticateRequest;
            context.AuthorizeRequest += context_AuthorizeRequest;
            context.PreRequestHandlerExecute += OnPreRequestHandlerExecute;
            context.EndRequest += OnEndRequest;

            // Returns early once __runtime exists, so only the first Init actually builds the
            // runtime.
            Initialize();

            // Receives the shared runtime, so it has to run after Initialize has assigned
            // __runtime.
            VGHttpModule.LoadInitializeConfig(__runtime);
        }

        /// <summary>
        /// Reads from the shared runtime, not the per-request copy, so exclude pages are the same
        /// for every request.
        /// </summary>
        private VGCraftWebCache WebCache
        {
            get
            {
                return __runtime.Cache.WebCache;
            }
        }

        /// <summary>
        /// Authenticates the request in a fixed order: an existing authenticated principal ends the
        /// work, then a VG token is tried, then the Windows or claims identity is used, then an
        /// anonymous session. If the final state lacks the Enabled flag,
        /// VGFormsAuthentication.SignIn is called.
        /// </summary>
        private void context_AuthenticateRequest(object sender, EventArgs e)
        {
            HttpContext httpContext = HttpContext.Current;
            if (httpContext == null)
                return;

            VGSecurityRuntime runtime = VGSecurityManager.Runtime;
            // An already authenticated principal means security is loaded, so nothing here runs a
            // second time.
            if (runtime.Principal != null)
                if (runtime.Principal.Identity.IsAuthenticated)
                    return;

            // Starts as Enabled. If neither identity branch below runs, the final flag check sees
            // Enabled and does not reach SignIn.
            VGAuthorizationState authorizationState = new VGAuthorizationState(VGAuthorizationStatus.Enabled);
            // Check vgtoken

            string token = VGHttpModule.GetVGToken(httpContext);
            // With no token, any VG forms sign-in is cleared before the identity-based fallback
            // runs.
            if (string.IsNullOrEmpty(token))
            {
                VGFormsAuthentication.SignOut();
            }

            if (!string.IsNullOrEmpty(token))
            {
                WriteTraceInfo("<VGSP> - Found VG Token and authetnicating.");
                // Authenticate by token
                try
                {
                    // A successful token login returns at once and skips the identity branches. A
                    // failed one falls through, and its state is kept unless an identity branch
                    // replaces it.
                    authorizationState = Authenticate(httpContext, new VGToken(token));

                    if (!authorizationState.IsFailed)
                    {
                        WriteTraceInfo("<VGSP> - AuthorizationState success for vgToken");
                        return;
                    }
                }
                catch (Exception)
                {
                    VGTrace.WriteLineIf(true, "Exception in Authenticate by Token !");
                    // Rethrows the same exception, so the request fails after the trace line.
                    throw;
                }
            }


            IPrincipal principal = httpContext.User;
            if (principal != null)
            {
                // Windows identities are wrapped for VG and loaded together with the request's
                // details token.
                if (principal.Identity is System.Security.Principal.WindowsIdentity)
                {
                    VGWindowsIdentity windowsIdentity = new VGWindowsIdentity((System.Security.Principal.WindowsIdentity)(httpContext.User.Identity));
                    authorizationState = runtime.LoadSecurity(windowsIdentity, VGHttpModule.GetDetailsToken(httpContext), null);
                }
                else if (principal.Identity is ClaimsIdentity)
                {
                    string username = principal.Identity.Name;
                    if (username.Contains("|"))
                    {
                        // i : 0#.w|<provider>\<user>
                        username = username.Substring(username.LastIndexOf('|') + 1);
                    }

                    // A name without a backslash is loaded as a VG user name. A name with one is
                    // treated as a Windows account and resolved to a SID.
                    if (!username.Contains(@"\"))
                    {
                        authorizationState = runtime.LoadSecurity(username);
                    }
                    else
                    {
                        // sid stays null if the translation throws, and that exception is only
                        // traced. The groups list is always empty on this path.
                        string sid = null;
                        List<string> groups = new List<string>();
                        try
                        {
                            // Voir ce que l'on récupère pour l'identité
                            var ntAccount = new NTAccount(username);
                            var securityIdentifier = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
                            sid = securityIdentifier.ToString();
                        }
                        catch (Exception ex)
                        {
                            VGTrace.TraceException(ex);
                        }
                        var identity = new IdentityModule.VGModule.WindowsIdentity.VGWindowsInternalIdentity(username, sid, groups);
                        authorizationState = runtime.LoadSecurity(identity, null);

                    }

                }

                // The anonymous fallback runs only when no principal was loaded and the runtime
                // supports anonymous sessions. Its failures are traced and swallowed.
                if ((runtime.Principal == null) && runtime.IsAnonymousSessionSupported())
                {
                    try
                    {
                        runtime.LoadAnomymousSecurity();
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                    }
                }
            }

            // A bitwise test for the Enabled flag, so other flags in Status do not matter. Only a
            // state without Enabled reaches SignIn.
            if ((authorizationState.Status & VGAuthorizationStatus.Enabled) == VGAuthorizationStatus.Enabled)
            {
                if (CanAccessPage(httpContext))
                {
                    return;
                }

            }
            else
            {
                VGFormsAuthentication.SignIn();
            }

        }

        /// <summary>
        /// Excluded pages are marked SkipAuthorization so later authorization steps pass them.
        /// Otherwise, when AutoLoginPage is on and the per-request runtime has no principal, the
        /// user is signed out, the session ends, and the response is cut short toward "/".
        /// </summary>
        private void context_AuthorizeRequest(object sender, EventArgs e)
        {
            HttpApplication httpApplication = (HttpApplication)sender;
            HttpContext httpContext = httpApplication.Context;

            if (httpContext == null)
                return;

            // Set by an earlier module or by this handler, and respected here.
            if (httpContext.SkipAuthorization)
                return;

            if (CanAccessPage(httpContext))
            {
                httpContext.SkipAuthorization = true;
            }
            else
            {
                // Creates the per-request runtime copy if this request does not have one yet.
                VGSecurityRuntime runtime = GetSecurityRuntime(httpContext);
                if (VGHttpModule._vgWebConfig.AutoLoginPage &&
                    !httpContext.SkipAuthorization &&
                    runtime.Principal == null)
                {
                    WriteTraceInfo("<VGSP> - No application roles assigned to user.");
                    SignOut(runtime);

                    if (httpContext != null)
                    {
                        if (httpContext.Session != null)
                        {
                            // Clear empties the session now. Abandon ends it once the request
                            // finishes.
                            httpContext.Session.Clear();
                            httpContext.Session.Abandon();
                        }

                        string url = "/";

                        httpContext.Response.StatusCode = 401;
                        // Passing false keeps Redirect from ending the response itself. The
                        // Location header and Response.End below finish the request.
                        httpContext.Response.Redirect(url, false);

                        httpContext.Response.AddHeader("Location", url);
                        // Stops the rest of the pipeline for this request, including the handler.
                        httpContext.Response.End();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any ExcludePages entry matches the app-relative path, for example
        /// "~/Pages/Public.aspx". With an empty list it returns false. True means the page is
        /// exempt from VG checks.
        /// </summary>
        internal bool CanAccessPage(HttpContext context)
        {
            string path = context.Request.AppRelativeCurrentExecutionFilePath;
            return WebCache.ExcludePages.Exists(X => X.IsMatch(path));
        }

        /// <summary>
        /// Double-checked initialization. The unlocked null test skips the lock on later calls, and
        /// the locked test stops two threads from both building a runtime.
        /// </summary>
        private static void Initialize()
        {
            WriteTraceInfo("<VGSP> - Initialize started");

            // If Runtime is already initialized, ends
            if (__runtime != null)
                return;


            lock (syncRoot)
            {
                if (__runtime != null)
                    return;

                VGSecurityRuntime runtime = new VGSecurityRuntime();

                // Generate ConfigurationFile
                try
                {
                    // A failure here is traced and ignored. CheckContext then runs with whatever
                    // ConfigurationFile already holds.
                    runtime.ConfigurationFile = System.IO.Path.Combine(HttpRuntime.BinDirectory, VGSecurityManager.DefaultConfigurationFilename);
                }
                catch (Exception ex)
                {
                    VGTrace.TraceException(ex);
                }

                // Check Context
                try
                {
                    runtime.CheckContext(true);
                }
                catch (VGConfigurationException ex)
                {
                    // Only the message moves to the new exception. Because __runtime is still null
                    // at this point, a later Init will try again.
                    throw new VGConfigurationException(ex.Message);
                }

                // Assigned only after CheckContext succeeds, so the unlocked check never sees a
                // runtime that failed its checks.
                __runtime = runtime;

                VGHttpModule.SetDefaultRuntime(runtime);

                // Register the VGSecurityRuntime Provider
                VGSecurityManager.AddRuntimeProvider(new VGSharePointRuntimeProvider(), 1000);
            }

            WriteTraceInfo("<VGSP> - Initialize ended");
        }

        /// <summary>
        /// Only handlers that are System.Web.UI.Page get the PreInit and Init hooks. Other handlers
        /// pass without them.
        /// </summary>
        private void OnPreRequestHandlerExecute(object source, EventArgs eventArgs)
        {
            var page = HttpContext.Current.CurrentHandler as System.Web.UI.Page;
            if (page != null)
            {
                page.PreInit += OnPagePreInit;
                page.Init += OnPageInit;
            }

        }

        /// <summary>
        /// Makes sure every authenticated user exists in SharePoint with the Reader role, using the
        /// root URL of the current request as the site.
        /// </summary>
        private void OnPagePreInit(object sender, EventArgs e)
        {
            HttpContext httpContext = HttpContext.Current;
            if (httpContext == null)
                return;

            IPrincipal principal = httpContext.User;
            if (principal != null && principal.Identity != null)
            {
                if (principal.Identity.IsAuthenticated)
                {
                    WriteTraceInfo(string.Format("<VGSP> - Principal authenticated: {0}.", principal.Identity.Name));

                    string spUrl = GetSPUrl(httpContext);

                    AddUserToSharePoint(httpContext, spUrl);
                }
            }
        }

        /// <summary>
        /// Applies VG security to the page, but only when the runtime is enabled and automatic
        /// interception is allowed. Errors from SetSecurityPage are traced and do not stop the
        /// page.
        /// </summary>
        private void OnPageInit(object sender, EventArgs e)
        {
            Page page = sender as Page;
            if (page == null)
                return;
            VGSecurityRuntime runtime = VGSecurityManager.Runtime;
            if (!runtime.Enabled || !VGSecurityManager.AllowAutomaticInterception)
                return;

            try
            {
                VGHttpModule.SetSecurityPage(runtime, page);
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }

            // Removes itself after running. The early returns above leave the subscription in
            // place.
            page.Init -= OnPageInit;
        }

        /// <summary>
        /// Combines token login, adding the SharePoint user, and identity loading. It needs both an
        /// HttpContext and an SPContext with a current web and user. It ends by signing the VG
        /// principal into forms authentication unless the user has no application roles.
        /// </summary>
        private void LoadSecurity()
        {
            VGSecurityRuntime runtime = VGSecurityManager.Runtime;

            HttpContext httpContext = HttpContext.Current;
            SPContext spContext = SPContext.Current;

            if (runtime.Principal != null)
                if (runtime.Principal.Identity.IsAuthenticated)
                    return;

            VGAuthorizationState authorizationState = null;

            // Get user secured
            if (httpContext != null)
            {
                string token = VGHttpModule.GetVGToken(httpContext);
                if (string.IsNullOrEmpty(token))
                {
                    VGFormsAuthentication.SignOut();
                }

                if (!string.IsNullOrEmpty(token))
                {
                    WriteTraceInfo("<VGSP> - Found VG Token and authenticating.");
                    // Authenticate by token
                    try
                    {
                        authorizationState = Authenticate(httpContext, new VGToken(token));

                        if (!authorizationState.IsFailed)
                        {
                            WriteTraceInfo("<VGSP> - AuthorizationState success for vgToken");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        VGTrace.WriteLineIf(true, "Exception in Authenticate by Token !");
                        throw;
                    }
                }
            }

            // Without a SharePoint or HTTP context, processing stops after the token step.
            if ((spContext == null) || (httpContext == null))
                return;

            IPrincipal principal = httpContext.User;
            if (principal != null && principal.Identity != null)
            {
                if (principal.Identity.IsAuthenticated)
                {
                    WriteTraceInfo(string.Format("<VGSP> - Principal authenticated: {0}.", principal.Identity.Name));

                    string spUrl = GetSPUrl(httpContext);

                    AddUserToSharePoint(httpContext, spUrl);
                }
            }

            // Synchro SP => VG
            SPWeb web = spContext.Web;

            if (web == null)
                return;

            // Identity-based loading happens only when SharePoint reports a current user for the
            // web.
            SPUser spUser = web.CurrentUser;

            if (spUser == null)
                return;

            if (principal.Identity is System.Security.Principal.WindowsIdentity)
            {
                VGWindowsIdentity windowsIdentity = new VGWindowsIdentity((System.Security.Principal.WindowsIdentity)(httpContext.User.Identity));
                authorizationState = runtime.LoadSecurity(windowsIdentity, VGHttpModule.GetDetailsToken(httpContext), null);
            }
            else if (principal.Identity is ClaimsIdentity)
            {
                // Same name handling as in context_AuthenticateRequest: the part after the last
                // '|' is kept, and backslash names are resolved as Windows accounts.
                string username = principal.Identity.Name;
                if (username.Contains("|"))
                {
                    username = username.Substring(username.LastIndexOf('|') + 1);
                }

                if (!username.Contains(@"\"))
                {
                    authorizationState = runtime.LoadSecurity(username);
                }
                else
                {
                    string sid = null;
                    List<string> groups = new List<string>();
                    try
                    {
                        var ntAccount = new NTAccount(username);
                        var securityIdentifier = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
                        sid = securityIdentifier.ToString();
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                    }
                    var identity = new IdentityModule.VGModule.WindowsIdentity.VGWindowsInternalIdentity(username, sid, groups);
                    authorizationState = runtime.LoadSecurity(identity, null);
                }
            }

            if ((runtime.Principal == null) && runtime.IsAnonymousSessionSupported())
            {
                try
                {
                    runtime.LoadAnomymousSecurity();
                }
                catch (Exception ex)
                {
                    VGTrace.TraceException(ex);
                }
            }
            // Stays null when no identity branch ran, and then no forms sign-in happens. Failures
            // other than "user not authorized" still reach SignIn.
            if (authorizationState != null)
            {
                if (authorizationState.IsFailed)
                {
                    if (authorizationState.IsUserNotAuthorized)
                    {
                        WriteTraceInfo("<VGSP> - No application roles assigned to user.");
                        SignOut(runtime);
                        return;
                    }
                }
                VGFormsAuthentication.SignIn(runtime.Principal, false);
            }
        }

        private string GetSPUrl(HttpContext context)
        {
            if (context == null) throw new InvalidOperationException("HttpContext is null when getting SPUrl");
            if (context.Request == null) throw new InvalidOperationException("HttpContext Request is null when getting SPUrl");
            Uri u = context.Request.Url;

            int port = u.Port;

            if (0 < port)
                return string.Format("{0}://{1}:{2}/", u.Scheme, u.Host, u.Port);

            return string.Format("{0}://{1}/", u.Scheme, u.Host);
        }


        /// <summary>
        /// Grants the request's user the Reader role on the site's root web, running as the
        /// elevated account. Any exception is traced and swallowed, so the page continues even if
        /// granting fails.
        /// </summary>
        private void AddUserToSharePoint(HttpContext context, string siteUrl)
        {
            try
            {
                WriteTraceInfo("<VGSP> - AddUserToSharePoint");
                SPSecurity.RunWithElevatedPrivileges(delegate ()
                {
                    // SPSite and SPWeb are created inside the elevated delegate so they carry its
                    // rights, and both are disposed by the using blocks.
                    using (SPSite site = new SPSite(siteUrl))
                    {
                        using (SPWeb web = site.OpenWeb())
                        {
                            IIdentity identity = context.User.Identity;
                            string userName = null;

                            // Type of authentication
                            var issuerType = SPOriginalIssuerType.Forms;

                            if (identity is ClaimsIdentity)
                            {
                                // A name without '|' is kept whole. Otherwise the last segment is
                                // used, then encoded as a user claim unless it already is one.
                                string[] userNameInfo = identity.Name.Split(new char[] { '|' });
                                userName = userNameInfo[userNameInfo.Length - 1];

                                if (!SPClaimProviderManager.IsEncodedClaim(userName))
                                {
                                    // Working with AD user ?
                                    if (userName.Contains(@"\"))
                                    {
                                        issuerType = SPOriginalIssuerType.Windows;
                                    }

                                    var claim = SPClaimProviderManager.CreateUserClaim(userName, issuerType, _vgSharePointMembershipProviderName);
                                    userName = claim.ToEncodedString();
                                }
                            }
                            else if (identity is WindowsIdentity)
                            {
                                // If the identity is neither claims nor Windows, userName stays
                                // null. The lookup below then throws once AllUsers has any entry,
                                // and the outer catch traces it.
                                userName = identity.Name;
                                issuerType = SPOriginalIssuerType.Windows;

                                if (!SPClaimProviderManager.IsEncodedClaim(userName))
                                {
                                    var claim = SPClaimProviderManager.CreateUserClaim(userName, issuerType, _vgSharePointMembershipProviderName);
                                    userName = claim.ToEncodedString();
                                }
                            }


                            SPUser user = null;

                            // Only an existing user who already holds Reader returns early. An
                            // existing user without it goes through EnsureUser and gets a new
                            // Reader assignment.
                            if (IsUserExists(web, userName, out user))
                            {
                                if (HasRole(user, SPRoleType.Reader))
                                {
                                    WriteTraceInfo(string.Format("<VGSP> - User and Role exists for {0}.", userName));
                                    return; //User and permission exists.
                                }
                            }

                            // Lets SharePoint accept these writes even though the request is not a
                            // form-digest-validated POST.
                            web.AllowUnsafeUpdates = true;

                            //Adding user to Sharepoint
                            WriteTraceInfo(string.Format("<VGSP> - Adding user by EnsureUser {0}.", userName));
                            user = web.EnsureUser(userName);
                            SPRoleDefinition readerRoleDefinition = web.RoleDefinitions.GetByType(SPRoleType.Reader);
                            // Role assignments can only be added to a web with unique permissions.
                            // Passing true copies the inherited assignments, so existing access is
                            // kept.
                            if (!web.HasUniqueRoleAssignments)
                            {
                                web.BreakRoleInheritance(true);
                            }
                            SPRoleAssignment roleAssignment = new SPRoleAssignment(user);
                            roleAssignment.RoleDefinitionBindings.Add(readerRoleDefinition);
                            web.RoleAssignments.Add(roleAssignment);

                            // Disable AllowUnsafeUpdates
                            web.AllowUnsafeUpdates = false;
                            // Saves the web changes made above.
                            web.Update();
                        }
                    }

                });
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }
        }

        private bool IsUserExists(SPWeb web, string userName, out SPUser user)
        {
            // Case-insensitive match on LoginName through a linear scan of every user of the web.
            user = web.AllUsers.Cast<SPUser>().FirstOrDefault(u => u.LoginName.ToLowerInvariant() == userName.ToLowerInvariant());
            return user != null;
        }

        private bool HasRole(SPUser user, SPRoleType roleType)
        {
            // Checks only the roles listed in user.Roles. A Reader role granted some other way is
            // not found here.
            foreach (SPRole role in user.Roles)
            {
                if (role.Type == roleType) return true;
            }
            return false;
        }

        /// <summary>
        /// Both arguments must be non-null. A disabled runtime returns Enabled without loading
        /// anything. The runtime's SyncRoot is held while security loads and the principal is read,
        /// so concurrent requests sharing that runtime do not interleave.
        /// </summary>
        private VGAuthorizationState Authenticate(HttpContext context, VGToken token)
        {
            VGArgumentValidation.CheckForNullReference(context, "context");
            VGArgumentValidation.CheckForNullReference(token, "token");

            VGSecurityRuntime runtime = VGSecurityManager.Runtime;
            if (!runtime.Enabled)
                return new VGAuthorizationState(VGAuthorizationStatus.Enabled);

            lock (runtime.SyncRoot)
            {
                VGAuthorizationState returnStatus = runtime.LoadSecurity(new VGTokenIdentity(token), VGHttpModule.GetDetailsToken(context), null);

                //UserImpersonate -> We Impersonate HttpContext using the VGModule
                // this method works only so long as it is Token based Authentication
                if (VGHttpModule._vgWebConfig.UserImpersonate)
                {
                    // Replaces the ASP.NET user with the VG principal, so later pipeline steps see
                    // the token identity.
                    context.User = runtime.Principal;
                }

                if (!returnStatus.IsFailed)
                {
                    if (runtime.Principal != null)
                    {
                        // cette méthode est utilisée pour générer le cookie contenant le token
                        // cette méthode sert uniquement pour l'outil de migration
                        // et l'outil d'administration

                        VGHttpModule.SetVGTokenToCookie(context, runtime.Principal.Token.Data);
                    }
                    else
                    {
                        // Success without a principal still signs in through
                        // VGFormsAuthentication.
                        VGFormsAuthentication.SignIn();
                    }
                }
                else
                {
                    VGFormsAuthentication.SignOut();
                }

                return returnStatus;
            }
        }

        /// <summary>
        /// Called when a request is end
        /// For Cleaning storage, for HttpContext, VGSecurityRuntime , etc...
        /// </summary>        
        private void OnEndRequest(object sender, EventArgs e)
        {
            HttpContext httpContext = ((HttpApplication)sender).Context;

            if (httpContext == null)
                return;

            if ((httpContext.Request != null) && ((Uri)null != httpContext.Request.Url))
            {
                string signOutKey = VGHttpModule._vgWebConfig.SignOutKey.ToLowerInvariant();

                // Case-insensitive substring test. With key "logoff", a URL such as
                // ".../Pages/LogOff.aspx?x=1" triggers sign-out.
                if (httpContext.Request.Url.AbsoluteUri.ToLowerInvariant().Contains(signOutKey))
                {
                    SignOut(VGSecurityManager.Runtime);
                }
            }
            // Always runs, so the per-request runtime copy never outlives its request.
            DetroyRuntimeRef();
        }

        /// <summary>
        /// Signs out of VG forms authentication and of the federated session module.
        /// </summary>
        private void SignOut(VGSecurityRuntime runtime)
        {
            VGFormsAuthentication.SignOut();
            FederatedAuthentication.SessionAuthenticationModule.SignOut();
            WSFederationAuthenticationModule fam = FederatedAuthentication.WSFederationAuthenticationModule;
        }

        /// <summary>
        /// Dispose HttpRuntime used if VGSecurityModule is destroy
        /// </summary>
        public void Dispose()
        {
            lock (syncRoot)
            {
                __instanceCount--;
                if (__instanceCount <= 0 && __runtime != null)
                {
                    __runtime = null;
                }
            }
        }

        /// <summary>
        /// Get the VGSecurityRuntime for the HttpContext
        /// The VGSecurityRuntime is generated by Duplication of the Runtime used by the VGSecurityModule
        /// The generated VGSecurityRuntime is store in HttpContext.Items and destroy by the OnEndRequest Method
        /// </summary>
        /// <param name="context">The current HttpContext, if context is null, the Runtime used is the Runtime of the VGSecurityModule</param>
        /// <returns>The VGSecurityRuntime corresponding to the Context given in parameters</returns>
        /// <exception cref="InvalidOperationException"> Raised if no VGSecurityModule registred on application or not yet applied in context</exception>
        public static VGSecurityRuntime GetSecurityRuntime(HttpContext context)
        {
            // With no context, the shared runtime itself is returned, not a copy, after a silent
            // attempt to load anonymous security.
            if (context == null)
            {
                Initialize();
                try
                {
                    __runtime.LoadAnomymousSecurity();
                }
                catch
                {
                }
                return __runtime;
            }

            VGSecurityRuntime runtime = GetSecurityRuntimeInContext(context);
            if (runtime == null)
            {
                // Locks Items.SyncRoot. Two threads of the same request would otherwise each
                // create and store a copy.
                lock (context.Items.SyncRoot)
                {
                    if (__runtime == null)
                    {
                        // The shared runtime is rebuilt only if a VGSharePointModule is registered
                        // in this application. Otherwise no runtime exists and the exception below
                        // is thrown.
                        foreach (string key in context.ApplicationInstance.Modules.AllKeys)
                        {
                            IHttpModule module = context.ApplicationInstance.Modules[key];
                            if (module is VGSharePointModule)
                            {
                                Initialize();
                                break;
                            }
                        }

                        if (__runtime == null)
                            throw new InvalidOperationException("Can't initialize the Default Runtime in VGSharePointModule");

                    }
                    // A copy built from the shared runtime, stored under the key that OnEndRequest
                    // later disposes and removes.
                    runtime = new VGSecurityRuntime(__runtime);
                    context.Items["#VGRUNTIME#"] = runtime;
                }
            }
            return runtime;
        }

        /// <summary>
        /// Get The VGSecurityRuntime by request from HttpContext Storage, Null if nothing is registred
        /// </summary>
        /// <param name="context">context.</param>
        /// <returns>VGSecurityRuntime if Current detected.</returns>
        internal static VGSecurityRuntime GetSecurityRuntimeInContext(HttpContext context)
        {
            // Returns null when the key is absent or holds another type.
            return context.Items["#VGRUNTIME#"] as VGSecurityRuntime;
        }

        /// <summary>
        /// Disposes the per-request copy and removes its key. It does nothing when there is no
        /// current context or no stored runtime.
        /// </summary>
        internal static void DetroyRuntimeRef()
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
                return;
            if (!context.Items.Contains("#VGRUNTIME#"))
                return;

            VGSecurityRuntime runtime = GetSecurityRuntimeInContext(context);

            runtime.Dispose();

            context.Items.Remove("#VGRUNTIME#");
        }

        /// <summary>
        /// Swallows tracing errors so a trace failure never breaks a request.
        /// </summary>
        private static void WriteTraceInfo(string value)
        {
            try
            {
                VGTrace.WriteLineIf(true, value);
            }
            catch (Exception)
            {
            }
        }
    }

    #region IVGRuntimeProviders

    /// <summary>
    /// VGSecurityRuntime Provider
    /// </summary>
    class VGSharePointRuntimeProvider : VGIRuntimeProvider
    {
        /// <summary>
        /// Returns a Copy of the VGSecurityRuntime registered on the VGSecurityModule Module
        /// </summary>
        /// <returns>Instance of VGSecurityRuntime for current context</returns>
        public VGSecurityRuntime GetSecurityRuntime()
        {
            // When HttpContext.Current is null, this gets the shared runtime rather than a
            // per-request copy.
            return VGSharePointModule.GetSecurityRuntime(HttpContext.Current);
        }
    }
    #endregion IVGRuntimeProviders
}
