/*
 * Holds one order line with its product name and notifies listeners whenever any property is set.
 * Each setter stores the new value in its backing field and then raises PropertyChanged with the
 * property's own name. The event fires even when the value did not change. OrderDetailsDataAccess
 * fills these objects from dataset rows, and the repository keeps them in its cached list.
 */
using System;
using System.ComponentModel;

namespace Sample.Common.DataManager
{
    public sealed class OrderDetails : INotifyPropertyChanged
    {


        private int _OrderID;
        private int _ProductID;
        private Decimal? _UnitPrice;
        private Int16? _Quantity;
        private Decimal? _Discount;
        /// <summary>
        /// Holds whole numbers only: the data access layer fills it by converting a decimal column,
        /// so 12.75 arrives as 12.
        /// </summary>
        private int? _ItemTotal;
        private string _ProductName;

        public int OrderID
        {
            get { return _OrderID; }
            set
            {
                _OrderID = value;
                // The event is raised only when at least one handler is attached; with none, the
                // null check skips the call.
                if (PropertyChanged != null)
                {
                    // The name string must match the property name exactly, or listeners that
                    // filter by name will miss the change.
                    PropertyChanged(this, new PropertyChangedEventArgs("OrderID"));
                }
            }
        }

        public int ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ProductID"));
                }
            }
        }

        public Decimal? UnitPrice
        {
            get { return _UnitPrice; }
            set
            {
                _UnitPrice = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("UnitPrice"));
                }
            }
        }

        public Int16? Quantity
        {
            get { return _Quantity; }
            set
            {
                _Quantity = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Quantity"));
                }
            }
        }

        public Decimal? Discount
        {
            get { return _Discount; }
            set
            {
                _Discount = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Discount"));
                }
            }
        }

        public int? ItemTotal
        {
            get { return _ItemTotal; }
            set
            {
                _ItemTotal = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ItemTotal"));
                }
            }
        }

        public string ProductName
        {
            get { return _ProductName; }
            set
            {
                _ProductName = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ProductName"));
                }
            }
        }
        /// <summary>
        /// Shared by all seven setters; each one raises it after storing its value, never before.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
