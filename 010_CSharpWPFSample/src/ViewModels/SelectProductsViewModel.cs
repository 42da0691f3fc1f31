/*
 * Backs the product picker dialog opened from OrderViewModel. The constructor wraps every product
 * from ProductManagement's cached list in a VGProductExtended. OK raises ItemsSelected with the
 * wrapped products whose IsSelected is true and then closes the dialog; Cancel closes it without
 * raising anything. Both reach the dialog through the parent's FrmSelectProduct, which the parent
 * sets after it constructs this view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using CSharpWPFSample.RepositoryManagement.CustomEntities;
using Sample.Common.DataManager;

namespace CSharpWPFSample.ViewModels
{
    public class SelectProductsViewModel : ViewModelBase
    {
        private ICommand okcommand;
        private ICommand cancelcommand;

        public event EventHandler<EntityEventArgs<VGProductExtended>> ItemsSelected;

        public OrderViewModel Container { get; private set; }

        public SelectProductsViewModel(OrderViewModel parent)
        {
            try
            {
                // Stored first because Select and Canel close the dialog through the parent.
                Container = parent;

				var lstproductextended = new List<VGProductExtended>();
                foreach (Product product in ProductManagement.LoadProducts())
                    lstproductextended.Add(new VGProductExtended(false, product));


                this.ProductsList = lstproductextended;
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private List<VGProductExtended> productlist;
        public List<VGProductExtended> ProductsList
        {
            get { return productlist; }
            set
            {
                productlist = value;
                this.OnPropertyChanged("ProductsList");
            }
        }

        /// <summary>
        /// Re-queried on every read, so it reflects the IsSelected flags as they are when OK is
        /// pressed.
        /// </summary>
        public List<VGProductExtended> SelectedProducts
        {
            get
            {
                IEnumerable<VGProductExtended> products = from p in this.ProductsList where p.IsSelected == true select p;
                return products.ToList();
            }
        }

        public ICommand OKCommand
        {
            get
            {
                if (okcommand == null)
                {
                    okcommand = new RelayCommand(p => this.Select());
                }
                return okcommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                if (cancelcommand == null)
                {
                    cancelcommand = new RelayCommand(p => this.Canel());
                }
                return cancelcommand;
            }
        }

        private void Canel()
        {
            using (new WaitCursor())
            {
                Container.FrmSelectProduct.Close();
            }
        }

        private void Select()
        {
            using (new WaitCursor())
            {
                //Selecting the Products
                if (this.ItemsSelected != null)
                {
                    // Raised before the dialog closes, so the subscriber adds its lines while the
                    // dialog is still open; with no subscriber, only the close happens.
                    this.ItemsSelected(this, new EntityEventArgs<VGProductExtended>(this.SelectedProducts));
                }

                Container.FrmSelectProduct.Close();
            }
        }
    }
}
