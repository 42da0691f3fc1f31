/*
 * Checks profile attribute values against a data type and an optional regular expression. IsValid
 * tests the type by turning the value into invariant text and parsing it. CheckValue wraps IsValid
 * with an exception, and ValidateAttributeDefinition runs it on the default.
 * ValidateAttributeValue applies only the expression, so a caller wanting both checks calls both.
 */
using System;
using System.Globalization;

namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>The rules of the values of a profile attribute: its type (text, number, yes/no, list).</summary>
    [Serializable]
    public class VGProfileAttributeDefinition : VGIProfileAttributeDefinition
    {
        public VGProfileAttributeDefinition(VGCommonProfileDataType dataType)
        {
            DataTypeEnum = dataType;
        }

        public VGCommonProfileDataType DataTypeEnum { get; }
        public object DefaultValue { get; set; }

        /// <summary>The regular expression the attribute's values must match (none: any value).</summary>
        public string ValidationExpression { get; set; }

        public virtual string AttributeDefinitionDescription
        {
            get
            {
                string text = "Type: " + DataTypeEnum;
                return string.IsNullOrEmpty(ValidationExpression) ? text : text + ", matching " + ValidationExpression;
            }
        }

        public object GetDefaultValue() => DefaultValue;

        public virtual bool ValidateAttributeDefinition(out Exception ex)
        {
            ex = null;
            // A null default, or one whose invariant text is empty, is accepted without a type
            // check.
            if (DefaultValue != null && Convert.ToString(DefaultValue, CultureInfo.InvariantCulture).Length > 0 && !IsValid(DefaultValue))
            {
                ex = new ArgumentException("the default value '" + DefaultValue + "' is not a valid " + DataTypeEnum + " value");
                return false;
            }
            return true;
        }

        public bool ValidateAttributeValue(object value, out Exception ex)
        {
            ex = null;
            // A null value passes even when an expression is set.
            if (string.IsNullOrEmpty(ValidationExpression) || value == null)
            {
                return true;
            }
            // IsMatch succeeds on a match anywhere in the text unless the expression is anchored,
            // so "[0-9]" accepts "a1".
            if (!System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(value, CultureInfo.InvariantCulture), ValidationExpression))
            {
                ex = new ArgumentException("the value '" + value + "' does not match " + ValidationExpression);
                return false;
            }
            return true;
        }

        public bool CheckValue(object value, out Exception ex)
        {
            // Goes through the virtual IsValid, so a subclass's range check applies here too.
            ex = IsValid(value) ? null : new ArgumentException("the value '" + value + "' is not a valid " + AttributeDefinitionDescription + " value");
            return ex == null;
        }

        public virtual bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }
            // Invariant text lets a boxed number be read back as written: the double 1.5 becomes
            // "1.5" whatever the current culture.
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            switch (DataTypeEnum)
            {
                case VGCommonProfileDataType.Integer:
                    // Any integer in long's range passes; "1.5" fails.
                    return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _);
                case VGCommonProfileDataType.Decimal:
                    // NumberStyles.Number takes a sign, thousands separators and a decimal point
                    // but no exponent: "1,234.5" passes and "1e3" fails.
                    return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out _);
                case VGCommonProfileDataType.Boolean:
                    // bool.TryParse accepts only "True" or "False", in any case; "1" fails.
                    return bool.TryParse(text, out _);
                case VGCommonProfileDataType.DateTime:
                    return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
                // Text and ListOfValue accept any text here.
                default:
                    return true;
            }
        }
    }
}
