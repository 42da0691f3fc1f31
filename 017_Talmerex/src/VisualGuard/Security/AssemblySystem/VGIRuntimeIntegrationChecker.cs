using System;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.AssemblySystem
{
    /// <summary>Checks that a secured application uses a runtime the console supports, and reads its language.</summary>
    public interface VGIRuntimeIntegrationChecker : IDisposable
    {
        VGApplicationFrameworkType FrameworkType { get; }
        VGApplicationType ApplicationType { get; }
        string FilePath { get; }
        bool CheckRuntimeIntegration(string filepath, VGApplicationType appType, VGApplicationFrameworkType frameworkType, Version minimumRuntimeSupported, bool throwOnError);
        VGLanguages GetAssemblyLanguage(string filepath, VGApplicationType appType, VGApplicationFrameworkType frameworkType);
    }
}
