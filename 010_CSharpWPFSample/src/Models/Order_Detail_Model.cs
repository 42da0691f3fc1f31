/*
 * Holds one order line whose total follows its inputs. Setting Discount, Quantity or UnitPrice
 * recomputes ItemTotal from the current three values, and that raises ItemTotal's change
 * notification before the input's own. ItemTotal also has a public setter, so a direct assignment
 * stands until one of the three inputs changes again.
 */
using System;
using System.ComponentModel;
using Sample.Common.DataManager;

namespace CSharpWPFSample.Models
{
    public class Order_Detail_Model : INotifyPropertyChanged
    {
        private float? discount;
        private decimal? itemTotal;
        private int orderid;
        private int productid;
        private String productname;
        private short? quantity;
        private decimal? unitPrice;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order_Detail_Model() 
        {
        }

        /// <summary>
        /// Discount is used as a fraction, so 0.25 means a quarter off; nothing here limits it to
        /// the range 0 to 1.
        /// </summary>
        public float? Discount
        {
            get { return discount; }
            set
            {
                discount = value;
                // ItemTotal is assigned through its property, so bound views are told about the
                // new total as well as the new discount.
                this.ItemTotal = calculateItemTotal();
                OnPropertyChanged("Discount");
            }
        }

        /// <summary>
        /// Lifted decimal arithmetic gives null whenever Quantity or UnitPrice is null. A null
        /// Discount fails the zero test and converts to 0, so it also gives the plain product.
        /// Example: Quantity 4, UnitPrice 12.50 and Discount 0.25 give 50 * 0.75 = 37.5.
        /// </summary>
        private decimal? calculateItemTotal()
        {
            if (this.Discount == 0)
                return this.Quantity * this.UnitPrice;
            else
            {
                decimal? per = Quantity * UnitPrice;
                decimal Discount_decimal = Convert.ToDecimal(this.Discount);
                return per * (1 - Discount_decimal);                    
            }
        }

        public decimal? ItemTotal
        {
            get { return itemTotal; }
            set
            {
                itemTotal = value;
                OnPropertyChanged("ItemTotal");
            }
        }
        public int OrderID
        {
            get { return orderid; }
            set
            {
                orderid = value;
                OnPropertyChanged("OrderID");
            }
        }
        public int ProductID
        {
            get { return productid; }
            set
            {
                productid = value;
                OnPropertyChanged("ProductID");
            }
        }
        public String ProductName
        {
            get { return productname; }
            set
            {
                productname = value;
                OnPropertyChanged("ProductName");
            }
        }
        public short? Quantity
        {
            get { return quantity; }
            set
            {
                quantity = value;
                this.ItemTotal = calculateItemTotal(); 
                OnPropertyChanged("Quantity");
            }
        }
        public decimal? UnitPrice
        {
            get { return unitPrice; }
            set
            {
                unitPrice = value;
                this.ItemTotal = calculateItemTotal();
                OnPropertyChanged("UnitPrice"); 
            }
        }
        
        public void OnPropertyChanged(String propertyname)
        {            
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
    }
}
