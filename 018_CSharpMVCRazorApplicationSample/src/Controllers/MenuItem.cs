/*
 * Enumerates seven menu entries, numbered from Home at 0 to Categories at 6.
 */
namespace CSharpMVCRazorApplicationSample.Controllers
{
    internal enum MenuItem
    {
        Home = 0,
        Customer = 1,
        Employee = 2,
        SalesOrderList = 3,
        Sample = 4,
        Users = 5,
        Categories = 6
    }
}
