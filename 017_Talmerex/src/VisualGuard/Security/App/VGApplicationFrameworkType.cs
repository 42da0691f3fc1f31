/*
 * Kinds of .NET an application can target, each shown through its Description text; several
 * members are only aliases that share a value with another member.
 */
using System.ComponentModel;

namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>The .NET flavour an application is built on.</summary>
    public enum VGApplicationFrameworkType
    {
        [Description("Not specified")]
        Default = 0,
        [Description(".NET Framework")]
        NetFramework = 1,
        /// <summary>
        /// These aliases hold the value of NetFramework, so they compare equal to it and to each
        /// other.
        /// </summary>
        DotNETFramework = NetFramework,
        Net = NetFramework,
        DotNet2_0 = NetFramework,
        VGN = NetFramework,
        [Description(".NET Framework in a domain of its own")]
        IsolatedDotNetFramework = 2,
        [Description(".NET Core")]
        NetCore = 3,
        /// <summary>
        /// These aliases likewise equal NetCore.
        /// </summary>
        DotNETCore = NetCore,
        DotNet_Core = NetCore,
        VGFrameworkNetCore = NetCore
    }
}
