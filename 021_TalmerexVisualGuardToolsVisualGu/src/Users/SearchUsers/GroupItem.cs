/*
 * Holds one group as a lookup row: its id, its plain name, an indented ModifiedName the search
 * drop-downs display, and the group object it was built from.
 */
using Talmerex.VisualGuard.Security.Membership;
using System;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    public class GroupItem
    {
        public VGGroup objVGGroup { get; set; }
        public string Name { get; set; }
        public Guid Id { get; set; }
        public string ModifiedName { get; set; }
        public GroupItem(Guid guid, string name, string modifiedname, VGGroup objGroup)
        {
            this.Name = name;
            this.Id = guid;
            this.ModifiedName = modifiedname;
            this.objVGGroup = objGroup;
        }
    }
}
