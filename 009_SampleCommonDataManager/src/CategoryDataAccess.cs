using Talmerex.VisualGuard.NorthwindSample.Common;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Sample.Common.DataManager
{
    /// <summary>
    /// Serves categories from the shared memory cache under the "Categories" key and loads them
    /// from the dataset only when that entry is absent.
    /// </summary>
    public class CategoryDataAccess : Repository<Category>, IDisposable
    {
        private string _cacheKey = "Categories";

        /// <summary>
        /// Reuses the cached list when the entry exists, otherwise builds it from the dataset and
        /// caches it, so every public member works on the same list instance.
        /// </summary>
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

        /// <summary>
        /// A DBNull CategoryID makes the int cast throw, while DBNull text columns become null
        /// through the "as" conversion.
        /// </summary>
        private List<Category> GetItems()
        {
            var result = dbContext.Categories.AsEnumerable().Select(
                data =>
                {
                    Category current = new Category();
                    current.CategoryID = (int)data["CategoryID"];
                    current.CategoryName = data["CategoryName"] as string;
                    current.Description = data["Description"] as string;
                    return current;
                }).ToList();
            return result;
        }

        public override List<Category> GetAll()
        {
            ValidateCache();
            // The sort happens in place on the cached list, so every later reader of this key sees
            // it ordered by CategoryID.
            var comparer = new Category_SortById_Asc();
            _items.Sort(comparer);
            return base.GetAll();
        }

        public override Category Get(Func<Category, bool> predicate)
        {
            ValidateCache();
            return base.Get(predicate);
        }

        public override void Edit(Func<Category, bool> predicate, Category newItem)
        {
            ValidateCache();
            base.Edit(predicate, newItem);
        }

        public override void Delete(Func<Category, bool> predicate)
        {
            ValidateCache();
            base.Delete(predicate);
        }

        /// <summary>
        /// Removing the entry makes the next call on any accessor of this key reload the list from
        /// the dataset and drop in-memory edits and deletions.
        /// </summary>
        public void Dispose()
        {
            // Lorsque l'objet doit être nettoyer, on vérifie qu'il soit toujours dans le cache. 
            // Dans ce quelle cas on le supprime du cache pour le remplacer par une nouvelle version mis à jour via "ValidateCache".
            if (cache.Contains(_cacheKey)) cache.Remove(_cacheKey);
        }
    }
}
