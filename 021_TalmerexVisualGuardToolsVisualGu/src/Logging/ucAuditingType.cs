/*
 * Identifies the kind of view that shows auditing entries, with None as value 0.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    internal enum ucAuditingType
    {
        None,
        LoggingForm,
        UserEditorAuditingForm,
        MoniotringDataPointLogEntries    
    }
}
