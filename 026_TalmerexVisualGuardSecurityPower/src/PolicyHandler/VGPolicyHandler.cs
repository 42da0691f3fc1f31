/*
 * Authorizes each request for VGPolicyRequirement according to the action it targets.
 * HandleRequirementAsync first lets excluded and built-in actions through. Otherwise it requires
 * an authenticated user with a vgtoken claim and a non-empty JSON request body. A VGPSManager
 * built per call maps the action to a database action and checks the permissions derived from the
 * body; before the check, cached permissions keyed by the token are evicted on disconnect or
 * session destruction. SetAuthorization can turn a failed check into success, and it leaves flags
 * in HttpContext.Items that VGPSMiddleware reads after the pipeline runs. Exceptions are traced
 * and leave the requirement unmet.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.PowerServer.AppHelper;
using Talmerex.VisualGuard.Security.PowerServer.Cache;
using Talmerex.VisualGuard.Security.PowerServer.Model;
using Talmerex.VisualGuard.Security.PowerServer.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Exception = System.Exception;

namespace Talmerex.VisualGuard.Security.PowerServer.PolicyHandler
{
    public class VGPolicyHandler : AuthorizationHandler<VGPolicyRequirement>
    {
        #region Private Variables
        /// <summary>
        /// Source of the current request: its endpoint, its body and its Items collection.
        /// </summary>
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly HttpClient _client;
        /// <summary>
        /// Shared permission cache whose entries are keyed by the vgtoken claim value; ClearCache
        /// removes them.
        /// </summary>
        private VGPSCache _cache;
        private readonly VGPSConfiguration _settings;
        /// <summary>
        /// Actions that pass without any user or permission check. CanSkipAuthorization matches
        /// them case-insensitively, so "CreateSession" matches "createsession".
        /// </summary>
        private List<string> _allowedActions = new List<string>()
                                                {
                                                    "createsession",
                                                    "connectandcreatetransaction",
                                                    "commitandcreatetransaction",
                                                    "rollbackandcreatetransaction",
                                                    "selectwithparm",
                                                    "insertwithparm"
                                                };
        #endregion
        #region Constructors

        public VGPolicyHandler(IHttpContextAccessor httpContextAccessor, VGPSCache cache, IOptions<VGPSConfiguration> options)
        {
            _httpContextAccessor = httpContextAccessor;
            _client = new HttpClient();
            _cache = cache;
            _settings = options.Value;
        }
        #endregion
        #region Protected Methods

        /// <summary>
        /// Every path returns a completed task, and the requirement is met only where Success is
        /// called. context.Fail is never called, so a denial here only leaves the requirement
        /// unmet.
        /// </summary>
        protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, VGPolicyRequirement requirement)
        {
            HttpContext httpContext = _httpContextAccessor.HttpContext;
            ClaimsPrincipal user = context.User;
            try
            {
                // Empty when the request has no endpoint; an empty name is not in the built-in
                // list, so such a request goes on to the user checks.
                var actionName = GetActionName(httpContext);
                //some actions go through without authorization
                if (CanSkipAuthorization(actionName))
                {
                    return Success(context, requirement);
                }
                //if the user is null OR the user status is not authenticated, the requirement is not met
                if (user == null || (user != null && user.Identity != null && !user.Identity.IsAuthenticated))
                {
                    return Task.FromResult(0);
                }
                // A user whose Identity is null also reaches this point, because the test above
                // rejects only a non-null, unauthenticated Identity.
                var claims = user.Claims;

                // The exceptions thrown from here on are caught at the end of the method and
                // traced, and they end in an unmet requirement instead of propagating.
                if (claims == null || claims.Count() == 0)
                {
                    throw new InvalidOperationException("User claims could not be found");
                }
                // The claim type is lower-cased before the comparison, so "VGToken" also matches;
                // the first matching claim wins.
                var vgTokenCaim = claims.Where(x => x.Type.ToLower() == "vgtoken").FirstOrDefault();

                if (vgTokenCaim == null)
                {
                    throw new InvalidOperationException("Could not find vgtoken in User Claims");
                }

                // Returns the body reformatted as indented JSON. A body that is not JSON throws
                // and ends as a denial through the catch below.
                string body = GetBodyContent();

                if (string.IsNullOrWhiteSpace(body))
                {
                    throw new InvalidOperationException("NULL or Empty Body Content found.");
                }

                // A new manager for each request, sharing the handler's HttpClient, cache and
                // settings.
                VGPSManager manager = new VGPSManager(_client, _cache, _settings);
                // The database action is resolved before the permission check, so cache eviction
                // happens whatever the check's outcome.
                var dbAction = manager.GetDBAction(actionName);
                //if dbAction is Disconnect, clear up the cache
                ClearCache(dbAction, vgTokenCaim.Value);

                VGDWCRUDEnum preference = VGDWCRUDEnum.None;
                // GetPermissions fills preference as an out value alongside the component
                // permissions, and both feed CheckTheSecurity.
                List<VGPSComponentCRUD> permissions = manager.GetPermissions(actionName, body, out preference);
                if (manager.CheckTheSecurity(_httpContextAccessor, permissions, preference))
                {
                    return Success(context, requirement);
                }
                else
                {
                    //set the authorization in the context
                    var authorizationResult = SetAuthorization(dbAction, AuthorizationResult.Failed());
                    // Success here comes from SetAuthorization overriding the failed result, for
                    // example for Disconnect, or for RetrieveWithParm in Normal mode.
                    if (authorizationResult.Succeeded)
                    {
                        return Success(context, requirement);
                    }
                }
            }
            catch (Exception exc)
            {
                //Log excetion and return Not Authroized
                VGPSTrace.TraceException(exc);
            }
            return Task.FromResult(0);

        }

        /// <summary>
        /// Marks the requirement as met; the returned task is already complete because nothing here
        /// is asynchronous.
        /// </summary>
        private Task Success(AuthorizationHandlerContext context, VGPolicyRequirement requirement)
        {
            context.Succeed(requirement);
            return Task.FromResult(0);
        }

        /// <summary>
        /// Takes the MVC action name from the ControllerActionDescriptor in the routed endpoint's
        /// metadata.
        /// </summary>
        private string GetActionName(HttpContext context)
        {
            var descriptor = context.GetEndpoint();
            if (descriptor == null)
            {
                return string.Empty;
            }
            return descriptor.Metadata.GetMetadata<Microsoft.AspNetCore.Mvc.Controllers.ControllerActionDescriptor>().ActionName;
        }
        
        #endregion
        #region Private Methods
        /// <summary>
        /// Decides the final outcome after a failed permission check. Disconnect and DestroySession
        /// always succeed. RetrieveWithParm records the check result in
        /// Items["VGAuthorizationSucceeded"] and a clean-up flag in Items["VGCleanUpData"]. Other
        /// actions keep the result passed in. Example: in Silence mode a failed RetrieveWithParm
        /// stores false and true and stays failed; in Normal mode it stores false and false and
        /// returns success.
        /// </summary>
        private AuthorizationResult SetAuthorization(VGDBActionEnum dbAction, AuthorizationResult result)
        {
            switch (dbAction)
            {
                case VGDBActionEnum.Disconnect:
                    //special case, always authorize
                    return AuthorizationResult.Success();
                case VGDBActionEnum.RetrieveWithParm:
                    //for selectwithparm, the result is kept in the items for later use
                    if (!_httpContextAccessor.HttpContext.Items.ContainsKey("VGAuthorizationSucceeded"))
                    {
                        // The ContainsKey check guards Add, which throws on a key already present
                        // in this request's Items.
                        _httpContextAccessor.HttpContext.Items.Add("VGAuthorizationSucceeded", result.Succeeded);
                    }
                    else
                    {
                        _httpContextAccessor.HttpContext.Items["VGAuthorizationSucceeded"] = result.Succeeded;
                    }
                    var vgRacMode = _settings.VGRACMode;
                    // Only Silence mode asks VGPSMiddleware to strip the response content.
                    var clearData = vgRacMode == VGPSRACMode.Silence ? true : false;

                    if (!_httpContextAccessor.HttpContext.Items.ContainsKey("VGCleanUpData"))
                    {
                        _httpContextAccessor.HttpContext.Items.Add("VGCleanUpData", clearData);
                    }
                    else
                    {
                        _httpContextAccessor.HttpContext.Items["VGCleanUpData"] = clearData;
                    }
                    //in normal mode the request goes through, otherwise the result is returned as is
                    return vgRacMode == VGPSRACMode.Normal ? AuthorizationResult.Success() : result;
                case VGDBActionEnum.DestroySession:
                    return AuthorizationResult.Success();
                default:
                    return result;
            };

        }

        /// <summary>
        /// Only Disconnect and DestroySession evict an entry; a null cache or a missing key makes
        /// this a no-op.
        /// </summary>
        private void ClearCache(VGDBActionEnum dbAction, string key)
        {
            //if dbAction is disconnect, remove the User, remove is based on a key
            if (dbAction == VGDBActionEnum.Disconnect ||
                dbAction == VGDBActionEnum.DestroySession)
            {
                if (_cache == null)
                {
                    return;
                }
                if (_cache.CachedUserPermissions.ContainsKey(key))
                {
                    _cache.CachedUserPermissions.Remove(key);
                }
            }
        }

        /// <summary>
        /// Configured ExcludeActions are checked before the built-in list, and both compare
        /// case-insensitively. A null or empty ExcludeActions just falls through to the built-in
        /// list.
        /// </summary>
        private bool CanSkipAuthorization(string actionName)
        {
            if (_settings != null && _settings.ExcludeActions != null && _settings.ExcludeActions.Count > 0)
            {
                if (_settings.ExcludeActions.Contains(actionName, StringComparer.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            if (_allowedActions.Contains(actionName, StringComparer.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the request body without consuming it. EnableBuffering makes the stream seekable,
        /// leaveOpen true keeps the body open when the reader is disposed, and Position is reset to
        /// 0 so later readers start from the beginning. Non-empty text is parsed and re-serialized,
        /// so {"a":1} comes back as indented multi-line JSON; an empty body is returned unchanged.
        /// </summary>
        private string GetBodyContent()
        {
            var request = _httpContextAccessor.HttpContext.Request;
            try
            {
                string result = "";
                request.EnableBuffering();
                using (StreamReader reader = new StreamReader(
                    request.Body, Encoding.UTF8, true, 1024, true))
                {
                    result = reader.ReadToEndAsync().Result;
                }
                request.Body.Position = 0;
                if (!string.IsNullOrEmpty(result))
                {
                    try
                    {
                        var jsonObject = JsonConvert.DeserializeObject(result);
                        return JsonConvert.SerializeObject(jsonObject, Newtonsoft.Json.Formatting.Indented);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // The traced exception goes on to HandleRequirementAsync. Its catch traces it
                // again only if it is a different object, because VGPSTrace skips a repeat of the
                // last traced exception.
                throw VGPSTrace.TraceException(ex);
            }

        }
        #endregion
    }
}
