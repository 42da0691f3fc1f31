/*
 * Marker requirement with no data; VGPolicyHandler evaluates it.
 */
using Microsoft.AspNetCore.Authorization;
namespace Talmerex.VisualGuard.Security.PowerServer.PolicyHandler
{
    public class VGPolicyRequirement : IAuthorizationRequirement
    {
    }
}
