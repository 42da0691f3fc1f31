using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Script;
using Talmerex.VisualGuard.Security.Scripting;

using Talmerex.VisualGuard.Security.Scripting.Expressions.Tools;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>What this runtime's actions support, as the action designer asks it, and the checks of what the designer wrote.</summary>
    public static class VGVersionHelper
    {
        /// <summary>Property values may be given by runtime expressions.</summary>
        public static bool SupportParameterizedValueWithExpression => true;

        /// <summary>Conditions may be runtime expressions (written with a leading '@').</summary>
        public static bool SupportConditionWithExpression => true;

        /// <summary>Set-properties actions may hold expression statements.</summary>
        public static bool SupportExpressionForPropertiesAction => true;

        /// <summary>Set-properties actions may set the properties of the event's arguments.</summary>
        public static bool SupportModifiedPropertyOnEvent => true;

        /// <summary>Properties (not only fields) of the target may be set.</summary>
        public static bool SupportPropertyModification => true;

        /// <summary>
        /// Throws when the action type names a minimum version (a MinimumVersion attribute) above
        /// the one the editor supports (the editor's attribute of the same kind).
        /// </summary>
        public static void CheckMinimumVersionOfDesigner(Type actionType, Type editorType)
        {
            Version action = MinimumVersion(actionType);
            Version editor = MinimumVersion(editorType);
            if (action != null && (editor == null || editor < action))
            {
                throw new NotSupportedException("the editor " + editorType.FullName + " does not support the version " + action + " of " + actionType.FullName);
            }
        }

        private static Version MinimumVersion(Type type)
        {
            foreach (object attribute in type.GetCustomAttributes(false))
            {
                PropertyInfo property = attribute.GetType().GetProperty("MinimumVersion");
                if (property != null && property.PropertyType == typeof(Version))
                {
                    return (Version)property.GetValue(attribute, null);
                }
            }
            return null;
        }

        /// <summary>A component: a type the designer lists members of (forms, controls, components).</summary>
        public static bool IsComponent(Type type) => type != null && typeof(IComponent).IsAssignableFrom(type);

        /// <summary>Types whose values cannot be a target's member set by an action: pointers, references, delegates, open generics.</summary>
        public static bool IsNotSupportedAsComponent(Type type)
        {
            return type == null || type.IsPointer || type.IsByRef || type.ContainsGenericParameters || typeof(Delegate).IsAssignableFrom(type);
        }

        /// <summary>The stored value as the property's type (a parameterized value as it is).</summary>
        public static object GetValue(Type propertyType, VGPropertyValue propertyValue)
        {
            object value = propertyValue == null ? null : propertyValue.Value;
            string text = value as string;
            if (text != null && propertyType != typeof(string) && propertyType != typeof(object))
            {
                return TypeDescriptor.GetConverter(propertyType).ConvertFromInvariantString(text);
            }
            return value;
        }

        /// <summary>Stores the value given in the designer.</summary>
        public static void SetValue(Type propertyType, VGPropertyValue propertyValue, object value)
        {
            propertyValue.Value = value;
        }

        /// <summary>The action's name as the console lists it: its kind and its target.</summary>
        public static string GetDisplayName(VGSecurityAction action, Type targetType, string targetName, VGHashtable args, VGPermission permission)
        {
            object[] attributes = action.GetType().GetCustomAttributes(typeof(VGActionDisplayNameAttribute), false);
            string kind = attributes.Length > 0 ? ((VGActionDisplayNameAttribute)attributes[0]).DisplayName : action.GetType().Name;
            return kind + " (" + targetName + ")";
        }

        /// <summary>What the action does: the properties it sets, or the script it runs.</summary>
        public static string GetDescription(VGSecurityAction action, Type targetType, string targetName, VGHashtable args, VGPermission permission)
        {
            StringBuilder builder = new StringBuilder();
            VGPropertyValueCollection[] collections = args == null ? null : args["PropertyValues"] as VGPropertyValueCollection[];
            if (collections != null)
            {
                foreach (VGPropertyValueCollection collection in collections)
                {
                    foreach (VGPropertyValue value in collection.Values ?? new VGPropertyValue[0])
                    {
                        string path = string.IsNullOrEmpty(collection.FieldName) ? value.PropertyName : collection.FieldName + "." + value.PropertyName;
                        string text = value.Value is VGIParameterizedValue ? ((VGIParameterizedValue)value.Value).Expression
                            : value.Value == null ? "null" : TypeDescriptor.GetConverter(value.Value.GetType()).ConvertToString(null, CultureInfo.CurrentCulture, value.Value);
                        builder.AppendLine(path + " = " + text);
                    }
                }
            }
            VGExecuteScriptAction script = action as VGExecuteScriptAction;
            if (script != null && args != null)
            {
                builder.AppendLine("Runs the script " + script.GetTypeNameFromArgs(args) + " on " + targetName);
            }
            if (args != null && args.ContainsKey("Ex"))
            {
                builder.AppendLine(Convert.ToString(args["Ex"], CultureInfo.InvariantCulture));
            }
            return builder.ToString().TrimEnd();
        }

        /// <summary>
        /// Checks a condition: "@expression" (a runtime expression giving a boolean) or the name of a
        /// boolean property or field of the target. Returns the errors; message is the first one.
        /// </summary>
        public static CompilerErrorCollection CheckCondition(Type targetType, string condition, VGPermission permission, out string message, string eventName)
        {
            CompilerErrorCollection errors = new CompilerErrorCollection();
            if (!string.IsNullOrEmpty(condition))
            {
                if (condition.StartsWith("@", StringComparison.Ordinal))
                {
                    ParameterInfo eventArgs = VGReflectionHelper.GetEventArgsParameter(targetType, eventName);
                    Type returnType;
                    new VGRuntimeExpression(condition.Substring(1)).Check(targetType, eventArgs == null ? null : eventArgs.ParameterType, permission, out returnType, errors, typeof(bool));
                    if (errors.Count == 0 && returnType != typeof(bool) && returnType != typeof(Scripting.Expressions.Parsing.UndeterminedType))
                    {
                        ExpressionErrorHelper.AddError(errors, "the condition gives a " + returnType.Name + ", not a boolean");
                    }
                }
                else if (MemberType(targetType, condition) != typeof(bool))
                {
                    ExpressionErrorHelper.AddError(errors, "the condition '" + condition + "' is not a boolean member of " + (targetType == null ? "the target" : targetType.Name));
                }
            }
            message = errors.Count == 0 ? null : errors[0].ErrorText;
            return errors;
        }

        /// <summary>
        /// True when every field the values name, and every member the expressions use, is found on
        /// the target; else invalidField names the first one missing.
        /// </summary>
        public static bool CheckPropertyValuesArgument(Type targetType, VGPropertyValueCollection[] values, VGPermission permission, out string invalidField, string eventName, string[] expressions)
        {
            invalidField = null;
            foreach (VGPropertyValueCollection collection in values ?? new VGPropertyValueCollection[0])
            {
                if (!FieldExists(targetType, collection, eventName))
                {
                    invalidField = collection.FieldName;
                    return false;
                }
            }
            ParameterInfo eventArgs = VGReflectionHelper.GetEventArgsParameter(targetType, eventName);
            foreach (string expression in expressions ?? new string[0])
            {
                CompilerErrorCollection errors = new CompilerErrorCollection();
                Type returnType;
                new VGRuntimeExpression(expression).Check(targetType, eventArgs == null ? null : eventArgs.ParameterType, permission, out returnType, errors, null, true);
                if (errors.Count > 0)
                {
                    invalidField = expression;
                    return false;
                }
            }
            return true;
        }

        /// <summary>The values whose field is still found on the target.</summary>
        public static VGPropertyValueCollection[] CleanUpPropertyValues(Type targetType, VGPropertyValueCollection[] values, VGPermission permission, string eventName)
        {
            List<VGPropertyValueCollection> kept = new List<VGPropertyValueCollection>();
            foreach (VGPropertyValueCollection collection in values ?? new VGPropertyValueCollection[0])
            {
                if (FieldExists(targetType, collection, eventName))
                {
                    kept.Add(collection);
                }
            }
            return kept.ToArray();
        }

        private static bool FieldExists(Type targetType, VGPropertyValueCollection collection, string eventName)
        {
            string path = collection.FieldName ?? string.Empty;
            Type type = targetType;
            if (path == "#EventArgs" || path.StartsWith("#EventArgs.", StringComparison.Ordinal))
            {
                ParameterInfo eventArgs = VGReflectionHelper.GetEventArgsParameter(targetType, eventName);
                if (eventArgs == null)
                {
                    return false;
                }
                type = eventArgs.ParameterType;
                path = path.Length > "#EventArgs".Length ? path.Substring("#EventArgs.".Length) : string.Empty;
            }
            foreach (string part in path.Length == 0 ? new string[0] : path.Split('.'))
            {
                type = MemberType(type, part);
                if (type == null)
                {
                    return false;
                }
            }
            foreach (VGPropertyValue value in collection.Values ?? new VGPropertyValue[0])
            {
                if (MemberType(type, value.PropertyName) == null)
                {
                    return false;
                }
            }
            return true;
        }

        private const BindingFlags MemberFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy;

        private static Type MemberType(Type type, string name)
        {
            for (Type current = type; current != null; current = current.BaseType)
            {
                PropertyInfo property = null;
                foreach (PropertyInfo candidate in current.GetProperties(MemberFlags | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name == name && candidate.GetIndexParameters().Length == 0)
                    {
                        property = candidate;
                        break;
                    }
                }
                if (property != null)
                {
                    return property.PropertyType;
                }
                FieldInfo field = current.GetField(name, MemberFlags | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.FieldType;
                }
            }
            return null;
        }
    }
}
