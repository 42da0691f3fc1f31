/*
 * Form model for changing the current user's password, with display names and password input hints
 * for the view.
 */
using System.ComponentModel.DataAnnotations;
using CSharpMVCRazorApplicationSample.Helpers;

namespace CSharpMVCRazorApplicationSample.Models
{
    public class ChangePasswordModel
    {
        /// <summary>
        /// Current and new passwords are both required.
        /// </summary>
        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Current password")]
        public string Password { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "New password")]
        public string NewPassword { get; set; }

        /// <summary>
        /// Not required. It carries the SameAs attribute naming NewPassword, with the mismatch
        /// message to show.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Confirm new password")]
        [SameAs("NewPassword", ErrorMessage = "The new password and confirmation password do not match.")]
        public string ConfirmPassword { get; set; }
    }
}
