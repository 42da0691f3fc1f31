/*
 * Keeps permissions in memory under three keys: a token maps to a user's permission list, a
 * permission id maps to its details, and an upper-cased component name maps each CRUD action to
 * the ids of permissions granting it. InsertPermissionDetails fills the details map and the
 * component index together, so anything found by id has also been indexed by component. Inserting
 * a key that is already present is ignored rather than replacing the stored value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Caching.Memory;
using Talmerex.VisualGuard.Security.PowerServer.AppHelper;
using Talmerex.VisualGuard.Security.PowerServer.Model;

namespace Talmerex.VisualGuard.Security.PowerServer.Cache
{
    public sealed class VGPSCache
    {
        private Dictionary<String, List<VGPSPermission>> _userPermissions = new Dictionary<string, List<VGPSPermission>>();
        private Dictionary<Guid, VGPSPermissionDetails> _permissionLoaded = new Dictionary<Guid, VGPSPermissionDetails>();
        /// <summary>
        /// Component name in upper case, then action, then permission ids. For example, a row for
        /// "d_order" with CanRead adds the id under "D_ORDER" and Read.
        /// </summary>
        private Dictionary<String, Dictionary<VGDWCRUDEnum, List<Guid>>> _cachePermissions = new Dictionary<string, Dictionary<VGDWCRUDEnum, List<Guid>>>();
        /// <summary>
        /// Returns the live dictionary, so changes made by a caller change the cache itself.
        /// </summary>
        internal Dictionary<Guid, VGPSPermissionDetails> CachedPermissionDetails
        {
            get
            {
                return this._permissionLoaded;
            }
        }

        internal Dictionary<String, List<VGPSPermission>> CachedUserPermissions
        {
            get
            {
                return this._userPermissions;
            }
        }

        internal Boolean IsUserPermissionLoaded(String vgToken)
        {
            return this._userPermissions.ContainsKey(vgToken);
        }

        internal Boolean IsPermissionLoaded(Guid permissionId)
        {
            return this._permissionLoaded.ContainsKey(permissionId);
        }

        /// <summary>
        /// Scans every stored permission and every extension, of any type, comparing component
        /// names without regard to case. A permission appears at most once in the result, even when
        /// several extensions match.
        /// </summary>
        internal List<VGPSPermissionDetails> GetPermissionDetails(String dataWindowName)
        {
            List<VGPSPermissionDetails> lRet = new List<VGPSPermissionDetails>();
            
            // Parcours toutes les permissions
            foreach (VGPSPermissionDetails perm in this._permissionLoaded.Values)
            {
                // parcourt les sous permissions
                foreach (VGPSPermissionExtension permExt in perm.PermissionExtensions)
                {
                    // Vérifie que la permission n'est pas déja dans la liste
                    if (lRet.Exists(x => x.Id == perm.Id))
                    {
                        continue;
                    }

                    // Vérifie si elle concerner le DW
                    if(permExt.CrudMatrix.Exists(x=> x.ComponentName.ToLower() == dataWindowName.ToLower()))
                    {
                        lRet.Add(perm);
                    }
                }
            }

            return lRet;
        }

        /// <summary>
        /// Only the first extension whose type is "vgpsdwcrud", in any case, is indexed. The crud
        /// matrices of other extensions are not indexed here, although GetPermissionDetails still
        /// searches them.
        /// </summary>
        internal void InsertPermissionDetails(VGPSPermissionDetails perm)
        {
            // Skipping a known id also keeps the id from being appended twice to the action lists.
            if (IsPermissionLoaded(perm.Id))
            {
                return;
            }

            // Recherche le VGPSDWCRUD dans les perm ext de la permission
            VGPSPermissionExtension vgPSDwCrudPermissionExtension = perm.PermissionExtensions.Where(x => x.Type.ToLower() == "vgpsdwcrud").FirstOrDefault();
            // Si pas trouvé on quitte
            if (vgPSDwCrudPermissionExtension == null)
            {
                // A permission without that extension is not stored at all, so IsPermissionLoaded
                // stays false and a later call checks it again.
                return;
            }
            
            String lIdx;
            foreach (VGPSCRUD crud in vgPSDwCrudPermissionExtension.CrudMatrix)
            {
                // GetPermissionByDataWindowName also upper-cases its input, so "d_Order" and
                // "D_ORDER" share one entry.
                lIdx = crud.ComponentName.ToUpper(); // on tt en maj
                if(!this._cachePermissions.ContainsKey(lIdx))
                {
                    this._cachePermissions.Add(lIdx, new Dictionary<VGDWCRUDEnum, List<Guid>>());
                }

                Dictionary<VGDWCRUDEnum, List<Guid>> lAction = this._cachePermissions[lIdx];
                // Each true flag appends the id to that action's list, created on first use; a row
                // with CanRead and CanUpdate lands in both Read and Update.
                if (crud.CanCreate)
                {
                    if (!lAction.ContainsKey(VGDWCRUDEnum.Create)) { lAction.Add(VGDWCRUDEnum.Create, new List<Guid>()); }
                    lAction[VGDWCRUDEnum.Create].Add(perm.Id);
                }
                if (crud.CanRead)
                {
                    if (!lAction.ContainsKey(VGDWCRUDEnum.Read)) { lAction.Add(VGDWCRUDEnum.Read, new List<Guid>()); }
                    lAction[VGDWCRUDEnum.Read].Add(perm.Id);
                }
                if (crud.CanUpdate)
                {
                    if (!lAction.ContainsKey(VGDWCRUDEnum.Update)) { lAction.Add(VGDWCRUDEnum.Update, new List<Guid>()); }
                    lAction[VGDWCRUDEnum.Update].Add(perm.Id);
                }
                if (crud.CanDelete)
                {
                    if (!lAction.ContainsKey(VGDWCRUDEnum.Delete)) { lAction.Add(VGDWCRUDEnum.Delete, new List<Guid>()); }
                    lAction[VGDWCRUDEnum.Delete].Add(perm.Id);
                }
            }

            // Added only after indexing, so a loaded id is always present in the component index.
            this._permissionLoaded.Add(perm.Id, perm);
        }

        /// <summary>
        /// The first list stored for a token stays; later calls with the same token change nothing.
        /// </summary>
        internal void InsertUserPermissions(String vgToken, List<VGPSPermission> perms)
        {
            if (IsUserPermissionLoaded(vgToken))
            {
                return;
            }

            this._userPermissions.Add(vgToken,perms);
        }

        /// <summary>
        /// When found, returns the stored list itself rather than a copy. A blank name, an unknown
        /// component or an action no permission grants (Delete on "d_order" when only Read was
        /// granted) gives a new empty list.
        /// </summary>
        internal List<Guid> GetPermissionByDataWindowName(String dataWindowName, VGDWCRUDEnum action)
        {
            if (!String.IsNullOrWhiteSpace(dataWindowName))
            {
                dataWindowName = dataWindowName.ToUpper();
                if (this._cachePermissions.ContainsKey(dataWindowName))
                {
                    Dictionary<VGDWCRUDEnum, List<Guid>> dwCrud = this._cachePermissions[dataWindowName];
                    if (dwCrud.ContainsKey(action))
                    {
                        return dwCrud[action];
                    }
                }
            }

            return  new List<Guid>();

        }

    }
}
