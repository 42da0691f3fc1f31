/*
 * Holds one customer's identifying, contact and address fields as a bindable object. Every
 * property has a private backing field and a setter that first stores the value and then raises
 * PropertyChanged with that property's name, so a handler reading the property inside the event
 * sees the new value. Setters do no validation and no equality check, so assigning the same value
 * still notifies, and null strings are accepted as they come.
 */
using System.ComponentModel;

namespace Sample.Common.DataManager
{
    /// <summary>Defines a <see cref="Customer"/></summary>
    public sealed class Customer : INotifyPropertyChanged
    {
        /// <summary>
        /// CustomerID is the sort key used by Customer_SortById_Asc; changing it on an item already
        /// in a sorted list does not reorder that list until it is sorted again.
        /// </summary>
        private string _CustomerID;
        /// <summary>CustomerID</summary>
        public string CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                // The name passed here is a literal, so renaming the property requires renaming
                // this string too, or bound listeners will watch a name that no longer fires.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CustomerID"));
            }
        }

        private string _CompanyName;
        /// <summary>CompanyName</summary>
        public string CompanyName
        {
            get { return _CompanyName; }
            set
            {
                _CompanyName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CompanyName"));
            }
        }

        private string _ContactName;
        /// <summary>ContactName</summary>
        public string ContactName
        {
            get { return _ContactName; }
            set
            {
                _ContactName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ContactName"));
            }
        }

        private string _ContactTitle;
        /// <summary>ContactTitle</summary>
        public string ContactTitle
        {
            get { return _ContactTitle; }
            set
            {
                _ContactTitle = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ContactTitle"));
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
        /// Like the other string fields, CustomerRegion stays null until a caller assigns it;
        /// nothing here gives it a default.
        /// </summary>
        private string _CustomerRegion;
        /// <summary>CustomerRegion</summary>
        public string CustomerRegion
        {
            get { return _CustomerRegion; }
            set
            {
                _CustomerRegion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CustomerRegion"));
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

        /// <summary>
        /// Phone and Fax are kept as plain strings with no format check; any text, including an
        /// empty string, is stored as given.
        /// </summary>
        private string _Phone;
        /// <summary>Phone</summary>
        public string Phone
        {
            get { return _Phone; }
            set
            {
                _Phone = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Phone"));
            }
        }

        private string _Fax;
        /// <summary>Fax</summary>
        public string Fax
        {
            get { return _Fax; }
            set
            {
                _Fax = value;
                // Handlers run synchronously on the thread that calls the setter, after the field
                // already holds the new value.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Fax"));
            }
        }

        /// <summary><see cref="Customer"/></summary> 
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
