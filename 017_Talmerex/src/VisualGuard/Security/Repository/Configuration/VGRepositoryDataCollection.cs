/*
 * Adds name lookups to the ordered repository list, all resting on IndexOf's linear,
 * case-insensitive scan, so when names repeat, each read, replacement or removal acts on the first
 * match only.
 */
using System;
using System.Collections.ObjectModel;

namespace Talmerex.VisualGuard.Security.Repository.Configuration
{
    /// <summary>The repositories of a configuration, found by name (case-insensitive).</summary>
    public class VGRepositoryDataCollection : Collection<VGRepositoryData>
    {
        /// <summary>
        /// Gives the position of the first repository whose Name matches ignoring case, or -1; a
        /// null name matches only a repository whose Name is null.
        /// </summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (string.Equals(this[i].Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>The repository of that name (null when absent); setting replaces it, or adds it when absent.</summary>
        public VGRepositoryData this[string name]
        {
            get { return Get(name); }
            set
            {
                int index = IndexOf(name);
                // An unknown name appends the value as given, without checking that its own Name
                // equals the key.
                if (index < 0)
                {
                    Add(value);
                }
                else
                {
                    this[index] = value;
                }
            }
        }

        public bool Contains(string name) => IndexOf(name) >= 0;

        public VGRepositoryData Get(string name)
        {
            int index = IndexOf(name);
            return index < 0 ? null : this[index];
        }

        public bool Remove(string name)
        {
            int index = IndexOf(name);
            if (index < 0)
            {
                return false;
            }
            RemoveAt(index);
            return true;
        }
    }
}
