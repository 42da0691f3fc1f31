/*
 * Defines shared enums and string constants. VGDWCRUDEnum's four actions serve as keys in the
 * permission cache's per-component index. The constants hold permission flag names, item keys and
 * the default authentication scheme name.
 */
using System;
using Talmerex.VisualGuard.Security.PowerServer.AppHelper;
using Talmerex.VisualGuard.Security.PowerServer.Service;

namespace Talmerex.VisualGuard.Security.PowerServer.AppHelper
{
    public enum VGDBActionEnum
    {
        None = 0,
        RetrieveWithParm = 1,
        DataStoreUpdate = 2,
        Disconnect = 3,
        DestroySession = 4
    }

    public enum VGDWCRUDEnum
    {
        None = 0,
        Create = 1,
        Read = 2,
        Update = 3,
        Delete = 4
    }
    public enum VGPSRACMode
    {
        Silence = 0,
        Debug = 1,
        Normal = 2
    }

    /// <summary>
    /// Holds only compile-time string constants, so references are inlined into code in the same
    /// assembly.
    /// </summary>
    internal sealed class VGPSConstants
    {
        internal const String CANCREATE = "CanCreate";
        internal const String CANREAD = "CanRead";
        internal const String CANUPDATE = "CanUpdate";
        internal const String CANDELETE = "CanDelete";
        internal const String VGAUTHSUCCESS = "VGAuthorizationSucceeded";
        internal const String VGCLEANDATA = "VGCleanUpData";
        internal const String DefaultScheme = "Bearer";
    }
}
