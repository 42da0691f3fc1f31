/*
 * Turns a resource key into text using a ResourceManager built for the asked type and cached under
 * a lock. The manager's base name is found by searching the type's assembly for a class named SR:
 * in the type's namespace, then in each parent namespace, then at the root. If nothing is found,
 * the same search runs for each base type, stopping at object. The key itself is returned when it
 * is empty, the type is null, no SR is found, the key has no text, or the manifest resource is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Talmerex.VisualGuard.Common.UI.PropertyGrid
{
    /// <summary>
    /// Finds the text of a resource key in the SR resources of a type's assembly: the SR class
    /// nearest to the type's namespace (the type's namespace, then its parents). A key without text
    /// is returned as is.
    /// </summary>
    internal static class SRResources
    {
        /// <summary>
        /// Keyed by the asked type, not the SR type. A null value records a failed search so that
        /// search is not repeated.
        /// </summary>
        private static readonly Dictionary<Type, ResourceManager> managers = new Dictionary<Type, ResourceManager>();

        internal static string GetString(Type type, string key)
        {
            if (string.IsNullOrEmpty(key) || type == null)
            {
                return key;
            }
            ResourceManager manager = GetManager(type);
            if (manager == null)
            {
                return key;
            }
            try
            {
                // Uses the current UI culture; GetString gives null for an absent key, which falls
                // back to the key.
                return manager.GetString(key) ?? key;
            }
            catch (MissingManifestResourceException)
            {
                return key;
            }
        }

        private static ResourceManager GetManager(Type type)
        {
            lock (managers)
            {
                ResourceManager manager;
                if (managers.TryGetValue(type, out manager))
                {
                    return manager;
                }
                Type srType = FindSRType(type);
                // The resources must be embedded under the SR class's full name, e.g. A.B.SR looks
                // for A.B.SR.resources in that assembly.
                manager = srType == null ? null : new ResourceManager(srType.FullName, srType.Assembly);
                managers[type] = manager;
                return manager;
            }
        }

        private static Type FindSRType(Type type)
        {
            for (Type current = type; current != null && current != typeof(object); current = current.BaseType)
            {
                Assembly assembly = current.Assembly;
                string ns = current.Namespace;
                // For namespace "A.B.C", this tries A.B.C.SR, then A.B.SR, then A.SR; the loop
                // ends when LastIndexOf finds no dot.
                while (!string.IsNullOrEmpty(ns))
                {
                    Type srType = assembly.GetType(ns + ".SR", false);
                    if (srType != null)
                    {
                        return srType;
                    }
                    int dot = ns.LastIndexOf('.');
                    ns = dot < 0 ? null : ns.Substring(0, dot);
                }
                Type rootSR = assembly.GetType("SR", false);
                if (rootSR != null)
                {
                    return rootSR;
                }
            }
            return null;
        }
    }
}
