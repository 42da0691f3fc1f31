/*
 * Data class for one sales order row, with customer, employee, dates, shipping details and
 * amounts.
 */
using System;

namespace CSharpMVCRazorApplicationSample.Models
{
    /// <summary>A row of the sales-order list that the sample web service returns.</summary>
    public class SalesOrder
    {
        /// <summary>
        /// Order key; CustomerID is a string while EmployeeID is an int.
        /// </summary>
        public int OrderID { get; set; }
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public int EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// All three dates are non-nullable DateTime values.
        /// </summary>
        public DateTime OrderDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public DateTime ShippedDate { get; set; }
        public string ShipName { get; set; }
        public string ShipCity { get; set; }
        public string ShipCountry { get; set; }
        /// <summary>
        /// Freight and total are decimal, which keeps money values exact.
        /// </summary>
        public decimal Freight { get; set; }
        public decimal OrderTotal { get; set; }
    }
}
