using System;
using System.Collections.Generic;
using System.Linq;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The web portals declared in the repository (VGSecurityRuntime.WebPortals), where applications can be published.</summary>
    public class VGWebPortalManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGWebPortalManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        public List<VGWebPortal> GetAllWebPortals() => runtime.Storage.Header.WebPortals.ToList();

        /// <summary>The portal with that id, or null.</summary>
        public VGWebPortal GetWebPortal(Guid id) => runtime.Storage.Header.WebPortals.FirstOrDefault(p => p.Id == id);
    }
}
