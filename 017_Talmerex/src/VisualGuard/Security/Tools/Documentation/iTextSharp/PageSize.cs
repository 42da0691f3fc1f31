namespace Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp
{
    /// <summary>Paper size and orientation of a generated documentation.</summary>
    public enum PageSize
    {
        A4,
        A4_Portrait = A4,
        A4_Landscape,
        Letter
    }
}
