/*
 * Orders categories by CategoryID ascending through direct less-than and greater-than tests, which
 * cannot overflow; null arguments throw.
 */
using System.Collections.Generic;

namespace Sample.Common.DataManager
{
    internal class Category_SortById_Asc : IComparer<Category>
    {
        public int Compare(Category x, Category y)
        {
            if (x.CategoryID < y.CategoryID)
                return -1;
            else if (x.CategoryID > y.CategoryID)
                return 1;
            else
                return 0;
        }
    }
}
