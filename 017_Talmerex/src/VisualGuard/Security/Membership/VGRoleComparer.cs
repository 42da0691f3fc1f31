/*
 * Orders roles by name under current-culture rules, optionally ignoring case, and negates the
 * result for descending order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Orders roles by a column, with or without case, ascending or descending.</summary>
    public class VGRoleComparer : IComparer<VGRole>
    {
        public enum SortColumn
        {
            Name
        }

        private readonly SortColumn column;
        private readonly bool ignoreCase;
        private readonly ListSortDirection direction;

        public VGRoleComparer(SortColumn column, bool ignoreCase, ListSortDirection direction)
        {
            this.column = column;
            this.ignoreCase = ignoreCase;
            this.direction = direction;
        }

        public int Compare(VGRole x, VGRole y)
        {
            // A null role counts as a null name, which string.Compare puts before any name, so
            // nulls sort first ascending and last descending.
            string left = x == null ? null : x.Name;
            string right = y == null ? null : y.Name;
            int result = string.Compare(left, right, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
            // For example, 'Admin' against 'Users' is negative ascending and positive descending.
            return direction == ListSortDirection.Descending ? -result : result;
        }
    }
}
