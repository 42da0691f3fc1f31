/*
 * Converts profile values between objects and the invariant-culture strings stored in a dictionary
 * keyed by attribute id, and tests those strings against search criteria. Text produces the stored
 * form. Dates use the round-trip "o" format, and IConvertible values use Convert.ToString. Other
 * values whose TypeConverter can produce bytes are stored as a marker-wrapped type name followed
 * by base64. Get<T>, GetObject, InRange and Matches read these forms back. The readers treat a
 * null dictionary or a missing key as no value and return default, null or false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Reads and writes profile values kept as invariant text by attribute id.</summary>
    internal static class VGProfileValues
    {
        public static object Get(Dictionary<Guid, string> values, Guid attributeId, object defaultValue)
        {
            string value;
            // Returns the raw text without conversion; a key stored with a null string returns
            // null, not defaultValue.
            return values != null && values.TryGetValue(attributeId, out value) ? value : defaultValue;
        }

        /// <summary>The stored value as T (default when none is stored).</summary>
        public static T Get<T>(Dictionary<Guid, string> values, Guid attributeId)
        {
            string value;
            if (values == null || !values.TryGetValue(attributeId, out value) || value == null)
            {
                return default(T);
            }
            // Nullable types are unwrapped, so an int? is parsed as int and then boxed into T.
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(string) || type == typeof(object))
            {
                return (T)(object)value;
            }
            if (type == typeof(DateTime))
            {
                // RoundtripKind keeps the Kind written by the "o" format in Text, so a UTC value
                // comes back as UTC.
                return (T)(object)DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            return (T)System.ComponentModel.TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }

        public static void Set(Dictionary<Guid, string> values, Guid attributeId, object value)
        {
            if (value == null)
            {
                // Removing the key means absence stands for null; the dictionary itself must not
                // be null here.
                values.Remove(attributeId);
            }
            else
            {
                values[attributeId] = Text(value);
            }
        }

        /// <summary>Marks a value kept as the bytes of its type (pictures): marker, type name, marker, base64.</summary>
        private const char BinaryMark = '\u0001';

        /// <summary>The stored value; a value kept as bytes comes back as its own type.</summary>
        public static object GetObject(Dictionary<Guid, string> values, Guid attributeId)
        {
            string value;
            if (values == null || !values.TryGetValue(attributeId, out value) || value == null)
            {
                return null;
            }
            // end is the index of the second marker. Example: marker, "T", marker, payload gives
            // end 2, the type name Substring(1, 1) = "T", and base64 from index 3. Text without a
            // second marker is returned as plain text.
            int end = value.Length > 0 && value[0] == BinaryMark ? value.IndexOf(BinaryMark, 1) : -1;
            if (end < 0)
            {
                return value;
            }
            Type type = Type.GetType(value.Substring(1, end - 1), false);
            byte[] bytes = Convert.FromBase64String(value.Substring(end + 1));
            // Type.GetType does not throw on a name it cannot load; in that case the raw bytes are
            // returned.
            return type == null ? bytes : System.ComponentModel.TypeDescriptor.GetConverter(type).ConvertFrom(bytes);
        }

        public static string Text(object value)
        {
            // The byte form is used only for values that are neither IConvertible nor byte[] and
            // whose converter can produce byte[]. Other values fall through to text.
            if (value != null && !(value is IConvertible) && !(value is byte[]))
            {
                System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(value.GetType());
                if (converter.CanConvertTo(typeof(byte[])))
                {
                    byte[] bytes = (byte[])converter.ConvertTo(null, CultureInfo.InvariantCulture, value, typeof(byte[]));
                    return BinaryMark + value.GetType().AssemblyQualifiedName + BinaryMark + Convert.ToBase64String(bytes);
                }
            }

            if (value is DateTime)
            {
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>True when the stored value lies between the bounds (numbers as numbers, dates as dates).</summary>
        public static bool InRange(Dictionary<Guid, string> values, Guid attributeId, IComparable from, IComparable to)
        {
            string stored;
            if (values == null || !values.TryGetValue(attributeId, out stored))
            {
                return false;
            }
            IComparable value;
            // The type of the lower bound decides the comparison: a DateTime bound compares dates,
            // and anything else compares numbers. Stored text that cannot be parsed gives false.
            if (from is DateTime)
            {
                DateTime date;
                if (!DateTime.TryParse(stored, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
                {
                    return false;
                }
                value = date;
            }
            else
            {
                double number;
                if (!double.TryParse(stored, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return false;
                }
                value = number;
                // Both bounds become double because double.CompareTo(object) throws for a boxed
                // int. Example: stored "7" with bounds 5 and 10 compares 7.0 with 5.0 and 10.0 and
                // returns true, since both ends are inclusive.
                from = Convert.ToDouble(from, CultureInfo.InvariantCulture);
                to = Convert.ToDouble(to, CultureInfo.InvariantCulture);
            }
            return value.CompareTo(from) >= 0 && value.CompareTo(to) <= 0;
        }

        /// <summary>True when the stored text stands for the value (dates compared as dates, text without case).</summary>
        public static bool Matches(Dictionary<Guid, string> values, Guid attributeId, object value)
        {
            string stored;
            if (values == null || !values.TryGetValue(attributeId, out stored))
            {
                return false;
            }
            // Dates are compared as parsed values. Any other value is compared as its Text form
            // without case, so stored "True" matches true, but stored "5.0" does not match 5
            // because Text(5) is "5".
            if (value is DateTime)
            {
                DateTime date;
                return DateTime.TryParse(stored, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date) && date == (DateTime)value;
            }
            return string.Equals(stored, Text(value), StringComparison.OrdinalIgnoreCase);
        }
    }
}
