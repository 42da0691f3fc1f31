using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;

namespace Program.Tests.Console
{
    /// <summary>
    /// The console keeps its nodes in static maps by repository id; every scene copies the same
    /// repository, so the nodes an earlier test left there would stand in for the new scene's.
    /// </summary>
    internal static class ConsoleNodeCaches
    {
        /// <summary>Disposes and forgets every cached node but the scene's own root and repository (a scene calls it when it ends).</summary>
        public static void ForgetEarlierScenes(ConsoleRepositoryScene scene)
        {
            foreach (Type type in typeof(ApplicationNode).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    if (!typeof(IDictionary).IsAssignableFrom(field.FieldType) || field.IsLiteral)
                    {
                        continue;
                    }
                    IDictionary map = field.GetValue(null) as IDictionary;
                    if (map == null || !map.Values.Cast<object>().Any(v => v is Node))
                    {
                        continue;
                    }
                    foreach (Node node in map.Values.OfType<Node>().ToList())
                    {
                        if (node != scene.Repository && node != scene.Root)
                        {
                            node.Dispose();
                        }
                    }
                    foreach (object key in map.Keys.Cast<object>().ToList())
                    {
                        Node node = map[key] as Node;
                        if (node != null && node != scene.Repository && node != scene.Root)
                        {
                            map.Remove(key);
                        }
                    }
                }
            }
        }
    }
}
