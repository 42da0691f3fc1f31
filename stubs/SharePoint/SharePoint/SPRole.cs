// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
namespace Microsoft.SharePoint
{
    /// <summary>A permission level held by a user.</summary>
    public class SPRole
    {
        internal SPRole(SPRoleType type)
        {
            Type = type;
        }

        public SPRoleType Type { get; }
    }
}
