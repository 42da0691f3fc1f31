/*
 * Holds one component name; VGPolicyHandler receives a list of these from GetPermissions and
 * passes it to CheckTheSecurity.
 */
namespace Talmerex.VisualGuard.Security.PowerServer.Model
{
    internal sealed class VGPSComponentCRUD
    {
        public VGPSComponentCRUD(string componentName)
        {
            ComponentName = componentName;
        }

        public string ComponentName { get; set; }
    }
}
