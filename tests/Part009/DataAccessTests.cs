/*
 * Tests the sample data-access classes over the shipped Northwind data: lists come back ordered by
 * id or by last name, and Get finds a single item by predicate. Instances of one kind share a
 * cached list, so edits made through one are seen by another until an instance is disposed, after
 * which the list reloads from the dataset.
 */
using System.Linq;
using Sample.Common.DataManager;
using Xunit;

namespace Program.Tests.Part009
{
	// One collection, so the tests that share the process-wide cache and dataset run one after another.
	[Collection("NorthwindData")]
	public class DataAccessTests
	{
		[Fact]
		public void CustomersAreListedByIdFromTheShippedData()
		{
			using (var customers = new CustomerDataAccess())
			{
				var list = customers.GetAll();
				// The third customer, AROUT, has no region in the data.
				Assert.Equal(new[] { "ALFKI", "ANATR", "AROUT", "GREAL" }, list.Select(c => c.CustomerID));
				Assert.Equal("Around the Horn", list[2].CompanyName);
				Assert.Null(list[2].CustomerRegion);
			}
		}

		[Fact]
		public void EmployeesAreListedByLastName()
		{
			using (var employees = new EmployeeDataAccess())
			{
				var list = employees.GetAll();
				Assert.Equal(new[] { "Buchanan", "Davolio", "Fuller", "Peacock" }, list.Select(e => e.LastName));
				Assert.Null(list[2].ReportsTo);
				// Davolio, second, reports to employee 2, while Fuller, third, reports to no one.
				Assert.Equal(2, list[1].ReportsTo);
				Assert.Equal(2954.55m, list[1].Salary);
			}
		}

		[Fact]
		public void ProductsCategoriesAndOrdersAreListedById()
		{
			using (var products = new ProductDataAccess())
			using (var categories = new CategoryDataAccess())
			using (var orders = new OrderDataAccess())
			{
				Assert.Equal(new[] { 1, 2, 3, 11, 24 }, products.GetAll().Select(p => p.ProductID));
				Assert.True(products.Get(p => p.ProductID == 24).Discontinued);
				Assert.Equal(new[] { 1, 2, 4 }, categories.GetAll().Select(c => c.CategoryID));
				var orderList = orders.GetAll();
				Assert.Equal(new[] { 10248, 10249, 10250, 10251 }, orderList.Select(o => o.OrderID));
				Assert.Equal("Alfreds Futterkiste", orderList[0].CustomerName);
				Assert.Equal("Margaret Peacock", orderList[0].EmployeeName);
			}
		}

		[Fact]
		public void OrderDetailsComeFromTheDetailLinesSortedByOrder()
		{
			using (var details = new OrderDetailsDataAccess())
			{
				var list = details.GetAll();
				// Orders 10248 and 10250 each have two detail lines.
				Assert.Equal(new[] { 10248, 10248, 10249, 10250, 10250, 10251 }, list.Select(d => d.OrderID));
				var syrup = details.Get(d => d.OrderID == 10250 && d.ProductID == 3);
				Assert.Equal("Aniseed Syrup", syrup.ProductName);
				// The discount is rounded to two places before the comparison, so a value held
				// with more digits still matches.
				Assert.Equal(0.15m, decimal.Round(syrup.Discount.Value, 2));
				// 8.00 x 10 less 15 %, held as a whole number.
				Assert.Equal(68, syrup.ItemTotal);
			}
		}

		[Fact]
		public void EditsDeletesAndCreatesAreSharedThroughTheCacheUntilDisposed()
		{
			var first = new CategoryDataAccess();
			var second = new CategoryDataAccess();
			try
			{
				first.GetAll();
				// Edit, Delete and Create change the cached list that second shares, and second
				// sees the changes without a reload.
				first.Edit(c => c.CategoryID == 2, new Category { CategoryID = 2, CategoryName = "Sauces" });
				first.Delete(c => c.CategoryID == 4);
				first.Create(new Category { CategoryID = 3, CategoryName = "Confections" });

				Assert.Equal("Sauces", second.Get(c => c.CategoryID == 2).CategoryName);
				Assert.Null(second.Get(c => c.CategoryID == 4));
				// Deleting 4 and adding 3 to ids 1 and 2 leaves 1, 2, 3.
				Assert.Equal(new[] { 1, 2, 3 }, second.GetAll().Select(c => c.CategoryID));
				// Both instances return the very same cached list object.
				Assert.Same(first.GetAll(), second.GetAll());
			}
			finally
			{
				// Disposing first drops the shared cache entry even though second is still in use.
				first.Dispose();
			}

			// Dropping the cache entry reloads the categories from the dataset, without the edits.
			Assert.Equal("Condiments", second.Get(c => c.CategoryID == 2).CategoryName);
			Assert.NotNull(second.Get(c => c.CategoryID == 4));
			second.Dispose();
		}

		[Fact]
		public void EditOfAMissingItemAddsTheNewOne()
		{
			using (var customers = new CustomerDataAccess())
			{
				// An edit that matches nothing adds the new item, which gives five customers with
				// NEWCO last.
				customers.Edit(c => c.CustomerID == "NONE", new Customer { CustomerID = "NEWCO" });
				Assert.Null(customers.Get(c => c.CustomerID == "NONE"));
				Assert.Equal(5, customers.GetAll().Count);
				Assert.Equal("NEWCO", customers.GetAll().Last().CustomerID);
			}
		}

		[Fact]
		public void CreateAsTheFirstCallAddsToTheShippedCustomers()
		{
			using (var customers = new CustomerDataAccess())
			{
				// Create works even before any GetAll has filled the cache, and it adds to the
				// four shipped customers.
				customers.Create(new Customer { CustomerID = "NEWCO" });
				Assert.Equal(5, customers.GetAll().Count);
				Assert.NotNull(customers.Get(c => c.CustomerID == "NEWCO"));
			}
		}
	}
}
