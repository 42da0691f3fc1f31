/*
 * Form model for editing a user account; only the user name is required.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Models
{
    public class UserModel
    {
        /// <summary>
        /// Record key, kept as a string.
        /// </summary>
        public string Id { get; set; }

        [Required]
        [Display(Name = "User name")]
        public string UserName { get; set; }

        /// <summary>
        /// Not required, so an edit can leave it empty.
        /// </summary>
        [DataType(DataType.Password)]
        public string Password { get; set; }

        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }

        public string Comment { get; set; }

        [Display(Name = "Approved")]
        public bool IsApproved { get; set; }

        [Display(Name = "Locked out")]
        public bool IsLockedOut { get; set; }

        /// <summary>
        /// Two lists for the view: roles that can still be granted and roles already granted.
        /// </summary>
        public SelectList RolesToGranted { get; set; }

        public SelectList GrantedRoles { get; set; }
    }
}
