/*
 * Serves Order records through the Repository base with a cache keyed by "Orders". GetItems maps
 * each row of dbContext.Orders into an Order, including the employee and customer name columns.
 * ValidateCache calls it only when the cache returns null, and stores the new list back. Each
 * public override calls ValidateCache before the base method; GetAll also sorts by OrderID, and
 * Dispose evicts the cache entry.
 */
using Talmerex.VisualGuard.NorthwindSample.Common;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Sample.Common.DataManager
{
    public class OrderDataAccess : Repository<Order>, IDisposable
    {
        private string _cacheKey = "Orders";

        private List<Order> GetItems()
        {
            // ToList runs the mapping at once, so the Order objects are built here rather than
            // each time the result is enumerated.
            var result = dbContext.Orders.AsEnumerable().Select(
                    data =>
                    {
                        Order current = new Order();
                        current.OrderID = (int)data["OrderID"];
                        current.CustomerID = data["CustomerID"] as string;
                        // The as int? and as decimal? forms give null for a missing value instead
                        // of throwing, unlike the OrderID cast above.
                        current.EmployeeID = data["EmployeeID"] as int?;
                        current.OrderDate = data["OrderDate"] as System.DateTime?;
                        current.RequiredDate = data["RequiredDate"] as System.DateTime?;
                        current.ShippedDate = data["ShippedDate"] as System.DateTime?;
                        current.ShipVia = data["ShipVia"] as int?;
                        current.Freight = data["Freight"] as decimal?;
                        current.ShipName = data["ShipName"] as string;
                        current.ShipAddress = data["ShipAddress"] as string;
                        current.ShipCity = data["ShipCity"] as string;
                        current.ShipRegion = data["ShipRegion"] as string;
                        current.ShipPostalCode = data["ShipPostalCode"] as string;
                        current.ShipCountry = data["ShipCountry"] as string;
                        current.EmployeeName = data["EmployeeName"] as string;
                        current.CustomerName = data["CustomerName"] as string;
                        return current;
                    }).ToList();
            return result;
        }
        private void ValidateCache()
        {
            // L'objectif est de s'assurer que les données que nous recherchons sont déjà en cache.
            _items = this.GetItemsFromCache(_cacheKey);

            if (_items == null)
            {
                _items = GetItems();
                // The fresh list is stored under the key right after loading, so later calls that
                // find it in the cache reuse it instead of querying dbContext again.
                InsertIntoCache(_cacheKey, _items);
            }
        }

        public override List<Order> GetAll()
        {
            ValidateCache();
            var comparer = new Order_SortById_Asc();
            // List.Sort is unstable, so orders with equal OrderID may swap places, while distinct
            // IDs always come out ascending; for example, 10250, 10248, 10249 becomes 10248,
            // 10249, 10250.
            _items.Sort(comparer);
            return base.GetAll();
        }

        public override Order Get(Func<Order, bool> predicate)
        {
            ValidateCache();
            return base.Get(predicate);
        }

        public override void Edit(Func<Order, bool> predicate, Order newItem)
        {
            ValidateCache();
            base.Edit(predicate, newItem);
        }

        public override void Delete(Func<Order, bool> predicate)
        {
            ValidateCache();
            base.Delete(predicate);
        }

        public void Dispose()
        {
            // Lorsque l'objet doit être nettoyer, on vérifie qu'il soit toujours dans le cache. 
            // Dans ce quelle cas on le supprime du cache pour le remplacer par une nouvelle version mis à jour via "ValidateCache".
            if (cache.Contains(_cacheKey)) cache.Remove(_cacheKey);
        }
    }
}
