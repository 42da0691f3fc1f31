/*
 * Builds a permission matrix workbook from a list of members. GeneratePivotMatrix drops null
 * members, removes duplicates and sorts the rest. It then uses RelationsOf to count, once for each
 * member, the roles, groups and permissions that reach it, and builds up to three kinds of sheet
 * from those shared counts: an all-applications sheet, one sheet per application and a
 * users-against-groups sheet. Columns picks the role, group and permission columns for a set of
 * applications, and Matrix fills the cells through Count. VGXlsxWriter collects every sheet in
 * order and writes the file only when Save is called at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Tools.Documentation.PivotMatrix;

namespace Talmerex.VisualGuard.Security.Tools.Documentation
{
    /// <summary>
    /// Writes a permission matrix as a spreadsheet (.xlsx): one row a member (user, group, role or
    /// permission set), one column a role, group or permission of the chosen applications, marked
    /// where the member holds it (or with the number of ways it reaches the member).
    /// </summary>
    public class VGPivotMatrixManager
    {
        private readonly VGSecurityRuntime runtime;
        private readonly VGPivotMatrixSettings settings;

        public VGPivotMatrixManager(VGSecurityRuntime runtime, VGPivotMatrixSettings settings)
        {
            this.runtime = runtime ?? throw new ArgumentNullException("runtime");
            // A null settings falls back to a default VGPivotMatrixSettings, so later reads of
            // settings need no null check; runtime has no fallback because Storage and every group
            // and permission-set lookup go through it.
            this.settings = settings ?? new VGPivotMatrixSettings();
        }

        /// <summary>Receives the progress of the generation: one primary step a sheet, one secondary step a row.</summary>
        public VGIProgressReporter ProgressReporter { get; set; } = new VGProgressReporter();

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>
        /// One matrix column. Kind decides which count table Count reads, and Id must use the same
        /// key as that table: RepositoryId for roles, Id for groups and permissions. Shared roles
        /// and groups leave ApplicationId at Guid.Empty.
        /// </summary>
        private sealed class Column
        {
            public string Kind;
            public string Name;
            public Guid Id;
            public Guid ApplicationId;
        }

        /// <summary>What reaches one member: roles, groups and permissions, each with the number of ways it does.</summary>
        private sealed class Relations
        {
            /// <summary>
            /// Keys match Column.Id; a count above 1 means the item reaches the member by more than
            /// one route.
            /// </summary>
            public readonly Dictionary<Guid, int> Roles = new Dictionary<Guid, int>();
            public readonly Dictionary<Guid, int> Groups = new Dictionary<Guid, int>();
            public readonly Dictionary<Guid, int> Permissions = new Dictionary<Guid, int>();
        }

        /// <summary>Writes the matrix of the members to the file (replaced when it exists).</summary>
        public void GeneratePivotMatrix(string filePath, List<VGIPermissionAuditSupported> members)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }
            // Duplicates are judged by kind and Id together, and the first is kept. Rows then run
            // users, groups, roles, and all other members last, each block by name ignoring case;
            // this is the row order of every matrix sheet.
            List<VGIPermissionAuditSupported> rows = (members ?? new List<VGIPermissionAuditSupported>())
                .Where(m => m != null)
                .GroupBy(m => KindOf(m) + ":" + m.Id)
                .Select(g => g.First())
                .OrderBy(m => Order(m))
                .ThenBy(m => m.Name, StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Chosen applications are looked up again by RepositoryId so stored data is used,
            // falling back to the given object when the store lacks it; with none chosen, every
            // stored application is used.
            List<VGApplication> applications = settings.Applications.Count > 0
                ? settings.Applications.Select(a => Storage.FindApplication(a.RepositoryId) ?? a).ToList()
                : Storage.Applications.ToList();
            applications = applications.OrderBy(a => a.Name, StringComparer.OrdinalIgnoreCase).ToList();

            // One primary step for each sheet to be written: for example, the global sheet, three
            // application sheets and the users sheet give 5. Math.Max keeps the maximum at 1 or
            // more when every sheet is turned off.
            int sheetCount = (settings.ShowGlobalSheet ? 1 : 0) + (settings.ShowApplicationSpecificSheet ? applications.Count : 0) + (settings.ShowUsersGroupsDependencySheet ? 1 : 0);
            ProgressReporter.Primary.SetProgress(0, Math.Max(sheetCount, 1), string.Empty);

            // Relations are computed here, before any sheet is built, and shared by all sheets;
            // Matrix looks them up with the same member objects taken from rows.
            Dictionary<VGIPermissionAuditSupported, Relations> relations = new Dictionary<VGIPermissionAuditSupported, Relations>();
            ProgressReporter.Secondary.SetProgress(0, rows.Count, string.Empty);
            foreach (VGIPermissionAuditSupported member in rows)
            {
                ProgressReporter.Secondary.SetIncrease(member.Name);
                relations.Add(member, RelationsOf(member));
            }

            VGXlsxWriter workbook = new VGXlsxWriter();
            if (settings.ShowGlobalSheet)
            {
                ProgressReporter.Primary.SetIncrease("All applications");
                // The global sheet holds the columns of every chosen application, with names
                // prefixed when there are several, and shows groups only when ShowGroups is set.
                workbook.AddSheet("All applications", Matrix(rows, relations, Columns(applications, settings.ShowGroups), true));
            }
            if (settings.ShowApplicationSpecificSheet)
            {
                foreach (VGApplication application in applications)
                {
                    ProgressReporter.Primary.SetIncrease(application.Name);
                    // Application sheets also get group columns when only the dependency option is
                    // on; in that case the filter below narrows them.
                    bool groups = settings.ShowGroups || settings.ShowUsersGroupsDependencyInEachApplicationSheet;
                    List<Column> columns = Columns(new List<VGApplication> { application }, groups);
                    if (!settings.ShowGroups && settings.ShowUsersGroupsDependencyInEachApplicationSheet)
                    {
                        // Only the groups through which roles of this application are held.
                        HashSet<Guid> carrying = new HashSet<Guid>(Storage.Groups.Where(g => runtime.Groups.GetAllRolesFromGroup(g).Any(r => r.ApplicationId == application.RepositoryId || r.IsSharedRole)).Select(g => g.Id));
                        // Shared roles count for every application, so a group whose only roles
                        // are shared still appears on each application sheet; non-group columns
                        // pass through unchanged.
                        columns = columns.Where(c => c.Kind != "Group" || carrying.Contains(c.Id)).ToList();
                    }
                    // The application name becomes the sheet name; the writer replaces characters
                    // a sheet name cannot hold, cuts it to 31 characters and numbers clashing
                    // names.
                    workbook.AddSheet(application.Name, Matrix(rows, relations, columns, false));
                }
            }
            if (settings.ShowUsersGroupsDependencySheet)
            {
                ProgressReporter.Primary.SetIncrease("Users and groups");
                workbook.AddSheet("Users and groups", UsersGroups(rows));
            }
            // Nothing reaches the disk before this call; Save creates the file, replacing any
            // existing one.
            workbook.Save(filePath);
        }

        private List<Column> Columns(List<VGApplication> applications, bool groups)
        {
            List<Column> columns = new List<Column>();
            // Role and permission names carry the application name only when several applications
            // share the sheet, for example "Sales / Manager".
            bool prefix = applications.Count > 1;
            // Columns run in this order: each application's own roles, every shared role once, the
            // groups, then each application's permissions. Shared roles belong to no application,
            // so they get no prefix and appear on every sheet.
            if (settings.ShowRoles)
            {
                foreach (VGApplication application in applications)
                {
                    columns.AddRange(Storage.Roles.Where(r => !r.IsSharedRole && r.ApplicationId == application.RepositoryId).OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase)
                        .Select(r => new Column { Kind = "Role", Id = r.RepositoryId, ApplicationId = application.RepositoryId, Name = (prefix ? application.Name + " / " : string.Empty) + r.Name }));
                }
                columns.AddRange(Storage.Roles.Where(r => r.IsSharedRole).OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase)
                    .Select(r => new Column { Kind = "Shared role", Id = r.RepositoryId, Name = r.Name }));
            }
            if (groups)
            {
                // Every stored group is listed here, not only those linked to the chosen
                // applications; narrowing happens in the caller or in Matrix.
                columns.AddRange(Storage.Groups.OrderBy(g => g.Name, StringComparer.OrdinalIgnoreCase).Select(g => new Column { Kind = "Group", Id = g.Id, Name = g.Name }));
            }
            if (settings.ShowPermissions)
            {
                foreach (VGApplication application in applications)
                {
                    columns.AddRange(Storage.Permissions.Where(p => p.ApplicationId == application.RepositoryId).OrderBy(p => p.FullName, StringComparer.OrdinalIgnoreCase)
                        .Select(p => new Column { Kind = "Permission", Id = p.Id, ApplicationId = application.RepositoryId, Name = (prefix ? application.Name + " / " : string.Empty) + p.FullName }));
                }
            }
            return columns;
        }

        private List<object[]> Matrix(List<VGIPermissionAuditSupported> rows, Dictionary<VGIPermissionAuditSupported, Relations> relations, List<Column> columns, bool global)
        {
            if (settings.ShowOnlyWhenRelationExists)
            {
                // With ShowOnlyWhenRelationExists, a column stays only when at least one row has a
                // nonzero count for it, so an empty rows list leaves no columns.
                columns = columns.Where(c => rows.Any(r => Count(relations[r], c) > 0)).ToList();
            }

            List<object[]> sheet = new List<object[]>();
            // Two header rows: column names first, which the writer makes bold, then column kinds.
            // The first two cells of the kinds row stay null, which the writer leaves empty.
            object[] kinds = new object[columns.Count + 2];
            object[] header = new object[columns.Count + 2];
            header[0] = "Type";
            header[1] = "Name";
            for (int i = 0; i < columns.Count; i++)
            {
                header[i + 2] = columns[i].Name;
                kinds[i + 2] = columns[i].Kind;
            }
            sheet.Add(header);
            sheet.Add(kinds);
            foreach (VGIPermissionAuditSupported member in rows)
            {
                object[] line = new object[columns.Count + 2];
                line[0] = KindOf(member);
                line[1] = member.Name;
                for (int i = 0; i < columns.Count; i++)
                {
                    // Cells without a relation stay null and are left out of the file; otherwise
                    // the cell shows X, or the count as a number when ShowEntityCountPerMatrixItem
                    // is set.
                    int count = Count(relations[member], columns[i]);
                    if (count > 0)
                    {
                        line[i + 2] = settings.ShowEntityCountPerMatrixItem ? (object)count : "X";
                    }
                }
                sheet.Add(line);
            }
            return sheet;
        }

        private static int Count(Relations relations, Column column)
        {
            // "Permission" and "Group" have their own tables, while "Role" and "Shared role" both
            // read the roles table; an id missing from the table counts as 0.
            Dictionary<Guid, int> map = column.Kind == "Permission" ? relations.Permissions : column.Kind == "Group" ? relations.Groups : relations.Roles;
            int count;
            return map.TryGetValue(column.Id, out count) ? count : 0;
        }

        /// <summary>The users of the rows (and the members of the groups of the rows) against the groups they belong to.</summary>
        private List<object[]> UsersGroups(List<VGIPermissionAuditSupported> rows)
        {
            // Users come from the user rows and from the members of group rows, are deduplicated
            // by Id keeping the first, and are sorted by user name.
            List<VGMembershipUser> users = rows.OfType<VGMembershipUser>().ToList();
            foreach (VGGroup group in rows.OfType<VGGroup>())
            {
                users.AddRange(runtime.Groups.GetUsersFromGroup(group));
            }
            users = users.GroupBy(u => u.Id).Select(g => g.First()).OrderBy(u => u.UserName, StringComparer.OrdinalIgnoreCase).ToList();
            List<VGGroup> groups = Storage.Groups.OrderBy(g => g.Name, StringComparer.OrdinalIgnoreCase).ToList();
            // Membership is read from each group's Members list, so a cell is at most 1 or X. With
            // ShowOnlyWhenRelationExists, groups holding none of these users are dropped.
            if (settings.ShowOnlyWhenRelationExists)
            {
                groups = groups.Where(g => users.Any(u => g.Members.Contains(u.Id))).ToList();
            }

            List<object[]> sheet = new List<object[]>();
            object[] header = new object[groups.Count + 1];
            header[0] = "User";
            for (int i = 0; i < groups.Count; i++)
            {
                header[i + 1] = groups[i].Name;
            }
            sheet.Add(header);
            foreach (VGMembershipUser user in users)
            {
                object[] line = new object[groups.Count + 1];
                line[0] = user.UserName;
                for (int i = 0; i < groups.Count; i++)
                {
                    if (groups[i].Members.Contains(user.Id))
                    {
                        line[i + 1] = settings.ShowEntityCountPerMatrixItem ? (object)1 : "X";
                    }
                }
                sheet.Add(line);
            }
            return sheet;
        }

        private Relations RelationsOf(VGIPermissionAuditSupported member)
        {
            Relations relations = new Relations();
            List<VGRole> roles = new List<VGRole>();
            // A user collects its direct roles and, for each group that lists it, counts that
            // group and adds the group's roles. The list keeps repeats, so a role held directly
            // and through one group counts 2, and so does each of its permissions.
            if (member is VGMembershipUser user)
            {
                roles.AddRange(Storage.Roles.Where(r => r.Members.Contains(user.Id)));
                foreach (VGGroup group in Storage.Groups.Where(g => g.Members.Contains(user.Id)))
                {
                    Add(relations.Groups, group.Id);
                    roles.AddRange(runtime.Groups.GetAllRolesFromGroup(group));
                }
            }
            else if (member is VGGroup group)
            {
                Add(relations.Groups, group.Id);
                roles.AddRange(runtime.Groups.GetAllRolesFromGroup(group));
            }
            else if (member is VGRole role)
            {
                // A role row counts itself once, using the stored copy when one exists so its
                // grants come from the store, and counts each group that holds it.
                roles.Add(Storage.FindRole(role.RepositoryId) ?? role);
                foreach (VGGroup holder in runtime.Groups.GetGroupsFromRole(role))
                {
                    Add(relations.Groups, holder.Id);
                }
            }
            else if (member is VGPermissionSet set)
            {
                // A permission set row counts the permissions of the set and of the sets it
                // includes, then the roles granting it and their groups. It returns early, so the
                // role loop below never runs for it.
                foreach (Guid permissionId in PermissionsOfSets(new[] { set.Id }))
                {
                    Add(relations.Permissions, permissionId);
                }
                // The roles that grant the set, directly or through a set that includes it.
                foreach (VGRole holder in Storage.Roles.Where(r => r.PermissionSetIds.SelectMany(id => runtime.PermissionSets.Expand(id)).Contains(set.Id)))
                {
                    Add(relations.Roles, holder.RepositoryId);
                    // Groups are counted once per granting role, so a group holding two such roles
                    // counts 2.
                    foreach (VGGroup group2 in runtime.Groups.GetGroupsFromRole(holder))
                    {
                        Add(relations.Groups, group2.Id);
                    }
                }
                return relations;
            }

            // Each collected role counts once per appearance and adds its direct grants and the
            // permissions of its sets; a permission granted both directly and through a set counts
            // 2.
            foreach (VGRole held in roles)
            {
                Add(relations.Roles, held.RepositoryId);
                foreach (VGGrantedPermission grant in held.Permissions)
                {
                    Add(relations.Permissions, grant.PermissionId);
                }
                foreach (Guid permissionId in PermissionsOfSets(held.PermissionSetIds))
                {
                    Add(relations.Permissions, permissionId);
                }
            }
            return relations;
        }

        /// <summary>The permissions granted by the sets and the sets they include, once a set each.</summary>
        private IEnumerable<Guid> PermissionsOfSets(IEnumerable<Guid> setIds)
        {
            // Distinct keeps each expanded set once even when two inputs include it, so its
            // permissions are not counted twice; ids with no stored set are skipped. The method is
            // lazy and runs only when enumerated.
            foreach (Guid id in setIds.SelectMany(s => runtime.PermissionSets.Expand(s)).Distinct())
            {
                VGPermissionSet set = Storage.FindPermissionSet(id);
                if (set == null)
                {
                    continue;
                }
                foreach (VGGrantedPermission grant in set.Permissions)
                {
                    yield return grant.PermissionId;
                }
            }
        }

        private static void Add(Dictionary<Guid, int> map, Guid id)
        {
            int count;
            // TryGetValue leaves count at 0 for a new id, so the first call stores 1 and each
            // later call adds 1.
            map.TryGetValue(id, out count);
            map[id] = count + 1;
        }

        private static string KindOf(VGIPermissionAuditSupported member)
        {
            if (member is VGMembershipUser)
            {
                return "User";
            }
            if (member is VGGroup)
            {
                return "Group";
            }
            if (member is VGRole role)
            {
                // This label is the kind used in the duplicate key and in the Type column; other
                // member types fall back to their class name.
                return role.IsSharedRole ? "Shared role" : "Role";
            }
            if (member is VGPermissionSet)
            {
                return "Permission set";
            }
            return member.GetType().Name;
        }

        /// <summary>
        /// Shared roles sort with roles, and permission sets with any other type, last.
        /// </summary>
        private static int Order(VGIPermissionAuditSupported member)
        {
            if (member is VGMembershipUser)
            {
                return 0;
            }
            if (member is VGGroup)
            {
                return 1;
            }
            if (member is VGRole)
            {
                return 2;
            }
            return 3;
        }
    }
}
