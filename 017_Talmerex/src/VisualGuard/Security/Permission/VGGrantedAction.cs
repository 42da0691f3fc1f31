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

        /// <summary>The action's identity (the action's own).</summary>
        public Guid Id => Action.Id;

        public bool IsComplete => !string.IsNullOrEmpty(Action.TargetType) && Action.Properties.Count > 0;

        public VGSecurityAction Action { get; }

        /// <summary>A copy of the action (its own properties), with a new identity, for the permission.</summary>
        public VGGrantedAction Duplicate(VGPermission permission)
        {
            VGSecurityAction copy = new VGSecurityAction { Id = Guid.NewGuid(), TargetType = Action.TargetType };
            foreach (var property in Action.Properties)
            {
                copy.Properties.Add(property.Key, property.Value);
            }
            return new VGGrantedAction(copy);
        }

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

        /// <summary>Null when the action can be applied, else why not (no target type, or a target type not found).</summary>
        public string CheckArguments(VGPermission permission)
        {
            if (string.IsNullOrEmpty(Action.TargetType))
            {
                return "the action has no target type";
            }
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.GetType(Action.TargetType, false) != null)
                {
                    return null;
                }
            }
            return "the type '" + Action.TargetType + "' is not found in the application";
        }

        public override string ToString() => Action.TargetType;
    }
}
