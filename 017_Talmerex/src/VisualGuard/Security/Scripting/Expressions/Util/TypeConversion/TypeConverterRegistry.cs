using System;
using System.ComponentModel;

namespace Talmerex.VisualGuard.Security.Scripting.Expressions.Util.TypeConversion
{
    /// <summary>The converter that writes and reads the values of a type as text (values of permission attributes).</summary>
    public static class TypeConverterRegistry
    {
        public static TypeConverter GetConverter(Type type) => TypeDescriptor.GetConverter(type ?? typeof(string));
    }
}
