namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Service of the window showing the tree: generates the documentation of a node.
    /// </summary>
    public interface IGenerateReportService
    {
        void GenerateReport(Node node);
    }
}
