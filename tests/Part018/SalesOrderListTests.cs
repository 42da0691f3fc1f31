/*
 * Checks that ToCollection turns a DataTable shaped like the web service's orders into SalesOrder
 * objects, matching columns to properties by name.
 */
using System;
using System.Data;
using System.Linq;
using CSharpMVCRazorApplicationSample.Helpers;
using CSharpMVCRazorApplicationSample.Models;
using Xunit;

namespace Program.Tests.Part018
{
	public class SalesOrderListTests
	{
		[Fact]
		public void TheWebServiceOrdersTableBecomesTheListRowsByColumnName()
		{
			DataTable orders = new DataTable("Orders");
			orders.Columns.Add("OrderID", typeof(int));
			orders.Columns.Add("CustomerName", typeof(string));
			orders.Columns.Add("OrderDate", typeof(DateTime));
			orders.Columns.Add("ShipVia", typeof(int));
			orders.Rows.Add(10248, "Vins et alcools Chevalier", new DateTime(1996, 7, 4), 3);
			orders.Rows.Add(10249, "Toms Spezialitäten", new DateTime(1996, 7, 5), 1);

			// Rows keep their order. ShipCity has no column, so it stays null, and the ShipVia
			// column has no checked property.
			var list = orders.ToCollection<SalesOrder>();

			Assert.Equal(new[] { 10248, 10249 }, list.Select(o => o.OrderID));
			Assert.Equal("Toms Spezialitäten", list[1].CustomerName);
			Assert.Equal(new DateTime(1996, 7, 4), list[0].OrderDate);
			Assert.Null(list[0].ShipCity);
		}
	}
}
