/*
 * Formats a monitoring chart can be exported to: PDF, Excel or PNG.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    internal enum ExportChartType
    {
        Pdf,
        Excel,
        Png
    }
}
