/*
 * Adds an extension that tells whether a loader is the shared default loader, by an exact,
 * case-sensitive comparison of its ApplicationName with the reserved default name.
 */
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader
{
    internal static class VGApplicationLoaderExtensions
    {
        internal static bool IsDefault(this VGIApplicationLoader assemblyLoader)
        {
            return assemblyLoader.ApplicationName == VGDefaultApplicationLoader.DEFAULT_ASSEMBLYLOADER_NAME;
        }
    }
}
