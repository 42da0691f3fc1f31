/*
 * Stores profile values on a user either with no group or within a group and reads them back after
 * reopening. The two scopes are kept apart, and a picture stored as a value is returned as an
 * Image of the same size. Setting a value to null in a group then clears it.
 */
using System;
using System.Drawing;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class ContextualProfileTests
    {
        [Fact]
        public void ValuesGivenWithinAGroupAreKeptApartFromTheUsersOwnAndPicturesComeBackAsPictures()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                Guid language = Guid.NewGuid();
                Guid photo = Guid.NewGuid();
                VGGroup sales = new VGGroup { Id = Guid.NewGuid() };
                // The same attribute id gets one value with no group and another within the group;
                // both survive side by side.
                f.Clerk.SetValue(null, language, "en");
                f.Clerk.SetValue<string>(sales, language, "fr");
                using (Bitmap picture = new Bitmap(3, 2))
                {
                    // The bitmap is disposed before UpdateUser. The size check below therefore
                    // relies on SetValue taking what it needs from the picture straight away.
                    f.Clerk.SetValue<Image>(sales, photo, picture);
                }
                f.Runtime.Membership.UpdateUser(f.Clerk);

                VGMembershipUser read = f.Reopen().Membership.GetUser("clerk");
                Assert.Equal("en", read.GetValue(null, language));
                Assert.Equal("fr", read.GetValue(sales, language));
                // The picture was set only within the group, so reading it with no group gives
                // null.
                Assert.Null(read.GetValue(null, photo));
                Image image = Assert.IsAssignableFrom<Image>(read.GetValue(sales, photo));
                Assert.Equal(new Size(3, 2), image.Size);

                // Setting null removes the group-scoped value, and it reads back as null at once.
                read.SetValue(sales, language, null);
                Assert.Null(read.GetValue(sales, language));
            }
        }
    }
}
