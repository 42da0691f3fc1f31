/*
 * Tests log-on against the fixture repository and the services around it. They cover granted
 * permissions and their values, refused credentials, lockout after repeated failures,
 * authorization by role, password changes with validation, policy and history, token log-on, and
 * log writing and reading. Many checks go through f.Reopen(), a fresh runtime over the same files,
 * so a change must have been stored and not just held in memory.
 */
using System;
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class AuthenticationTests
    {
        [Fact]
        public void GoodPasswordLogsOnWithTheGrantedPermissions()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGAuthenticationState state = f.Runtime.Authenticate("clerk", "clerkpwd");

                Assert.False(state.IsFailed);
                Assert.Equal("clerk", f.Runtime.Principal.ToString());
                Assert.True(f.Runtime.Principal.HasPermission(RuntimeFixture.CountryPermissionId));
                // The grant's value replaces the permission's default.
                Assert.Equal("UK", f.Runtime.Principal.GetPermission(RuntimeFixture.CountryPermissionId)["Country"]);
                // The restricted permission is not granted to clerk, so looking it up by path
                // returns null.
                Assert.Null(f.Runtime.Principal.GetPermission(@"\Samples\Allow to call restricted method"));
            }
        }

        /// <summary>
        /// An account with a wrong password, one with an empty password and an unknown account are
        /// all reported as invalid credentials.
        /// </summary>
        [Theory]
        [InlineData("clerk", "wrong")]
        [InlineData("clerk", "")]
        [InlineData("nobody", "clerkpwd")]
        public void WrongOrEmptyPasswordIsRefused(string user, string password)
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGAuthenticationState state = f.Runtime.Authenticate(user, password);

                Assert.True(state.IsFailed);
                Assert.True(state.IsCredentialInvalid);
                Assert.Null(f.Runtime.Principal);
            }
        }

        [Fact]
        public void RepeatedBadPasswordsWarnThenLockTheAccount()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // In this fixture the first three bad passwords are not flagged, the fourth is
                // flagged as the last allowed, and the fifth locks the account.
                for (int i = 0; i < 3; i++)
                {
                    Assert.False(f.Runtime.Authenticate("clerk", "bad").IsLastBadLogin);
                }
                Assert.True(f.Runtime.Authenticate("clerk", "bad").IsLastBadLogin);
                f.Runtime.Authenticate("clerk", "bad");

                // Locked, even with the right password, and the lock is in the files.
                Assert.True(f.Reopen().Authenticate("clerk", "clerkpwd").IsUserAccountLockedOut);
            }
        }

        [Fact]
        public void UserWithoutRoleInTheApplicationIsNotAuthorized()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // admin only holds the console's Administrator role.
                VGAuthenticationState state = f.Runtime.Authenticate("admin", "adminpwd");

                Assert.True(state.IsFailed);
                Assert.True(state.IsUserNotAuthorized);
            }
        }

        [Fact]
        public void ChangePasswordChecksOldConfirmationAndValidation()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The handler cancels any new password that contains the user name, so "myclerk"
                // fails validation for clerk.
                f.Runtime.ValidatingPassword += (s, e) => e.Cancel = e.Password.Contains(e.UserName);

                // The checks are made in this order: old password, confirmation, validation. Each
                // failing call leaves the password as "clerkpwd", so the next call can still give
                // it as the old one.
                Assert.True(f.Runtime.ChangePassword("clerk", "nope", "n3w", "n3w").OldPasswordDoesNotMatch);
                Assert.True(f.Runtime.ChangePassword("clerk", "clerkpwd", "n3w", "other").PasswordConfirmationDoesNotMatch);
                Assert.True(f.Runtime.ChangePassword("clerk", "clerkpwd", "myclerk", "myclerk").NewPasswordDoesNotPassValidation);
                Assert.False(f.Runtime.ChangePassword("clerk", "clerkpwd", "n3w", "n3w").IsFailed);

                Assert.False(f.Reopen().Authenticate("clerk", "n3w").IsFailed);
            }
        }

        [Fact]
        public void PasswordPolicyIsKeptAndApplied()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The policy is set to at least six characters, at least one non-alphanumeric
                // character and a history of two passwords. Update stores it, and the reopened
                // runtime reads it back.
                f.Runtime.PasswordPolicy.MinRequiredPasswordLength = 6;
                f.Runtime.PasswordPolicy.MinRequiredNonAlphanumericCharacters = 1;
                f.Runtime.PasswordPolicy.HistoryLength = 2;
                f.Runtime.PasswordPolicy.PasswordPolicyMessage = "Six characters, one sign.";
                f.Runtime.PasswordPolicy.Update();

                VGSecurityRuntime reopened = f.Reopen();
                Assert.Equal("Six characters, one sign.", reopened.PasswordPolicyMessage);
                // "abcdefg" has seven characters but no sign, so it fails; "abc-def" has seven
                // characters and a '-', so it passes.
                Assert.True(reopened.ChangePassword("clerk", "clerkpwd", "abcdefg", "abcdefg").NewPasswordDoesNotPassValidation);
                Assert.False(reopened.ChangePassword("clerk", "clerkpwd", "abc-def", "abc-def").IsFailed);
                // The former password is in the history.
                Assert.False(reopened.ChangePassword("clerk", "abc-def", "clerkpwd!", "clerkpwd!").IsFailed);
                // "abc-def" was used two changes earlier and is within the history of two, so it
                // is refused.
                Assert.True(reopened.ChangePassword("clerk", "clerkpwd!", "abc-def", "abc-def").NewPasswordDoesNotPassValidation);
                // A weak password that was accepted before the rule must be changed at log on.
                Assert.True(reopened.Authenticate("jsmith", "pwd").MustChangePasswordAtNextLogon);
            }
        }

        [Fact]
        public void ServiceAcceptsTheTokenOfTheLoggedOnUserOnly()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Runtime.Authenticate("clerk", "clerkpwd");
                // The token is made for the principal that just logged on, clerk.
                string token = f.Runtime.CreateAuthenticationToken(f.Runtime.Principal);

                VGSecurityRuntime service = f.Reopen();
                // The same token is refused for another account and when its last two characters
                // are altered. Only the unaltered token under clerk logs on.
                Assert.True(service.AuthenticateWithToken("jsmith", token).IsFailed);
                Assert.True(service.AuthenticateWithToken("clerk", token.Substring(0, token.Length - 2) + "xx").IsFailed);
                Assert.False(service.AuthenticateWithToken("clerk", token).IsFailed);
                Assert.Equal("clerk", service.Principal.Identity.Name);
            }
        }

        [Fact]
        public void WriteLogFillsThePlaceholders()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Runtime.Authenticate("clerk", "clerkpwd");
                System.Collections.Specialized.StringDictionary parameters = new System.Collections.Specialized.StringDictionary();
                parameters.Add("myproperty", "my value");

                // [username] is filled with the logged-on account's name and [p:myproperty] with
                // the parameter of that key, giving "clerk has my value".
                f.Runtime.WriteLog(new VGLogEntry(1, "My title", "[username] has [p:myproperty]", System.Diagnostics.TraceEventType.Error, parameters));

                VGLogRecord record = f.Storage.ReadLog().Last();
                Assert.Equal("clerk has my value", record.Message);
                Assert.Equal(f.Clerk.Id, record.UserId);

                // The console reads it back by user (with the log-on's entry), then clears what is older than now.
                int total;
                // The lookup is given "CLERK" and still finds the account's two entries, so the
                // user name is matched regardless of case.
                Assert.Equal(2, f.Reopen().EventLogs.GetAllEventLogByUsername(f.Application, "CLERK", DateTime.MinValue, DateTime.MaxValue, 0, 10, VGEventLogSortByColumnType.TimeStamp, Talmerex.VisualGuard.Security.Common.VGSortOrderType.Descending, out total).Count);
                Assert.Empty(f.Runtime.EventLogs.GetAllEventLogByUsername(f.Application, "jsmith", DateTime.MinValue, DateTime.MaxValue, 0, 10, VGEventLogSortByColumnType.TimeStamp, Talmerex.VisualGuard.Security.Common.VGSortOrderType.Descending, out total));
                // The cutoff lies one second in the future, so every entry written so far is older
                // and is cleared.
                f.Runtime.EventLogs.ClearLog(DateTime.Now.AddSeconds(1));
                Assert.Empty(f.Storage.ReadLog());
            }
        }
    

        [Fact]
        public void LogOnAttemptsAreLoggedForTheirAccountAsAccountLogons()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Runtime.Authenticate("clerk", "wrong");
                f.Runtime.Authenticate("clerk", "clerkpwd");

                // Both attempts are logged under AccountLogon. The failed one, too, carries the
                // account's name and id, and the successful one carries the application's id.
                var logons = f.Reopen().EventLogs.GetAllEventLogByCategory(VGLogCategory.AccountLogon, DateTime.MinValue, DateTime.MaxValue);
                var failed = logons.Single(l => l.EventId == (int)VGPredefinedMessageId.LogonAttemptFailed);
                var succeeded = logons.Single(l => l.EventId == (int)VGPredefinedMessageId.LogonAttemptSucceed);
                Assert.Equal("clerk", failed.UserName);
                Assert.Equal(f.Clerk.Id, failed.UserId);
                Assert.Equal(f.Clerk.Id, succeeded.UserId);
                Assert.Equal(f.Application.RepositoryId, succeeded.ApplicationId);
            }
        }
    }
}
