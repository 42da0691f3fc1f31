/*
 * Backs a product editing window. The constructor loads the products and wraps each in a Caretaker
 * put into edit mode. Save hands the current list to ProductManagement and closes the window,
 * while Cancel rolls every caretaker back before closing. The caretakers wrap the same Product
 * objects held in lstProducts, so the snapshots and the bound list start from one set of
 * references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using Sample.Common.DataManager;

namespace CSharpWPFSample.ViewModels
{
    public class AllProductsViewModel : ViewModelBase
    {
        private List<Product> lstProducts;

        private List<Caretaker<Product>> BeforeUpdateProducts = new List<Caretaker<Product>>();

        private bool canUpdateProducts;

        public AllProductsViewModel()
        {
            try
            {
                using (new WaitCursor())
                {
                    lstProducts = new List<Product>();
                    lstProducts = new List<Product>(ProductManagement.LoadProducts());
                    foreach (Product pr in lstProducts)
                    {
                        Caretaker<Product> prCareTaker = new Caretaker<Product>(pr);

                        // Each caretaker enters edit mode here so that CancelChanges can call
                        // CancelEdit on it.
                        prCareTaker.BeginEdit();

                        BeforeUpdateProducts.Add(prCareTaker);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public List<Product> ProductsList
        {
            get { return lstProducts; }
            set
            {
                lstProducts = value;
                this.OnPropertyChanged("ProductsList");
            }
        }

        public bool CanUpdateProducts
        {
            get { return canUpdateProducts; }
            set
            {
                canUpdateProducts = value;
                this.OnPropertyChanged("CanUpdateProducts");
            }
        }

        private ICommand saveCommand = null;
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    // Enabled only while CanUpdateProducts is true, which nothing in this class
                    // sets.
                    saveCommand = new RelayCommand(p => SaveProducts(), p => CanUpdateProducts);
                }
                return saveCommand;
            }
        }

        private ICommand cancelCommand = null;
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(p => CancelChanges(), null);
                }
                return cancelCommand;
            }
        }

        /// <summary>
        /// Empties the bound list, calls CancelEdit on each caretaker and collects its Target into
        /// a new list. That list is assigned through the setter so the change notification is
        /// raised. It then closes the products window and sets IsClosing.
        /// </summary>
        private void CancelChanges()
        {
            using (new WaitCursor())
            {
                this.ProductsList.Clear();

                List<Product> prTempList = new List<Product>();

                foreach (Caretaker<Product> prCaretaker in BeforeUpdateProducts)
                {
                    prCaretaker.CancelEdit();

                    prTempList.Add(prCaretaker.Target);
                }

                this.ProductsList = prTempList;

                MainWindowViewModel.Instance.FrmProductsList.Close();
                this.IsClosing = true;
            }
        }

        /// <summary>
        /// Passes a copy of the list to SaveProducts; if saving throws, the window stays open
        /// because Close runs afterwards.
        /// </summary>
        private void SaveProducts()
        {
            using (new WaitCursor())
            {
                ProductManagement.SaveProducts(ProductsList.ToList());

                MainWindowViewModel.Instance.FrmProductsList.Close();
                this.IsClosing = true;
            }
        }
    }
}
