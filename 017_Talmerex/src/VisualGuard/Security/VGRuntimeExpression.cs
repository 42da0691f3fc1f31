/*
 * Checks and evaluates a small expression language over an object's members, in two parallel
 * recursive-descent passes over the same token list. Check walks ParseOr, ParseAnd,
 * ParseComparison, ParseUnary, ParsePrimary and ParseMembers to work out the type each part gives,
 * and adds problems to a CompilerErrorCollection. Evaluate walks the matching Evaluate methods to
 * compute values on a live target. Both passes tokenize the text anew, reset position to zero and
 * advance it only through Peek and Accept, reading their inputs from instance fields set at the
 * start of the call. Precedence runs from or (lowest) through and, a single comparison and not,
 * down to literals, parentheses and member paths.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Scripting.Expressions.Parsing;
using Talmerex.VisualGuard.Security.Scripting.Expressions.Tools;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// An expression of a security action, checked against the target type when it is written:
    /// literals ('text', numbers, true, false, null), member paths of the target (Name.Length),
    /// #CurrentValue, #Principal, #EventArgs, #Permission['argument'], comparisons (= == != &lt;
    /// &gt; &lt;= &gt;=), and, or, not and parentheses; a statement may assign a path (path = value).
    /// </summary>
    public class VGRuntimeExpression
    {
        /// <summary>
        /// Reaches public and non-public, instance and static members. FlattenHierarchy adds the
        /// public and protected static members of base classes, so a path can name any of these.
        /// </summary>
        private const BindingFlags MemberFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        private readonly string text;
        /// <summary>
        /// Tokens of the current pass and the index of the next unread one. Both passes share them,
        /// so Check and Evaluate each rebuild them before parsing.
        /// </summary>
        private List<string> tokens;
        private int position;
        /// <summary>
        /// Inputs of Check, read by the Parse methods: the types member paths start from, the type
        /// #CurrentValue stands for, and the list errors are added to.
        /// </summary>
        private Type targetType;
        private Type eventArgsType;
        private Type expectedType;
        private VGPermission permission;
        private CompilerErrorCollection errors;

        public VGRuntimeExpression(string text)
        {
            // A null text becomes empty. Check reports that as an empty expression, and Evaluate
            // throws a FormatException saying the expression ends too early.
            this.text = text ?? string.Empty;
        }

        public string Text => text;

        /// <summary>
        /// Same as the full overload with assignment not allowed, so a trailing '= value' is
        /// reported as an unexpected '='.
        /// </summary>
        public void Check(Type targetType, Type eventArgsType, VGPermission permission, out Type returnType, CompilerErrorCollection errors, Type expectedType)
        {
            Check(targetType, eventArgsType, permission, out returnType, errors, expectedType, false);
        }

        /// <summary>Adds to errors what is wrong in the expression; returnType is the type it gives (UndeterminedType when known only at run time).</summary>
        public void Check(Type targetType, Type eventArgsType, VGPermission permission, out Type returnType, CompilerErrorCollection errors, Type expectedType, bool allowAssignment)
        {
            this.targetType = targetType;
            this.eventArgsType = eventArgsType;
            this.permission = permission;
            this.errors = errors;
            this.expectedType = expectedType;
            // Stays UndeterminedType when tokenizing fails, the text is empty, or the first
            // ParseOr throws.
            returnType = typeof(UndeterminedType);
            try
            {
                tokens = Tokenize(text);
                position = 0;
                if (tokens.Count == 0)
                {
                    ExpressionErrorHelper.AddError(errors, "the expression is empty");
                    return;
                }
                returnType = ParseOr();
                // A single '=' is looked for only after a whole or-expression. The tokenizer makes
                // '==' one token, so 'a == b' stays a comparison and 'a = b' is an assignment.
                if (allowAssignment && Peek() == "=")
                {
                    position++;
                    Type valueType = ParseOr();
                    // A mismatch is reported as an error, but checking goes on to the
                    // leftover-token test.
                    if (!Compatible(returnType, valueType))
                    {
                        ExpressionErrorHelper.AddError(errors, "a value of type " + valueType.Name + " cannot be given to a member of type " + returnType.Name);
                    }
                    // An assignment gives no value, so the statement's type is void.
                    returnType = typeof(void);
                }
                // Leftover tokens mean the parse stopped early. In 'Name Size' the member path
                // ends at Name, and 'Size' is reported as unexpected.
                if (position < tokens.Count)
                {
                    ExpressionErrorHelper.AddError(errors, "unexpected '" + tokens[position] + "'");
                }
            }
            catch (FormatException exception)
            {
                // Tokenizer and parser syntax faults surface as FormatException and become one
                // error. Checking stops there, so later problems in the text are not reported.
                ExpressionErrorHelper.AddError(errors, exception.Message);
            }
        }

        /// <summary>
        /// Inputs of Evaluate, read by the Evaluate methods; the permission field is shared with
        /// Check.
        /// </summary>
        private object target;
        private EventArgs eventArgs;
        private VGIPrincipal principal;

        /// <summary>The value of the expression on the target, with the event's arguments, the permission's arguments and the principal (a member of null gives null).</summary>
        public object Evaluate(object target, EventArgs eventArgs, VGPermission permission, VGIPrincipal principal)
        {
            this.target = target;
            this.eventArgs = eventArgs;
            this.permission = permission;
            this.principal = principal;
            // The text is tokenized on every call, so a FormatException from the tokenizer reaches
            // the caller here, unlike in Check.
            tokens = Tokenize(text);
            position = 0;
            object value = EvaluateOr();
            // Leftover tokens throw here, where Check would add an error instead; a single '=' is
            // not read by this pass, so 'a = b' stops at '='.
            if (position < tokens.Count)
            {
                throw new FormatException("unexpected '" + tokens[position] + "'");
            }
            return value;
        }

        private object EvaluateOr()
        {
            object value = EvaluateAnd();
            while (Accept("or", "||"))
            {
                // Both operands are always evaluated, with no short-circuit. An operand counts as
                // true only when it is the boolean true, so null, text or numbers count as false.
                // A lone operand is returned unchanged, whatever its type.
                bool right = true.Equals(EvaluateAnd());
                value = true.Equals(value) || right;
            }
            return value;
        }

        private object EvaluateAnd()
        {
            object value = EvaluateComparison();
            while (Accept("and", "&&"))
            {
                // As with or, the right side is evaluated even when the left is already false, and
                // non-boolean values count as false.
                bool right = true.Equals(EvaluateComparison());
                value = true.Equals(value) && right;
            }
            return value;
        }

        private object EvaluateComparison()
        {
            object left = EvaluateUnary();
            string comparison = Peek();
            // Only one comparison is read. In 'a < b < c' the second '<' is left over, and
            // Evaluate throws on it.
            if (!Accept("==", "!=", "<", ">", "<=", ">=", "<>"))
            {
                return left;
            }
            object right = EvaluateUnary();
            if (left != null && right != null && left.GetType() != right.GetType())
            {
                // When the types differ, the right value is converted to the left's type. Text
                // goes through the left type's TypeConverter with invariant culture; anything else
                // goes through Convert.ChangeType. Example: Count (int 5) == 5.0 turns 5.0 into
                // int 5 and gives true. A value that cannot convert throws.
                right = right is string ? TypeDescriptor.GetConverter(left.GetType()).ConvertFromInvariantString((string)right) : Convert.ChangeType(right, left.GetType(), CultureInfo.InvariantCulture);
            }
            // order is 0 when equal, and below or above 0 by CompareTo. It is 1 when exactly one
            // side is null or when non-comparable values differ. So null > x and null >= x give
            // true, while < and <= give false.
            int order = left == null || right == null ? (left == right ? 0 : 1) : left is IComparable ? ((IComparable)left).CompareTo(right) : (Equals(left, right) ? 0 : 1);
            switch (comparison)
            {
                case "==": return order == 0;
                case "<": return order < 0;
                case ">": return order > 0;
                case "<=": return order <= 0;
                case ">=": return order >= 0;
                // The default covers both != and <>.
                default: return order != 0;
            }
        }

        /// <summary>
        /// Negation gives true for anything but the boolean true, so not null is true. It binds to
        /// the next primary, so 'not A == B' compares (not A) with B.
        /// </summary>
        private object EvaluateUnary() => Accept("not", "!") ? !true.Equals(EvaluateUnary()) : EvaluatePrimary();

        private object EvaluatePrimary()
        {
            string token = Peek();
            if (token == null)
            {
                throw new FormatException("the expression ends too early");
            }
            // The token is consumed before its kind is known.
            position++;
            if (token == "(")
            {
                object inner = EvaluateOr();
                if (!Accept(")"))
                {
                    throw new FormatException("')' expected");
                }
                return inner;
            }
            if (token.StartsWith("'", StringComparison.Ordinal))
            {
                // Strips the quotes the tokenizer keeps in the token.
                return token.Substring(1, token.Length - 2);
            }
            if (char.IsDigit(token[0]))
            {
                // A dot makes a double, else an int. A digit run beyond the int range passes the
                // tokenizer's double check, but int.Parse then throws OverflowException.
                return token.IndexOf('.') >= 0 ? (object)double.Parse(token, CultureInfo.InvariantCulture) : int.Parse(token, CultureInfo.InvariantCulture);
            }
            // Names are matched case-insensitively, so TRUE and #PRINCIPAL are accepted.
            switch (token.ToLowerInvariant())
            {
                case "true": return true;
                case "false": return false;
                case "null": return null;
                case "#principal": return EvaluateMembers(principal);
                case "#eventargs": return EvaluateMembers(eventArgs);
                // #Permission reads ['argument'] first; any .Member parts then apply to that
                // argument's value.
                case "#permission": return EvaluateMembers(PermissionArgumentValue());
            }
            if (token.StartsWith("#", StringComparison.Ordinal))
            {
                throw new FormatException("unknown name '" + token + "'");
            }
            // Step back so EvaluateMembers reads this name as the first member of the target.
            position--;
            return EvaluateMembers(target, true);
        }

        private object PermissionArgumentValue()
        {
            string name;
            VGPermissionAttribute attribute = ReadPermissionArgument(out name);
            // An argument the permission lacks, or a null permission, gives null rather than an
            // error.
            return attribute == null ? null : attribute.Value;
        }

        private object EvaluateMembers(object value, bool startsWithName = false)
        {
            bool first = startsWithName;
            while (first || Accept("."))
            {
                first = false;
                string name = Peek();
                if (name == null || !IsIdentifier(name))
                {
                    throw new FormatException("a member name is expected");
                }
                position++;
                // Once a step gives null, the remaining names are still read but not looked up, so
                // 'Owner.Name' with a null Owner gives null.
                if (value != null)
                {
                    // ResolveAmbigousProperty picks the most derived property when hiding with
                    // 'new' makes the plain lookup ambiguous. A field is tried only when no
                    // property matches.
                    PropertyInfo property = VGReflectionHelper.ResolveAmbigousProperty(value.GetType(), name, MemberFlags);
                    FieldInfo field = property == null ? value.GetType().GetField(name, MemberFlags) : null;
                    if (property == null && field == null)
                    {
                        // Unlike Check, a missing member throws here, and this
                        // MissingMemberException reaches the caller of Evaluate.
                        throw new MissingMemberException(value.GetType().FullName, name);
                    }
                    // Getters run here, so a getter that throws surfaces from reflection as a
                    // TargetInvocationException.
                    value = property != null ? property.GetValue(value, null) : field.GetValue(value);
                }
            }
            return value;
        }

        /// <summary>
        /// Gives null past the end, which callers treat as the end of the text.
        /// </summary>
        private string Peek() => position < tokens.Count ? tokens[position] : null;

        private bool Accept(params string[] candidates)
        {
            string token = Peek();
            foreach (string candidate in candidates)
            {
                // Keywords and operators match case-insensitively, so AND, Or and NOT work;
                // position moves only on a match.
                if (string.Equals(token, candidate, StringComparison.OrdinalIgnoreCase))
                {
                    position++;
                    return true;
                }
            }
            return false;
        }

        private Type ParseOr()
        {
            Type type = ParseAnd();
            while (Accept("or", "||"))
            {
                // Both sides of or must be boolean. Errors are added but parsing goes on, so later
                // type problems are still reported.
                RequireBoolean(type);
                RequireBoolean(ParseAnd());
                type = typeof(bool);
            }
            return type;
        }

        private Type ParseAnd()
        {
            Type type = ParseComparison();
            while (Accept("and", "&&"))
            {
                RequireBoolean(type);
                RequireBoolean(ParseComparison());
                type = typeof(bool);
            }
            return type;
        }

        private Type ParseComparison()
        {
            Type type = ParseUnary();
            if (Accept("==", "!=", "<", ">", "<=", ">=", "<>"))
            {
                // The right operand is parsed only to move past it, and no compatibility between
                // the two sides is checked; Evaluate converts the right value to the left's type
                // at run time.
                ParseUnary();
                return typeof(bool);
            }
            return type;
        }

        private Type ParseUnary()
        {
            if (Accept("not", "!"))
            {
                // The operand of not must be boolean, and the result is always bool.
                RequireBoolean(ParseUnary());
                return typeof(bool);
            }
            return ParsePrimary();
        }

        private Type ParsePrimary()
        {
            string token = Peek();
            if (token == null)
            {
                throw new FormatException("the expression ends too early");
            }
            // Consumed before its kind is known; a member name is put back further down.
            position++;
            if (token == "(")
            {
                Type inner = ParseOr();
                if (!Accept(")"))
                {
                    throw new FormatException("')' expected");
                }
                return inner;
            }
            if (token.StartsWith("'", StringComparison.Ordinal))
            {
                return typeof(string);
            }
            if (char.IsDigit(token[0]))
            {
                // Only the text is inspected; the number's range is not checked here.
                return token.IndexOf('.') >= 0 ? typeof(double) : typeof(int);
            }
            switch (token.ToLowerInvariant())
            {
                case "true":
                case "false":
                    return typeof(bool);
                case "null":
                    // null has type object, which both RequireBoolean and Compatible accept.
                    return typeof(object);
                case "#currentvalue":
                    // #CurrentValue stands for a value of expectedType. Without one, the members
                    // after it go unchecked.
                    return ParseMembers(expectedType ?? typeof(UndeterminedType));
                case "#principal":
                    return ParseMembers(typeof(VGIPrincipal));
                case "#eventargs":
                    if (eventArgsType == null)
                    {
                        // Reported, yet parsing goes on with an undetermined type, so the rest of
                        // the text is still checked.
                        ExpressionErrorHelper.AddError(errors, "#EventArgs is only known when the action runs on an event");
                        return ParseMembers(typeof(UndeterminedType));
                    }
                    return ParseMembers(eventArgsType);
                case "#permission":
                    return ParseMembers(ParsePermissionArgument());
            }
            if (token.StartsWith("#", StringComparison.Ordinal))
            {
                // Unknown # names are errors, not exceptions, so checking continues past them.
                ExpressionErrorHelper.AddError(errors, "unknown name '" + token + "'");
                return typeof(UndeterminedType);
            }
            position--;
            // Member paths start from targetType. With none, any path is accepted as undetermined.
            return ParseMembers(targetType ?? typeof(UndeterminedType), true);
        }

        private Type ParsePermissionArgument()
        {
            string name;
            VGPermissionAttribute attribute = ReadPermissionArgument(out name);
            if (attribute == null)
            {
                // name here is the argument without its quotes.
                ExpressionErrorHelper.AddError(errors, "the permission has no argument '" + name + "'");
                return typeof(UndeterminedType);
            }
            return attribute.ValueType;
        }

        /// <summary>Reads ['argument'] and gives that argument of the permission (null when it has none).</summary>
        private VGPermissionAttribute ReadPermissionArgument(out string name)
        {
            if (!Accept("["))
            {
                // A missing '[' and a non-text argument are both syntax errors and throw
                // FormatException.
                throw new FormatException("#Permission is followed by ['argument']");
            }
            name = Peek();
            // Advances even past the end; Peek still gives null there, and the test below throws.
            position++;
            if (name == null || !name.StartsWith("'", StringComparison.Ordinal) || !Accept("]"))
            {
                throw new FormatException("#Permission is followed by ['argument']");
            }
            name = name.Substring(1, name.Length - 2);
            // The exact lookup by GetAttributeByName comes first. Only when it finds nothing are
            // the standard attributes searched case-insensitively, and since that loop does not
            // stop, the last match wins.
            VGPermissionAttribute attribute = permission == null ? null : permission.Attributes.GetAttributeByName(name);
            if (attribute == null && permission != null)
            {
                foreach (VGPermissionAttribute standard in permission.GetStandardAttributes())
                {
                    if (string.Equals(standard.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        attribute = standard;
                    }
                }
            }
            return attribute;
        }

        /// <summary>Reads ".Member" parts (the first without a dot when starting from the target) and gives the last one's type.</summary>
        private Type ParseMembers(Type type, bool startsWithName = false)
        {
            bool first = startsWithName;
            while (first || Accept("."))
            {
                first = false;
                string name = Peek();
                if (name == null || !IsIdentifier(name))
                {
                    throw new FormatException("a member name is expected");
                }
                position++;
                // Once a type is null or undetermined, later names are read but not checked, so
                // one unknown member gives one error, not one per step.
                if (type == null || type == typeof(UndeterminedType))
                {
                    type = typeof(UndeterminedType);
                    continue;
                }
                PropertyInfo property = null;
                try
                {
                    property = type.GetProperty(name, MemberFlags);
                }
                catch (AmbiguousMatchException)
                {
                    // GetProperty throws when a derived class hides a property with 'new'; the
                    // helper walks from the most derived type to pick that one.
                    property = VGReflectionHelper.ResolveAmbigousProperty(type, name, MemberFlags);
                }
                FieldInfo field = property == null ? type.GetField(name, MemberFlags) : null;
                if (property == null && field == null && type.IsInterface)
                {
                    // Type.GetProperty on an interface does not search the interfaces it extends.
                    // Each one from GetInterfaces is therefore tried with a public lookup, and the
                    // first match is kept.
                    foreach (Type contract in type.GetInterfaces())
                    {
                        property = property ?? contract.GetProperty(name);
                    }
                }
                if (property == null && field == null)
                {
                    ExpressionErrorHelper.AddError(errors, "the type " + type.Name + " has no member '" + name + "'");
                    // Continuing as undetermined keeps later names in this path from adding more
                    // errors.
                    type = typeof(UndeterminedType);
                    continue;
                }
                type = property != null ? property.PropertyType : field.FieldType;
            }
            return type;
        }

        private void RequireBoolean(Type type)
        {
            // object passes because null literals are typed object. UndeterminedType passes
            // because its real type is known only at run time.
            if (type != typeof(bool) && type != typeof(UndeterminedType) && type != typeof(object))
            {
                ExpressionErrorHelper.AddError(errors, "a boolean is expected where the type is " + type.Name);
            }
        }

        private static bool Compatible(Type memberType, Type valueType)
        {
            // Beyond assignability, the only conversion allowed is int to double. So a double
            // member takes 3, but an int member rejects 2.5.
            return memberType == typeof(UndeterminedType) || valueType == typeof(UndeterminedType) || valueType == typeof(object)
                || memberType.IsAssignableFrom(valueType) || (memberType == typeof(double) && valueType == typeof(int));
        }

        /// <summary>
        /// Rejects numbers, texts, operators and #-names where a member name is required.
        /// </summary>
        private static bool IsIdentifier(string token) => token.Length > 0 && (char.IsLetter(token[0]) || token[0] == '_');

        private static List<string> Tokenize(string text)
        {
            List<string> result = new List<string>();
            int index = 0;
            while (index < text.Length)
            {
                char c = text[index];
                if (char.IsWhiteSpace(c))
                {
                    index++;
                    continue;
                }
                int start = index;
                if (c == '\'')
                {
                    // A text runs to the next quote, and both quotes stay in the token. There is
                    // no escape, so a text cannot contain a quote.
                    index = text.IndexOf('\'', index + 1);
                    if (index < 0)
                    {
                        throw new FormatException("a text is not closed");
                    }
                    index++;
                }
                else if (char.IsDigit(c))
                {
                    while (index < text.Length && (char.IsDigit(text[index]) || text[index] == '.'))
                    {
                        index++;
                    }
                    double ignored;
                    // Digits and dots are read greedily, then the whole run must parse as a
                    // double, so '1.2.3' is rejected. There is no sign, so '-1' fails at the
                    // minus.
                    if (!double.TryParse(text.Substring(start, index - start), NumberStyles.Float, CultureInfo.InvariantCulture, out ignored))
                    {
                        throw new FormatException("'" + text.Substring(start, index - start) + "' is not a number");
                    }
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    // '#' may only start a name, as in #Principal; the rest takes letters, digits
                    // and underscores.
                    index++;
                    while (index < text.Length && (char.IsLetterOrDigit(text[index]) || text[index] == '_'))
                    {
                        index++;
                    }
                }
                else if (index + 1 < text.Length && Array.IndexOf(new[] { "==", "!=", "<=", ">=", "<>", "&&", "||" }, text.Substring(index, 2)) >= 0)
                {
                    // Two-character operators are tried before single characters, so '<=' is one
                    // token, not '<' then '='.
                    index += 2;
                }
                else if ("().[]=<>!".IndexOf(c) >= 0)
                {
                    // A lone '=' is the assignment token. A lone '&' or '|' matches nothing and
                    // falls to the error below.
                    index++;
                }
                else
                {
                    throw new FormatException("unexpected character '" + c + "'");
                }
                result.Add(text.Substring(start, index - start));
            }
            return result;
        }
    }
}
