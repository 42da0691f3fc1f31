namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>The .NET flavour an application is built on.</summary>
    public enum VGApplicationFrameworkType
    {
        Default = 0,
        NetFramework = 1,
        DotNETFramework = NetFramework,
        Net = NetFramework,
        DotNet2_0 = NetFramework,
        VGN = NetFramework,
        IsolatedDotNetFramework = 2,
        NetCore = 3,
        DotNETCore = NetCore,
        DotNet_Core = NetCore,
        VGFrameworkNetCore = NetCore
    }
}
