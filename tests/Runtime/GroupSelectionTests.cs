/*
 * Adds an account to groups by its repository id and removes it by user name, with the groups
 * given as lists of ids. Looking up the groups of an unknown user name gives an empty result
 * instead of failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class GroupSelectionTests
    {
        [Fact]
        public void AccountGivenByIdTextOrByNameJoinsAndLeavesGroupsGivenByTheirIds()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGGroup branch = f.Runtime.Groups.CreateGroup("Branch", null);
                VGGroup team = f.Runtime.Groups.CreateGroup("Team", null);
                f.Runtime.Groups.AddUserToGroups(f.Clerk.RepositoryId, new List<Guid> { branch.Id, team.Id });
                // Of the two groups joined, only "Team" is left, so "Branch" must remain.
                f.Runtime.Groups.RemoveUserFromGroups("clerk", new List<Guid> { team.Id });

                Assert.Equal(new[] { "Branch" }, f.Reopen().Groups.GetGroupsFromUser("clerk").Select(g => g.Name).ToArray());
                Assert.Empty(f.Runtime.Groups.GetGroupsFromUser("nobody"));
            }
        }
    }
}
