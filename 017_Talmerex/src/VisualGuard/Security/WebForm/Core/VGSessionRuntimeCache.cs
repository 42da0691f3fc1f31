using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.WebForm.Core
{
    /// <summary>
    /// The runtimes of the users logged on to a web site, each kept under the session token its
    /// client sends with every request. An entry not used for the sliding duration, or past the
    /// expiry given with it, is dropped.
    /// </summary>
    public class VGSessionRuntimeCache
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>(StringComparer.Ordinal);

        private sealed class Entry
        {
            public VGSecurityRuntime Runtime;
            public DateTime LastUse;
            public DateTime Expires;
        }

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
                Entry entry;
                if (!entries.TryGetValue(token, out entry))
                {
                    return null;
                }
                entry.LastUse = now;
                return entry.Runtime;
            }
        }

        /// <summary>Keeps the runtime under the token (a null runtime removes the entry).</summary>
        public void Set(string token, VGSecurityRuntime runtime) => Set(token, runtime, DateTime.MaxValue);

        /// <summary>Keeps the runtime under the token until the expiry (UTC) at the latest.</summary>
        public void Set(string token, VGSecurityRuntime runtime, DateTime expiresUtc)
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
                    entries[token] = new Entry { Runtime = runtime, LastUse = DateTime.UtcNow, Expires = expiresUtc };
                }
            }
        }

        public void Remove(string token) => Set(token, null);

        private void RemoveExpired(DateTime now)
        {
            List<string> expired = new List<string>();
            foreach (KeyValuePair<string, Entry> entry in entries)
            {
                if (entry.Value.Expires <= now || now - entry.Value.LastUse >= SlidingExpiration)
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
