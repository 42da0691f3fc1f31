/*
 * Carries one NorthwindDataset EmployeesRow as event data. The constructor fixes the row, and the
 * read-only Employee property exposes it with no setter to replace it.
 */
namespace Talmerex.VisualGuard.NorthwindSample
{
    public class EmployeeChangedEventArg : global::System.EventArgs
    {
        private global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset.EmployeesRow mEmployee;

        public EmployeeChangedEventArg(global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset.EmployeesRow employee)
        {
            mEmployee = employee;
        }

        public global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset.EmployeesRow Employee
        {
            get { return mEmployee; }
        }
    }
}
