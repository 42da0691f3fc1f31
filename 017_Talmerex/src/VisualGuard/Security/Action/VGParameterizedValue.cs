using System;

namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>A property value taken from an argument of the permission (its value for the user's grant).</summary>
    [Serializable]
    public class VGParameterizedValue : VGIParameterizedValue
    {
        public VGParameterizedValue(Guid attributeId, string name)
        {
            AttributeId = attributeId;
            Expression = name;
        }

        /// <summary>Identity of the permission's argument.</summary>
        public Guid AttributeId { get; }

        /// <summary>Name of the permission's argument.</summary>
        public string Expression { get; }

        public override string ToString() => Expression;
    }
}
