/*
 * Keeps one shared instance that wraps an orders table: the static constructor builds it from the
 * shared Northwind data, and WebService can replace it with a table the caller supplies. Each
 * instance's constructor passes the instance to VGSecurityManager.SetSecurity. Its three Allow
 * flags start true. Static members read through whichever instance is current. Find and GetList
 * use the table's default view, so RowFilter applies to them, while Count reads the table
 * directly.
 */
using System.Data;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;

namespace Talmerex.VisualGuard.NorthwindSample
{
    public class SalesOrdersClass : VGISecurable
    {
        private static SalesOrdersClass m_salesOrders ;
        private NorthwindDataset.OrdersDataTable m_orders;
        private bool m_CanCreateNewOrder = true;
        private bool m_CanDeleteOrders = true;
        private bool m_CanEditOrders = true;

        static SalesOrdersClass()
        {
            m_salesOrders = new SalesOrdersClass(NorthwindData.GetNorthwindData().Orders);
        }

        public static void WebService(NorthwindDataset.OrdersDataTable orders)
        {
            // Later static calls see only this table and this instance's flags, which start true
            // before SetSecurity runs in the constructor.
            m_salesOrders = new SalesOrdersClass( orders );
        }

        private SalesOrdersClass(NorthwindDataset.OrdersDataTable orders)
        {
            m_orders = orders;

            VGSecurityManager.SetSecurity( this );
        }

        public static NorthwindDataset.OrdersRow Find(int orderID)
        {
            // Scans DefaultView rather than the table, so rows hidden by RowFilter are never
            // found. The scan is linear, returns the first match, and returns null when no row
            // matches.
            foreach ( DataRowView rowView in m_salesOrders.m_orders.DefaultView )
            {
                NorthwindDataset.OrdersRow order = (NorthwindDataset.OrdersRow)rowView.Row;
                if ( order.OrderID == orderID )
                    return order;
            }
            return null;
        }

        public string RowFilter
        {
            get
            {
                return m_orders.DefaultView.RowFilter;
            }
            set
            {
                // The view is shared, so this changes what Find and GetList return for every
                // caller.
                m_orders.DefaultView.RowFilter = value;
            }
        }

        public static int Count
        {
            get
            {
                // Counts every row in the table and ignores RowFilter, so it can be larger than
                // the number of rows in GetList().
                return m_salesOrders.m_orders.Count;
            }
        }

        public bool AllowToCreateNewOrder
        {
            get
            {
                return m_CanCreateNewOrder;
            }
            set
            {
                m_CanCreateNewOrder = value;
            }
        }

        public bool AllowToDeleteOrders
        {
            get
            {
                return m_CanDeleteOrders;
            }
            set
            {
                m_CanDeleteOrders = value;
            }
        }

        public bool AllowToEditOrders
        {
            get
            {
                return m_CanEditOrders;
            }
            set
            {
                m_CanEditOrders = value;
            }
        }

        public static bool CanCreateNewOrder
        {
            get
            {
                return m_salesOrders.AllowToCreateNewOrder;
            }
        }

        public static bool CanDeleteOrders
        {
            get
            {
                return m_salesOrders.AllowToDeleteOrders;
            }
        }

        public static bool CanEditOrders
        {
            get
            {
                return m_salesOrders.AllowToEditOrders;
            }
        }

        public static System.Data.DataView GetList()
        {
            return m_salesOrders.m_orders.DefaultView;
        }
    }
}
