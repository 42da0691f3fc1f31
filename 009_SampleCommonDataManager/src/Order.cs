/*
 * Holds one order as a bindable object: its IDs, three dates, shipper number, freight, ship-to
 * address and two display names. Each setter stores the value in its private field and then raises
 * PropertyChanged with the property's name, with no validation and no equality check. Nullable
 * types let OrderDataAccess keep absent values as null.
 */
using System.ComponentModel;

namespace Sample.Common.DataManager
{
    /// <summary>Defines a <see cref="Order"/></summary>
    public sealed class Order : INotifyPropertyChanged
    {
        /// <summary>
        /// OrderID is the only key that Order_SortById_Asc compares; it is a plain int, so an
        /// unassigned Order reports 0 and sorts before any order with a positive ID.
        /// </summary>
        private int _OrderID;
        /// <summary>OrderID</summary>
        public int OrderID
        {
            get { return _OrderID; }
            set
            {
                _OrderID = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("OrderID"));
            }
        }

        /// <summary>
        /// CustomerID is a string, matching Customer.CustomerID, while EmployeeID below is int?,
        /// matching Employee.EmployeeID's type with room for null.
        /// </summary>
        private string _CustomerID;
        /// <summary>CustomerID</summary>
        public string CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CustomerID"));
            }
        }

        private int? _EmployeeID;
        /// <summary>EmployeeID</summary>
        public int? EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EmployeeID"));
            }
        }

        /// <summary>
        /// The three dates are each DateTime?; comparing them needs HasValue checks, because a
        /// lifted comparison involving null is always false.
        /// </summary>
        private System.DateTime? _OrderDate;
        /// <summary>OrderDate</summary>
        public System.DateTime? OrderDate
        {
            get { return _OrderDate; }
            set
            {
                _OrderDate = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("OrderDate"));
            }
        }

        private System.DateTime? _RequiredDate;
        /// <summary>RequiredDate</summary>
        public System.DateTime? RequiredDate
        {
            get { return _RequiredDate; }
            set
            {
                _RequiredDate = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("RequiredDate"));
            }
        }

        /// <summary>
        /// ShippedDate is independent of RequiredDate; nothing here compares them or keeps one
        /// after the other.
        /// </summary>
        private System.DateTime? _ShippedDate;
        /// <summary>ShippedDate</summary>
        public System.DateTime? ShippedDate
        {
            get { return _ShippedDate; }
            set
            {
                _ShippedDate = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShippedDate"));
            }
        }

        /// <summary>
        /// ShipVia is an int? kept as a bare number; nothing here resolves it to anything else.
        /// </summary>
        private int? _ShipVia;
        /// <summary>ShipVia</summary>
        public int? ShipVia
        {
            get { return _ShipVia; }
            set
            {
                _ShipVia = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShipVia"));
            }
        }

        /// <summary>
        /// Freight is decimal?, so a value like 32.38 is stored exactly, and null stands for no
        /// amount rather than zero.
        /// </summary>
        private decimal? _Freight;
        /// <summary>Freight</summary>
        public decimal? Freight
        {
            get { return _Freight; }
            set
            {
                _Freight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Freight"));
            }
        }

        /// <summary>
        /// The ship-to fields from ShipName to ShipCountry are independent strings; setting one
        /// neither clears nor checks the others.
        /// </summary>
        private string _ShipName;
        /// <summary>ShipName</summary>
        public string ShipName
        {
            get { return _ShipName; }
            set
            {
                _ShipName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShipName"));
            }
        }

        private string _ShipAddress;
        /// <summary>ShipAddress</summary>
        public string ShipAddress
        {
            get { return _ShipAddress; }
            set
            {
                _ShipAddress = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShipAddress"));
            }
        }

        private string _ShipCity;
        /// <summary>ShipCity</summary>
        public string ShipCity
        {
            get { return _ShipCity; }
            set
            {
                _ShipCity = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShipCity"));
            }
        }

        private string _ShipRegion;
        /// <summary>ShipRegion</summary>
        public string ShipRegion
        {
            get { return _ShipRegion; }
            set
            {
                _ShipRegion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShipRegion"));
            }
        }

        private string _ShipPostalCode;
        /// <summary>ShipPostalCode</summary>
        public string ShipPostalCode
        {
            get { return _ShipPostalCode; }
            set
            {
                _ShipPostalCode = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShipPostalCode"));
            }
        }

        private string _ShipCountry;
        /// <summary>ShipCountry</summary>
        public string ShipCountry
        {
            get { return _ShipCountry; }
            set
            {
                _ShipCountry = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShipCountry"));
            }
        }

        /// <summary>
        /// EmployeeName and CustomerName are filled from columns of the same names on the order
        /// row; they are not looked up through EmployeeID or CustomerID here.
        /// </summary>
        private string _EmployeeName;
        /// <summary>EmployeeName</summary>
        public string EmployeeName
        {
            get { return _EmployeeName; }
            set
            {
                _EmployeeName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EmployeeName"));
            }
        }

        private string _CustomerName;
        /// <summary>CustomerName</summary>
        public string CustomerName
        {
            get { return _CustomerName; }
            set
            {
                _CustomerName = value;
                // As with every setter, the event fires after the field changes, so handlers
                // reading CustomerName see the new text; with no subscribers, the ?. call does
                // nothing.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CustomerName"));
            }
        }

        /// <summary><see cref="Order"/></summary> 
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
