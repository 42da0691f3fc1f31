using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>A property value given by a runtime expression, computed when the action is applied.</summary>
    [Serializable]
    public class VGValueBasedOnScript : VGIParameterizedValue
    {
        public VGValueBasedOnScript(string expression, VGPermission permission)
        {
            Expression = expression;
            PermissionId = permission == null ? Guid.Empty : permission.Id;
        }

        public string Expression { get; }

        /// <summary>The permission whose arguments the expression reads.</summary>
        public Guid PermissionId { get; }

        public override string ToString() => Expression;
    }
}
