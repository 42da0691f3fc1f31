/*
 * Serves Employee records through the Repository base with a cache keyed by "Employees". Every
 * public operation calls ValidateCache first, which takes the list from the cache or, when that
 * gives null, maps each row of dbContext.Employees into an Employee and stores the new list. The
 * base method then runs against _items. GetAll alone sorts first, and Dispose removes the cache
 * entry if it is present.
 */
using Talmerex.VisualGuard.NorthwindSample.Common;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Sample.Common.DataManager
{
    public class EmployeeDataAccess : Repository<Employee>, IDisposable
    {
        private string _cacheKey = "Employees";

        private void ValidateCache()
        {
            _items = this.GetItemsFromCache(_cacheKey);

            // Only a null from the cache triggers a database read; an empty cached list is kept as
            // it is and is not reloaded.
            if (_items == null)
            {
                _items = GetItems();
                InsertIntoCache(_cacheKey, _items);
            }
        }

        public override List<Employee> GetAll()
        {
            ValidateCache();
            // The comparer orders by LastName; the in-place sort persists in the cached list.
            var comparer = new Employee_SortByLastName_ASC();
            _items.Sort(comparer);

            return base.GetAll();
        }

        public override Employee Get(Func<Employee, bool> predicate)
        {
            ValidateCache();
            return base.Get(predicate);
        }

        public override void Edit(Func<Employee, bool> predicate, Employee newItem)
        {
            ValidateCache();
            base.Edit(predicate, newItem);
        }

        public override void Delete(Func<Employee, bool> predicate)
        {
            ValidateCache();
            base.Delete(predicate);
        }

        private List<Employee> GetItems()
        {
            var result = dbContext.Employees.AsEnumerable().Select(
                 data =>
                 {
                     Employee current = new Employee();
                     // The unboxing cast throws if EmployeeID holds anything but an int, such as a
                     // database null. That aborts the whole ToList, so the list is never built or
                     // cached.
                     current.EmployeeID = (int)data["EmployeeID"];
                     current.LastName = data["LastName"] as string;
                     current.FirstName = data["FirstName"] as string;
                     current.Title = data["Title"] as string;
                     current.TitleOfCourtesy = data["TitleOfCourtesy"] as string;
                     // The as DateTime? conversions give null for a missing or mismatched value
                     // instead of throwing, so those fields end up null rather than holding a
                     // default date.
                     current.BirthDate = data["BirthDate"] as System.DateTime?;
                     current.HireDate = data["HireDate"] as System.DateTime?;
                     current.Address = data["Address"] as string;
                     current.City = data["City"] as string;
                     current.EmployeeRegion = data["EmployeeRegion"] as string;
                     current.PostalCode = data["PostalCode"] as string;
                     current.Country = data["Country"] as string;
                     current.HomePhone = data["HomePhone"] as string;
                     current.Extension = data["Extension"] as string;
                     current.Notes = data["Notes"] as string;
                     current.ReportsTo = data["ReportsTo"] as int?;
                     current.PhotoPath = data["PhotoPath"] as string;
                     current.Salary = data["Salary"] as decimal?;
                     return current;
                 }).ToList();
            return result;
        }

        /// <summary>
        /// Dispose only evicts the cache entry; it does not clear _items, so this instance keeps
        /// its reference to the old list until ValidateCache runs again.
        /// </summary>
        public void Dispose()
        {
            // Lorsque l'objet doit être nettoyer, on vérifie qu'il soit toujours dans le cache. 
            // Dans ce quelle cas on le supprime du cache pour le remplacer par une nouvelle version mis à jour via "ValidateCache".
            if (cache.Contains(_cacheKey)) cache.Remove(_cacheKey);
        }
    }
}
