using System.ComponentModel;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Language of the scripts and generated code of an application.</summary>
    public enum VGLanguages
    {
        [Description("C#")]
        CSharp = 0,
        cSharp = CSharp,
        VGCSharp = CSharp,
        [Description("Visual Basic .NET")]
        VBNet = 1,
        VBnet = VBNet,
        VGVBNet = VBNet
    }
}
