/*
 * View models: RolesModel carries a SelectList of roles, and SelectItemModel carries an Id and
 * Name pair as strings.
 */
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Models
{
    public class RolesModel
    {
        public SelectList Roles { get; set; }
    }

    public class SelectItemModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
