/*
 * Form model for logging on, with a required user name and password.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Models
{
    public class LogOnModel
    {
        [Required]
        [Display(Name = "User name")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        /// <summary>
        /// Role choices for the view's list; not validated.
        /// </summary>
        public SelectList Roles { get; set; }
    }
}
