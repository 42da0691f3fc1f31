using System.Collections.Generic;

namespace Sample.Common.DataManager
{
    /// <summary>
    /// Compares EmployeeID ascending; equal IDs return 0, and null elements throw when their ID is
    /// read.
    /// </summary>
    internal class Employee_SortByLastName_ASC : IComparer<Employee>
    {
        public int Compare(Employee x, Employee y)
        {
            if (x.EmployeeID < y.EmployeeID)
                return -1;

            if (x.EmployeeID > y.EmployeeID)
                return 1;

            return 0;
        }
    }
}
