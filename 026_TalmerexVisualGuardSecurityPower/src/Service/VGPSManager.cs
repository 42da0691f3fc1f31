/*
 * Decides whether the current user may perform a data request. GetPermissions parses the request
 * JSON into component names and a CRUD action. CheckTheSecurity then reads the bearer access
 * token, takes its VGTOKEN claim, and fetches the user's permission list from the identity
 * server's userinfo endpoint on a cache miss. It makes sure every permission's details are cached,
 * then requires each component to share at least one permission id with the user. The shared cache
 * keeps permission lists per token and details per permission id, and every async call here blocks
 * on Result.
 */
using Talmerex.VisualGuard.Security.PowerServer.AppHelper;
using Talmerex.VisualGuard.Security.PowerServer.Cache;
using Talmerex.VisualGuard.Security.PowerServer.Model;
using Microsoft.AspNetCore.Http;
using IdentityModel.Client;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Authentication;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;

namespace Talmerex.VisualGuard.Security.PowerServer.Service
{
    internal sealed class VGPSManager
    {
        /// <summary>
        /// Per-instance id, used only in trace messages so that log lines from different managers
        /// can be told apart.
        /// </summary>
        private Guid _Id = Guid.NewGuid();
        private VGPSCache _cache;
        private readonly VGPSConfiguration _settings;
        /// <summary>
        /// Fetched once in the constructor; CheckTheSecurity reuses its UserInfoEndpoint for every
        /// cache miss.
        /// </summary>
        private DiscoveryDocumentResponse disco;
        /// <summary>
        /// Shared client: LoadPermissionDetails sets its default bearer header, so later requests
        /// on this client carry the last token set.
        /// </summary>
        private HttpClient _client;

        #region Constructors
        public VGPSManager(HttpClient client, VGPSCache cache, VGPSConfiguration settings)
        {
            _cache = cache;
            _settings = settings;
            _client = client;
            // Blocks construction until the discovery request completes.
            disco = client.GetDiscoveryDocumentAsync(settings.IdentityServerUrl).Result;
        }
        #endregion

        #region Methods


        /// <summary>
        /// Parses case-insensitively, so "datastoreupdate" gives DataStoreUpdate; any name that
        /// fails to parse maps to None.
        /// </summary>
        internal VGDBActionEnum GetDBAction(string actionName)
        {
            var dbAction = VGDBActionEnum.None;
            if (!Enum.TryParse(actionName, true, out dbAction))
            {
                return VGDBActionEnum.None;
            }

            return dbAction;
        }


        internal bool CheckTheSecurity(IHttpContextAccessor httpContextAccessor, List<VGPSComponentCRUD> datawindows, VGDWCRUDEnum crudEnum)
        {
            // Reads the access token that the authentication handler saved on the current request.
            string accessToken = httpContextAccessor.HttpContext.GetTokenAsync("access_token").Result;
            // Only parses the token, with no signature or lifetime check here; the as cast gives
            // null when the result is not a JwtSecurityToken.
            var jwt = new JwtSecurityTokenHandler().ReadToken(accessToken) as JwtSecurityToken;
            if (jwt == null)
            {
                throw new InvalidOperationException("Invalid Access Token");
            }


            // The claim type is matched case-insensitively, and its value becomes the cache key
            // for this user's permission list.
            string vGtoken = jwt.Claims.Where(x => x.Type.ToUpper() == "VGTOKEN").FirstOrDefault().Value;

            List<VGPSPermission> userPermissions;
            // The userinfo endpoint is contacted only when this token has no cached permission
            // list.
            if (!_cache.IsUserPermissionLoaded(vGtoken))
            {
                var response = _client.GetUserInfoAsync(new UserInfoRequest
                {
                    Address = disco.UserInfoEndpoint,
                    Token = accessToken
                }).Result;



                // A 401 from userinfo denies access instead of throwing.
                if (response.HttpStatusCode == HttpStatusCode.Unauthorized)
                {
                    return false;
                }

                var claimParams = response.Claims;
                // A response carrying no claims at all is also treated as a denial.
                if (claimParams.Count() == 0)
                {
                    return false;
                }

                // The permissions claim is expected to hold a JSON array that deserializes into
                // VGPSPermission items.
                var vgPermissions = claimParams.Where(x => x.Type.ToLower() == "vgdevpermissions").FirstOrDefault();
                if (vgPermissions == null)
                {
                    throw new InvalidOperationException("Could not find VG Dev Permissions");
                }

                userPermissions = new List<VGPSPermission>();
                userPermissions = JsonConvert.DeserializeObject<List<VGPSPermission>>(vgPermissions.Value);
                // Stored under the VGTOKEN value, so later requests with the same token skip the
                // userinfo call.
                _cache.InsertUserPermissions(vGtoken, userPermissions);
            }

            // The token is masked as *** so it never reaches the trace output.
            VGPSTrace.WriteVerbose(string.Format("VGPowerServer: {0} \tVGToken: {1}", _Id, "***"));
            // Both the fresh and the cached path read the list back from the cache here.
            userPermissions = _cache.CachedUserPermissions[vGtoken];


            //Check the Permission Detail..not load load
            CheckPermissionLoad(userPermissions, accessToken);

            // Details are loaded before the check because HasPermission resolves component
            // permission ids through the same cache.
            return HasPermission(datawindows, userPermissions, crudEnum);
        }

        /// <summary>
        /// Every component must pass: one with no configured ids, or with none shared with the
        /// user, denies the whole request. For example, with user ids {A,B}, a component needing
        /// {B,C} passes but one needing {D} fails. An empty component list returns true once
        /// crudEnum is not None and the user has permissions.
        /// </summary>
        private bool HasPermission(List<VGPSComponentCRUD> dataWindows, List<VGPSPermission> userPermissions, VGDWCRUDEnum crudEnum)
        {
            if (VGDWCRUDEnum.None == crudEnum)
            {
                return false;
            }

            if (0 == userPermissions.Count)
            {
                VGPSTrace.WriteVerbose(string.Format("VGPowerServer: {0} \tDon't have any permission", _Id));
                return false;
            }

            // The user's permission ids are collected once so that each component check compares
            // against the same set.
            var ids = userPermissions.Select(x => x.Id).ToList();


            List<Guid> componentActionIds;

            foreach (var componentCRUD in dataWindows)
            {
                VGPSTrace.WriteVerbose(string.Format("VGPowerServer: {0} \tEvaluate: '{1}'", _Id, componentCRUD.ComponentName));
                componentActionIds = _cache.GetPermissionByDataWindowName(componentCRUD.ComponentName, crudEnum);
                if (0 == componentActionIds.Count)//Pas de droit configurés pour le composant
                {
                    VGPSTrace.WriteVerbose(string.Format("VGPowerServer: {0} \tNo permissions for component '{1}' for action '{2}'", _Id, componentCRUD.ComponentName, crudEnum.ToString()));
                    return false;
                }


                // A single shared id is enough to grant that component.
                if (!componentActionIds.Any(ids.Contains))
                {
                    VGPSTrace.WriteVerbose(string.Format("VGPowerServer: {0} \tThe current user don't have permission for '{1}' with {2}", _Id, componentCRUD.ComponentName, crudEnum.ToString()));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the detail cache only for ids not yet loaded; any failure is passed through
        /// VGPSTrace.TraceException and rethrown.
        /// </summary>
        internal void CheckPermissionLoad(List<VGPSPermission> userPermissions, string accessToken)
        {
            try
            {

                foreach (var permission in userPermissions)
                {
                    if (!_cache.IsPermissionLoaded(permission.Id))
                    {
                        var details = LoadPermissionDetails(permission.Id, accessToken);
                        _cache.InsertPermissionDetails(details);
                    }
                }

            }
            catch (Exception ex)
            {
                throw VGPSTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// Fetches one permission's details from the identity server's vgapi endpoint, passing the
        /// id as the permissionId query value.
        /// </summary>
        internal VGPSPermissionDetails LoadPermissionDetails(Guid permissionid, string accessToken)
        {
            _client.SetBearerToken(accessToken);

            string json = _client.GetStringAsync(string.Format("{0}/vgapi/PowerBuilder/GetPowerbuilderPermissionDetailsById?permissionId={1}", _settings.IdentityServerUrl, permissionid)).Result;
            VGPSPermissionDetails data = null;

            // A blank body leaves the result null rather than attempting to deserialize it.
            if (!String.IsNullOrWhiteSpace(json))
            {
                data = JsonConvert.DeserializeObject<VGPSPermissionDetails>(json);
            }

            return data;
        }

        /// <summary>
        /// Concatenates the cached details of each component in input order, skipping components
        /// whose cached detail list is empty.
        /// </summary>
        internal List<VGPSPermissionDetails> GetPermissionForDataWindows(List<VGPSComponentCRUD> dataWindows)
        {
            List<VGPSPermissionDetails> allDetails = new List<VGPSPermissionDetails>();

            List<VGPSPermissionDetails> subDetails = null;
            foreach (VGPSComponentCRUD item in dataWindows)
            {

                subDetails = _cache.GetPermissionDetails(item.ComponentName);
                if (subDetails.Count == 0)
                {
                    continue;
                }

                allDetails.AddRange(subDetails);

            }

            return allDetails;
        }

        /// <summary>
        /// For V2021 the name comes from the "dataobject" field and index is ignored; other
        /// versions read the properties array by position. Retrieves use position 2 and updates use
        /// position 0.
        /// </summary>
        private string GetJValue(JToken item, int index)
        {
            try
            {
                if (_settings.PowerServerVersion == VGPSVersion.V2021)
                {
                    return item["dataobject"].Value<string>();
                }
                else
                {
                    JArray props = item["properties"] as JArray;
                    return props[index].ToString();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// V2021 reads "rowstatus" from the first row object; other versions take the first row's
        /// children and read the second one as the status.
        /// </summary>
        private int GetRowStatus(JArray primaryRows)
        {
            try
            {
                //hard-code for V2021
                if (_settings.PowerServerVersion == VGPSVersion.V2021)
                {
                    return (primaryRows[0] as JObject)["rowstatus"].Value<int>();
                }

                List<JToken> values = primaryRows.First().ToList();

                if (0 < values.Count)
                {
                    return values[1].Value<int>();
                }

                return 0;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Maps an action name and a request body to the components touched and the CRUD action;
        /// crudAction stays None unless a case sets it.
        /// </summary>
        internal List<VGPSComponentCRUD> GetPermissions(string actionName, string content, out VGDWCRUDEnum crudAction)
        {
            List<VGPSComponentCRUD> datawindows = new List<VGPSComponentCRUD>();
            crudAction = VGDWCRUDEnum.None;

            try
            {
                // Parsed as dynamic, so a missing member reads as null, which the following null
                // checks rely on.
                dynamic data = JObject.Parse(content);


                if (null == data.content)
                {
                    throw new InvalidOperationException("Could not find data content");
                }

                VGDBActionEnum dbAction = GetDBAction(actionName);
                VGPSComponentCRUD dataWindow = null;

                switch (dbAction)
                {
                    case VGDBActionEnum.RetrieveWithParm:
                        {
                            if (null == data.content.retrieves)
                            {
                                throw new InvalidOperationException("Could not find Data Content Retrieves");
                            }

                            if (!(data.content.retrieves is JArray))
                            {
                                throw new InvalidOperationException("Invalid Data Content Retrieves Type");
                            }


                            JArray retrieves = data.content.retrieves as JArray;

                            // An empty retrieves array returns no components and leaves crudAction
                            // at None, which HasPermission denies.
                            if (null == retrieves || 0 == retrieves.Count)
                            {
                                return new List<VGPSComponentCRUD>();
                            }

                            foreach (JToken item in retrieves)
                            {
                                dataWindow = new VGPSComponentCRUD(GetJValue(item, 2));
                                datawindows.Add(dataWindow);
                            }

                            crudAction = VGDWCRUDEnum.Read;
                            break;
                        }
                    case VGDBActionEnum.DataStoreUpdate:
                        {
                            // V2021 nests the update payload under "update"; other versions keep
                            // it at the content root.
                            dynamic job = _settings.PowerServerVersion == VGPSVersion.V2021 ? data.content.update : data.content;
                            dataWindow = new VGPSComponentCRUD(GetJValue(job as JObject, 0));
                            datawindows.Add(dataWindow);

                            //Deletes a set of rows
                            if (job.data.deleterows is JArray)
                            {
                                JArray drows = job.data.deleterows as JArray;
                                // Deleted rows take precedence: any row in deleterows makes the
                                // action Delete, and primaryrows are not inspected.
                                if (0 < drows.Count)
                                {
                                    crudAction = VGDWCRUDEnum.Delete;
                                    break;
                                }
                            }

                            if (job.data.primaryrows is JArray)
                            {
                                JArray prows = job.data.primaryrows as JArray;
                                if (0 < prows.Count)
                                {
                                    int rowStatus = GetRowStatus(prows);
                                    // Row status 3 maps to Create and 1 maps to Update; any other
                                    // value, such as 2, leaves None.
                                    crudAction = 3 == rowStatus ? VGDWCRUDEnum.Create : (1 == rowStatus ? VGDWCRUDEnum.Update : VGDWCRUDEnum.None);
                                }
                            }

                            break;
                        }
                    // Unknown actions return an empty list with None, which HasPermission rejects
                    // first.
                    case VGDBActionEnum.None:
                    default:
                        {
                            crudAction = VGDWCRUDEnum.None;
                            break;
                        }
                }

                return datawindows;
            }
            catch (Exception ex)
            {
                // Parse and shape errors are traced through VGPSTrace.TraceException before being
                // rethrown to the caller.
                throw VGPSTrace.TraceException(ex);
            }
        }
        #endregion
    }
}
