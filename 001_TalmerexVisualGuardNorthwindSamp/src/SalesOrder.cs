/*
 * Shows one sales order in a dialog with its header fields and detail lines, and lets the user
 * edit, add lines, save, delete or cancel. The caller sets Order before showing the form; for a
 * non-zero OrderID the setter writes a view log entry and binds the controls, and Load binds them
 * again. Save either closes with OK or, when Update throws, stays open with a message. Delete
 * closes with Cancel, and Cancel rejects pending changes across the whole shared dataset.
 */
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.NorthwindSample
{
    public partial class SalesOrder : Form
    {
        public SalesOrder()
        {
            Load += Orders_Load;
            // The detail lines are the dataset's shared view: a closed dialog lets go of it, so
            // that its grid (without a window under Mono) does not stop the view's changes from
            // reaching the next dialog's grid.
            FormClosed += (sender, e) => OrderDetailsBindingSource.DataSource = null;
            InitializeComponent();
        }

        private SalesOrderClass m_Order;

        private void Orders_Load(object sender, EventArgs e)
        {
            try
            {
                // A failure while binding is reported and the dialog closes, so it never shows
                // half-bound.
                Bind_Controls();
            }
            catch (Exception ex)
            {
                Main_Module.UIErrorMessage(this, ex, "Order_Load");
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        #region Method

        public void Bind_Controls()
        {
            // Setting the header source fills every text box bound to it in the designer, along
            // with the Delete button's Enabled binding.
            OrderBindingSource.DataSource = m_Order;
              
            // One flag, IsEditable, drives everything below: when it is false the fields, the
            // grid, Save and Add item all become read-only or disabled.
            txtOrderDate.ReadOnly = !m_Order.IsEditable;
            txtRequiredDate.ReadOnly = !m_Order.IsEditable;
            txtShippedDate.ReadOnly = !m_Order.IsEditable;
            txtShipVia.ReadOnly = !m_Order.IsEditable;
            txtFreight.ReadOnly = !m_Order.IsEditable;
            txtShipName.ReadOnly = !m_Order.IsEditable;
            txtShipName.ReadOnly = !m_Order.IsEditable;
            txtShipAddress.ReadOnly = !m_Order.IsEditable;
            txtShipCity.ReadOnly = !m_Order.IsEditable;
            txtShipRegion.ReadOnly = !m_Order.IsEditable;
            txtShipPostalCode.ReadOnly = !m_Order.IsEditable;
            txtShipCountry.ReadOnly = !m_Order.IsEditable;
            cmdSave.Enabled = m_Order.IsEditable;
            cmdDelete.Enabled = m_Order.IsDeletable;
            cmdAddItem.Enabled = m_Order.IsEditable;
            dgList.ReadOnly = !m_Order.IsEditable;

            // The detail lines are bound last, after the header and the edit state are set.
            OrderDetailsBindingSource.DataSource = m_Order.DetailsData;
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Do you really want to delete this order", "Delete order", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                m_Order.Delete();
                // On a modal form, setting DialogResult closes it, so the caller sees Cancel even
                // after a delete.
                DialogResult = DialogResult.Cancel;
            }
        }

        public SalesOrderClass Order
        {
            get
            {
                return m_Order;
            }
            set
            {
                m_Order = value;

                // An OrderID of 0 skips both the log entry and binding here; Load still binds.
                if (m_Order.OrderID != 0)
                {
                    var parameters = new StringDictionary();
                    parameters.Add("Id", m_Order.OrderID.ToString());
                    parameters.Add("Customer", m_Order.CustomerName);
                    parameters.Add("Total", m_Order.OrderTotal.ToString());

                    // The [p:Id], [p:Customer] and [p:Total] tokens refer to the keys added to
                    // parameters above.
                    VGLogger.Write(new VGLogEntry(104, "Viewing Sales Order: [p:Id]", "Username: [tab][userid][newline] Order ID:[tab][p:Id][newline]Customer:[tab][p:Customer][newline]Total:[tab][p:Total]", TraceEventType.Information, parameters));

                    Bind_Controls();
                }
            }
        }

        #endregion

        private void cmdAddItem_Click(object sender, EventArgs e)
        {
            ProductsList productList = new ProductsList();
            productList.SelectOnly = true;

            if (productList.ShowDialog() == DialogResult.OK && productList.SelectedProduct != null)
            {
                NorthwindDataset.OrderDetailsRow orderDetail = NorthwindData.GetNorthwindData().OrderDetails.NewOrderDetailsRow();
                orderDetail.OrdersRow = m_Order.Data;
                orderDetail.ProductsRow = productList.SelectedProduct;
                // A new line starts with zero quantity and discount and takes the product's
                // current unit price.
                orderDetail.Quantity = 0;
                orderDetail.Discount = 0;
                orderDetail.UnitPrice = productList.SelectedProduct.UnitPrice;

                NorthwindData.GetNorthwindData().OrderDetails.AddOrderDetailsRow(orderDetail);
                // After AcceptChanges the row counts as unchanged, so a later RejectChanges from
                // Cancel leaves it in place.
                orderDetail.AcceptChanges();

                // Column 4 of the table style is Quantity (0 OrderID, 1 ProductID, 2 ProductName,
                // 3 UnitPrice), so focus lands on the new row's quantity.
                dgList.CurrentCell = new DataGridCell(OrderDetailsBindingSource.Count - 1, 4);
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                m_Order.Update();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Invalid Data" + Environment.NewLine + ex.Message);
                // None keeps the dialog open so the user can correct the data.
                DialogResult = DialogResult.None;

                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button's DialogResult closes the form after this runs; the reject covers
            // every table in the shared dataset, not only this order.
            NorthwindData.GetNorthwindData().RejectChanges();
        }

        private void dgList_CurrentCellChanged(object sender, EventArgs e)
        {
            // Commits the edit of the cell being left to its row whenever the grid cursor moves.
            dgList.BindingContext[dgList.DataSource, dgList.DataMember].EndCurrentEdit();
        }
    }
}
