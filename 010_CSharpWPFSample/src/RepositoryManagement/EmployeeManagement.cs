/*
 * Offers static employee operations over one shared EmployeeDataAccess created by the static
 * constructor. Loading returns either all employees or a country-filtered list built in memory
 * from all of them. Removal first checks by EmployeeID that the employee is stored.
 */
using System.Collections.Generic;
using System.Linq;
using Sample.Common.DataManager;


namespace CSharpWPFSample.RepositoryManagement
{
    public class EmployeeManagement
    {

        static EmployeeDataAccess repository;
        
        static EmployeeManagement()
        {
            repository = new EmployeeDataAccess();
        }

        #region CRUD OPERATIONS
        // Method to get all the Employees

        public static List<Employee> LoadAllEmployees()
        {
            return repository.GetAll();
        }

        // Method to get filtered Employees

        public static List<Employee> LoadFilteredEmployees(string[] CountryFilter)
        {
            
            // An empty country filter gives an empty list rather than every employee. Matching is
            // exact string equality on Country, and a null array throws on Length.
            if (CountryFilter.Length > 0)
            {
                var query = from emp in repository.GetAll()
                            where CountryFilter.Contains(emp.Country)
                            select emp;

                var EmployeesFilteredByCountry = query.ToList();
                return EmployeesFilteredByCountry;
            }
            else
                return new List<Employee>();
            
        }

        public static void UpdateEmployee(Employee employee)
        {
        }

        public static void AddEmployee(Employee employee)
        {
            repository.Create(employee);
        }

        public static void RemoveEmployee(Employee employee)
        {
            // Removing an employee that is not stored does nothing. A null employee throws from
            // ContainsEmployee.
            if (ContainsEmployee(employee))
            {
                repository.Delete(e => employee.EmployeeID == e.EmployeeID);
            }
        }

        private static bool ContainsEmployee(Employee employee)
        {

            if (employee == null)
            {
                throw new System.Exception("employee is null");
            }
            // Whether the employee exists is decided by EmployeeID alone.
            Employee employeeInDB = repository.Get(e => employee.EmployeeID == e.EmployeeID);
            if (employeeInDB == null)
                return false;
            return true;
        }

        #endregion
    }


}
