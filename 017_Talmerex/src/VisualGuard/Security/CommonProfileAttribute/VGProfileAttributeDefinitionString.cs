using System;
using System.Globalization;

namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>The rules of a text profile attribute: its longest length and the expression its values match.</summary>
    [Serializable]
    public class VGProfileAttributeDefinitionString : VGProfileAttributeDefinition
    {
        public VGProfileAttributeDefinitionString() : base(VGCommonProfileDataType.String)
        {
        }

        /// <summary>The longest value (a text box's own limit by default).</summary>
        public int MaxLength { get; set; } = 32767;

        /// <summary>Same as ValidationExpression.</summary>
        public string RegularExpression
        {
            get { return ValidationExpression; }
            set { ValidationExpression = value; }
        }

        public override bool IsValid(object value)
        {
            return value == null || Convert.ToString(value, CultureInfo.InvariantCulture).Length <= MaxLength;
        }
    }
}
