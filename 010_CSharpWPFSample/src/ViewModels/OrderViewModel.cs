/*
 * Edits one sales order held in a DataRowView and keeps a running total of its detail lines. The
 * constructor opens an edit on the row, loads the order's details through OrderManagement, and
 * subscribes to each detail and to the collection so that Total is recomputed on every change. The
 * product picker dialog returns the chosen products through its ItemsSelected event, and each one
 * is added as a new line. Save commits the row edit and Cancel discards it, and both then close
 * the edit window held by AllSalesOrderViewModel.Instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CSharpWPFSample.Common;
using CSharpWPFSample.Models;
using CSharpWPFSample.RepositoryManagement;
using CSharpWPFSample.Views;
using Sample.Common.DataManager;
using CustomEntities = CSharpWPFSample.RepositoryManagement.CustomEntities;

namespace CSharpWPFSample.ViewModels
{
    public class OrderViewModel : ViewModelBase
    {
        /// <summary>
        /// Every binding property below reads and writes this row's columns directly, so their
        /// writes go into the edit opened in the constructor.
        /// </summary>
        public DataRowView OrderRow;

        public OrderViewModel(Object dr)
        {
            try
            {
                // The cast throws for anything that is not a DataRowView; that failure and any
                // later one are caught below, which leaves OrderDetailsList and Total unset.
                OrderRow = (DataRowView)dr;
                // Opens an edit on the row so that Cancel can roll back the setter changes made
                // through this view model and Save can commit them.
                OrderRow.BeginEdit();

                List<Order_Detail_Model> lstNewOrderDetailList = OrderManagement.LoadOrderDetails(Convert.ToInt32(OrderRow["OrderID"]));

                // Add handling to refresh the list of order details when the price or quantity of any of the order details
                // is changed.
                foreach(Order_Detail_Model model in lstNewOrderDetailList)
                {
                    // The handlers are attached here because wrapping an existing list in an
                    // ObservableCollection raises no CollectionChanged, so
                    // OrderDetailsList_CollectionChanged never sees these first items.
                    model.PropertyChanged += new PropertyChangedEventHandler(orderdetailModel_PropertyChanged);
                }
                

                if (OrderRow != null)
                    this.OrderDetailsList = new ObservableCollection<Order_Detail_Model>(lstNewOrderDetailList);

                // Later additions and removals reach OrderDetailsList_CollectionChanged, which
                // keeps the item subscriptions and Total up to date.
                this.OrderDetailsList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(OrderDetailsList_CollectionChanged);
                this.CanAddItem = true;

                // Sum over decimal? skips null ItemTotal values and gives 0 for an empty list; for
                // example, 10.5, null and 4 give 14.5.
                this.Total = (from o in this.OrderDetailsList select o.ItemTotal).Sum();
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Attaches the change handler to each added detail and detaches it from each removed one,
        /// so removed lines no longer affect Total, then recomputes Total from the whole
        /// collection.
        /// </summary>
        private void OrderDetailsList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if(e.NewItems != null && e.NewItems.Count != 0)
            {
                foreach (Order_Detail_Model model in e.NewItems)
                {
                    model.PropertyChanged += new PropertyChangedEventHandler(orderdetailModel_PropertyChanged);
                }
            }

            if (e.OldItems != null && e.OldItems.Count != 0)
            {
                foreach (Order_Detail_Model model in e.OldItems)
                {
                    model.PropertyChanged -= new PropertyChangedEventHandler(orderdetailModel_PropertyChanged);
                }
            }

            this.Total = (from o in this.OrderDetailsList select o.ItemTotal).Sum();
        }

        /// <summary>
        /// Runs on a change to any property of any tracked detail, not only price or quantity, and
        /// recomputes Total from the whole list.
        /// </summary>
        void orderdetailModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.Total = (from o in this.OrderDetailsList select o.ItemTotal).Sum();
        }

        private ObservableCollection<Order_Detail_Model> lstOrderDetailList;
        public ObservableCollection<Order_Detail_Model> OrderDetailsList
        {
            get { return lstOrderDetailList; }
            set
            {
                lstOrderDetailList = value;
                this.OnPropertyChanged("OrderDetailsList");
            }
        }

        /// <summary>
        /// Fetched from the singleton on each access; Save and Cancel close its FrmEditSalesOrder.
        /// </summary>
        public AllSalesOrderViewModel Container { get { return AllSalesOrderViewModel.Instance; } }
        /// <summary>
        /// Set by AddNewOrderdetail, and closed by SelectProductsViewModel when the picker
        /// finishes.
        /// </summary>
        public SelectProductsView FrmSelectProduct { get; private set; }

        #region Binding Properties

        /// <summary>
        /// Read-only; the same column keys the detail lookup in the constructor and the duplicate
        /// check in selectProductViewModel_ItemsSelected.
        /// </summary>
        public int OrderID
        {
            get
            {
                return Convert.ToInt32(OrderRow["OrderID"]);
            }
        }


        public Int32 EmployeeID
        {
            get
            {
                return Convert.ToInt32(OrderRow["EmployeeID"]);
            }
        }

        public String CustomerID
        {
            get { return Convert.ToString(OrderRow["CustomerID"]); }
        }

        public DateTime OrderDate
        {
            get { return Convert.ToDateTime(OrderRow["OrderDate"]); }
            set
            {
                OrderRow["OrderDate"] = value;
                this.OnPropertyChanged("OrderDate");
            }
        }

        public DateTime RequiredDate
        {
            get { return Convert.ToDateTime(OrderRow["RequiredDate"]); }
            set
            {
                OrderRow["RequiredDate"] = value;
                this.OnPropertyChanged("RequiredDate");
            }
        }

        public DateTime ShippedDate
        {
            // A DBNull shipped date is returned as DateTime.MinValue, because Convert.ToDateTime
            // would throw on it.
            get { return OrderRow["ShippedDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(OrderRow["ShippedDate"]); }
            set
            {
                OrderRow["ShippedDate"] = value;
                this.OnPropertyChanged("ShippedDate");
            }
        }

        public String CustomerName
        {
            get { return Convert.ToString(OrderRow["CustomerName"]); }
            set
            {
                OrderRow["CustomerName"] = value;
                this.OnPropertyChanged("CustomerName");
            }
        }

        public String ShipVia
        {
            get { return Convert.ToString(OrderRow["ShipVia"]); }
            set
            {
                OrderRow["ShipVia"] = value;
                this.OnPropertyChanged("ShipVia");
            }
        }

        public Decimal Freight
        {
            get { return Convert.ToDecimal(OrderRow["Freight"]); }
            set
            {
                OrderRow["Freight"] = value;
                this.OnPropertyChanged("Freight");
            }
        }

        public String ShipAddress
        {
            get { return Convert.ToString(OrderRow["ShipAddress"]); }
            set
            {
                OrderRow["ShipAddress"] = value;
                this.OnPropertyChanged("ShipAddress");
            }
        }

        public String ShipCity
        {
            get { return Convert.ToString(OrderRow["ShipCity"]); }
            set
            {
                OrderRow["ShipCity"] = value;
                this.OnPropertyChanged("ShipCity");
            }
        }

        public String ShipRegion
        {
            get { return Convert.ToString(OrderRow["ShipRegion"]); }
            set
            {
                OrderRow["ShipRegion"] = value;
                this.OnPropertyChanged("ShipRegion");
            }
        }

        public String ShipPostalCode
        {
            get { return Convert.ToString(OrderRow["ShipPostalCode"]); }
            set
            {
                OrderRow["ShipPostalCode"] = value;
                this.OnPropertyChanged("ShipPostalCode");
            }
        }

        public String ShipCountry
        {
            get { return Convert.ToString(OrderRow["ShipCountry"]); }
            set
            {
                OrderRow["ShipCountry"] = value;
                this.OnPropertyChanged("ShipCountry");
            }
        }

        private Decimal? total;
        /// <summary>
        /// Only this class sets Total, and each set raises a change notification so that bindings
        /// to Total refresh.
        /// </summary>
        public Decimal? Total
        {
            get { return total; }
            private set
            {
                total = value;
                this.OnPropertyChanged("Total");
            }
        }

        #endregion

        #region Actions

        #region CreateCommands
        private ICommand addneworderdetailCommand;

        /// <summary>
        /// Built once and cached; its can-execute condition reads CanAddItem, which the constructor
        /// sets to true.
        /// </summary>
        public ICommand AddNewOrderDetailCommand
        {
            get
            {
                if (addneworderdetailCommand == null)
                {
                    addneworderdetailCommand = new RelayCommand(p => this.AddNewOrderdetail(), p => this.CanAddItem);
                }
                return addneworderdetailCommand;
            }
        }

        private ICommand saveCommand;

        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    saveCommand = new RelayCommand(p => this.Save());
                }
                return saveCommand;
            }
        }

        private ICommand cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(p => this.Cancel());
                }
                return cancelCommand;
            }
        }
        #endregion

        /// <summary>
        /// A plain auto property that raises no change notification.
        /// </summary>
        public Boolean CanAddItem { get; set; }

        /// <summary>
        /// Wires the picker's ItemsSelected to this view model before the dialog is created, so the
        /// chosen products come back through selectProductViewModel_ItemsSelected.
        /// </summary>
        private void AddNewOrderdetail()
        {
            using (new WaitCursor())
            {
                SelectProductsViewModel selectProductViewModel = new SelectProductsViewModel(this);
                selectProductViewModel.ItemsSelected += new EventHandler<RepositoryManagement.EntityEventArgs<CustomEntities.VGProductExtended>>(selectProductViewModel_ItemsSelected);
                FrmSelectProduct = new SelectProductsView(selectProductViewModel);
            }
            // Shown after the using block ends, so the wait cursor is not held while the dialog is
            // open.
            FrmSelectProduct.ShowDialog();
        }

        /// <summary>
        /// Turns each chosen product into a detail line with Quantity 0 and Discount 0, copying the
        /// product's ID, name and unit price.
        /// </summary>
        void selectProductViewModel_ItemsSelected(object sender, RepositoryManagement.EntityEventArgs<CustomEntities.VGProductExtended> e)
        {
            using (new WaitCursor())
            {
                if (e.Entities != null)
                {
                    foreach(CustomEntities.VGProductExtended product in e.Entities)
                    {
                        Order_Detail_Model orderdetailModel = new Order_Detail_Model();
                        orderdetailModel.OrderID = this.OrderID;
                        orderdetailModel.ProductID = product.objProduct.ProductID;
                        orderdetailModel.ProductName = product.objProduct.ProductName;
                        orderdetailModel.UnitPrice = product.objProduct.UnitPrice;
                        orderdetailModel.Quantity = 0;
                        orderdetailModel.Discount = 0.0f;

                        // Skips a product already on this order, so picking it again adds no
                        // second line; SingleOrDefault throws if the list ever holds two lines
                        // with the same product.
                        Order_Detail_Model o = this.OrderDetailsList.SingleOrDefault(o1 => o1.OrderID == this.OrderID && o1.ProductID == product.objProduct.ProductID);
                        if(o == null)
                        {
                            // Adding raises CollectionChanged, which subscribes the new line and
                            // recomputes Total.
                            this.OrderDetailsList.Add(orderdetailModel);
                        }
                    }
                }
            }
        }

        private void Save()
        {
            using (new WaitCursor())
            {
                // Commits the row changes made since BeginEdit in the constructor.
                this.OrderRow.EndEdit();
                var grandparent = Container;
                grandparent.FrmEditSalesOrder.Close();
            }
        }

        private void Cancel()
        {
            using (new WaitCursor())
            {
                // Discards the row changes made through the setters since BeginEdit.
                this.OrderRow.CancelEdit();
                var grandparent = Container;
                grandparent.FrmEditSalesOrder.Close();
            }
        }
        #endregion
    }
}
