/*
 * Checks how the GrantedRoles setter of VGAuthenticationSucceededEventArgs guards its value. A
 * handler may narrow the roles the arguments were built with, cannot set a role outside them, and
 * an empty set turns the status into a failure.
 */
using System;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.WPF;
using Xunit;

namespace Program.Tests.Part013
{
	public class AuthenticationSucceededTests
	{
		[Fact]
		public void AHandlerMayNarrowTheGrantedRolesButNotAddOneAndNoRoleFailsTheLogon()
		{
			var sales = new VGRole("Sales", Guid.NewGuid());
			var admin = new VGRole("Administrator", Guid.NewGuid());
			var other = new VGRole("Other", Guid.NewGuid());
			var args = new VGAuthenticationSucceededEventArgs(new VGIdentity("jsmith", Guid.NewGuid(), VGAuthenticationMode.VisualGuard), VGAuthenticationStatus.Success, new VGGrantedRole[] { sales, admin }, string.Empty);

			args.GrantedRoles = new VGGrantedRole[] { sales };
			Assert.Equal(new[] { "Sales" }, Array.ConvertAll(args.GrantedRoles, r => r.Name));

			// Other was never among the granted roles, so the setter throws ArgumentException.
			Assert.Throws<ArgumentException>(() => args.GrantedRoles = new VGGrantedRole[] { other });

			args.GrantedRoles = new VGGrantedRole[0];
			// An empty array changes Status from Success to Failure combined with NoGrantedRoles.
			Assert.Equal(VGAuthenticationStatus.Failure | VGAuthenticationStatus.NoGrantedRoles, args.Status);
		}
	}
}
