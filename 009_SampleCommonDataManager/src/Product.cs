/*
 * Holds one product row and notifies listeners every time a property is set. Each setter first
 * stores the value in its backing field and then raises PropertyChanged with the property's name,
 * even if the value is unchanged. The nullable fields match columns that ProductDataAccess reads
 * with as, so a null cell leaves them null. ProductID and Discontinued are non-nullable and are
 * filled by direct casts.
 */
using System;
using System.ComponentModel;

namespace Sample.Common.DataManager
{
    /// <summary>
    /// Represents a table
    /// </summary>
    public sealed class Product : INotifyPropertyChanged
    {
        private int _ProductID;
        private string _ProductName;
        private int? _SupplierID;
        private int? _CategoryID;
        private string _QuantityPerUnit;
        private decimal? _UnitPrice;
        /// <summary>
        /// Int16? and short? name the same type, so these fields match the short? properties below.
        /// </summary>
        private Int16? _UnitsInStock;
        private Int16? _UnitsOnOrder;
        private Int16? _ReorderLevel;
        /// <summary>
        /// Non-nullable, so before it is set it reads false.
        /// </summary>
        private bool _Discontinued;

        public int ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                // Skips raising the event when no handler is attached, because PropertyChanged is
                // null until something subscribes.
                if (PropertyChanged != null)
                {
                    // The event carries only the property name, not the old or new value;
                    // listeners read the property again to get the value.
                    PropertyChanged(this, new PropertyChangedEventArgs("ProductID"));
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
        /// SupplierID and CategoryID stay null when the cell is null or is not a boxed int.
        /// </summary>
        public int? SupplierID
        {
            get { return _SupplierID; }
            set
            {
                _SupplierID = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("SupplierID"));
                }
            }
        }

        public int? CategoryID
        {
            get { return _CategoryID; }
            set
            {
                _CategoryID = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("CategoryID"));
                }
            }
        }

        public string QuantityPerUnit
        {
            get { return _QuantityPerUnit; }
            set
            {
                _QuantityPerUnit = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("QuantityPerUnit"));
                }
            }
        }

        /// <summary>
        /// Nullable, so a product with no price stays null instead of reading as 0.
        /// </summary>
        public decimal? UnitPrice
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

        /// <summary>
        /// UnitsInStock, UnitsOnOrder and ReorderLevel are 16-bit, so each holds a value from
        /// -32768 to 32767, or null.
        /// </summary>
        public short? UnitsInStock
        {
            get { return _UnitsInStock; }
            set
            {
                _UnitsInStock = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("UnitsInStock"));
                }
            }
        }

        public short? UnitsOnOrder
        {
            get { return _UnitsOnOrder; }
            set
            {
                _UnitsOnOrder = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("UnitsOnOrder"));
                }
            }
        }

        public short? ReorderLevel
        {
            get { return _ReorderLevel; }
            set
            {
                _ReorderLevel = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ReorderLevel"));
                }
            }
        }
         
        public bool Discontinued
        {
            get { return _Discontinued; }
            set
            {
                _Discontinued = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Discontinued"));
                }
            }
        }
        /// <summary>
        /// Declared once for all ten setters; each one raises it only after its field has been
        /// updated.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
