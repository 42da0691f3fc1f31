/*
 * Adds an inclusive numeric range to a decimal-typed profile attribute, parsing values as
 * invariant doubles.
 */
using System;
using System.Globalization;

namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>The rules of a decimal profile attribute: the range its values fall in.</summary>
    [Serializable]
    public class VGProfileAttributeDefinitionDouble : VGProfileAttributeDefinition
    {
        public VGProfileAttributeDefinitionDouble() : base(VGCommonProfileDataType.Double)
        {
        }

        /// <summary>
        /// With these defaults, any finite double is in range.
        /// </summary>
        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;

        public override bool ValidateAttributeDefinition(out Exception ex)
        {
            // The range order is checked before the base check, which runs the default through
            // this IsValid and so also against the range.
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
            double number;
            // NumberStyles.Float allows an exponent but no thousands separator: "1e3" passes and
            // "1,000" fails.
            return double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && number >= MinValue && number <= MaxValue;
        }
    }
}
