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

        public virtual bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            switch (DataTypeEnum)
            {
                case VGCommonProfileDataType.Integer:
                    return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _);
                case VGCommonProfileDataType.Decimal:
                    return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out _);
                case VGCommonProfileDataType.Boolean:
                    return bool.TryParse(text, out _);
                case VGCommonProfileDataType.DateTime:
                    return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
                default:
                    return true;
            }
        }
    }
}
