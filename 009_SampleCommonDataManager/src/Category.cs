/*
 * Holds one category's ID, name and description as a bindable object. Each property setter stores
 * the value and then raises PropertyChanged with the property's name, even when the new value
 * equals the old one.
 */
using System.ComponentModel;

namespace Sample.Common.DataManager
{
    /// <summary>Defines a <see cref="Category"/></summary>
    public sealed class Category : INotifyPropertyChanged
    {
        private int _CategoryID;
        /// <summary>CategoryID</summary>
        public int CategoryID
        {
            get { return _CategoryID; }
            set
            {
                _CategoryID = value;
                // The event name must match the property name exactly, or listeners bound to
                // CategoryID will not refresh; the ?. call skips raising when no handler is
                // attached.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CategoryID"));
            }
        }

        private string _CategoryName;
        /// <summary>CategoryName</summary>
        public string CategoryName
        {
            get { return _CategoryName; }
            set
            {
                _CategoryName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CategoryName"));
            }
        }

        private string _Description;
        /// <summary>Description</summary>
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Description"));
            }
        }

        /// <summary><see cref="Category"/></summary> 
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
