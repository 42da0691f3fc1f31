namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>Column a list of log events is sorted by.</summary>
    public enum VGEventLogSortByColumnType
    {
        TimeStamp = 0,
        Date = TimeStamp,
        Edit_Date = TimeStamp
    }
}
