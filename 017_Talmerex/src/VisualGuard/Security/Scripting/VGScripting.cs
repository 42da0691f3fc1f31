using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Scripting
{
    /// <summary>The language of a secured application's code, as the assembly loaders name it ("C#" or "VB.Net").</summary>
    public static class VGScripting
    {
        public const string CSharp = "C#";
        public const string VBNet = "VB.Net";

        public static VGLanguages ConvertLanguageFromString(string language)
        {
            return string.Equals(language, VBNet, System.StringComparison.OrdinalIgnoreCase) || string.Equals(language, "VB", System.StringComparison.OrdinalIgnoreCase)
                ? VGLanguages.VBNet
                : VGLanguages.CSharp;
        }

        public static string ConvertLanguageToString(VGLanguages language) => language == VGLanguages.VBNet ? VBNet : CSharp;
    }
}
