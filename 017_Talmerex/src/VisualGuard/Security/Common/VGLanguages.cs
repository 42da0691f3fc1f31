namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Language of the scripts and generated code of an application.</summary>
    public enum VGLanguages
    {
        CSharp = 0,
        cSharp = CSharp,
        VGCSharp = CSharp,
        VBNet = 1,
        VBnet = VBNet,
        VGVBNet = VBNet
    }
}
