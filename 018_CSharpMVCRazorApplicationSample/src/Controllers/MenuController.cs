/*
 * Builds the left navigation tree as a partial view, showing entries according to the permission
 * flags on the controller. The constructor hands the instance to VGSecurityManager.SetSecurity.
 * LeftMenu records in a static field whether a principal is signed in. GetLocations reads that
 * field, adds one child per granted area under a single Home root, then reuses the field for the
 * administration check. GetMenuItemUrl turns each menu entry into an application-relative link.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Compilation;
using System.Web.Mvc;
using System.Web.Security;
using Talmerex.VisualGuard.Security;
using System.ComponentModel;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class MenuController : Controller, VGISecurable
    {
        #region Security permissions
        
        [DefaultValue(false)]
        public bool CanAdministrateCustomer { get; set; }
        
        [DefaultValue(false)]
        public bool CanAdministrateEmployee { get; set; }
        
        [DefaultValue(false)]
        public bool CanAdministrateCategories { get; set; }
        
        [DefaultValue(false)]
        public bool CanAdministrateSalesOrders { get; set; }
        
        [DefaultValue(false)]
        public bool CanAdministrateUsers { get; set; }

        #endregion // Security permissions

        public MenuController()
        {
            // This runs once per controller instance, before LeftMenu reaches the flag checks in
            // GetLocations.
            VGSecurityManager.SetSecurity(this);
        }

        /// <summary>
        /// The field is static, so one value is shared by every controller instance and request.
        /// GetLocations relies on LeftMenu having set it just before, and overwrites it partway
        /// through.
        /// </summary>
        static bool hasPermission;

        public ActionResult LeftMenu()
        {
            hasPermission = VGSecurityManager.Principal != null;
            List<SampleMenuItems> menuLocations = GetLocations();
            return PartialView("~/Views/Shared/_sampleMenuPartial.cshtml", menuLocations);
        }

        private string GetMenuItemUrl(MenuItem item)
        {

            string applicationPath = string.Empty;
            string menuItemConcatenateUrl = string.Empty;

            string[] segments;
            // segments is assigned only when Request.Url exists. Example:
            // "/CSharpMVCRazorApplicationSample/Customer/Index" splits into "/",
            // "CSharpMVCRazorApplicationSample/", "Customer/" and "Index", and the first two give
            // "/CSharpMVCRazorApplicationSample/". The first two segments are taken wherever the
            // match is found.
            if (null != Request.Url && Array.IndexOf(segments = Request.Url.Segments, "CSharpMVCRazorApplicationSample/") > -1)
                applicationPath = segments[0] + segments[1];

            // A MenuItem value with no case leaves the suffix empty, which yields just the prefix
            // or "/".
            switch (item)
            {
                case MenuItem.Home:
                    menuItemConcatenateUrl = @"Home/Index";
                    break;
                case MenuItem.Customer:
                    menuItemConcatenateUrl = @"Customer/Index";
                    break;
                case MenuItem.Employee:
                    menuItemConcatenateUrl = @"Employee/Index";
                    break;
                case MenuItem.Sample:
                    menuItemConcatenateUrl = @"Sample/Index";
                    break;
                case MenuItem.SalesOrderList:
                    menuItemConcatenateUrl = @"SalesOrder/Index";
                    break;
                case MenuItem.Users:
                    menuItemConcatenateUrl = @"User/Index";
                    break;
                case MenuItem.Categories:
                    menuItemConcatenateUrl = @"Categories/Index";
                    break;
            }
            
            // With a prefix the result is, for example,
            // "/CSharpMVCRazorApplicationSample/Home/Index"; without one it is "/Home/Index".
            if(!string.IsNullOrEmpty(applicationPath))
                return string.Format(@"{0}{1}", applicationPath, menuItemConcatenateUrl);
            return string.Format(@"/{0}", menuItemConcatenateUrl);
        }

        public List<SampleMenuItems> GetLocations()
        {
            List<SampleMenuItems> menuItems = new List<SampleMenuItems>();

            SampleMenuItems currentMenuItem = null;
            SampleMenuItems rootMenuItem = new SampleMenuItems();
            rootMenuItem.Name = "Home";
            rootMenuItem.Url = GetMenuItemUrl(MenuItem.Home);

            // The customer, employee and sales order links appear only when LeftMenu found a
            // principal, and then each needs its own flag.
            if (hasPermission)
            {
                if (CanAdministrateCustomer)
                {
                    currentMenuItem = new SampleMenuItems();
                    currentMenuItem.Name = "Customers List";
                    currentMenuItem.Url = GetMenuItemUrl(MenuItem.Customer);
                    rootMenuItem.ChildLocations.Add(currentMenuItem);
                }
                if (CanAdministrateEmployee)
                {
                    currentMenuItem = new SampleMenuItems();
                    currentMenuItem.Name = "Employees List";
                    currentMenuItem.Url = GetMenuItemUrl(MenuItem.Employee);
                    rootMenuItem.ChildLocations.Add(currentMenuItem);
                }
                if (CanAdministrateSalesOrders)
                {
                    currentMenuItem = new SampleMenuItems();
                    currentMenuItem.Name = "Sales Order List";
                    currentMenuItem.Url = GetMenuItemUrl(MenuItem.SalesOrderList);
                    rootMenuItem.ChildLocations.Add(currentMenuItem);
                }
            }

            // The Sample link is added for every visitor, whether signed in or not.
            currentMenuItem = new SampleMenuItems();
            currentMenuItem.Name = "Sample";
            currentMenuItem.Url = GetMenuItemUrl(MenuItem.Sample);
            rootMenuItem.ChildLocations.Add(currentMenuItem); 

            // The static field is reused here, so after this call it holds the administration
            // result, not the principal check.
            hasPermission = (CanAdministrateUsers || CanAdministrateCategories);
            if (hasPermission)
            {
                currentMenuItem = new SampleMenuItems();
                // The Administration node gets no Url: it only groups Users and Categories, and it
                // is added only when at least one of them is.
                currentMenuItem.Name = "Administration";

                SampleMenuItems adminMenuItem = null;
                if (CanAdministrateUsers)
                {
                    adminMenuItem = new SampleMenuItems();
                    adminMenuItem.Name = "Users";
                    adminMenuItem.Url = GetMenuItemUrl(MenuItem.Users);
                    currentMenuItem.ChildLocations.Add(adminMenuItem);
                }
                if (CanAdministrateCategories)
                {
                    adminMenuItem = new SampleMenuItems();
                    adminMenuItem.Name = "Categories List";
                    adminMenuItem.Url = GetMenuItemUrl(MenuItem.Categories);
                    currentMenuItem.ChildLocations.Add(adminMenuItem);
                }

                rootMenuItem.ChildLocations.Add(currentMenuItem);
            }
            // The returned list holds exactly one root, and every other entry hangs under its
            // ChildLocations.
            menuItems.Add(rootMenuItem);
            return menuItems;
        }
    }
}
