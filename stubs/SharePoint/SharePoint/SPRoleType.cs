// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
namespace Microsoft.SharePoint
{
    /// <summary>The kinds of built-in permission levels of a web.</summary>
    public enum SPRoleType
    {
        None = 0,
        Guest = 1,
        Reader = 2,
        Contributor = 3,
        WebDesigner = 4,
        Administrator = 5,
        Editor = 6
    }
}
