/*
 * Settings bound through IOptions and read by VGPolicyHandler and VGPSMiddleware. The middleware
 * refuses to start without IdentityServerUrl and PolicyName, and applies TraceLevel to tracing.
 * The handler skips checks for ExcludeActions and uses VGRACMode to decide how failed data reads
 * end.
 */
using Talmerex.VisualGuard.Security.PowerServer.AppHelper;
using System.Collections.Generic;
using System.Diagnostics;
namespace Talmerex.VisualGuard.Security.PowerServer.Model
{
    public sealed class VGPSConfiguration
    {
        #region Public Properties
        public string IdentityServerUrl { get; set; }

        public string PolicyName { get; set; } = string.Empty;
        public TraceLevel TraceLevel { get; set; }
        public bool DeveloperMode { get; set; }
        public VGPSRACMode VGRACMode { get; set; }
        public List<string> ExcludeActions { get; set; } = new List<string>();
        public VGPSVersion PowerServerVersion { get; set; }
        #endregion
    }
}
