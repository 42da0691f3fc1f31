/*
 * Parses a connection string, encrypts its credentials, writes it back, then reads it through the
 * decrypting parser. The asserts pin the output format: standard key names, credentials moved to
 * the end, and integrated security replacing them.
 */
using System.Collections;
using Talmerex.VisualGuard.Security.Database;
using Xunit;

namespace Program.Tests.Runtime
{
    public class ConnectionStringTests
    {
        [Fact]
        public void CredentialsAreStoredEncryptedUnderTheStandardKeysAndReadBackInClear()
        {
            // The input mixes key casing and pads the user value with spaces. The expected output
            // shows " uid=sa " coming back trimmed as "User ID=sa".
            IDictionary typed = VGDatabaseHelper.ParseConnectionString("Data Source=db1; uid=sa ;PWD=s3cret;Initial Catalog=Sales");
            string user, password;
            VGDatabaseHelper.GetCredentials(typed, out user, out password);
            // The last argument is false, so the encrypted values are stored as explicit
            // credentials rather than switching to integrated security.
            VGDatabaseHelper.ChangeCredentials(typed, VGDatabaseHelper.EncryptValue(user), VGDatabaseHelper.EncryptValue(password), false);
            string stored = VGDatabaseHelper.BuildConnectionString(typed);

            Assert.DoesNotContain("s3cret", stored);
            IDictionary read = VGDatabaseHelper.ParseAndUncryptConnectionString(stored);
            // Null credentials with integrated security off leave the decrypted user and password
            // in place, so they are rebuilt in clear.
            VGDatabaseHelper.ChangeCredentials(read, null, null, false);
            Assert.Equal("Data Source=db1;Initial Catalog=Sales;User ID=sa;Password=s3cret;", VGDatabaseHelper.BuildConnectionString(read));

            // Turning on integrated security drops both credential keys and appends "Integrated
            // Security=True" instead.
            VGDatabaseHelper.ChangeCredentials(read, null, null, true);
            Assert.Equal("Data Source=db1;Initial Catalog=Sales;Integrated Security=True;", VGDatabaseHelper.BuildConnectionString(read));
        }
    }
}
