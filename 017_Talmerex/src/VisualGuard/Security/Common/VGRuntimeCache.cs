using System;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>The times of the repository (VGSecurityRuntime.Cache): the repository keeps universal times, shown in local time.</summary>
    public class VGRuntimeCache
    {
        internal VGRuntimeCache()
        {
        }

        /// <summary>What the web modules read from the site's configuration once (pages without security, CRM server).</summary>
        public Talmerex.VisualGuard.Security.CraftSystem.Cache.SubCache.VGCraftWebCache WebCache { get; } = new Talmerex.VisualGuard.Security.CraftSystem.Cache.SubCache.VGCraftWebCache();

        /// <summary>A time of the repository in the local time of this computer.</summary>
        public DateTime GetLocalTime(DateTime value)
        {
            if (value == DateTime.MinValue || value == DateTime.MaxValue)
            {
                return value;
            }
            return value.Kind == DateTimeKind.Local ? value : DateTime.SpecifyKind(value, DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>The time of the repository's storage (a file repository is on this computer).</summary>
        public DateTime GetServerTime() => DateTime.UtcNow;
    }
}
