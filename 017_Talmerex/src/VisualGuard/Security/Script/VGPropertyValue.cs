using System;

namespace Talmerex.VisualGuard.Security.Script
{
    /// <summary>
    /// A value given to one property of a field by a set-properties action. The value is either the
    /// value itself or a VGIParameterizedValue computed when the action is applied.
    /// </summary>
    [Serializable]
    public class VGPropertyValue
    {
        public VGPropertyValue(string propertyName, object value)
        {
            PropertyName = propertyName;
            Value = value;
        }

        /// <summary>Name of the property that receives the value.</summary>
        public string PropertyName { get; set; }

        /// <summary>The value, or a VGIParameterizedValue.</summary>
        public object Value { get; set; }
    }
}
