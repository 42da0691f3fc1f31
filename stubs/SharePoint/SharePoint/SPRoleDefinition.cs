// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
namespace Microsoft.SharePoint
{
    /// <summary>A permission level of a web.</summary>
    public class SPRoleDefinition
    {
        internal SPRoleDefinition(string name, SPRoleType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public SPRoleType Type { get; }
    }
}
