/*
 * Names a graph series for counts of running workflow instances; its title is also its string
 * form.
 */
using Talmerex.VisualGuard.Security.Monitoring.Graphs;

namespace Talmerex.VisualGuard.Security.CraftSystem.Security
{
    /// <summary>Counts the workflow instances running.</summary>
    public class VGActiveWorkflowInstanceSeries : VGIGraphSeries
    {
        public string Title => "Active workflow instances";

        public override string ToString() => Title;
    }
}
