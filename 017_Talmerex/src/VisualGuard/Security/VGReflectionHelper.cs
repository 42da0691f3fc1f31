using System;
using System.Reflection;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Reflection over the target types of security actions.</summary>
    public static class VGReflectionHelper
    {
        /// <summary>The event-arguments parameter of the handler of that event of the type (null: no event, or none of that name).</summary>
        public static ParameterInfo GetEventArgsParameter(Type targetType, string eventName)
        {
            if (targetType == null || string.IsNullOrEmpty(eventName))
            {
                return null;
            }
            EventInfo eventInfo = targetType.GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance);
            MethodInfo invoke = eventInfo == null || eventInfo.EventHandlerType == null ? null : eventInfo.EventHandlerType.GetMethod("Invoke");
            if (invoke == null)
            {
                return null;
            }
            ParameterInfo[] parameters = invoke.GetParameters();
            return parameters.Length == 2 ? parameters[1] : null;
        }

        /// <summary>The field's name as written in the source: an automatic property's backing field "&lt;Name&gt;k__BackingField" gives Name.</summary>
        public static string GetUndecoratedFieldName(FieldInfo field)
        {
            string name = field.Name;
            if (name.StartsWith("<", StringComparison.Ordinal))
            {
                int end = name.IndexOf('>');
                if (end > 1)
                {
                    return name.Substring(1, end - 1);
                }
            }
            return name;
        }

        /// <summary>
        /// True when the field holds the value of a property of its class (an automatic property's
        /// backing field, or a field "_Name" behind a property "Name" of the field's type), which is
        /// then the property given.
        /// </summary>
        public static bool IsAccessedThroughProperty(FieldInfo field, out PropertyInfo property)
        {
            property = null;
            string name = GetUndecoratedFieldName(field);
            if (name == field.Name)
            {
                if (!name.StartsWith("_", StringComparison.Ordinal) || name.Length == 1)
                {
                    return false;
                }
                name = name.Substring(1);
            }
            foreach (PropertyInfo candidate in field.DeclaringType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
            {
                if (candidate.Name == name && candidate.PropertyType == field.FieldType)
                {
                    property = candidate;
                    return true;
                }
            }
            return false;
        }

        /// <summary>The property of that name; when a derived class hides one with "new", the most derived one.</summary>
        public static PropertyInfo ResolveAmbigousProperty(Type type, string name, BindingFlags flags)
        {
            try
            {
                return type.GetProperty(name, flags);
            }
            catch (AmbiguousMatchException)
            {
                for (Type current = type; current != null; current = current.BaseType)
                {
                    foreach (PropertyInfo property in current.GetProperties(flags | BindingFlags.DeclaredOnly))
                    {
                        if (property.Name == name && property.GetIndexParameters().Length == 0)
                        {
                            return property;
                        }
                    }
                }
                throw;
            }
        }
    }
}
