using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The calls made to the repository's storage by one method: how many and how long they took.</summary>
    public class VGPerformanceTracingItem
    {
        public VGPerformanceTracingItem(string methodName, long numberOfCalls, TimeSpan totalTime)
        {
            MethodName = methodName;
            NumberOfCalls = numberOfCalls;
            TotalTime = totalTime;
        }

        public string MethodName { get; }
        public long NumberOfCalls { get; }
        public TimeSpan TotalTime { get; }
        public TimeSpan AverageTimeTaken => NumberOfCalls == 0 ? TimeSpan.Zero : TimeSpan.FromTicks(TotalTime.Ticks / NumberOfCalls);
    }
}
