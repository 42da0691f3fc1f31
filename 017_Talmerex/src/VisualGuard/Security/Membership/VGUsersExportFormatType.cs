namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Format of an export of the user list.</summary>
    public enum VGUsersExportFormatType
    {
        Pdf = 0,
        Xlsx = 1
    }
}
