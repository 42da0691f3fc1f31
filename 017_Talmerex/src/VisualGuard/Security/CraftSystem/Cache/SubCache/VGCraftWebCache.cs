using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Talmerex.VisualGuard.Security.CraftSystem.Cache.SubCache
{
    /// <summary>
    /// What a web module reads once from the site's configuration and keeps with its runtime: the
    /// pages served without security (app-relative paths, such as "~/Login.aspx", matched as
    /// patterns) and the Dynamics CRM server to keep in step with.
    /// </summary>
    public class VGCraftWebCache
    {
        public List<Regex> ExcludePages { get; } = new List<Regex>();

        public string CRMServerName { get; set; }
        public string CRMDomainName { get; set; }
        public string CRMDomainUserName { get; set; }
        public string CRMDomainPassword { get; set; }
    }
}
