/*
 * Adds an inclusive date range to a DateTime profile attribute and exposes the default as a
 * DateTime. The base keeps the default as an object, so the hiding DefaultValue converts it both
 * ways, while code going through the base type or the interface still sees the object.
 * ValidateAttributeDefinition checks that the range is in order, then runs the base check. That
 * check calls this IsValid, so a default outside the range also fails.
 */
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

        /// <summary>The default date, DateTime.MinValue when there is none (setting it clears the default).</summary>
        public new DateTime DefaultValue
        {
            get
            {
                object value = base.DefaultValue;
                if (value is DateTime)
                {
                    return (DateTime)value;
                }
                DateTime date;
                // A text default is parsed with RoundtripKind; anything unparsable reads as
                // MinValue, the same as no default.
                return DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date) ? date : DateTime.MinValue;
            }
            set
            {
                // MinValue stores null, so GetDefaultValue returns null and the base check skips
                // the default.
                base.DefaultValue = value == DateTime.MinValue ? (object)null : value;
            }
        }

        /// <summary>
        /// A bound left at its extreme adds nothing; the others are shown as current-culture short
        /// dates.
        /// </summary>
        public override string AttributeDefinitionDescription => base.AttributeDefinitionDescription
            + (MinDate == DateTime.MinValue ? string.Empty : ", from " + MinDate.ToString("d", CultureInfo.CurrentCulture))
            + (MaxDate == DateTime.MaxValue ? string.Empty : ", until " + MaxDate.ToString("d", CultureInfo.CurrentCulture));

        public override bool ValidateAttributeDefinition(out Exception ex)
        {
            if (MinDate > MaxDate)
            {
                ex = new ArgumentException("the first date " + MinDate.ToString("d", CultureInfo.CurrentCulture) + " is after the last one " + MaxDate.ToString("d", CultureInfo.CurrentCulture));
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
            DateTime date;
            if (value is DateTime)
            {
                date = (DateTime)value;
            }
            else if (!DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return false;
            }
            // Both bounds are inclusive, and DateTime comparison uses ticks only, not Kind.
            return date >= MinDate && date <= MaxDate;
        }
    }
}
