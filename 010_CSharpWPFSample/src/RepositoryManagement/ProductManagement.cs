/*
 * Loads products from ProductDataAccess once and caches them in a static list; later calls return
 * that same list, and SaveProducts only replaces the cached list.
 */
using Sample.Common.DataManager;
using System.Collections.Generic;

namespace CSharpWPFSample.RepositoryManagement
{
	public class ProductManagement
	{
		private static ProductDataAccess repository = null;

		static ProductManagement()
		{
			repository = new ProductDataAccess();
		}

		private static List<Product> products = null;

		public static List<Product> LoadProducts()
		{
			if (products == null)
				products = repository.GetAll();
			return products;
		}

		public static void SaveProducts(List<Product> lstproducts)
		{
			products = lstproducts;
		}
	}
}
