namespace Talmerex.VisualGuard.Security.CRM
{
    /// <summary>What the CRM module does with a CRM security role of a user: nothing, give it, or take it away.</summary>
    internal enum RoleAction
    {
        None = 0,
        Associate = 1,
        DisAssociate = 2
    }
}
