using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Scripting
{
    /// <summary>The language of a secured application's code, as the assembly loaders name it ("C#" or "VB.Net").</summary>
    public static class VGScripting
    {
        public const string CSharp = "C#";
        public const string VBNet = "VB.Net";

        /// <summary>The languages security scripts can be written in, as the console lists them.</summary>
        public static string[] GetSupportedLanguageList() => new[] { CSharp, VBNet };

        public static VGLanguages ConvertLanguageFromString(string language)
        {
            return string.Equals(language, VBNet, System.StringComparison.OrdinalIgnoreCase) || string.Equals(language, "VB", System.StringComparison.OrdinalIgnoreCase)
                ? VGLanguages.VBNet
                : VGLanguages.CSharp;
        }

        public static string ConvertLanguageToString(VGLanguages language) => language == VGLanguages.VBNet ? VBNet : CSharp;
    }
}
