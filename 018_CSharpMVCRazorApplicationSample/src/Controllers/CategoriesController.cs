/*
 * CRUD actions for categories over a CategoryDataAccess repository. Every lookup, edit and delete
 * selects the record by matching CategoryID.
 */
using System.Web.Mvc;
using Sample.Common.DataManager;
using CSharpMVCRazorApplicationSample.Helpers;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class CategoriesController : BaseController<Category>
    {
        public CategoriesController() : base(new CategoryDataAccess())
        {
        }

        //
        // GET: /Categories/
        public ViewResult Index()
        {
            var result = _repository.GetAll();
            return View(result);
        }

        //
        // GET: /Categories/Details/5
        public ViewResult Details(int id)
        {
            var result = _repository.Get(tmp => tmp.CategoryID == id);
            // A missing category renders the Index view without a model, while Edit and Delete
            // redirect to Index instead.
            return result != null ? View(result) : View("Index");
        }

        //
        // GET: /Categories/Edit/5
        public ActionResult Edit(int id)
        {
            var result = _repository.Get(tmp => tmp.CategoryID == id);
            return result != null ? View(result) : RedirectToAction("Index");
        }

        //
        // POST: /Categories/Edit/5
        [HttpPost]
        public ActionResult Edit(Category category)
        {
            // Invalid input redisplays the form with the posted category so the entered values and
            // errors are shown.
            if (ModelState.IsValid)
            {
                // The record matching the posted CategoryID is replaced by the posted values.
                _repository.Edit(tmp => tmp.CategoryID == category.CategoryID, category);
                return RedirectToAction("Index");
            }
            return View(category);
        }

        //
        // GET: /Categories/Delete/5
        public ActionResult Delete(int id)
        {
            var result = _repository.Get(tmp => tmp.CategoryID == id);
            return result != null ? View(result) : RedirectToAction("Index");
        }

        //
        // POST: /Categories/Delete/5
        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(int id)
        {
            _repository.Delete(tmp => tmp.CategoryID == id);
            return RedirectToAction("Index");
        }
    }
}
