/*
 * Serves Customer records through the Repository base and keeps them in a cache under one key.
 * Each public operation first calls ValidateCache, which fetches the list from the cache and, if
 * that yields null, builds it from dbContext.Customers and stores it. Only then does it hand off
 * to the base method, which works on _items. Dispose removes that cache entry when it is present.
 */
using Talmerex.VisualGuard.NorthwindSample.Common;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Sample.Common.DataManager
{
    public class CustomerDataAccess : Repository<Customer>, IDisposable
    {
        /// <summary>
        /// Every instance uses this same key, so instances that share a cache also share one list.
        /// </summary>
        private string _cacheKey = "Customers";

        private void ValidateCache()
        {
            // L'objectif est de s'assurer que les données que nous recherchons sont déjà en cache.
            _items = this.GetItemsFromCache(_cacheKey);

            if (_items == null)
            {
                _items = GetItems();
                InsertIntoCache(_cacheKey, _items);
            }
        }
        public override List<Customer> GetAll()
        {
            ValidateCache();
            var comparer = new Customer_SortById_Asc();
            // Sorting happens on the cached list itself on each call, so Get, Edit and Delete, and
            // any other holder of that list, also see the ID order.
            _items.Sort(comparer);
            return base.GetAll();
        }

        public override Customer Get(Func<Customer, bool> predicate)
        {
            ValidateCache();
            return base.Get(predicate);
        }

        public override void Edit(Func<Customer, bool> predicate, Customer newItem)
        {
            ValidateCache();
            base.Edit(predicate, newItem);
        }

        public override void Delete(Func<Customer, bool> predicate)
        {
            ValidateCache();
            base.Delete(predicate);
        }

        private List<Customer> GetItems()
        {
            var result = dbContext.Customers.AsEnumerable().Select(
                data =>
                {
                    Customer current = new Customer();
                    // The as-casts turn a non-string value, such as a database null marker, into
                    // null instead of throwing.
                    current.CustomerID = data["CustomerID"] as string;
                    current.CompanyName = data["CompanyName"] as string;
                    current.ContactName = data["ContactName"] as string;
                    current.ContactTitle = data["ContactTitle"] as string;
                    current.Address = data["Address"] as string;
                    current.City = data["City"] as string;
                    current.PostalCode = data["PostalCode"] as string;
                    current.Country = data["Country"] as string;
                    current.Phone = data["Phone"] as string;
                    current.Fax = data["Fax"] as string;
                    return current;
                }).ToList();
            return result;
        }

        public void Dispose()
        {
            // Lorsque l'objet doit être nettoyer, on vérifie qu'il soit toujours dans le cache. 
            // Dans ce quelle cas on le supprime du cache pour le remplacer par une nouvelle version mis à jour via "ValidateCache".
            if (cache.Contains(_cacheKey)) cache.Remove(_cacheKey);
        }
    }
}
