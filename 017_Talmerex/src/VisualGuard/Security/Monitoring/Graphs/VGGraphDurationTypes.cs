namespace Talmerex.VisualGuard.Security.Monitoring.Graphs
{
    /// <summary>Period a monitoring graph covers, and its steps.</summary>
    public enum VGGraphDurationTypes
    {
        Hour = 0,
        HoursOfDay = Hour,
        Day = 1,
        DaysOfMonth = Day,
        Month = 2,
        MonthsOfYear = Month
    }
}
