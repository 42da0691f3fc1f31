using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>
    /// The time spent in the repository's storage since the program started (Runtime.Repository.Performance):
    /// each storage method adds its calls while it runs.
    /// </summary>
    public class VGPerformanceTracing
    {
        private static readonly Dictionary<string, KeyValuePair<long, TimeSpan>> calls = new Dictionary<string, KeyValuePair<long, TimeSpan>>();

        /// <summary>The calls of every method traced in this program, by method name.</summary>
        public List<VGPerformanceTracingItem> GetGlobalPerformanceTracingInformation()
        {
            lock (calls)
            {
                return calls.OrderBy(c => c.Key).Select(c => new VGPerformanceTracingItem(c.Key, c.Value.Key, c.Value.Value)).ToList();
            }
        }

        /// <summary>Starts timing one call of the method; disposing the result adds it.</summary>
        internal static IDisposable Trace(string methodName) => new Call(methodName);

        private sealed class Call : IDisposable
        {
            private readonly string methodName;
            private readonly Stopwatch watch = Stopwatch.StartNew();

            public Call(string methodName)
            {
                this.methodName = methodName;
            }

            public void Dispose()
            {
                watch.Stop();
                lock (calls)
                {
                    KeyValuePair<long, TimeSpan> total;
                    calls.TryGetValue(methodName, out total);
                    calls[methodName] = new KeyValuePair<long, TimeSpan>(total.Key + 1, total.Value + watch.Elapsed);
                }
            }
        }
    }
}
