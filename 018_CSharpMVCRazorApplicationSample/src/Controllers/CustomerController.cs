/*
 * Serves the customer list, detail, edit and delete pages through _repository. Index works in a
 * fixed order: it fetches every customer, keeps one country when the principal's display-only
 * permission names one, sorts by the requested key, then cuts a ten-row page. The other actions
 * look up a single customer by CustomerID. GET actions render that record or fall back, and POST
 * actions write through the repository and redirect to Index.
 */
using System;
using System.Web.Mvc;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Linq;
using System.Linq.Expressions;
using System.Web.UI;

using Talmerex.VisualGuard.Security.WebForm;
using Talmerex.VisualGuard.Security.Membership;
using PagedList;
using CSharpMVCRazorApplicationSample.Models;
using Sample.Common.DataManager;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class CustomerController : BaseController<Customer>
    {
        public CustomerController()
            : base(new CustomerDataAccess())
        {
            //apply security properties
            ViewBag.CanEditDeleteCustomer = this.CanEditDeleteCustomer;
            // This runs after the base constructor and copies the flag values as they are now.
            // ViewBag gets bool copies, so setting these properties later does not change what
            // views see.
            ViewBag.CanAddCustomer = this.CanAddCustomer;
            ViewBag.IsColumnPhone_Visible = this.IsColumnPhone_Visible;
            ViewBag.IsColumnFax_Visible = this.IsColumnFax_Visible;
        }

        /// <summary>
        /// DefaultValue is only metadata: each flag starts at false unless something assigns it.
        /// </summary>
        [DefaultValue(false)]
        public bool IsColumnPhone_Visible { get; set; }
        [DefaultValue(false)]
        public bool IsColumnFax_Visible { get; set; }

        [DefaultValue(false)]
        public bool CanEditDeleteCustomer { get; set; }

        [DefaultValue(false)]
        public bool CanAddCustomer { get; set; }

        //
        // GET: /Customer/

        public ViewResult Index(string sortOrder, int? page)
        {
            ViewBag.CurrentSort = sortOrder;
            // This is the sort toggle for the ID column link. With no sort, the next sort is "Id
            // desc". With any sort value it is empty, which falls through to the ascending default
            // below.
            ViewBag.CustomerIDParam = string.IsNullOrEmpty(sortOrder) ? "Id desc" : "";

            if (!page.HasValue) page = 1;

            IEnumerable<Customer> customerList = _repository.GetAll().Select(cust => cust);

            VGIPermission displayOnly = VGSecurityManager.Principal.GetPermission("/Common/Display only information on a country");
            if (displayOnly != null)
            {
                // Convert.ToString turns a null attribute value into an empty string, so the
                // filter is skipped instead of matching null countries.
                string countryFilter = Convert.ToString(displayOnly["Country"]);
                if (!string.IsNullOrEmpty(countryFilter))
                {
                    customerList = customerList.Where(cust => cust.Country == countryFilter);
                }
            }
            // Filtering runs before sorting, so paging counts only the kept country. "Country"
            // sorts descending by country, and anything else, including null, sorts ascending by
            // CustomerID.
            switch (sortOrder)
            {
                case "Id desc":
                    customerList = customerList.OrderByDescending(s => s.CustomerID);
                    break;
                case "Country":
                    customerList = customerList.OrderByDescending(s => s.Country);
                    break;
                default:
                    customerList = customerList.OrderBy(s => s.CustomerID);
                    break;
            }

            int pageSize = 10;
            int pageNumber = (page ?? 1);

            // Example: page 3 with a page size of 10 shows items 21 to 30 of the filtered, sorted
            // sequence.
            return View(customerList.ToPagedList(pageNumber, pageSize));
        }

        ////
        //// GET: /Customer/Details/5

        public ViewResult Details(string id)
        {
            var customer = _repository.Get(tmp => tmp.CustomerID == id);
            if (customer != null)
            {
                return View(customer);
            }
            // A missing customer renders the Index view with no model instead of redirecting, so
            // the URL stays on Details.
            return View("Index");
        }

        //
        // GET: /Customer/Edit/5

        public ActionResult Edit(string id)
        {
            var customer = _repository.Get(tmp => tmp.CustomerID == id);
            if (customer != null)
                return View(customer);
            return RedirectToAction("Index");
        }

        //
        // POST: /Customer/Edit/5

        [HttpPost]
        public ActionResult Edit(Customer customer)
        {
            if (ModelState.IsValid)
            {
                // An empty CustomerID cannot identify a row to update, so the form is shown again
                // with the posted values.
                if (!String.IsNullOrEmpty(customer.CustomerID))
                {
                    _repository.Edit(tmp => tmp.CustomerID == customer.CustomerID, customer);
                    return RedirectToAction("Index");
                }
            }
            return View(customer);
        }

        //
        // GET: /Customer/Delete/5

        public ActionResult Delete(string id)
        {
            var customer = _repository.Get(tmp => tmp.CustomerID == id);
            if (customer != null)
                return View(customer);
            else
                return RedirectToAction("Index");
        }

        //
        // POST: /Customer/Delete/5

        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(string id)
        {

            // ActionName maps this POST to the Delete URL. The different method name is needed
            // because GET Delete already takes the same string parameter.
            _repository.Delete(tmp => tmp.CustomerID == id);
            return RedirectToAction("Index");
        }
    }

}
