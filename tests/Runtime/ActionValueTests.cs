/*
 * Tests three things an action relies on. First, display expressions whose {name} placeholders
 * refer to permission attributes: they are stored by attribute id, shown by attribute name and
 * evaluated to attribute values. Second, VGVersionHelper.CheckCondition, which accepts or refuses
 * a condition for a target type. Third, GenerateDummyType, which builds a type for a class from
 * another process out of the member lists an application processor provider returns. The tests
 * need no fixture: permissions and the provider are built in memory.
 */
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class ActionValueTests
    {
        [Fact]
        public void ExpressionNamesArgumentsByIdentityAndIsEvaluatedWithTheirValues()
        {
            // A permission with one attribute, Country = "France", which the expressions below
            // refer to.
            VGPermission permission = new VGPermission("Sales/Discount", System.Guid.NewGuid());
            VGPermissionAttribute country = new VGPermissionAttribute("Country", "France");
            permission.Attributes.Add(country);

            // "{country}" is written in lower case but still matches the attribute "Country".
            // "{Unknown}" matches no attribute.
            VGExpression expression = VGExpression.ConvertDisplayExpressionToExpression("Only {country}, not {Unknown}", permission);

            // The stored form swaps the matched name for the attribute's Id and leaves the
            // unmatched placeholder as written.
            Assert.Equal("Only {" + country.Id + "}, not {Unknown}", expression.Expression);
            // Converting back uses the attribute's own spelling, so "{country}" comes back as
            // "{Country}".
            Assert.Equal("Only {Country}, not {Unknown}", expression.GetDisplayExpression(permission));
            // Evaluation puts in the attribute's value and leaves "{Unknown}" untouched. A null
            // target and null event args are enough here because only attribute placeholders are
            // used.
            Assert.Equal("Only France, not {Unknown}", expression.EvaluateExpression(null, null, permission));
        }

        /// <summary>
        /// Condition target with one boolean member and one string member.
        /// </summary>
        public class Screen
        {
            public bool IsReadOnly { get; set; }
            public string Title { get; set; }
        }

        /// <summary>
        /// CheckCondition returns an empty result when the condition is valid for the type and a
        /// non-empty one otherwise; the out message describes the refusal.
        /// </summary>
        [Fact]
        public void ConditionIsABooleanMemberOrAnExpressionCheckedAgainstTheTarget()
        {
            VGPermission permission = new VGPermission("Sales/Discount", System.Guid.NewGuid());
            permission.Attributes.Add(new VGPermissionAttribute("Country", "France"));
            string message;

            // A bare member name is accepted when the member is a boolean.
            Assert.Empty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "IsReadOnly", permission, out message, ""));
            // A leading "@" marks an expression. It may read target members such as Title.Length
            // and permission attributes through #Permission['Country'].
            Assert.Empty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "@Title.Length > 3 and #Permission['Country'] == 'France'", permission, out message, ""));
            // A bare name is refused when the member is not a boolean; Title is a string.
            Assert.NotEmpty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "Title", permission, out message, ""));
            // Caption is not a member of Screen, and the message names it.
            Assert.NotEmpty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "@Caption == 'x'", permission, out message, ""));
            Assert.Contains("Caption", message);
            // Region is not an attribute of the permission, so an expression reading it is
            // refused.
            Assert.NotEmpty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "@#Permission['Region'] == 'x'", permission, out message, ""));
        }

        /// <summary>
        /// Provider that answers each member query with a fixed one-item list and returns null for
        /// the type queries. It reports an event Saving of CancelEventHandler, a field
        /// customersGrid typed by a name that is not loaded here, and a property IsReadOnly of
        /// System.Boolean.
        /// </summary>
        private class RemoteTypes : Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGIApplicationProcessorProvider
        {
            /// <summary>
            /// Builds a list holding a single member description with the given name and type name.
            /// </summary>
            private static System.Collections.Generic.List<Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferMemberDetails> One(string name, string type)
                => new System.Collections.Generic.List<Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferMemberDetails> { new Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferMemberDetails { Name = name, TypeFullName = type } };
            public Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGApplicationProcessorProviderType Type => Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGApplicationProcessorProviderType.VS990;
            public System.Collections.Generic.List<Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferTypeDetails> GetTypes(bool isSupportedOnly) => null;
            public System.Collections.Generic.List<Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferMemberDetails> GetEvents(Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGApplicationProcessorProviderArgs args) => One("Saving", "System.ComponentModel.CancelEventHandler");
            public System.Collections.Generic.List<Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferMemberDetails> GetEventsFromField(Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGApplicationProcessorProviderArgs args) => null;
            public System.Collections.Generic.List<Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferMemberDetails> GetFields(Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGApplicationProcessorProviderArgs args) => One("customersGrid", "Remote.Only.Grid");
            public System.Collections.Generic.List<Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferMemberDetails> GetProperties(Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGApplicationProcessorProviderArgs args) => One("IsReadOnly", "System.Boolean");
            public Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferTypeDetails GetSelectedType(Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGApplicationProcessorProviderArgs args) => null;
            public string GetLanguageType() => "C#";
            public string GetApplicationName() => "Remote";
            public System.Collections.Generic.IDictionary<string, string> GetSecurityActionList() => null;
        }

        [Fact]
        public void TypeOfAnotherProcessIsBrowsedThroughAStandInOfTheSameName()
        {
            // The details name a type in an assembly called "Remote"; only its names are given,
            // and its members come from the provider.
            var details = new Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGActionTransferTypeDetails { TypeFullName = "Remote.Forms.CustomerForm", TypeAssemblyQualifiedName = "Remote.Forms.CustomerForm, Remote" };

            System.Type type = Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGDummyTypeGenerationHelper.GenerateDummyType(details, new RemoteTypes());

            // The generated type carries the full name from the details.
            Assert.Equal("Remote.Forms.CustomerForm", type.FullName);
            // A member type name that resolves, such as System.Boolean, keeps its type.
            Assert.Equal(typeof(bool), type.GetProperty("IsReadOnly").PropertyType);
            // The field's type name "Remote.Only.Grid" ends up as object on the generated type.
            Assert.Equal(typeof(object), type.GetField("customersGrid").FieldType);
            // The generated event keeps the CancelEventHandler delegate type, and the action
            // system accepts it as an event an action can attach to.
            Assert.True(VGSecurityAction.IsSupportedEvent(type.GetEvent("Saving")));
        }
    }
}
