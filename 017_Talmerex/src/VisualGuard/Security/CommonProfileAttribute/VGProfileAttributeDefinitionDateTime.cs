using System;
using System.Globalization;

namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>The rules of a date profile attribute: the range its values must fall in.</summary>
    [Serializable]
    public class VGProfileAttributeDefinitionDateTime : VGProfileAttributeDefinition
    {
        public VGProfileAttributeDefinitionDateTime() : base(VGCommonProfileDataType.DateTime)
        {
        }

        public DateTime MinDate { get; set; } = DateTime.MinValue;
        public DateTime MaxDate { get; set; } = DateTime.MaxValue;

        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }
            DateTime date;
            if (value is DateTime)
            {
                date = (DateTime)value;
            }
            else if (!DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return false;
            }
            return date >= MinDate && date <= MaxDate;
        }
    }
}
