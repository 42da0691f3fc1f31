using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.WebForm.Core
{
    /// <summary>
    /// The runtimes of the users logged on to a web site, each kept under the session token its
    /// client sends with every request. An entry not used for the sliding duration is dropped.
    /// </summary>
    public class VGSessionRuntimeCache
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, KeyValuePair<VGSecurityRuntime, DateTime>> entries = new Dictionary<string, KeyValuePair<VGSecurityRuntime, DateTime>>(StringComparer.Ordinal);

        public VGSessionRuntimeCache(TimeSpan slidingExpiration)
        {
            if (slidingExpiration <= TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException("slidingExpiration");
            }
            SlidingExpiration = slidingExpiration;
        }

        public TimeSpan SlidingExpiration { get; }

        /// <summary>The runtime kept under the token (its use extends its life), or null.</summary>
        public VGSecurityRuntime Get(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }
            DateTime now = DateTime.UtcNow;
            lock (sync)
            {
                RemoveExpired(now);
                KeyValuePair<VGSecurityRuntime, DateTime> entry;
                if (!entries.TryGetValue(token, out entry))
                {
                    return null;
                }
                entries[token] = new KeyValuePair<VGSecurityRuntime, DateTime>(entry.Key, now + SlidingExpiration);
                return entry.Key;
            }
        }

        /// <summary>Keeps the runtime under the token (a null runtime removes the entry).</summary>
        public void Set(string token, VGSecurityRuntime runtime)
        {
            if (string.IsNullOrEmpty(token))
            {
                throw new ArgumentNullException("token");
            }
            lock (sync)
            {
                if (runtime == null)
                {
                    entries.Remove(token);
                }
                else
                {
                    entries[token] = new KeyValuePair<VGSecurityRuntime, DateTime>(runtime, DateTime.UtcNow + SlidingExpiration);
                }
            }
        }

        public void Remove(string token) => Set(token, null);

        private void RemoveExpired(DateTime now)
        {
            List<string> expired = new List<string>();
            foreach (KeyValuePair<string, KeyValuePair<VGSecurityRuntime, DateTime>> entry in entries)
            {
                if (entry.Value.Value <= now)
                {
                    expired.Add(entry.Key);
                }
            }
            foreach (string token in expired)
            {
                entries.Remove(token);
            }
        }
    }
}
