/*
 * Keys for the input parameters of an event log search, covering event, category, application,
 * date range, paging, sorting and user filters.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog
{
    internal enum EventLogSearchInputParameterTypes
    {
        EventID,
        VGLogCategory,
        VGApplication,
        StartDate,
        EndDate,
        PageIndex,
        PageSize,
        AuditingUserControlType,
        UserId,
        UserName,
        SortBy,
        SortOrder
    }
}
