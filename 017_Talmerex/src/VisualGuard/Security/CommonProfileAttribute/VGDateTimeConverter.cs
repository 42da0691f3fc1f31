/*
 * Writes a DateTime as its "o" round-trip text and parses text back with RoundtripKind, so the
 * Kind survives: UTC text ends in Z and local text carries its offset. Other values and
 * destination types go to DateTimeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>Converts profile dates to and from text in the invariant round-trip form.</summary>
    public class VGDateTimeConverter : DateTimeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is DateTime)
            {
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                // Text that does not parse makes DateTime.Parse throw a FormatException.
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
