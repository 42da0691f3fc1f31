using System;
using System.Text;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>
    /// A text value in which the permission's arguments are inserted: the stored expression names
    /// them by identity ({id}), the displayed one by name ({Name}).
    /// </summary>
    [Serializable]
    public class VGExpression : VGIParameterizedValue
    {
        public VGExpression(string expression)
        {
            Expression = expression ?? string.Empty;
        }

        /// <summary>The stored text, arguments named by identity.</summary>
        public string Expression { get; }

        /// <summary>The text with each {name} of an argument of the permission replaced by {id}.</summary>
        public static VGExpression ConvertDisplayExpressionToExpression(string displayExpression, VGPermission permission)
        {
            return new VGExpression(Replace(displayExpression, permission, a => a.Name, a => "{" + a.Id + "}"));
        }

        /// <summary>The text as the user writes it, arguments named by name.</summary>
        public string GetDisplayExpression(VGPermission permission)
        {
            return Replace(Expression, permission, a => a.Id.ToString(), a => "{" + a.Name + "}");
        }

        /// <summary>The text with each argument replaced by its value (a missing value gives an empty text).</summary>
        public string EvaluateExpression(object target, EventArgs eventArgs, VGPermission permission)
        {
            return Replace(Expression, permission, a => a.Id.ToString(), a => a.Value == null ? string.Empty : Convert.ToString(a.Value, System.Globalization.CultureInfo.CurrentCulture));
        }

        private static string Replace(string text, VGPermission permission, Func<VGIPermissionAttribute, string> from, Func<VGIPermissionAttribute, string> to)
        {
            if (string.IsNullOrEmpty(text) || permission == null)
            {
                return text ?? string.Empty;
            }
            StringBuilder builder = new StringBuilder();
            int index = 0;
            while (index < text.Length)
            {
                int open = text.IndexOf('{', index);
                int close = open < 0 ? -1 : text.IndexOf('}', open + 1);
                if (close < 0)
                {
                    builder.Append(text, index, text.Length - index);
                    break;
                }
                builder.Append(text, index, open - index);
                string key = text.Substring(open + 1, close - open - 1);
                VGIPermissionAttribute attribute = Find(permission, key, from);
                builder.Append(attribute == null ? text.Substring(open, close - open + 1) : to(attribute));
                index = close + 1;
            }
            return builder.ToString();
        }

        private static VGIPermissionAttribute Find(VGPermission permission, string key, Func<VGIPermissionAttribute, string> name)
        {
            foreach (VGIPermissionAttribute attribute in permission.Attributes)
            {
                if (string.Equals(name(attribute), key, StringComparison.OrdinalIgnoreCase))
                {
                    return attribute;
                }
            }
            return null;
        }

        public override string ToString() => Expression;
    }
}
