using System.Collections.Generic;

namespace Sample.Common.DataManager
{
    /// <summary>
    /// Compares LastName ascending with string.Compare; a null name sorts first, and null elements
    /// throw when their name is read.
    /// </summary>
    internal class Employee_SortByLastName_ASC : IComparer<Employee>
    {
        public int Compare(Employee x, Employee y)
        {
            return string.Compare(x.LastName, y.LastName);
        }
    }
}
