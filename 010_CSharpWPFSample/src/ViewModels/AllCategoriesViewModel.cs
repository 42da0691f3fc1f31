/*
 * Backs a category editing window. It loads the categories into a bindable list and snapshots them
 * through Caretaker objects. It then either saves the list or rolls the snapshots back, and in
 * both cases closes the categories window held by MainWindowViewModel. The constructor must fill
 * both lstCategories and BeforeUpdateCategories before SaveCommand or CancelCommand is used. A
 * load error is shown in a message box instead of being thrown, which can leave the list null.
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
    public class AllCategoriesViewModel : ViewModelBase
    {
        private List<Category> lstCategories;

        /// <summary>
        /// One caretaker per loaded category, each put into edit mode with BeginEdit so that
        /// CancelChanges can later call CancelEdit on it to get the earlier values back.
        /// </summary>
        private List<Caretaker<Category>> BeforeUpdateCategories = new List<Caretaker<Category>>();

        private bool canupdatecategories;

        /// <summary>
        /// Visibility counterpart of CanUpdateCategories; the constructor sets it to Hidden and
        /// nothing else in this class changes it.
        /// </summary>
        private Visibility canupdatecategories1;

        public AllCategoriesViewModel()
        {
            try
            {
                this.CanUpdateCategories1 = Visibility.Hidden;
                using (new WaitCursor())
                {
                    lstCategories = new List<Category>(CategoryManagement.LoadCategories());
                    // The caretakers wrap the objects returned by a second LoadCategories call,
                    // not the items copied into lstCategories by the line above.
                    foreach (Category cat in CategoryManagement.LoadCategories())
                    {
                        Caretaker<Category> CatCareTaker = new Caretaker<Category>(cat);

                        CatCareTaker.BeginEdit();

                        BeforeUpdateCategories.Add(CatCareTaker);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public List<Category> CategoriesList
        {
            get { return lstCategories; }
            set
            {
                lstCategories = value;
                this.OnPropertyChanged("CategoriesList");
            }
        }

        public bool CanUpdateCategories
        {
            get { return canupdatecategories; }
            set
            {
                canupdatecategories = value;
                this.OnPropertyChanged("CanUpdateCategories");
            }
        }

        public Visibility CanUpdateCategories1
        {
            get { return canupdatecategories1; }
            set
            {
                canupdatecategories1 = value;
                this.OnPropertyChanged("CanUpdateCategories1");
            }
        }

        #region Command Attributes and Properties

        private ICommand saveCommand = null;
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    // Save is enabled only while CanUpdateCategories is true; nothing in this
                    // class sets it, so it stays disabled at the default false until outside code
                    // changes it.
                    saveCommand = new RelayCommand(p => SaveCategories(), p => CanUpdateCategories);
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

        #endregion

        #region Commands

        /// <summary>
        /// Empties the current list in place and rolls every caretaker back. It then replaces
        /// CategoriesList with the restored targets, skipping any whose Target is null, and the
        /// setter raises the change notification. Finally it closes the categories window and sets
        /// IsClosing.
        /// </summary>
        private void CancelChanges()
        {
            using (new WaitCursor())
            {
                this.CategoriesList.Clear();

                List<Category> cat = new List<Category>();
                foreach (Caretaker<Category> CategoryCaretaker in BeforeUpdateCategories)
                {
                    CategoryCaretaker.CancelEdit();
                    if (CategoryCaretaker.Target != null)
                    cat.Add(CategoryCaretaker.Target);
                }

                this.CategoriesList = cat;


                MainWindowViewModel.Instance.FrmCategoriesList.Close();
                this.IsClosing = true;
            }
        }

        /// <summary>
        /// Hands a copy of the current list (ToList) to CategoryManagement.SaveCategories, then
        /// closes the window the same way CancelChanges does; if saving throws, Close is never
        /// reached.
        /// </summary>
        private void SaveCategories()
        {
            using (new WaitCursor())
            {
                CategoryManagement.SaveCategories(CategoriesList.ToList());

                MainWindowViewModel.Instance.FrmCategoriesList.Close();
                this.IsClosing = true;
            }
        }

        #endregion
    }
}
