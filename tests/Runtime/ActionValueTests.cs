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
    }
}
