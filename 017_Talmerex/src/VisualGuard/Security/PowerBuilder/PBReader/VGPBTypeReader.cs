namespace Talmerex.VisualGuard.Security.PowerBuilder.PBReader
{
    /// <summary>The kinds of objects of a PowerBuilder library, by the extension of their source (.srd: data window, ...).</summary>
    public enum VGPBTypeReader
    {
        Unknown = 0,
        Application = 1,
        DataWindow = 2,
        Datawindow = DataWindow,
        Window = 3,
        Menu = 4,
        UserObject = 5,
        Function = 6,
        Structure = 7,
        Query = 8,
        Pipeline = 9,
        Project = 10,
        Proxy = 11
    }
}
