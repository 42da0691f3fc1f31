using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.WebForm.Core;

namespace Talmerex.VisualGuard.Security.Angular.Engine
{
    public class VGSecurityRuntimeProviderCore : VGIRuntimeProvider
    {
        public VGSecurityRuntime GetSecurityRuntime()
        {
            return null;
        }

        internal VGSecurityRuntime GetRuntime(HttpContext context)
        {
            return null;
        }

        internal void SetInCache(string token, VGSecurityRuntime runtime)
        {
        }
    }
}
