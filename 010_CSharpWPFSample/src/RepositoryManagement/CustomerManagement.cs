/*
 * Offers static customer operations over one shared CustomerDataAccess created by the static
 * constructor. Update and delete first check by ID, through ContainsCustomer, that the customer is
 * stored, and quietly do nothing when it is not. Add goes straight to the repository. Filtered
 * loading fetches all customers and filters them by country in memory.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Sample.Common.DataManager;

namespace CSharpWPFSample.RepositoryManagement
{    
    public class CustomerManagement
    {
        static CustomerDataAccess repository;
        public List<string> CustomerFilterCountry {get;set;}
        
        static CustomerManagement()
        {
            repository = new CustomerDataAccess();
        }
        #region Method  -  CRUD OPERATIONS

            # region Create
        public static void AddCustomer(Customer customer)
        {
            repository.Create(customer);
        }
        # endregion

            # region Update
        public static void UpdateCustomer(Customer customer)
        {
            // A null customer throws from ContainsCustomer. A customer whose ID is not stored is
            // skipped without error.
            if (ContainsCustomer(customer))
            {
                repository.Edit(c => customer.CustomerID == c.CustomerID, customer);
            }
        }
        # endregion

            # region Delete
        public static void RemoveCustomer(Customer customer)
        {
            if (ContainsCustomer(customer))
                repository.Delete(tmp => tmp.CustomerID == customer.CustomerID);
        }
        # endregion

        # region Get

        //Method to get all the customers
        public static List<Customer> LoadAllCustomers()
        {
            return repository.GetAll();
        }

        // Method to get filtered customers based on applied filters

        public static List<Customer> LoadFilteredCustomers(string[] CountryFilter)
        {
                        
            // An empty filter returns an empty list, not every customer, and a null array throws
            // on Length. Example: a filter of {"Germany"} keeps only customers whose Country
            // equals that exact string.
            if (CountryFilter.Length > 0)
            {
                var CustomerFilteredByCountry = (from customer in repository.GetAll()
                                         where CountryFilter.Contains(customer.Country)
                                         select customer).ToList();
                return CustomerFilteredByCountry;
            }
            else
                return new List<Customer>();
        }

        private static bool ContainsCustomer(Customer customer)
        {
            if (customer == null)
            {
                throw new Exception("Customer is null");
            }
            // The match uses CustomerID only; other fields may differ from the stored record.
            Customer customerInDB = repository.Get(tmp => tmp.CustomerID == customer.CustomerID);
            if (customerInDB == null)
                return false;            

            return true;
        }
        # endregion
        #endregion
    }

}
