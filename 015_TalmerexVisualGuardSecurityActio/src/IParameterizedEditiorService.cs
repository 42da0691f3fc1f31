namespace Talmerex.VisualGuard.Security.Action.Design
{
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Permission;

    /// <summary>
    /// Edition service for VG action.
    /// </summary>
    internal interface IParameterizedEditiorService
    {
        /// <summary>
        /// Get the current action.
        /// </summary>
        /// <returns>The current VG action transport class.</returns>
        VGActionTransport GetCurrentAction();
    }
}
