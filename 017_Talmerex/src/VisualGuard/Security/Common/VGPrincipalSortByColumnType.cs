namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Column a list of users is sorted by.</summary>
    public enum VGPrincipalSortByColumnType
    {
        Name = 0,
        Username = Name,
        Id,
        FirstName,
        LastName,
        Email,
        CreationDate,
        LastModificationDate,
        IsApproved,
        IsLockedOut,
        AuthenticationMode
    }
}
