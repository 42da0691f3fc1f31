using System;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Scripting
{
    /// <summary>The source code of a script action and the language it is written in.</summary>
    [Serializable]
    public class VGScript : ICloneable
    {
        public VGScript(string source, VGLanguages language)
        {
            Source = source;
            Language = language;
        }

        public string Source { get; set; }

        public VGLanguages Language { get; set; }

        public object Clone() => new VGScript(Source, Language);
    }
}
