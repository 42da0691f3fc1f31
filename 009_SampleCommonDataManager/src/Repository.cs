using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;

namespace Sample.Common.DataManager
{
    /// <summary>
    /// Represents a repository
    /// </summary>
    /// <typeparam name="T">Type of a some kind of application entity</typeparam>
    public class Repository<T> : IVGRepository<T>
        where T : class
    {
        // Hold an instance (connection) of the Data
        // Caution: if you want to work on the table adapter itself, instantiate the repository when needed and destroy it when the work is done.
        internal static NorthwindDataset dbContext = null;
        /// <summary>
        /// MemoryCache.Default is process-wide, so every repository of the same key shares one
        /// list.
        /// </summary>
        internal ObjectCache cache = MemoryCache.Default;

        // Holds an in memory representation of the list of item
        internal List<T> _items;

        internal T _item;

        /// <summary>
        /// Runs once per closed generic type, so each entity type fetches its own dataset
        /// reference.
        /// </summary>
        static Repository()
        {
            if (dbContext == null)
            {
                // Get the northwind application for the connection.
                dbContext = NorthwindData.GetNorthwindData();
            }
        }

        internal void InsertIntoCache(string key, List<T> data)
        {
            CacheItemPolicy policy = new CacheItemPolicy();
            // Absolute expiry: the entry is dropped three hours after insertion regardless of use,
            // discarding unsaved in-memory edits.
            policy.AbsoluteExpiration = DateTimeOffset.Now.AddHours(3);
            cache.Set(key, data, policy);
        }

        internal List<T> GetItemsFromCache(string key)
        {
            List<T> item = null;
            // Returns null when the key is absent, which callers treat as the signal to reload.
            if (cache.Contains(key))
            {
                item = (List<T>)cache.Get(key);
            }

            return item;
        }
        
        // Gets a entity/row using the predicat conditions
        /// <summary>
        /// Gets the first item matching the supplied predicate
        /// </summary>
        /// <param name="predicate">Some kind of predicate type</param>
        /// <returns>The matching item, or null if there is none</returns>
        public virtual T Get(Func<T, bool> predicate)
        {
            // Returns the first match or null; throws if _items has not been loaded yet.
            return _items.FirstOrDefault(predicate);
        }

        // Get all entities/rows of the entity/table
        public virtual List<T> GetAll()
        {
            return _items;
        }

        // Update an item from the list of existing items
        public virtual void Edit(Func<T, bool> predicate, T newItem)
        {
            // When nothing matches, Remove(null) removes nothing and newItem is still appended.
            _item = Get(predicate);
            // Remove uses reference equality for these classes, so only the exact instance found
            // is removed.
            _items.Remove(_item);
            _items.Add(newItem);
        }

        // Delete an item from the list of existing items
        public virtual void Delete(Func<T, bool> predicate)
        {
            _item = Get(predicate);
            // Only the first match is removed; further matching entries remain.
            _items.Remove(_item);
        }

        // Add a new item ot the end of the list
        public void Create(T newItem)
        {
            // Not overridden by the subclasses, so it loads _items through GetAll when no
            // earlier call has done so.
            if (_items == null)
            {
                _items = GetAll() ?? new List<T>();
            }
            _items.Add(newItem);
        }
    }
}
