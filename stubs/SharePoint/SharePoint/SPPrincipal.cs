// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
namespace Microsoft.SharePoint
{
    /// <summary>A user or group that permission levels are assigned to.</summary>
    public abstract class SPPrincipal
    {
        protected SPPrincipal(string loginName)
        {
            LoginName = loginName;
        }

        public string LoginName { get; }
    }
}
