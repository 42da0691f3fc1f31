namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    using System.Globalization;
    using System.Resources;

    internal partial class SR
    {
        /// <summary>
        /// Reads the console's texts from the SR resources (SR.resx), in the culture set here or,
        /// when none is set, in the current UI culture.
        /// </summary>
        internal partial class Keys
        {
            static readonly ResourceManager resourceManager = new ResourceManager(typeof(SR).FullName, typeof(SR).Assembly);

            static CultureInfo culture;

            internal static CultureInfo Culture
            {
                get { return culture; }
                set { culture = value; }
            }

            internal static string GetString(string key)
            {
                return resourceManager.GetString(key, culture);
            }

            internal static string GetString(string key, params object[] args)
            {
                string text = resourceManager.GetString(key, culture);
                if (text == null || args == null || args.Length == 0)
                {
                    return text;
                }
                return string.Format(CultureInfo.CurrentCulture, text, args);
            }
        }
    }
}
