/*
 * Describes a whole-number attribute limited to the closed range MinValue to MaxValue. A
 * definition is rejected when the bounds cross, and a value is accepted when its invariant string
 * form parses as an integer inside the range.
 */
using System;
using System.Globalization;

namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>The rules of a whole-number profile attribute: the range its values fall in.</summary>
    [Serializable]
    public class VGProfileAttributeDefinitionInteger : VGProfileAttributeDefinition
    {
        public VGProfileAttributeDefinitionInteger() : base(VGCommonProfileDataType.Integer)
        {
        }

        /// <summary>
        /// The defaults cover the whole int range, so a new definition accepts every int until the
        /// bounds are narrowed.
        /// </summary>
        public int MinValue { get; set; } = int.MinValue;
        public int MaxValue { get; set; } = int.MaxValue;

        public override bool ValidateAttributeDefinition(out Exception ex)
        {
            if (MinValue > MaxValue)
            {
                ex = new ArgumentException("the smallest value " + MinValue + " is above the largest one " + MaxValue);
                return false;
            }
            return base.ValidateAttributeDefinition(out ex);
        }

        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }
            long number;
            // Parsing as long means "3000000000" parses and then fails the range test.
            // NumberStyles.Integer allows no decimal point: with bounds 1 to 10, "7" passes, "7.5"
            // fails, and a double 7.0 passes because it prints as "7".
            return long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out number)
                && number >= MinValue && number <= MaxValue;
        }
    }
}
