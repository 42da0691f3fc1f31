namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Service of the window showing the tree: shows the help for a control.
    /// </summary>
    public interface IShowHelpService
    {
        void ShowHelp(System.Windows.Forms.Control control, string keyword);
    }
}
