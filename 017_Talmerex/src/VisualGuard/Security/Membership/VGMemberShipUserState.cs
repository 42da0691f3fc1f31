namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A state accounts are searched by.</summary>
    public enum VGMemberShipUserState
    {
        Approved,
        Pending,
        IsLocked,
        LockedOut = IsLocked,
        IsUnlocked
    }
}
