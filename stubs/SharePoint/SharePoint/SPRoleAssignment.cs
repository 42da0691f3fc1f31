// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
namespace Microsoft.SharePoint
{
    /// <summary>Permission levels given to a user or group.</summary>
    public class SPRoleAssignment
    {
        public SPRoleAssignment(SPPrincipal principal)
        {
            Member = principal;
        }

        public SPPrincipal Member { get; }

        public SPRoleDefinitionBindingCollection RoleDefinitionBindings { get; } = new SPRoleDefinitionBindingCollection();
    }
}
