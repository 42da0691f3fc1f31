using System;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>A security action as given to a permission: the action and its identity within the permission.</summary>
    [Serializable]
    public class VGGrantedAction
    {
        public VGGrantedAction(VGSecurityAction action)
        {
            Id = Guid.NewGuid();
            Action = action ?? throw new ArgumentNullException("action");
        }

        public Guid Id { get; private set; }

        public VGSecurityAction Action { get; }

        /// <summary>A copy of the action (its own properties), with a new identity, for the permission.</summary>
        public VGGrantedAction Duplicate(VGPermission permission)
        {
            VGSecurityAction copy = new VGSecurityAction { TargetType = Action.TargetType };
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
