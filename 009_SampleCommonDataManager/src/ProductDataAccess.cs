/*
 * Serves products from a list kept in the shared in-memory cache under the key "Products".
 * ValidateCache runs before each overridden call and takes the list from the cache. When the entry
 * is gone, it rebuilds the list from the Products table and stores it again. The base repository
 * methods then read or change that list. Dispose removes the entry, so any later call reloads from
 * the table and earlier edits to the list are lost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;

namespace Sample.Common.DataManager
{
    public class ProductDataAccess : Repository<Product>, IDisposable
    {
        private string _cacheKey = "Products";

        private void ValidateCache()
        {
            _items = GetItemsFromCache(_cacheKey);

            if (_items == null)
            {
                _items = GetItems();
                InsertIntoCache(_cacheKey, _items);
            }
        }

        private List<Product> GetItems()
        {
            var items =
                (from data in dbContext.Products.AsEnumerable()
                 select new Product
                 {
                     // ProductID and Discontinued are cast directly, so a null or differently
                     // typed cell throws. The other columns use as and become null instead.
                     ProductID = (int)data["ProductID"],
                     ProductName = data["ProductName"] as string,
                     SupplierID = data["SupplierID"] as int?,
                     CategoryID = data["CategoryID"] as int?,
                     QuantityPerUnit = data["QuantityPerUnit"] as string,
                     UnitPrice = data["UnitPrice"] as decimal?,
                     UnitsInStock = data["UnitsInStock"] as Int16?,
                     UnitsOnOrder = data["UnitsOnOrder"] as Int16?,
                     ReorderLevel = data["ReorderLevel"] as Int16?,
                     Discontinued = (bool)data["Discontinued"],
                 }).ToList();

            return items;
        }

        public override List<Product> GetAll()
        {
            ValidateCache();

            var productSortById_Asc = new Product_SortById_Asc();

            // Sorts the cached list in place, so the list that GetAll returns is that same list,
            // now in ProductID order.
            _items.Sort(productSortById_Asc);

            return base.GetAll();
        }

        public override Product Get(Func<Product, bool> predicate)
        {
            ValidateCache();

            return base.Get(predicate);
        }

        public override void Edit(Func<Product, bool> predicate, Product newItem)
        {
            ValidateCache();
            base.Edit(predicate, newItem);
        }

        public override void Delete(Func<Product, bool> predicate)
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

    class Product_SortById_Asc : IComparer<Product>
    {
        public int Compare(Product x, Product y)
        {
            // Orders by ProductID alone: 3 against 7 gives -1, and 7 against 3 gives 1.
            if (x.ProductID < y.ProductID) return (-1);
            if (x.ProductID > y.ProductID) return (1);
            else return (0); 
        }
    }
}
