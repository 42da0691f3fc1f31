namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    /// <summary>
    /// Represents the membership entity profile attributes.
    /// </summary>
    public enum VGEntityProfileAttributeType
    {
        /// <summary>
        /// Group profile attribute type.
        /// </summary>
        Group,

        /// <summary>
        /// Role profile attribute type.
        /// </summary>
        Role
    }
}
