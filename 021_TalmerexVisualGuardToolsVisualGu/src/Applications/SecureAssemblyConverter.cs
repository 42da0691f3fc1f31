using System;
using System.ComponentModel;
using System.Globalization;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Shows the secured assembly of an application as its path; it is chosen with
    /// SecuredAssemblyPropertyEditor, not typed.
    /// </summary>
    public class SecureAssemblyConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is SecuredAssembly assembly)
            {
                return assembly.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
