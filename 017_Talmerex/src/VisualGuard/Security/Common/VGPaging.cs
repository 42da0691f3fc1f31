/*
 * Sorts every item by the key, sets totalRecords to the full count, then returns one page of it,
 * or every item when pageSize is zero, negative or int.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>One page of a sorted list (page indexes start at 0).</summary>
    public static class VGPaging
    {
        public static List<T> Page<T, TKey>(IEnumerable<T> items, Func<T, TKey> key, VGSortOrderType order, int pageIndex, int pageSize, out int totalRecords)
        {
            List<T> all = (order == VGSortOrderType.Descending ? items.OrderByDescending(key) : items.OrderBy(key)).ToList();
            totalRecords = all.Count;
            if (pageSize <= 0 || pageSize == int.MaxValue)
            {
                return all;
            }
            // A negative page index reads as page 0. With 25 items, page 2 of size 10 skips 20 and
            // yields 5.
            return all.Skip(Math.Max(0, pageIndex) * pageSize).Take(pageSize).ToList();
        }
    }
}
