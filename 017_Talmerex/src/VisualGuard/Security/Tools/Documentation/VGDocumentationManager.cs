/*
 * Writes repository documentation as a PDF with iTextSharp. GenerateDocumentation stores the
 * option mask and fonts in fields, opens a Document on a file stream, and then either walks the
 * whole storage through DocumentRepository or sends each given object through Document. All
 * Document* methods share the open document, the option mask and HasContent, and they write only
 * through Chapter, Section, Text and Table, so those helpers work only while GenerateDocumentation
 * has the document open. Data comes from the runtime's file storage and from its role, group and
 * action managers, and progress goes to ProgressReporter.Primary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using PdfPageSize = iTextSharp.text.PageSize;

namespace Talmerex.VisualGuard.Security.Tools.Documentation
{
    /// <summary>
    /// Writes the documentation of a repository as a PDF document: the objects given (applications,
    /// roles, permission sets, permissions, permission folders, actions, groups, users), or with
    /// none the whole repository, in the chapters the options ask for.
    /// </summary>
    public class VGDocumentationManager
    {
        /// <summary>
        /// Supplies Storage and the Roles, Groups and Actions managers used for membership tables;
        /// it is never null, because the constructor is private and GetDocumentationManager rejects
        /// null.
        /// </summary>
        private readonly VGSecurityRuntime runtime;

        /// <summary>
        /// These fonts are assigned in GenerateDocumentation, so they stay null until the first
        /// run. All are Helvetica, with the bold faces used for headings and column titles.
        /// </summary>
        private Font titleFont;
        private Font chapterFont;
        private Font sectionFont;
        private Font textFont;
        private Font columnFont;
        private Font cellFont;

        /// <summary>
        /// The PDF being written. Each GenerateDocumentation call replaces it, and that call's
        /// finally block closes it.
        /// </summary>
        private Document document;
        /// <summary>
        /// Option mask of the current run; every Document* method reads it through Has.
        /// </summary>
        private VGDocumentationItem options;

        private VGDocumentationManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>A documentation manager of the runtime's repository.</summary>
        public static VGDocumentationManager GetDocumentationManager(VGSecurityRuntime runtime)
        {
            // Rejecting null here means the private field never needs a null check later.
            if (runtime == null)
            {
                throw new ArgumentNullException("runtime");
            }
            return new VGDocumentationManager(runtime);
        }

        /// <summary>Receives the progress of the generation (one step an object documented).</summary>
        public VGIProgressReporter ProgressReporter { get; set; } = new VGProgressReporter();

        /// <summary>
        /// ToRectangle turns this into an iTextSharp page rectangle; any value it does not map
        /// gives A4 portrait.
        /// </summary>
        public iTextSharp.PageSize PageSize { get; set; } = iTextSharp.PageSize.A4;

        /// <summary>
        /// Each access reads runtime.Storage again.
        /// </summary>
        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>Writes the documentation to the file (replaced when it exists).</summary>
        public void GenerateDocumentation(string filePath, VGDocumentationItem documentationOptions, List<VGIDocumentationMembershipObject> documentationObjects)
        {
            // An empty path is reported as ArgumentNullException too, before any file or folder is
            // touched.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }
            // Kept in a field so that Has can test it from the nested Document* calls.
            options = documentationOptions;
            // A null list counts as empty, and null entries are dropped; if nothing is left, the
            // whole repository is documented below.
            List<VGIDocumentationMembershipObject> objects = documentationObjects == null ? new List<VGIDocumentationMembershipObject>() : documentationObjects.Where(o => o != null).ToList();

            // GetFullPath resolves a relative name against the current directory, so even a bare
            // name such as doc.pdf yields a folder. A missing folder is created so that
            // FileMode.Create can open the file.
            string directory = Path.GetDirectoryName(Path.GetFullPath(filePath));
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Sizes in points: 18 for the title, 14 for chapters, 11 for sections, 9 for text and
            // 8 for table headers and cells.
            titleFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 18);
            chapterFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 14);
            sectionFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 11);
            textFont = FontFactory.GetFont(FontFactory.HELVETICA, 9);
            columnFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 8);
            cellFont = FontFactory.GetFont(FontFactory.HELVETICA, 8);

            // Margins are 36 points, half an inch, on each side.
            document = new Document(ToRectangle(PageSize), 36, 36, 36, 36);
            // FileMode.Create truncates an existing file. The stream is disposed only after the
            // finally block below has closed the document.
            using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                // The writer is bound before Open, so the content and metadata added afterwards go
                // to the stream.
                PdfWriter.GetInstance(document, stream);
                document.AddTitle("Documentation of the repository");
                document.AddCreator(VGProductInformation.ProductName);
                document.Open();
                try
                {
                    document.Add(new Paragraph("Documentation of the repository", titleFont));
                    // Uses the storage folder when the header has no name; {1:g} prints the date
                    // and time in the current culture's short pattern.
                    document.Add(new Paragraph(string.Format(CultureInfo.CurrentCulture, "{0}, written on {1:g}", Storage.Header.Name ?? Storage.Folder, DateTime.Now), textFont));

                    // No objects were given, so the whole repository is written, filtered by the
                    // option flags.
                    if (objects.Count == 0)
                    {
                        DocumentRepository();
                    }
                    else
                    {
                        // One progress step for each object, labelled with its display name before
                        // the object is documented.
                        ProgressReporter.Primary.SetProgress(0, objects.Count, string.Empty);
                        foreach (VGIDocumentationMembershipObject item in objects)
                        {
                            ProgressReporter.Primary.SetIncrease(DisplayName(item));
                            Document(item);
                        }
                    }
                    // Only Chapter sets HasContent, so this line appears when no chapter has been
                    // written on this instance.
                    if (!HasContent)
                    {
                        document.Add(new Paragraph("Nothing to document.", textFont));
                    }
                }
                finally
                {
                    // Closing in finally ends the PDF even when documenting throws, before the
                    // using block disposes the stream.
                    document.Close();
                }
            }
        }

        /// <summary>
        /// Opens the document with the program the system gives PDF files; where no program opens
        /// it, the document stays written and unopened (the failure is traced).
        /// </summary>
        public void LaunchPDF(string filePath)
        {
            // A missing file is reported before any process is started.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("the document is not found", filePath);
            }
            try
            {
                // With UseShellExecute the system picks the program registered for the file's
                // extension. The returned Process, which may be null, is disposed at once because
                // nothing waits for it.
                using (System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filePath) { UseShellExecute = true }))
                {
                }
            }
            catch (System.ComponentModel.Win32Exception exception)
            {
                // Only Win32Exception is caught and traced, for example when no program is
                // associated; other exceptions propagate.
                Talmerex.VisualGuard.Security.Common.VGTrace.TraceException(exception);
            }
        }

        /// <summary>
        /// Set only by Chapter, and only to true. It drives the new-page rule and the "Nothing to
        /// document." line.
        /// </summary>
        private bool HasContent { get; set; }

        /// <summary>
        /// True only when every bit of item is in options, so a combined flag needs all of its
        /// bits. Example: with options = Role | User, Has(Role) is true but Has(ApplicationRoles)
        /// is false. None is excluded because (options &amp; 0) == 0 would always match.
        /// </summary>
        private bool Has(VGDocumentationItem item) => (options & item) == item && item != VGDocumentationItem.None;

        /// <summary>
        /// Checks the runtime type in a fixed order, and the first match wins. Actions get an
        /// inline chapter with their description only, and any unmatched object gets a bare chapter
        /// titled by its ToString.
        /// </summary>
        private void Document(VGIDocumentationMembershipObject item)
        {
            if (item is VGApplication application)
            {
                DocumentApplication(application);
            }
            else if (item is VGRole role)
            {
                DocumentRole(role);
            }
            else if (item is VGPermissionSet permissionSet)
            {
                DocumentPermissionSet(permissionSet);
            }
            else if (item is VGPermission permission)
            {
                DocumentPermission(permission);
            }
            else if (item is VGPermissionFolder folder)
            {
                DocumentPermissionFolder(folder);
            }
            else if (item is VGAction action)
            {
                Chapter("Action: " + action.DisplayName);
                Text(action.Description);
            }
            else if (item is VGGroup group)
            {
                DocumentGroup(group);
            }
            else if (item is VGMembershipUser user)
            {
                DocumentUser(user);
            }
            else
            {
                Chapter(DisplayName(item));
            }
        }

        /// <summary>
        /// Sorts applications case-insensitively by name and writes them first. Shared roles,
        /// groups, users, profile attribute tables and modules follow, each only when its flag is
        /// set.
        /// </summary>
        private void DocumentRepository()
        {
            List<VGApplication> applications = Storage.Applications.OrderBy(a => a.Name, StringComparer.OrdinalIgnoreCase).ToList();
            // The progress total is one step per application plus four fixed steps. The
            // application steps advance only when an application flag is set, but the four fixed
            // steps always advance. Example: 3 applications give 7 steps, and with no application
            // flag the bar stops at 4 of 7.
            int steps = applications.Count + 4;
            ProgressReporter.Primary.SetProgress(0, steps, "Repository");

            if (Has(VGDocumentationItem.RepositoryDetail))
            {
                Chapter("Repository");
                Table(new[] { "Item", "Count" }, new[]
                {
                    new[] { "Applications", Storage.Applications.Count.ToString(CultureInfo.CurrentCulture) },
                    new[] { "Users", Storage.Users.Count.ToString(CultureInfo.CurrentCulture) },
                    new[] { "Groups", Storage.Groups.Count.ToString(CultureInfo.CurrentCulture) },
                    new[] { "Roles", Storage.Roles.Count.ToString(CultureInfo.CurrentCulture) },
                    new[] { "Permissions", Storage.Permissions.Count.ToString(CultureInfo.CurrentCulture) },
                    new[] { "Permission sets", Storage.PermissionSets.Count.ToString(CultureInfo.CurrentCulture) },
                    new[] { "Modules", Storage.Modules.Count.ToString(CultureInfo.CurrentCulture) }
                });
            }

            // Any of the four per-application flags gives every application a chapter;
            // DocumentApplication decides which sections each chapter holds.
            if (Has(VGDocumentationItem.Application) || Has(VGDocumentationItem.Role) || Has(VGDocumentationItem.Permission) || Has(VGDocumentationItem.PermissionSet))
            {
                foreach (VGApplication application in applications)
                {
                    ProgressReporter.Primary.SetIncrease(application.Name);
                    DocumentApplication(application);
                }
            }

            ProgressReporter.Primary.SetIncrease("Shared roles");
            if (Has(VGDocumentationItem.SharedRole))
            {
                foreach (VGRole role in Storage.Roles.Where(r => r.IsSharedRole).OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase))
                {
                    DocumentRole(role);
                }
            }

            ProgressReporter.Primary.SetIncrease("Groups");
            if (Has(VGDocumentationItem.Group))
            {
                foreach (VGGroup group in Storage.Groups.OrderBy(g => g.Name, StringComparer.OrdinalIgnoreCase))
                {
                    DocumentGroup(group);
                }
            }

            ProgressReporter.Primary.SetIncrease("Users");
            if (Has(VGDocumentationItem.User))
            {
                foreach (VGMembershipUser user in Storage.Users.OrderBy(u => u.UserName, StringComparer.OrdinalIgnoreCase))
                {
                    DocumentUser(user);
                }
            }

            ProgressReporter.Primary.SetIncrease("Profiles and modules");
            // ProfileAttributes writes all three attribute tables, while UserProfile, GroupProfile
            // or RoleProfile each write only their own.
            if (Has(VGDocumentationItem.ProfileAttributes) || Has(VGDocumentationItem.UserProfile))
            {
                Chapter("User profile attributes");
                Table(new[] { "Name", "Display name", "Type", "Description" },
                    Storage.Header.UserProfileAttributes.OrderBy(a => a.ViewOrder).Select(a => new[] { a.PropertyName, a.DisplayName, a.DataType.ToString(), a.Description }));
            }
            if (Has(VGDocumentationItem.ProfileAttributes) || Has(VGDocumentationItem.GroupProfile))
            {
                Chapter("Group profile attributes");
                // Index 0 with int.MaxValue asks the manager for all group attributes in a single
                // page, in the order it returns them.
                Table(new[] { "Name", "Display name", "Type", "Description" },
                    runtime.Groups.GetAllProfileAttributes(0, int.MaxValue).Select(a => new[] { a.PropertyName, a.DisplayName, a.DataType.ToString(), a.Description }));
            }
            if (Has(VGDocumentationItem.ProfileAttributes) || Has(VGDocumentationItem.RoleProfile))
            {
                Chapter("Role profile attributes");
                Table(new[] { "Name", "Display name", "Type", "Description" },
                    runtime.Roles.GetAllProfileAttributes(0, int.MaxValue).Select(a => new[] { a.PropertyName, a.DisplayName, a.DataType.ToString(), a.Description }));
            }
            if (Has(VGDocumentationItem.Module))
            {
                Chapter("Modules");
                Table(new[] { "Name", "Type", "Assembly" },
                    Storage.Modules.OrderBy(m => m.Name, StringComparer.OrdinalIgnoreCase).Select(m => new[] { m.Name, m.ModuleType.ToString(), m.AssemblyPath }));
            }
        }

        private void DocumentApplication(VGApplication application)
        {
            Chapter("Application: " + application.Name);
            Table(new[] { "Property", "Value" }, new[]
            {
                new[] { "Description", application.Description },
                new[] { "Type", application.ApplicationType.ToString() },
                new[] { "Framework", application.FrameworkType.ToString() },
                new[] { "Secured assembly", application.SecuredAssemblyPath },
                new[] { "Version", application.Version == null ? string.Empty : application.Version.ToString() }
            });

            // all is true when none of Role, Permission or PermissionSet is set, for example when
            // only Application is chosen. In that case every section, including the Actions
            // column, is written.
            bool all = !Has(VGDocumentationItem.Role) && !Has(VGDocumentationItem.Permission) && !Has(VGDocumentationItem.PermissionSet);
            if (all || Has(VGDocumentationItem.Role))
            {
                // Shared roles are left out here because they get chapters of their own; roles are
                // matched to the application by RepositoryId.
                List<VGRole> roles = Storage.Roles.Where(r => !r.IsSharedRole && r.ApplicationId == application.RepositoryId).OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase).ToList();
                Section("Roles");
                // The set names come through SetsOf, which drops ids that storage cannot resolve.
                Table(new[] { "Role", "Description", "Permissions", "Permission sets" },
                    roles.Select(r => new[] { r.Name, r.Description, Names(r.GrantedPermissions.Select(p => p.FullName)), Names(SetsOf(r).Select(s => s.Name)) }));
            }
            if (all || Has(VGDocumentationItem.PermissionSet))
            {
                Section("Permission sets");
                Table(new[] { "Permission set", "Comment", "Permissions", "Included sets" },
                    Storage.PermissionSets.Where(s => s.ApplicationId == application.RepositoryId).OrderBy(s => s.Name, StringComparer.OrdinalIgnoreCase)
                        .Select(s => new[] { s.Name, s.Comment, Names(s.GrantedPermissions.Select(p => p.FullName)), Names(s.GrantedPermissionSets.Select(i => i.Name)) }));
            }
            if (all || Has(VGDocumentationItem.Permission))
            {
                Section("Permissions");
                List<VGPermission> permissions = Storage.Permissions.Where(p => p.ApplicationId == application.RepositoryId).OrderBy(p => p.FullName, StringComparer.OrdinalIgnoreCase).ToList();
                // The Actions cell stays empty unless Action is selected or all holds, so the
                // table always keeps four columns.
                Table(new[] { "Permission", "Description", "Attributes", "Actions" },
                    permissions.Select(p => new[] { p.FullName, p.Description, Attributes(p), Has(VGDocumentationItem.Action) || all ? Names(Actions(p).Select(a => a.DisplayName)) : string.Empty }));
            }
        }

        private void DocumentRole(VGRole role)
        {
            // FindApplication can return null; then the Application cell is empty, as it is for
            // any shared role.
            VGApplication application = Storage.FindApplication(role.ApplicationId);
            Chapter((role.IsSharedRole ? "Shared role: " : "Role: ") + role.Name);
            Table(new[] { "Property", "Value" }, new[]
            {
                new[] { "Application", role.IsSharedRole || application == null ? string.Empty : application.Name },
                new[] { "Description", role.Description },
                new[] { "Granted to users", role.CanBeGrantedToUser ? "Yes" : "No" },
                new[] { "Granted to groups", role.CanBeGrantedToGroup ? "Yes" : "No" }
            });
            Section("Permissions");
            Table(new[] { "Permission", "Description" }, role.GrantedPermissions.OrderBy(p => p.FullName, StringComparer.OrdinalIgnoreCase).Select(p => new[] { p.FullName, p.Description }));
            Section("Permission sets");
            Table(new[] { "Permission set", "Comment" }, SetsOf(role).Select(s => new[] { s.Name, s.Comment }));
            // Has(None) is always false, so None is tested by equality. Members and groups are
            // listed for User, for Role, or for an empty mask.
            if (Has(VGDocumentationItem.User) || options == VGDocumentationItem.None || Has(VGDocumentationItem.Role))
            {
                Section("Members");
                // Joins first and last name with a space and trims the result, so a missing part
                // leaves no stray space; two nulls give an empty cell.
                Table(new[] { "User", "Name" }, runtime.Roles.GetUsersInRole(role).Select(u => new[] { u.UserName, (u.FirstName + " " + u.LastName).Trim() }));
                Section("Groups");
                Table(new[] { "Group", "Description" }, runtime.Groups.GetGroupsFromRole(role).Select(g => new[] { g.Name, g.Description }));
            }
            if (Has(VGDocumentationItem.RoleProfileValue))
            {
                // Writes every role profile attribute, with each value read from this role.
                ProfileValues(runtime.Roles.GetAllProfileAttributes(0, int.MaxValue).Cast<VGCommonProfileAttribute>(), a => role.GetValue(a));
            }
        }

        private void DocumentPermissionSet(VGPermissionSet permissionSet)
        {
            // Looks the set up again by Id so that the stored copy is documented, and falls back
            // to the given object when storage has no set with that Id.
            VGPermissionSet set = Storage.FindPermissionSet(permissionSet.Id) ?? permissionSet;
            VGApplication application = Storage.FindApplication(set.ApplicationId);
            Chapter("Permission set: " + set.Name);
            Table(new[] { "Property", "Value" }, new[]
            {
                new[] { "Application", application == null ? string.Empty : application.Name },
                new[] { "Comment", set.Comment }
            });
            Section("Permissions");
            Table(new[] { "Permission", "Description", "Attributes" }, set.GrantedPermissions.OrderBy(p => p.FullName, StringComparer.OrdinalIgnoreCase).Select(p => new[] { p.FullName, p.Description, Attributes(p) }));
            Section("Included permission sets");
            Table(new[] { "Permission set", "Comment" }, set.GrantedPermissionSets.Select(s => new[] { s.Name, s.Comment }));
            Section("Roles");
            // Finds the roles that include this set by id, searching all applications.
            Table(new[] { "Role", "Description" }, Storage.Roles.Where(r => r.PermissionSetIds.Contains(set.Id)).OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase).Select(r => new[] { r.Name, r.Description }));
        }

        private void DocumentPermission(VGPermission permission)
        {
            // Prefers the stored permission to the given object, falling back the same way as for
            // permission sets.
            VGPermission stored = Storage.FindPermission(permission.Id) ?? permission;
            VGApplication application = Storage.FindApplication(stored.ApplicationId);
            Chapter("Permission: " + stored.FullName);
            Table(new[] { "Property", "Value" }, new[]
            {
                new[] { "Application", application == null ? string.Empty : application.Name },
                new[] { "Description", stored.Description },
                new[] { "Attributes", Attributes(stored) }
            });
            Section("Actions");
            Table(new[] { "Action", "Description" }, Actions(stored).Select(a => new[] { a.DisplayName, a.Description }));
            Section("Roles");
            // Roles and sets that grant the permission are found through their grant entries'
            // PermissionId, across the whole storage.
            Table(new[] { "Role", "Description" }, Storage.Roles.Where(r => r.Permissions.Any(g => g.PermissionId == stored.Id)).OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase).Select(r => new[] { r.Name, r.Description }));
            Section("Permission sets");
            Table(new[] { "Permission set", "Comment" }, Storage.PermissionSets.Where(s => s.Permissions.Any(g => g.PermissionId == stored.Id)).OrderBy(s => s.Name, StringComparer.OrdinalIgnoreCase).Select(s => new[] { s.Name, s.Comment }));
        }

        private void DocumentPermissionFolder(VGPermissionFolder folder)
        {
            Chapter("Permission folder: " + folder.Name);
            Text(folder.Description);
            // Collects the folder and all of its descendants. Each pass adds the folders whose
            // Parent is already in the set, until a pass adds nothing. Example: for A with child B
            // and grandchild C, the passes give {A,B}, then {A,B,C}, then no change.
            HashSet<Guid> folders = new HashSet<Guid> { folder.Id };
            bool added = true;
            while (added)
            {
                added = false;
                // ToList fixes each pass's matches before any of them are added, so a pass adds
                // one level only. The !Contains test means a parent cycle cannot loop forever.
                foreach (VGPermissionFolder child in Storage.PermissionFolders.Where(f => folders.Contains(f.Parent) && !folders.Contains(f.Id)).ToList())
                {
                    folders.Add(child.Id);
                    added = true;
                }
            }
            // Lists only the permissions whose FolderId is one of the collected folders.
            Table(new[] { "Permission", "Description", "Attributes" },
                Storage.Permissions.Where(p => folders.Contains(p.FolderId)).OrderBy(p => p.FullName, StringComparer.OrdinalIgnoreCase).Select(p => new[] { p.FullName, p.Description, Attributes(p) }));
        }

        private void DocumentGroup(VGGroup group)
        {
            Chapter("Group: " + group.Name);
            Table(new[] { "Property", "Value" }, new[]
            {
                new[] { "Description", group.Description },
                new[] { "Parent", group.Parent == null ? string.Empty : group.Parent.Name }
            });
            Section("Roles");
            // ApplicationName labels shared roles "(shared)" instead of looking up an application.
            Table(new[] { "Role", "Application" }, runtime.Groups.GetRolesFromGroup(group).Select(r => new[] { r.Name, ApplicationName(r) }));
            Section("Members");
            Table(new[] { "User", "Name" }, runtime.Groups.GetUsersFromGroup(group).Select(u => new[] { u.UserName, (u.FirstName + " " + u.LastName).Trim() }));
            // Group profile values are written only when GroupProfileValue is selected.
            if (Has(VGDocumentationItem.GroupProfileValue))
            {
                ProfileValues(runtime.Groups.GetAllProfileAttributes(0, int.MaxValue).Cast<VGCommonProfileAttribute>(), a => group.GetValue(a));
            }
        }

        private void DocumentUser(VGMembershipUser user)
        {
            Chapter("User: " + user.UserName);
            Table(new[] { "Property", "Value" }, new[]
            {
                new[] { "Name", (user.FirstName + " " + user.LastName).Trim() },
                new[] { "Email", user.Email },
                new[] { "Approved", user.IsApproved ? "Yes" : "No" },
                new[] { "Locked out", user.IsLockedOut ? "Yes" : "No" },
                new[] { "Authentication", user.AuthenticationMode.ToString() }
            });
            Section("Roles");
            // Shows the roles the role manager returns for the user, each with its application
            // name.
            Table(new[] { "Role", "Application" }, runtime.Roles.GetAllRolesForUser(user).Select(r => new[] { r.Name, ApplicationName(r) }));
            Section("Groups");
            Table(new[] { "Group", "Description" }, runtime.Groups.GetGroupsFromUser(user).Select(g => new[] { g.Name, g.Description }));
        }

        private void ProfileValues(IEnumerable<VGCommonProfileAttribute> attributes, Func<VGCommonProfileAttribute, object> value)
        {
            Section("Profile");
            // Shows the property name when there is no display name. Values are formatted in the
            // current culture, and a null value becomes an empty string.
            Table(new[] { "Attribute", "Value" }, attributes.Select(a => new[] { a.DisplayName ?? a.PropertyName, Convert.ToString(value(a), CultureInfo.CurrentCulture) }));
        }

        private string ApplicationName(VGRole role)
        {
            if (role.IsSharedRole)
            {
                return "(shared)";
            }
            // A role whose application cannot be found gets an empty name rather than an error.
            VGApplication application = Storage.FindApplication(role.ApplicationId);
            return application == null ? string.Empty : application.Name;
        }

        /// <summary>
        /// Ids with no stored set are skipped instead of shown blank; the order follows
        /// PermissionSetIds.
        /// </summary>
        private IEnumerable<VGPermissionSet> SetsOf(VGRole role) => role.PermissionSetIds.Select(id => Storage.FindPermissionSet(id)).Where(s => s != null);

        private List<VGAction> Actions(VGPermission permission)
        {
            try
            {
                // An ArgumentException from the action manager yields an empty list, so one
                // permission does not stop the rest of the document.
                return runtime.Actions.GetAllActionFromPermission(permission);
            }
            catch (ArgumentException)
            {
                return new List<VGAction>();
            }
        }

        private static string Attributes(VGPermission permission)
        {
            // Example: the attributes Color = Red and Size = 3 give "Color = Red, Size = 3".
            return Names(permission.Attributes.Select(a => a.Name + " = " + Convert.ToString(a.Value, CultureInfo.CurrentCulture)));
        }

        /// <summary>
        /// Null and empty names are dropped before joining, so gaps never appear as ", ,".
        /// </summary>
        private static string Names(IEnumerable<string> names) => string.Join(", ", names.Where(n => !string.IsNullOrEmpty(n)));

        private static string DisplayName(VGIDocumentationMembershipObject item)
        {
            // Actions are labelled by DisplayName, and every other object by its ToString.
            if (item is VGAction action)
            {
                return action.DisplayName;
            }
            return item.ToString();
        }

        private void Chapter(string title)
        {
            // Breaks the page only before the second and later chapters, and only with
            // StartEachChapterOnANewPage. The blank paragraph spaces chapters that share a page.
            if (HasContent && Has(VGDocumentationItem.StartEachChapterOnANewPage))
            {
                document.NewPage();
            }
            document.Add(new Paragraph(" ", textFont));
            document.Add(new Paragraph(title ?? string.Empty, chapterFont));
            HasContent = true;
        }

        private void Section(string title)
        {
            // Sections get 6 points of space before the title and 3 after it.
            document.Add(new Paragraph(title, sectionFont) { SpacingBefore = 6, SpacingAfter = 3 });
        }

        private void Text(string text)
        {
            // Null or empty text adds nothing, not even a blank line.
            if (!string.IsNullOrEmpty(text))
            {
                document.Add(new Paragraph(text, textFont));
            }
        }

        private void Table(string[] columns, IEnumerable<string[]> rows)
        {
            // The rows are materialized once, so the empty check and the loop see the same data
            // even for a lazy query.
            List<string[]> lines = rows.ToList();
            if (lines.Count == 0)
            {
                // An empty result is shown as "(none)", so a heading is never left without
                // anything under it.
                document.Add(new Paragraph("(none)", textFont));
                return;
            }
            // HeaderRows = 1 repeats the header row on every page the table spans.
            PdfPTable table = new PdfPTable(columns.Length) { WidthPercentage = 100, HeaderRows = 1 };
            foreach (string column in columns)
            {
                table.AddCell(new PdfPCell(new Phrase(column, columnFont)) { BackgroundColor = new BaseColor(220, 220, 220), Padding = 3 });
            }
            foreach (string[] line in lines)
            {
                // PdfPTable fills its cells row by row, so each row is fitted to the column count.
                // Missing cells become blank, extra values are ignored, and nulls print as empty;
                // a short row would otherwise shift every later cell.
                for (int i = 0; i < columns.Length; i++)
                {
                    table.AddCell(new PdfPCell(new Phrase(i < line.Length ? line[i] ?? string.Empty : string.Empty, cellFont)) { Padding = 3 });
                }
            }
            document.Add(table);
        }

        private static Rectangle ToRectangle(iTextSharp.PageSize pageSize)
        {
            switch (pageSize)
            {
                // Landscape is the A4 rectangle rotated; any other value, A4 included, gives A4
                // portrait.
                case iTextSharp.PageSize.A4_Landscape:
                    return PdfPageSize.A4.Rotate();
                case iTextSharp.PageSize.Letter:
                    return PdfPageSize.Letter;
                default:
                    return PdfPageSize.A4;
            }
        }
    }
}
