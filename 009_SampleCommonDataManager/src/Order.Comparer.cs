/*
 * Orders by OrderID ascending through direct comparisons, which avoid subtraction overflow; equal
 * IDs return 0, and null arguments throw.
 */
using System.Collections.Generic;

namespace Sample.Common.DataManager
{
    internal class Order_SortById_Asc : IComparer<Order>
    {
        public int Compare(Order x, Order y)
        {
            if (x.OrderID < y.OrderID)
                return -1;
            else if (x.OrderID > y.OrderID)
                return 1;
            else
                return 0;
        }
    }
}
