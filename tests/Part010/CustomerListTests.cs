/*
 * Checks two things on the shared Northwind data. The customer list is narrowed to the countries
 * passed in. An edit made after a Caretaker's BeginEdit is rolled back by CancelEdit.
 */
using System.Linq;
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using Sample.Common.DataManager;
using Xunit;

namespace Program.Tests.Part010
{
	// Shares the process-wide Northwind data with the 009 tests.
	[Collection("NorthwindData")]
	public class CustomerListTests
	{
		[Fact]
		public void CustomersAreFilteredByTheCountriesOfThePermissionAndAnEditIsUndoneOnCancel()
		{
			Assert.Equal(new[] { "AROUT" }, CustomerManagement.LoadFilteredCustomers(new[] { "UK" }).Select(c => c.CustomerID));

			Customer customer = CustomerManagement.LoadAllCustomers().Single(c => c.CustomerID == "ALFKI");
			var caretaker = new Caretaker<Customer>(customer);
			caretaker.BeginEdit();
			customer.CompanyName = "Changed";
			customer.Country = "France";
			// CancelEdit must restore both changed fields on the original object itself, which is
			// why the target is checked with Assert.Same.
			caretaker.CancelEdit();

			Assert.Same(customer, caretaker.Target);
			Assert.Equal("Alfreds Futterkiste", customer.CompanyName);
			Assert.Equal("Germany", customer.Country);
		}
	}
}
