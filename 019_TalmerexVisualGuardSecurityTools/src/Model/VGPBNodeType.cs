namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model
{
    /// <summary>
    /// This enum sets the role of a node in the object tree.
    /// </summary>
    enum VGPBNodeType
    {
        Undefined,
        /// <summary>
        /// Represents a pbl or pbt file where the component is stored
        /// </summary>
        Repository,
        CallingObject,
        /// <summary>
        /// DataWindow controls returned by Parse are always tagged with this value.
        /// </summary>
        TargetObject
    }
}
