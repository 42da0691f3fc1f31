using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>
    /// An action of a permission: when SetSecurity is called on an object of the target type (or of
    /// a type derived from it), or each time the target raises the action's event, and when its
    /// condition holds, each property path (for example myCustomers.Visible) is set to its value,
    /// converted to the property's type.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    [VGActionDisplayName("Set properties")]
    [VGActionEditor("Talmerex.VisualGuard.Security.Action.Design.VGSetPropertiesActionEditor, Talmerex.VisualGuard.Security.Action.Design")]
    public class VGSecurityAction : VGISupportCondition
    {
        /// <summary>
        /// False for the assemblies of the framework and of this runtime, whose types are not
        /// targets of security actions.
        /// </summary>
        public static bool IsVisibleAssembly(System.Reflection.AssemblyName assemblyName)
        {
            string name = assemblyName == null ? string.Empty : assemblyName.Name ?? string.Empty;
            return !(name == "mscorlib" || name == "netstandard" || name.StartsWith("System", StringComparison.Ordinal)
                || name.StartsWith("Microsoft", StringComparison.Ordinal) || name.StartsWith("Mono.", StringComparison.Ordinal)
                || name.StartsWith("Newtonsoft", StringComparison.Ordinal) || name.StartsWith("Talmerex.VisualGuard.Security", StringComparison.Ordinal));
        }

        /// <summary>
        /// The public classes of the application's assemblies loaded in this domain; supportedOnly
        /// keeps those made to receive actions (VGISecurable) and components (forms, controls).
        /// </summary>
        public static Type[] GetSupportedTypes(bool supportedOnly)
        {
            List<Type> types = new List<Type>();
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || !IsVisibleAssembly(assembly.GetName()))
                {
                    continue;
                }
                Type[] exported;
                try
                {
                    exported = assembly.GetExportedTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException exception)
                {
                    exported = Array.FindAll(exception.Types, t => t != null);
                }
                foreach (Type type in exported)
                {
                    if (type.IsClass && (!supportedOnly || typeof(VGISecurable).IsAssignableFrom(type) || typeof(IComponent).IsAssignableFrom(type)))
                    {
                        types.Add(type);
                    }
                }
            }
            return types.ToArray();
        }

        /// <summary>
        /// Null-message true when the action can run on that event of the type: no event (the action
        /// runs when SetSecurity is called), or a public event of the type that IsSupportedEvent.
        /// </summary>
        public static bool CheckEvent(Type targetType, string eventName, out string message)
        {
            message = null;
            if (string.IsNullOrEmpty(eventName))
            {
                return true;
            }
            if (targetType == null)
            {
                message = "the action has no target type";
                return false;
            }
            EventInfo eventInfo = targetType.GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance);
            if (eventInfo == null)
            {
                message = "the type '" + targetType.FullName + "' has no event '" + eventName + "'";
                return false;
            }
            if (!IsSupportedEvent(eventInfo))
            {
                message = "the event '" + eventName + "' does not take a sender and event arguments";
                return false;
            }
            return true;
        }

        /// <summary>True for an event whose handler takes (object sender, an EventArgs) and returns nothing.</summary>
        public static bool IsSupportedEvent(EventInfo eventInfo)
        {
            MethodInfo invoke = eventInfo == null || eventInfo.EventHandlerType == null ? null : eventInfo.EventHandlerType.GetMethod("Invoke");
            if (invoke == null || invoke.ReturnType != typeof(void))
            {
                return false;
            }
            ParameterInfo[] parameters = invoke.GetParameters();
            return parameters.Length == 2 && parameters[0].ParameterType == typeof(object) && typeof(EventArgs).IsAssignableFrom(parameters[1].ParameterType);
        }

        /// <summary>Null when the event suits the target type and each property path names members of it, else why not.</summary>
        public string CheckMembers(Type targetType)
        {
            string message;
            if (!CheckEvent(targetType, EventName, out message))
            {
                return message;
            }
            foreach (string path in Properties.Keys)
            {
                if (GetPathType(targetType, path, out message) == null)
                {
                    return message;
                }
            }
            return null;
        }

        /// <summary>The type of the member a property path names from the type; null, with why, when it names none.</summary>
        private static Type GetPathType(Type type, string path, out string missing)
        {
            missing = null;
            foreach (string name in path.Split('.'))
            {
                PropertyInfo property = type == null ? null : FindProperty(type, name);
                FieldInfo field = property == null && type != null ? FindField(type, name) : null;
                if (property == null && field == null)
                {
                    missing = "the type '" + (type == null ? string.Empty : type.FullName) + "' has no member '" + name + "' (" + path + ")";
                    return null;
                }
                type = property != null ? property.PropertyType : field.FieldType;
            }
            return type;
        }

        /// <summary>
        /// The arguments its editor reads, made from what the action keeps (ReadArguments takes them back):
        /// "PropertyValues", field by field, each value of its member's type when the target type names it.
        /// </summary>
        public virtual System.Collections.Hashtable WriteArguments(Type targetType)
        {
            Dictionary<string, List<Script.VGPropertyValue>> fields = new Dictionary<string, List<Script.VGPropertyValue>>();
            foreach (KeyValuePair<string, string> property in Properties)
            {
                int dot = property.Key.LastIndexOf('.');
                string field = dot < 0 ? string.Empty : property.Key.Substring(0, dot);
                Type type = GetPathType(targetType, property.Key, out string missing);
                if (!fields.ContainsKey(field))
                {
                    fields[field] = new List<Script.VGPropertyValue>();
                }
                fields[field].Add(new Script.VGPropertyValue(property.Key.Substring(dot + 1), type == null || property.Value == null ? property.Value : Convert(property.Value, type)));
            }
            List<Script.VGPropertyValueCollection> collections = new List<Script.VGPropertyValueCollection>();
            foreach (KeyValuePair<string, List<Script.VGPropertyValue>> field in fields)
            {
                collections.Add(new Script.VGPropertyValueCollection(field.Key, field.Value.ToArray()));
            }
            return new System.Collections.Hashtable { { "PropertyValues", collections.ToArray() } };
        }

        /// <summary>Takes the arguments of a granted action; the set-properties and script actions read theirs.</summary>
        public virtual void ReadArguments(System.Collections.Hashtable args)
        {
        }

        /// <summary>Identity of the action within its permission.</summary>
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        /// <summary>Full name of the type the action applies to.</summary>
        [JsonProperty]
        public string TargetType { get; set; }

        /// <summary>Property paths and the values they receive.</summary>
        [JsonProperty]
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();

        /// <summary>The event of the target the action runs on, as its editor set it (none: when SetSecurity is called).</summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string EventName { get; set; }

        /// <summary>The condition under which the action runs, as its editor set it (none: always).</summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ConditionExpression { get; set; }

        public bool AppliesTo(Type type)
        {
            for (Type current = type; current != null; current = current.BaseType)
            {
                if (current.FullName == TargetType)
                {
                    return true;
                }
            }
            foreach (Type contract in type.GetInterfaces())
            {
                if (contract.FullName == TargetType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Sets every property of the action on the target.</summary>
        public void Apply(object target)
        {
            foreach (KeyValuePair<string, string> property in Properties)
            {
                SetPath(target, property.Key, property.Value);
            }
        }

        /// <summary>Runs the action on the target for the permission (eventArgs: those of the event raised, null for SetSecurity); this kind sets its properties.</summary>
        public virtual void Execute(object target, EventArgs eventArgs, Membership.VGPermission permission) => Apply(target);

        /// <summary>
        /// True when the action has no condition or its condition holds: "@expression" (a runtime
        /// expression) or, as the designer writes it without expressions, "Member = value" or a boolean member.
        /// </summary>
        public bool ConditionHolds(object target, EventArgs eventArgs, Membership.VGPermission permission, VGIPrincipal principal)
        {
            string condition = ConditionExpression;
            return string.IsNullOrEmpty(condition) || true.Equals(new VGRuntimeExpression(condition.StartsWith("@", StringComparison.Ordinal) ? condition.Substring(1) : condition.Replace("=", "==")).Evaluate(target, eventArgs, permission, principal));
        }

        /// <summary>The boolean properties of the target type, each a condition as it stands.</summary>
        public string[] GetPredefinedConditionList(Type targetType) => targetType == null ? new string[0] : Array.ConvertAll(Array.FindAll(targetType.GetProperties(), p => p.PropertyType == typeof(bool)), p => p.Name);

        /// <summary>A copy of the action, of its own kind, with a new identity and its own properties.</summary>
        public VGSecurityAction Copy()
        {
            VGSecurityAction copy = (VGSecurityAction)MemberwiseClone();
            copy.Id = Guid.NewGuid();
            copy.Properties = new Dictionary<string, string>(Properties);
            return copy;
        }

        private const BindingFlags MemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        private static void SetPath(object target, string path, string value)
        {
            string[] parts = path.Split('.');
            object current = target;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                current = GetMember(current, parts[i]);
                if (current == null)
                {
                    throw new InvalidOperationException("the member '" + parts[i] + "' of '" + path + "' is null");
                }
            }
            string name = parts[parts.Length - 1];
            PropertyInfo property = FindProperty(current.GetType(), name);
            if (property != null)
            {
                property.SetValue(current, Convert(value, property.PropertyType), null);
                return;
            }
            FieldInfo field = FindField(current.GetType(), name);
            if (field == null)
            {
                throw new MissingMemberException(current.GetType().FullName, name);
            }
            field.SetValue(current, Convert(value, field.FieldType));
        }

        private static object GetMember(object target, string name)
        {
            PropertyInfo property = FindProperty(target.GetType(), name);
            if (property != null)
            {
                return property.GetValue(target, null);
            }
            FieldInfo field = FindField(target.GetType(), name);
            if (field == null)
            {
                throw new MissingMemberException(target.GetType().FullName, name);
            }
            return field.GetValue(target);
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type current = type; current != null; current = current.BaseType)
            {
                PropertyInfo property = current.GetProperty(name, MemberFlags | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property;
                }
            }
            return null;
        }

        private static FieldInfo FindField(Type type, string name)
        {
            for (Type current = type; current != null; current = current.BaseType)
            {
                FieldInfo field = current.GetField(name, MemberFlags | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field;
                }
            }
            return null;
        }

        private static object Convert(string value, Type type)
        {
            if (type == typeof(string))
            {
                return value;
            }
            return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, value);
        }
    }
}
