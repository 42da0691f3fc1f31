using System;
using System.Collections.Generic;
using System.Linq;
using CSharpWPFSample.Models;
using Sample.Common.DataManager;

namespace CSharpWPFSample.RepositoryManagement
{
    /// <summary>
    /// Maps stored order details to view models; the data access objects are created once per
    /// process.
    /// </summary>
    public class OrderManagement
    {
        private static OrderDataAccess repositoryOrder = null;
        private static OrderDetailsDataAccess repositoryOrderDetail = null;

        static OrderManagement()
        {
            repositoryOrder = new OrderDataAccess();
            repositoryOrderDetail = new OrderDetailsDataAccess();
        }

        //Method to Load OrderDetails based on the orderid passed.
        public static List<Order_Detail_Model> LoadOrderDetails(Int32 orderid)
        {
            //Retrieving the orderdetails from the database by mapping the OrderID.
            List<Sample.Common.DataManager.OrderDetails> orderdetaillist = (from o in repositoryOrderDetail.GetAll() where o.OrderID == orderid select o).ToList();
            List<Order_Detail_Model> ordermodellist = new List<Order_Detail_Model>();
            foreach (Sample.Common.DataManager.OrderDetails orderdetail in orderdetaillist)
            {
                // Discount stays the fraction it is stored as (0.15 for 15 %); a null discount
                // becomes 0.
                Order_Detail_Model dr = new Order_Detail_Model() { Discount = Convert.ToSingle(orderdetail.Discount), ItemTotal = orderdetail.ItemTotal == null ? null : (decimal?)orderdetail.ItemTotal, OrderID = orderdetail.OrderID, ProductID = orderdetail.ProductID, ProductName = orderdetail.ProductName, Quantity = orderdetail.Quantity, UnitPrice = orderdetail.UnitPrice };
                ordermodellist.Add(dr);
            }
            return ordermodellist;
        }
    }
}
