/*
 * Holds one employee's record as a bindable object: names, titles, dates, address, phone, notes, a
 * ReportsTo number, photo path and salary. Each property writes its private field and then raises
 * PropertyChanged with its own name, with no validation and no check that the value changed.
 * Nullable types on the dates, ReportsTo and Salary let a missing value be kept as null rather
 * than as a default.
 */
using System.ComponentModel;

namespace Sample.Common.DataManager
{
    /// <summary>Defines a <see cref="Employee"/></summary>
    public sealed class Employee : INotifyPropertyChanged
    {
        /// <summary>
        /// EmployeeID is a non-nullable int, so a new Employee reports 0 until it is assigned;
        /// EmployeeDataAccess fills it with a hard cast that throws when the value is not an int.
        /// </summary>
        private int _EmployeeID;
        /// <summary>EmployeeID</summary>
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EmployeeID"));
            }
        }

        /// <summary>
        /// LastName is the key that Employee_SortByLastName_ASC sorts on; editing it on an item in
        /// an already sorted list leaves that list out of order until GetAll sorts again.
        /// </summary>
        private string _LastName;
        /// <summary>LastName</summary>
        public string LastName
        {
            get { return _LastName; }
            set
            {
                _LastName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LastName"));
            }
        }

        private string _FirstName;
        /// <summary>FirstName</summary>
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                _FirstName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("FirstName"));
            }
        }

        private string _Title;
        /// <summary>Title</summary>
        public string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Title"));
            }
        }

        private string _TitleOfCourtesy;
        /// <summary>TitleOfCourtesy</summary>
        public string TitleOfCourtesy
        {
            get { return _TitleOfCourtesy; }
            set
            {
                _TitleOfCourtesy = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("TitleOfCourtesy"));
            }
        }

        /// <summary>
        /// BirthDate is DateTime?, so an absent date stays null instead of becoming
        /// DateTime.MinValue; read Value only after checking HasValue, or it throws.
        /// </summary>
        private System.DateTime? _BirthDate;
        /// <summary>BirthDate</summary>
        public System.DateTime? BirthDate
        {
            get { return _BirthDate; }
            set
            {
                _BirthDate = value;
                // Every setter follows this order, field first and event second, so a handler that
                // reads BirthDate during the event gets the value just set.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BirthDate"));
            }
        }

        private System.DateTime? _HireDate;
        /// <summary>HireDate</summary>
        public System.DateTime? HireDate
        {
            get { return _HireDate; }
            set
            {
                _HireDate = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HireDate"));
            }
        }

        private string _Address;
        /// <summary>Address</summary>
        public string Address
        {
            get { return _Address; }
            set
            {
                _Address = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Address"));
            }
        }

        private string _City;
        /// <summary>City</summary>
        public string City
        {
            get { return _City; }
            set
            {
                _City = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("City"));
            }
        }

        /// <summary>
        /// EmployeeRegion is raised under its own name; the literal must be renamed along with the
        /// property, since nothing ties the two together at compile time.
        /// </summary>
        private string _EmployeeRegion;
        /// <summary>EmployeeRegion</summary>
        public string EmployeeRegion
        {
            get { return _EmployeeRegion; }
            set
            {
                _EmployeeRegion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EmployeeRegion"));
            }
        }

        private string _PostalCode;
        /// <summary>PostalCode</summary>
        public string PostalCode
        {
            get { return _PostalCode; }
            set
            {
                _PostalCode = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("PostalCode"));
            }
        }

        private string _Country;
        /// <summary>Country</summary>
        public string Country
        {
            get { return _Country; }
            set
            {
                _Country = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Country"));
            }
        }

        private string _HomePhone;
        /// <summary>HomePhone</summary>
        public string HomePhone
        {
            get { return _HomePhone; }
            set
            {
                _HomePhone = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HomePhone"));
            }
        }

        private string _Extension;
        /// <summary>Extension</summary>
        public string Extension
        {
            get { return _Extension; }
            set
            {
                _Extension = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Extension"));
            }
        }

        private string _Notes;
        /// <summary>Notes</summary>
        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Notes"));
            }
        }

        /// <summary>
        /// ReportsTo is an int? where null means no value; nothing here checks the number against
        /// any EmployeeID.
        /// </summary>
        private int? _ReportsTo;
        /// <summary>ReportsTo</summary>
        public int? ReportsTo
        {
            get { return _ReportsTo; }
            set
            {
                _ReportsTo = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ReportsTo"));
            }
        }

        /// <summary>
        /// PhotoPath is kept as text only; setting it neither loads nor checks any file.
        /// </summary>
        private string _PhotoPath;
        /// <summary>PhotoPath</summary>
        public string PhotoPath
        {
            get { return _PhotoPath; }
            set
            {
                _PhotoPath = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("PhotoPath"));
            }
        }

        /// <summary>
        /// Salary uses decimal?, so amounts keep exact decimal digits (for example, 1234.56 stays
        /// 1234.56 with no binary rounding), and null marks an absent amount.
        /// </summary>
        private decimal? _Salary;
        /// <summary>Salary</summary>
        public decimal? Salary
        {
            get { return _Salary; }
            set
            {
                _Salary = value;
                // A handler runs synchronously inside this setter, so an exception thrown by it
                // propagates to the caller after _Salary has already changed.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Salary"));
            }
        }

        /// <summary><see cref="Employee"/></summary> 
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
