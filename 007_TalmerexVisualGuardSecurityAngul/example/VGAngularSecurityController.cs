using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Talmerex.VisualGuard.Security.Angular.Engine;

namespace Talmerex.VisualGuard.Security.Angular.Example
{
    /// <summary>
    /// The security API the Angular client calls: login (sent with the VGAnonymous header) gives
    /// the session token the client then sends in the VGToken header; getdata answers only a
    /// logged-on client.
    /// </summary>
    [ApiController]
    [Route("api/vgangularsecurity")]
    public class VGAngularSecurityController : ControllerBase
    {
        public class LoginRequest
        {
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        [HttpPost("login")]
        public IActionResult Login([FromBody] LoginRequest request)
        {
            VGSecurityRuntime runtime = new VGSecurityRuntime(VGSecurityManager.DefaultRuntime.ConfigurationFile);
            VGAuthenticationState state = runtime.Authenticate(request.UserName, request.Password);
            if (state.IsFailed || runtime.Principal == null)
            {
                return Unauthorized(new { status = state.Status.ToString() });
            }
            return Ok(new { token = VGSecurityRuntimeProviderCore.GetTokenText(runtime.Principal) });
        }

        [HttpGet("getdata")]
        public IActionResult GetData()
        {
            VGIPrincipal principal = VGSecurityManager.Runtime.Principal;
            return Ok(new
            {
                user = principal.Identity.Name,
                roles = principal.Roles.Select(r => r.Name).ToArray(),
                permissions = principal.Permissions.Select(p => p.Name).ToArray()
            });
        }
    }
}
