/*
 * Checks the Web Forms membership data source through the webforms alias: it finds rbrown's id
 * among all users, then expects Sales among his roles, Administrator as the only role left, and
 * rbrown back by id.
 */
extern alias webforms;

using System.Linq;
using Xunit;

namespace Program.Tests.Part002
{
	public class MembershipDataSourceTests
	{
		[Fact]
		public void TheUsersFormListsTheApplicationRolesHeldAndTheOnesStillAvailable()
		{
			var dataSource = new webforms::MemberShipDataSource();
			string rbrown = dataSource.GetAllUsers().Cast<Talmerex.VisualGuard.Security.Membership.VGMembershipUser>().Single(u => u.UserName == "rbrown").Id.ToString();

			Assert.Equal(new[] { "Sales" }, dataSource.GetUserRolesByID(rbrown).Select(r => r.Name));
			Assert.Equal(new[] { "Administrator" }, dataSource.GetRolesWithoutUserRolesByID(rbrown).Select(r => r.Name));
			Assert.Equal("rbrown", dataSource.GetUserById(rbrown).UserName);
		}
	}
}
