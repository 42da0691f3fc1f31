/*
 * Kinds of impersonated user, with None as the default value 0.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Misc
{
    public enum ImpersonatedUserType
    {
        None,
        Workflow,
        IdentityServer
    }
}
