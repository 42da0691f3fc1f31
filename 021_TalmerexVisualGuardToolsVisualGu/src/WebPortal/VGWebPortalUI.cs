using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal
{
    /// <summary>
    /// The web portal an application is linked to (Guid.Empty for none), with the portals of the
    /// repository it can be chosen from; edited in the property grid by SupportedWebPortalEditor.
    /// </summary>
    public class VGWebPortalUI
    {
        public Guid Id { get; set; }

        public List<VGWebPortal> WebPortals { get; set; }

        public override string ToString()
        {
            if (WebPortals != null)
            {
                foreach (VGWebPortal webPortal in WebPortals)
                {
                    if (webPortal.Id == Id)
                    {
                        return webPortal.Name;
                    }
                }
            }
            return string.Empty;
        }
    }
}
