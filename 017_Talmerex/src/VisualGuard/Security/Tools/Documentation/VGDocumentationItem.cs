/*
 * Flags that select what generated repository documentation contains, held in a long so that
 * members can be combined with |. The basic members each take one bit, from 0 to 21, and the last
 * five reuse those bits instead of adding new ones.
 */
using System;

namespace Talmerex.VisualGuard.Security.Tools.Documentation
{
    /// <summary>What a generated documentation of the repository includes.</summary>
    [Flags]
    public enum VGDocumentationItem : long
    {
        /// <summary>
        /// None is zero, so a mask test (options &amp; None) == None always holds;
        /// VGDocumentationManager.Has rules None out explicitly.
        /// </summary>
        None = 0,
        Application = 1L << 0,
        Role = 1L << 1,
        RoleProfileValue = 1L << 2,
        Permission = 1L << 3,
        PermissionSet = 1L << 4,
        Action = 1L << 5,
        User = 1L << 6,
        UserProfileValue = 1L << 7,
        Group = 1L << 8,
        GroupProfileValue = 1L << 9,
        SharedRole = 1L << 10,
        Module = 1L << 11,
        RepositoryDetail = 1L << 12,
        UserProfile = 1L << 13,
        GroupProfile = 1L << 14,
        RoleProfile = 1L << 15,
        ProfileAttributes = 1L << 16,
        InternalPermission = 1L << 17,
        MenuPermissionDetails = 1L << 18,
        GenerateDetailedPermission = 1L << 19,
        Type = 1L << 20,
        StartEachChapterOnANewPage = 1L << 21,
        /// <summary>
        /// Two bits together, so Has(ApplicationRoles) needs both Application and Role to be set.
        /// </summary>
        ApplicationRoles = Application | Role,
        /// <summary>
        /// Each of the next aliases has the same value as a single flag, so it selects nothing new.
        /// </summary>
        Permissions = Permission,
        PermissionSets = PermissionSet,
        Actions = Action,
        DOC_PERMISSION = Permission
    }
}
