/*
 * Orders customers by CustomerID with culture-sensitive string.Compare, where a null ID sorts
 * first.
 */
using System.Collections.Generic;

namespace Sample.Common.DataManager
{
    internal class Customer_SortById_Asc : IComparer<Customer>
    {
        public int Compare(Customer x, Customer y)
        {
            return (string.Compare(x.CustomerID, y.CustomerID));
        }
    }
}
