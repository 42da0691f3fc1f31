using System.Linq;
using CSharpWPFSample.Models;
using CSharpWPFSample.RepositoryManagement;
using Xunit;

namespace Program.Tests.Part010
{
	// Shares the process-wide Northwind data with the 009 tests.
	[Collection("NorthwindData")]
	public class SalesOrderTests
	{
		[Fact]
		public void AnOrderLineKeepsItsFractionalDiscountAndItsDiscountedTotal()
		{
			// Order 10250's Aniseed Syrup: 10 at 8.00 less 15 %.
			Order_Detail_Model syrup = OrderManagement.LoadOrderDetails(10250).Single(d => d.ProductID == 3);
			Assert.Equal(0.15f, syrup.Discount);
			Assert.Equal(68m, syrup.ItemTotal);
		}
	}
}
