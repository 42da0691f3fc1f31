using System.Data;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    /// <summary>
    /// The list of sales orders with the rights of the current user on it. The Allow* properties
    /// start true and are set by the security applied when the list is built.
    /// </summary>
    public class SalesOrdersListBO : VGISecurable
    {
        private static SalesOrdersListBO m_salesOrders;
        private NorthwindDataset.OrdersDataTable m_orders;
        private bool m_CanCreateNewOrder = true;
        private bool m_CanDeleteOrders = true;
        private bool m_CanEditOrders = true;

        private SalesOrdersListBO(NorthwindDataset.OrdersDataTable orders)
        {
            m_orders = orders;
            VGSecurityManager.SetSecurity(this);
        }

        private static SalesOrdersListBO Current
        {
            get
            {
                if (m_salesOrders == null)
                    m_salesOrders = new SalesOrdersListBO(NorthwindData.GetNorthwindData().Orders);
                return m_salesOrders;
            }
        }

        /// <summary>
        /// Builds the shared list again for the orders given, so the rights of the user now logged
        /// in are applied (the web service calls it for each request).
        /// </summary>
        public static void WebService(NorthwindDataset.OrdersDataTable orders)
        {
            m_salesOrders = new SalesOrdersListBO(orders);
        }

        /// <summary>Returns the order with this ID among the orders the list shows, or null.</summary>
        public static NorthwindDataset.OrdersRow Find(int orderID)
        {
            foreach (DataRowView rowView in Current.m_orders.DefaultView)
            {
                NorthwindDataset.OrdersRow order = (NorthwindDataset.OrdersRow)rowView.Row;
                if (order.OrderID == orderID)
                    return order;
            }
            return null;
        }

        public static DataView GetList()
        {
            return Current.m_orders.DefaultView;
        }

        public bool AllowToCreateNewOrder
        {
            get { return m_CanCreateNewOrder; }
            set { m_CanCreateNewOrder = value; }
        }

        public bool AllowToDeleteOrders
        {
            get { return m_CanDeleteOrders; }
            set { m_CanDeleteOrders = value; }
        }

        public bool AllowToEditOrders
        {
            get { return m_CanEditOrders; }
            set { m_CanEditOrders = value; }
        }

        public static bool CanCreateNewOrder
        {
            get { return Current.AllowToCreateNewOrder; }
        }

        public static bool CanDeleteOrders
        {
            get { return Current.AllowToDeleteOrders; }
        }

        public static bool CanEditOrders
        {
            get { return Current.AllowToEditOrders; }
        }
    }
}
