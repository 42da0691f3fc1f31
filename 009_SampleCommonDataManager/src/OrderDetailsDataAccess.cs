/*
 * Serves order lines from a list kept in the shared in-memory cache under the key "OrderDetails".
 * Each overridden call first runs ValidateCache, which takes the list from the cache. When that
 * entry is missing, ValidateCache rebuilds the list from the dataset table and stores it back for
 * three hours. The base repository methods then read or change that list, and Dispose drops the
 * entry so the next call reloads from the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;

namespace Sample.Common.DataManager
{
    public class OrderDetailsDataAccess : Repository<OrderDetails>, IDisposable
    {
        private string _cacheKey = "OrderDetails";

        /// <summary>
        /// Builds a fresh list from the OrderDetails table; ID columns are cast directly and throw on
        /// null, while other columns become null when the cell is null or of another type.
        /// </summary>
        private List<OrderDetails> GetItems()
        {
            var items =
    (from data in dbContext.OrderDetails.AsEnumerable()
     select new OrderDetails
     {
         // The cast from decimal to int for ItemTotal truncates toward zero, so 12.75 becomes 12.
         // Discount is read only as a boxed float and is then widened to decimal.
         OrderID = (int)data["OrderID"],
         ProductID = (int)data["ProductID"],
         UnitPrice = data["UnitPrice"] as decimal?,
         Quantity = data["Quantity"] as Int16?,
         Discount = (decimal?)(data["Discount"] as float?),
         ItemTotal = (int?)(data["ItemTotal"] as decimal?),
         ProductName = data["ProductName"] as string,

     }).ToList();

            return items;
        }

        private void ValidateCache()
        {
            _items = GetItemsFromCache(_cacheKey);

            if (_items == null)
            {
                _items = GetItems();
                InsertIntoCache(_cacheKey, _items);
            }
        }

        public override List<OrderDetails> GetAll()
        {
            ValidateCache();

            var orderDetailsSortById_Asc = new OrderDetails_SortById_Asc();

            // List.Sort is not stable, so lines that share an OrderID may come back in any order
            // relative to each other. The sort also reorders the cached list in place.
            _items.Sort(orderDetailsSortById_Asc);

            return base.GetAll();
        }

        public override OrderDetails Get(Func<OrderDetails, bool> predicate)
        {
            ValidateCache();

            return base.Get(predicate);
        }

        public override void Edit(Func<OrderDetails, bool> predicate, OrderDetails newItem)
        {
            ValidateCache();
            base.Edit(predicate, newItem);
        }

        public override void Delete(Func<OrderDetails, bool> predicate)
        {
            ValidateCache();
            base.Delete(predicate);
        }

        public void Dispose()
        {
            if (cache.Contains(_cacheKey))
                cache.Remove(_cacheKey);
        }
    }

    class OrderDetails_SortById_Asc : IComparer<OrderDetails>
    {
        public int Compare(OrderDetails x, OrderDetails y)
        {
            // Compares by OrderID only: 10248 against 10249 returns -1, and equal IDs give 0
            // whatever their ProductID.
            if (x.OrderID < y.OrderID) return (-1);
            if (x.OrderID > y.OrderID) return (1);
            else return (0); 
        }
    }
}
