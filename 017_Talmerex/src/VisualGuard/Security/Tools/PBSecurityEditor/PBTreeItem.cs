namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor
{
    /// <summary>
    /// A control found in a PowerBuilder source, as a tree entry: its name, its path below the
    /// object it belongs to ("parent\name") and what is known of its declaration.
    /// </summary>
    public class PBTreeItem
    {
        public string Name { get; set; }

        public string FullPath { get; set; }

        /// <summary>
        /// The declaration: a PBControlTag for window and user object controls, the DataWindow
        /// block for DataWindow controls.
        /// </summary>
        public object Tag { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
