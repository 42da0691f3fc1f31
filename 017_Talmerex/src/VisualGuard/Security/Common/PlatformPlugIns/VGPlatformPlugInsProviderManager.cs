/*
 * One shared instance per application domain records the framework flavour; until Initialize runs,
 * FrameworkType is Default and IsInitialized is false.
 */
using Talmerex.VisualGuard.Security.App;

namespace Talmerex.VisualGuard.Security.Common.PlatformPlugIns
{
    /// <summary>Knows which .NET flavour the current application domain works for.</summary>
    public class VGPlatformPlugInsProviderManager
    {
        public static VGPlatformPlugInsProviderManager Current { get; } = new VGPlatformPlugInsProviderManager();

        public VGApplicationFrameworkType FrameworkType { get; private set; } = VGApplicationFrameworkType.Default;

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Can be called again; each call overwrites the flavour set before.
        /// </summary>
        public void Initialize(VGApplicationFrameworkType frameworkType)
        {
            FrameworkType = frameworkType;
            IsInitialized = true;
        }
    }
}
