/*
 * Serves the employee list, detail, edit and delete pages, keyed by the integer EmployeeID and
 * read and written through _repository. Index fetches every employee and, when the principal's
 * display-only permission carries a non-empty country, keeps only employees of that country. It
 * does no sorting or paging.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.ComponentModel;
using Sample.Common.DataManager;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class EmployeeController : BaseController<Employee>
    {
        public EmployeeController()
            : base(new EmployeeDataAccess())
        {
            // The flags are copied once, after the base constructor, so later property changes do
            // not reach ViewBag.
            ViewBag.CanShowSalary = this.CanShowSalary;
            ViewBag.CanAddEmployee = this.CanAddEmployee;
        }

        [DefaultValue(false)]
        public bool CanShowSalary { get; set; }

        [DefaultValue(false)]
        public bool CanAddEmployee { get; set; }

        //
        // GET: /Employee/
        public ViewResult Index()
        {
            List<Employee> employeeList = _repository.GetAll();

            var displayOnly = Talmerex.VisualGuard.Security.VGSecurityManager.Principal.GetPermission("/Common/Display only information on a country");
            if (null != displayOnly)
            {
                object country = displayOnly["Country"];
                string countryFilter = Convert.ToString(country);
                if(!string.IsNullOrEmpty(countryFilter))
                {
                    // FindAll returns a new list holding only the matches, so an unknown country
                    // yields an empty list rather than the full one.
                    employeeList = employeeList.FindAll(emp => emp.Country == countryFilter);
                }
            }
            
            return View( employeeList);
        }

        ////
        //// GET: /Employee/Details/5

        public ViewResult Details(int id)
        {
            var employee = _repository.Get(tmp => tmp.EmployeeID == id);
            if (employee != null)
                return View(employee);
            // An employee that is not found renders the Index view without a model; it does not
            // redirect.
            return View("Index");
        }

        //
        // GET: /Employee/Edit/5

        public ActionResult Edit(int id)
        {
            var employee = _repository.Get(tmp => tmp.EmployeeID == id);
            if (employee != null)
                return View(employee);
            return RedirectToAction("Index");
        }

        //
        // POST: /Employee/Edit/5

        [HttpPost]
        public ActionResult Edit(Employee employee)
        {
            if (ModelState.IsValid)
            {
                // An id of zero or below is treated as no record, so the form is shown again
                // instead of being saved.
                if (employee.EmployeeID > 0)
                {
                    _repository.Edit(tmp => tmp.EmployeeID == employee.EmployeeID, employee);
                    return RedirectToAction("Index");
                }
            }
            return View(employee);
        }


        //
        // GET: /Employee/Delete/5

        public ActionResult Delete(int id)
        {
            var employee = _repository.Get(tmp => tmp.EmployeeID == id);
            if (employee != null)
                return View(employee);
            else
                return RedirectToAction("Index");
        }

        //
        // POST: /Employee/Delete/5

        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(int id)
        {
            // This is bound to POST Delete through ActionName, because a second Delete(int) would
            // clash with the GET signature.
            _repository.Delete(tmp => tmp.EmployeeID == id);
            return RedirectToAction("Index");
        }
    }
}
