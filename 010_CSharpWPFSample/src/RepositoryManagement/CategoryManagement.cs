/*
 * Caches the category list in static state shared by all callers. The first LoadCategories call
 * reads it from the data access class, and later calls return that same list.
 */
using System.Collections.Generic;
using Sample.Common.DataManager;

namespace CSharpWPFSample.RepositoryManagement
{

    public class CategoryManagement
    {
        private static CategoryDataAccess repository = null;
        private static List<Category> categories = null;
        static CategoryManagement()
        {
            repository = new CategoryDataAccess();
            
        }

        public static List<Category> LoadCategories()
        {
            if (categories == null)
                categories = repository.GetAll();
            
            return categories; 
        }

        public static void SaveCategories(List<Category> lstcategories)
        {
            // Only replaces the cached list and writes nothing through the repository. Passing
            // null makes the next load read again.
            categories = lstcategories;                        
        }
    }
}
