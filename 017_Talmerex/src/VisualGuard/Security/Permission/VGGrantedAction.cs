using System;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>A security action as given to a permission: the action and its identity within the permission.</summary>
    [Serializable]
    public class VGGrantedAction : VGIGrantedAction
    {
        public VGGrantedAction(VGSecurityAction action)
        {
            Action = action ?? throw new ArgumentNullException("action");
        }

        /// <summary>A new action of the given kind (a VGSecurityAction type's assembly-qualified name), to be set up by its editor.</summary>
        public VGGrantedAction(string actionType) : this(actionType, null, null, null, null, null, null)
        {
        }

        /// <summary>
        /// An action of the given kind (a VGSecurityAction type's assembly-qualified name) on the
        /// target type, with its arguments, run on the target's event under the condition.
        /// </summary>
        public VGGrantedAction(string actionType, VGHashtable args, string conditionExpression, string targetType, string eventName, string displayName, string description)
        {
            Type type = Type.GetType(actionType, true);
            if (!typeof(VGSecurityAction).IsAssignableFrom(type))
            {
                throw new ArgumentException("the type '" + actionType + "' is not a security action", "actionType");
            }
            Action = (VGSecurityAction)Activator.CreateInstance(type);
            Args = args ?? new VGHashtable();
            ConditionExpression = conditionExpression ?? string.Empty;
            EventName = eventName ?? string.Empty;
            DisplayName = displayName;
            Description = description;
            if (!string.IsNullOrEmpty(targetType))
            {
                runtimeTargetType = Type.GetType(targetType, false);
                Action.TargetType = runtimeTargetType != null ? runtimeTargetType.FullName : targetType.Split(',')[0].Trim();
            }
        }

        private VGHashtable args;

        /// <summary>The action's arguments, by name; for an action given as it is stored, those its editor reads, made from it.</summary>
        public VGHashtable Args { get { return args ?? new VGHashtable(Action.WriteArguments(RuntimeTargetType)); } private set { args = value; } }

        /// <summary>The event of the target the action runs on (empty: when SetSecurity is called).</summary>
        public string EventName { get { return Action.EventName ?? string.Empty; } private set { Action.EventName = string.IsNullOrEmpty(value) ? null : value; } }

        /// <summary>The condition under which the action runs (empty: always).</summary>
        public string ConditionExpression { get { return Action.ConditionExpression ?? string.Empty; } private set { Action.ConditionExpression = string.IsNullOrEmpty(value) ? null : value; } }

        public string DisplayName { get; private set; }

        public string Description { get; private set; }

        /// <summary>The kind of action.</summary>
        public Type RuntimeActionType => Action.GetType();

        /// <summary>Assembly-qualified name of the kind of action.</summary>
        public string ActionType => Action.GetType().AssemblyQualifiedName;

        /// <summary>Full name of the target type.</summary>
        public string TargetTypeName => Action.TargetType;

        /// <summary>Gives the arguments to the action, which keeps them in the form it stores and applies.</summary>
        public void SerializeArguments()
        {
            if (args != null)
            {
                Action.ReadArguments(args);
            }
        }

        /// <summary>As SerializeArguments: the action of this kind reads the arguments again.</summary>
        public void DeserializeArguments() => SerializeArguments();

        /// <summary>A copy with the same action (same identity) and a copy of the arguments.</summary>
        public object Clone()
        {
            VGGrantedAction copy = (VGGrantedAction)MemberwiseClone();
            copy.Args = Args == null ? null : new VGHashtable(Args);
            return copy;
        }

        /// <summary>For derived granted actions that keep their settings in a new action's properties.</summary>
        protected VGGrantedAction()
        {
            Action = new VGSecurityAction();
        }

        [NonSerialized]
        private Type runtimeTargetType;

        /// <summary>The target type itself: the one set, else the loaded type of that full name (null when none is loaded).</summary>
        public Type RuntimeTargetType
        {
            get
            {
                if (runtimeTargetType == null && !string.IsNullOrEmpty(Action.TargetType))
                {
                    foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        runtimeTargetType = assembly.GetType(Action.TargetType, false);
                        if (runtimeTargetType != null)
                        {
                            break;
                        }
                    }
                }
                return runtimeTargetType;
            }
        }

        /// <summary>Sets the target type (a type generated by the loader may be found under no assembly).</summary>
        public void SetTargetType(Type type)
        {
            runtimeTargetType = type;
            Action.TargetType = type == null ? null : type.FullName;
        }

        /// <summary>The action's identity (the action's own).</summary>
        public Guid Id => Action.Id;

        public bool IsComplete => !string.IsNullOrEmpty(Action.TargetType) && (Action.Properties.Count > 0 || Args["SourceCode"] != null);

        public VGSecurityAction Action { get; }

        /// <summary>A copy of the action (of its kind, its own properties), with a new identity, for the permission.</summary>
        public VGGrantedAction Duplicate(VGPermission permission) => new VGGrantedAction(Action.Copy());

        /// <summary>As <see cref="CheckArguments(VGPermission)"/>, the types being those the provider lists.</summary>
        public string CheckArguments(VGPermission permission, Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGIApplicationProcessorProvider provider)
        {
            if (provider == null)
            {
                return CheckArguments(permission);
            }
            if (string.IsNullOrEmpty(Action.TargetType))
            {
                return "the action has no target type";
            }
            foreach (var type in provider.GetTypes(false))
            {
                if (type.TypeFullName == Action.TargetType)
                {
                    return null;
                }
            }
            return "the type '" + Action.TargetType + "' is not found in the application";
        }

        /// <summary>Null when the action can be applied, else why not (no target type, a target type not found, or a member or event it lacks).</summary>
        public string CheckArguments(VGPermission permission)
        {
            if (string.IsNullOrEmpty(Action.TargetType))
            {
                return "the action has no target type";
            }
            return RuntimeTargetType != null ? Action.CheckMembers(RuntimeTargetType) : "the type '" + Action.TargetType + "' is not found in the application";
        }

        public override string ToString() => Action.TargetType;
    }
}
