/*
 * Wraps one order detail row of the shared Northwind dataset as a securable business object.
 * Instances come from Load, for rows that already exist, or from CreateObject, which first adds a
 * new row to the shared table. Both then pass the finished object to
 * VGSecurityManager.SetSecurity. Property setters write straight into the row. Update accepts
 * changes on the shared data, and Delete only marks the row when the object is deletable.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security;
using System.Data;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    public class SalesOrderDetailBO : VGISecurable
    {
        #region variables

        /// <summary>
        /// Every property reads or writes this row directly, so edits reach the shared dataset at
        /// once, before Update is called.
        /// </summary>
        private NorthwindDataset.OrderDetailsRow m_row;

        private bool m_IsDeletable;
        private bool m_IsEditable;

        #endregion

        #region Creation and initialization

        /// <summary>
        /// Both flags start true, but the effective permissions also depend on the list-level flags
        /// checked in IsEditable and IsDeletable.
        /// </summary>
        protected SalesOrderDetailBO()
        {
            m_IsDeletable = true;
            m_IsEditable = true;
        }

        protected static SalesOrderDetailBO Load(NorthwindDataset.OrderDetailsRow row)
        {
            if (row == null)
                throw new ArgumentNullException("row");

            // Time to initialize our instance.
            SalesOrderDetailBO order = new SalesOrderDetailBO();
            order.m_row = row;
            // The row is assigned before SetSecurity, so the security manager receives a fully
            // initialised object.
            VGSecurityManager.SetSecurity(order);
            return order;
        }

        #endregion

        #region Web methods
        /// <summary>
        /// Update a sales order detail in the persistence layer.
        /// </summary>
        public void Update()
        {
            // The call is not limited to m_row: it acts on the whole data object returned by
            // GetNorthwindData, so other pending edits are accepted too.
            NorthwindData.GetNorthwindData().AcceptChanges();
        }

        /// <summary>
        /// Update a sales order detail in the persistence layer.
        /// </summary>
        /// <param name="order">Sales order detail to update.</param>
        public static void Update(SalesOrderDetailBO order)
        {
            // A null order throws NullReferenceException here.
            order.Update();
        }

        public static void Delete(SalesOrderDetailBO order)
        {
            // This goes through the instance Delete, so the IsDeletable check still applies.
            order.Delete();
        }

        public static SalesOrderDetailBO CreateObject(SalesOrderBO order, NorthwindDataset.ProductsRow product)
        {
            SalesOrderDetailBO newOrder = new SalesOrderDetailBO();
            newOrder.InitObject(order, product);
            VGSecurityManager.SetSecurity(newOrder);
            return newOrder;
        }

        protected void InitObject(SalesOrderBO order, NorthwindDataset.ProductsRow product)
        {
            NorthwindDataset.OrderDetailsRow newRow;
            newRow = NorthwindData.GetNorthwindData().OrderDetails.NewOrderDetailsRow();

            // Assigning the parent rows sets this row's foreign key columns from the given order
            // and product.
            newRow.OrdersRow = order.Data;
            newRow.ProductsRow = product;

            // The row joins the shared table at creation, before any caller sets quantity, price
            // or discount.
            NorthwindData.GetNorthwindData().OrderDetails.AddOrderDetailsRow(newRow);
            m_row = newRow;
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Find all details of a sales order loaded on client side.
        /// </summary>
        internal static List<SalesOrderDetailBO> Find(SalesOrderBO order)
        {
            // Get all details of the order.
            DataView view = order.GetDetails();

            // Create a list of order details.
            List<SalesOrderDetailBO> orders = new List<SalesOrderDetailBO>(view.Count);

            // Create a detail object for each row.
            foreach (DataRowView element in view)
            {
                // Each row goes through Load, so every detail in the list gets its own SetSecurity
                // call.
                orders.Add(Load((NorthwindDataset.OrderDetailsRow)element.Row));
            }

            return orders;
        }

        public static List<SalesOrderDetailBO> FindOrderDetails(int orderId)
        {
            // When no order matches orderId, the method returns an empty list rather than null.
            SalesOrderBO order = SalesOrderBO.Find(orderId);
            if (order == null)
                return new List<SalesOrderDetailBO>();
            else
                return Find(SalesOrderBO.Find(orderId));
        }

        public float Discount
        {
            get
            {
                return m_row.Discount;
            }
            set
            {
                m_row.Discount = value;
            }
        }

        public int OrderID
        {
            get
            {
                return m_row.OrderID;
            }
        }

        public short Quantity
        {
            get
            {
                return m_row.Quantity;
            }
            set
            {
                m_row.Quantity = value;
            }
        }

        public decimal UnitPrice
        {
            get
            {
                return m_row.UnitPrice;
            }
            set
            {
                m_row.UnitPrice = value;
            }
        }

        public string ProductName
        {
            get
            {
                return m_row.ProductName;
            }
        }

        public decimal Total
        {
            get
            {
                // This property is read-only and comes straight from the row's ItemTotal column,
                // which is not computed here.
                return m_row.ItemTotal;
            }
        }

        #endregion

        #region VGISecurable Membres

        public bool IsEditable
        {
            get
            {
                // Both flags must be true. For example, m_IsEditable true with CanEditOrders false
                // gives false, so setting true cannot override the list-wide permission.
                return m_IsEditable && SalesOrdersListBO.CanEditOrders;
            }
            set
            {
                m_IsEditable = value;
            }
        }

        public bool IsDeletable
        {
            get
            {
                return m_IsDeletable && SalesOrdersListBO.CanDeleteOrders;
            }
            set
            {
                m_IsDeletable = value;
            }
        }

        #endregion

        /// <summary>
        /// The method returns silently when deletion is not allowed. Otherwise DataRow.Delete marks
        /// the row Deleted until changes are accepted, or removes it outright if it was only added.
        /// </summary>
        public void Delete()
        {
            if (!IsDeletable)
                return;
            m_row.Delete();
        }

    }
}
