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
            VGPermission permission = new VGPermission("Sales/Discount", System.Guid.NewGuid());
            VGPermissionAttribute country = new VGPermissionAttribute("Country", "France");
            permission.Attributes.Add(country);

            VGExpression expression = VGExpression.ConvertDisplayExpressionToExpression("Only {country}, not {Unknown}", permission);

            Assert.Equal("Only {" + country.Id + "}, not {Unknown}", expression.Expression);
            Assert.Equal("Only {Country}, not {Unknown}", expression.GetDisplayExpression(permission));
            Assert.Equal("Only France, not {Unknown}", expression.EvaluateExpression(null, null, permission));
        }

        public class Screen
        {
            public bool IsReadOnly { get; set; }
            public string Title { get; set; }
        }

        [Fact]
        public void ConditionIsABooleanMemberOrAnExpressionCheckedAgainstTheTarget()
        {
            VGPermission permission = new VGPermission("Sales/Discount", System.Guid.NewGuid());
            permission.Attributes.Add(new VGPermissionAttribute("Country", "France"));
            string message;

            Assert.Empty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "IsReadOnly", permission, out message, ""));
            Assert.Empty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "@Title.Length > 3 and #Permission['Country'] == 'France'", permission, out message, ""));
            Assert.NotEmpty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "Title", permission, out message, ""));
            Assert.NotEmpty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "@Caption == 'x'", permission, out message, ""));
            Assert.Contains("Caption", message);
            Assert.NotEmpty(Talmerex.VisualGuard.Security.VGVersionHelper.CheckCondition(typeof(Screen), "@#Permission['Region'] == 'x'", permission, out message, ""));
        }
    }
}
