/*
 * Guard helpers that throw ArgumentNullException or ArgumentException naming the offending
 * parameter.
 */
using System;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Argument checks that throw the usual exceptions.</summary>
    public static class VGArgumentValidation
    {
        public static void CheckForNullReference(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        public static void CheckForEmptyString(string value, string name)
        {
            // Null is checked first, so a null string throws ArgumentNullException instead of
            // failing on Length; whitespace-only strings pass.
            CheckForNullReference(value, name);
            if (value.Length == 0)
            {
                throw new ArgumentException("the string cannot be empty", name);
            }
        }
    }
}
