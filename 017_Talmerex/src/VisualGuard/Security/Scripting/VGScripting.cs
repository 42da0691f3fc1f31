using System;
using System.CodeDom.Compiler;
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

        /// <summary>
        /// Compiles the script in memory in its language, against the assemblies loaded in this
        /// domain whose files are still there (so that it sees the target's types); the results
        /// hold the errors.
        /// </summary>
        public static CompilerResults CompileScript(VGScript script)
        {
            using (CodeDomProvider provider = CodeDomProvider.CreateProvider(script.Language == VGLanguages.VBNet ? "VisualBasic" : "CSharp"))
            {
                CompilerParameters parameters = new CompilerParameters { GenerateInMemory = true, GenerateExecutable = false };
                foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    string location;
                    try
                    {
                        location = assembly.IsDynamic ? null : assembly.Location;
                    }
                    catch (NotSupportedException)
                    {
                        location = null;
                    }
                    if (!string.IsNullOrEmpty(location) && System.IO.File.Exists(location) && !parameters.ReferencedAssemblies.Contains(location))
                    {
                        parameters.ReferencedAssemblies.Add(location);
                    }
                }
                return provider.CompileAssemblyFromSource(parameters, script.Source ?? string.Empty);
            }
        }

        public static VGLanguages ConvertLanguageFromString(string language)
        {
            return string.Equals(language, VBNet, System.StringComparison.OrdinalIgnoreCase) || string.Equals(language, "VB", System.StringComparison.OrdinalIgnoreCase)
                ? VGLanguages.VBNet
                : VGLanguages.CSharp;
        }

        public static string ConvertLanguageToString(VGLanguages language) => language == VGLanguages.VBNet ? VBNet : CSharp;
    }
}
