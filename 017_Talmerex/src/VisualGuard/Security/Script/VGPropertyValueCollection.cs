using System;

namespace Talmerex.VisualGuard.Security.Script
{
    /// <summary>
    /// The property values set on one field of the target (FieldName is its path from the target,
    /// empty for the target itself).
    /// </summary>
    [Serializable]
    public class VGPropertyValueCollection
    {
        public VGPropertyValueCollection(string fieldName, VGPropertyValue[] values)
        {
            FieldName = fieldName;
            Values = values;
        }

        /// <summary>Path of the field from the target ("" for the target itself).</summary>
        public string FieldName { get; set; }

        public VGPropertyValue[] Values { get; set; }
    }
}
