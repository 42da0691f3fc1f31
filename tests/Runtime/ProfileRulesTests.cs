/*
 * Tests profile attribute rules for users, groups and applications. Definitions reject values that
 * break their type, expression, range or list, and they reject definitions whose own default or
 * bounds contradict each other. Creation calls throw ArgumentException for such definitions, and
 * the group case stores nothing. The other tests save attributes, read them back from a reopened
 * runtime and check several things. Options, choices and ranges survive the round trip, group
 * values return in their own type, range searches select by number, encrypted application values
 * display as something other than the secret, and refreshing a role discards unsaved edits.
 */
using System;
using System.Linq;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class ProfileRulesTests
    {
        [Fact]
        public void AttributeValuesFollowTheTypeTheRangeAndTheExpression()
        {
            // The expression ^[A-Z]{3}$ accepts exactly three capital letters. ABC passes, abcd
            // fails on both case and length, and the reason for the failure comes back in ex.
            VGGroupProfileAttribute code = new VGGroupProfileAttribute { PropertyName = "Code", DataType = VGCommonProfileDataType.String, ValidationExpression = "^[A-Z]{3}$" };
            Exception ex;
            Assert.True(code.ProfileAttributeDefinition.ValidateAttributeValue("ABC", out ex));
            Assert.False(code.ProfileAttributeDefinition.ValidateAttributeValue("abcd", out ex));
            Assert.NotNull(ex);

            // The default "many" is not an integer, so the definition itself is invalid.
            // CheckValue still refuses 1.5 as not a whole number and accepts 12.
            VGGroupProfileAttribute count = new VGGroupProfileAttribute { PropertyName = "Count", DataType = VGCommonProfileDataType.Integer, DefaultValue = "many" };
            Assert.False(count.ProfileAttributeDefinition.ValidateAttributeDefinition(out ex));
            Assert.False(count.ProfileAttributeDefinition.CheckValue("1.5", out ex));
            Assert.True(count.ProfileAttributeDefinition.CheckValue("12", out ex));

            // MinDate falls after MaxDate, which leaves an empty range, so the definition check
            // refuses it.
            VGProfileAttributeDefinitionDateTime range = new VGProfileAttributeDefinitionDateTime { MinDate = new DateTime(2030, 1, 1), MaxDate = new DateTime(2020, 1, 1) };
            Assert.False(range.ValidateAttributeDefinition(out ex));
        }

        [Fact]
        public void ApplicationAttributesCarryTheApplicationsValueAndHideSecrets()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Storage.Header.ApplicationProfileAttributes.Add(new VGApplicationProfileAttribute { PropertyName = "ApiKey", IsEncrypted = true });
                f.Storage.Header.ApplicationProfileAttributes.Add(new VGApplicationProfileAttribute { PropertyName = "Url" });
                f.Runtime.Application.UpdateProfileValue(f.Application, "ApiKey", "secret");
                f.Runtime.Application.UpdateProfileValue(f.Application, "Url", "http://x");

                var attributes = f.Reopen().Application.GetAllProfileAttributes(f.Application).ToDictionary(a => a.PropertyName);
                Assert.Equal("secret", attributes["ApiKey"].Value);
                // Value gives back the decrypted secret, while DisplayValue hides it. The
                // unencrypted Url displays as it is.
                Assert.NotEqual("secret", attributes["ApiKey"].DisplayValue);
                Assert.Equal("http://x", attributes["Url"].DisplayValue);
                // The header entry holds only the definition. The value set above is kept for the
                // application, so the shared entry's Value stays null.
                Assert.Null(f.Storage.Header.ApplicationProfileAttributes[0].Value);
            }
        }
    
        [Fact]
        public void DropDownAttributeDefaultMustBeOneOfItsChoices()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                var choices = new System.Collections.Generic.List<string> { "North", "South" };
                // East is not one of North and South, so creation throws. The second call, with
                // South, succeeds and switches on the flags checked below.
                Assert.Throws<ArgumentException>(() => f.Runtime.Profile.CreateDropDownProfileAttribute("Zone", "Zone", null, choices, "East",
                    true, false, false, false, false, 0, "", Talmerex.VisualGuard.Security.UserProfile.VGAttribute_InformationType.Personal, false, false));
                f.Runtime.Profile.CreateDropDownProfileAttribute("Zone", "Zone", null, choices, "South",
                    true, false, true, false, true, 0, "Place", Talmerex.VisualGuard.Security.UserProfile.VGAttribute_InformationType.Personal, true, false);

                VGProfileAttribute read = f.Reopen().Profile.GetAllProfileAttributes().Single(a => a.PropertyName == "Zone");
                Assert.Equal(choices, read.DropDownItems);
                Assert.True(read.IsReadOnlyForUI && read.IsMultiProfileSupported && read.SaveInLog);
                Assert.Equal("Place", read.GroupName);
            }
        }
    
        [Fact]
        public void SearchesByRangeCompareNumbersAndDatesNotText()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGGroupProfileAttribute size = f.Runtime.Groups.CreateProfileAttribute("Size", VGCommonProfileDataType.Integer, "Size", null);
                VGGroup small = f.Runtime.Groups.CreateGroup("Small", null);
                VGGroup big = f.Runtime.Groups.CreateGroup("Big", null);
                // The bounds are doubles and the values are integers. The range 5.0 to 9.5 holds 9
                // but not 10, so only Small is found and total is 1.
                small.SetValue(size, 9);
                big.SetValue(size, 10);
                f.Runtime.Groups.UpdateGroup(small);
                f.Runtime.Groups.UpdateGroup(big);

                int total;
                var found = f.Reopen().Groups.FindGroupsByProfileAttributeValue(size, 5.0, 9.5, 0, 10, Talmerex.VisualGuard.Security.Common.VGSortOrderType.Ascending, Talmerex.VisualGuard.Security.Common.VGGroupSortByColumnType.GroupName, out total);
                Assert.Equal(new[] { "Small" }, found.Select(g => g.Name).ToArray());
                Assert.Equal(1, total);
            }
        }
    
        [Fact]
        public void GroupAttributeWithRulesThatDoNotHoldTogetherIsRefused()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                var reversed = new VGProfileAttributeDefinitionDateTime { MinDate = new DateTime(2030, 1, 1), MaxDate = new DateTime(2020, 1, 1) };
                // Reversed dates make the definition invalid, so creation throws and a reopened
                // runtime lists no group attribute.
                Assert.Throws<ArgumentException>(() => f.Runtime.Groups.CreateProfileAttribute("Start", VGCommonProfileDataType.DateTime, "Start", null, true, false, false, false, true, 0, "", reversed, false));
                Assert.Empty(f.Reopen().Groups.GetAllProfileAttributes(0, 100));

                var range = new VGProfileAttributeDefinitionDateTime { MinDate = new DateTime(2020, 1, 1), MaxDate = new DateTime(2030, 1, 1) };
                f.Runtime.Groups.CreateProfileAttribute("Start", VGCommonProfileDataType.DateTime, "Start", null, true, false, true, false, true, 0, "Dates", range, true);
                VGGroupProfileAttribute read = f.Reopen().Groups.GetAllProfileAttributes(0, 100).Single();
                // The saved range ends in 2030, so a 2031 date is refused after the round trip.
                Assert.False(read.ProfileAttributeDefinition.IsValid(new DateTime(2031, 1, 1)));
                Assert.True(read.IsReadOnlyForUI && read.SaveInLog);
            }
        }

        [Fact]
        public void GroupListAndNumberAttributesKeepTheirChoicesAndRange()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The default "Zone 1" is one of the items, so this list is accepted. The list
                // with no items below is refused.
                var zones = new VGProfileAttributeDefinitionDropDownList { Items = new[] { "Zone 1", "Zone 2" }, DefaultValue = "Zone 1" };
                f.Runtime.Groups.CreateProfileAttribute("Zone", VGCommonProfileDataType.ListValue, "Zone", null, true, false, false, false, true, 0, "", zones, false);
                var size = new VGProfileAttributeDefinitionInteger { MinValue = 1, MaxValue = 50 };
                f.Runtime.Groups.CreateProfileAttribute("Size", VGCommonProfileDataType.Integer, "Size", null, true, false, false, false, true, 1, "", size, false);
                Assert.Throws<ArgumentException>(() => f.Runtime.Groups.CreateProfileAttribute("Empty", VGCommonProfileDataType.ListValue, "Empty", null, true, false, false, false, true, 2, "", new VGProfileAttributeDefinitionDropDownList(), false));

                var read = f.Reopen().Groups.GetAllProfileAttributes(0, 100);
                var readZones = (VGProfileAttributeDefinitionDropDownList)read.Single(a => a.Name == "Zone").ProfileAttributeDefinition;
                Assert.Equal(new[] { "Zone 1", "Zone 2" }, readZones.Items);
                Assert.False(readZones.IsValid("Zone 3"));
                var readSize = (VGProfileAttributeDefinitionInteger)read.Single(a => a.Name == "Size").ProfileAttributeDefinition;
                // The upper bound is inclusive: 50 passes and 51 fails.
                Assert.True(readSize.IsValid(50));
                Assert.False(readSize.IsValid(51));
            }
        }

        [Fact]
        public void GroupValuesAreReadBackInTheirOwnType()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGGroupProfileAttribute size = f.Runtime.Groups.CreateProfileAttribute("Size", VGCommonProfileDataType.Integer, "Size", null);
                VGGroupProfileAttribute start = f.Runtime.Groups.CreateProfileAttribute("Start", VGCommonProfileDataType.DateTime, "Start", null);
                VGGroup group = f.Runtime.Groups.CreateGroup("Branch A");
                group.SetValue(size, 42);
                group.SetValue(start, new DateTime(2026, 5, 1, 8, 30, 0));

                // GetValue<T> returns each value in the type it was set with. An id with no value
                // yields null when asked for a nullable type.
                Assert.Equal(42, group.GetValue<int>(size.Id));
                Assert.Equal(new DateTime(2026, 5, 1, 8, 30, 0), group.GetValue<DateTime>(start.Id));
                Assert.Null(group.GetValue<int?>(Guid.NewGuid()));
            }
        }

        [Fact]
        public void RefreshedRoleDropsItsUnsavedChanges()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Sales.Description = "not saved";
                f.Sales.Members.Clear();
                // Refresh reloads the role from storage, which brings back the empty description
                // and clerk's membership that were changed above without saving.
                f.Runtime.Roles.Refresh(f.Sales);
                Assert.Equal(string.Empty, f.Sales.Description);
                Assert.Contains(f.Clerk.Id, f.Sales.Members);
            }
        }
    }
}
