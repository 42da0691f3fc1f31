using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// Node contained in a folder.
    /// </summary>
    public interface IContainedInFolder
    {
        /// <summary>
        /// Occurs when the path of the interface is changed.
        /// </summary>
        event NodeChangedEventHandler PathChanged;
        
        /// <summary>
        /// Gets the <see cref="IContainerFolder"/> that contains the node.
        /// </summary>
        IContainerFolder Folder { get; }
    }
}
