/*
 * Lists version values, with None as the zero default.
 */
namespace Talmerex.VisualGuard.Security.PowerServer.Model
{
    public enum VGPSVersion
    {
        None = 0,
        V2021 = 1,
        V2022 = 2,
    }
    
}
