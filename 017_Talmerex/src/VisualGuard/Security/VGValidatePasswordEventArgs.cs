using System.ComponentModel;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Raised before a new password is accepted; setting Cancel refuses it.</summary>
    public class VGValidatePasswordEventArgs : CancelEventArgs
    {
        public VGValidatePasswordEventArgs(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; }
        public string Password { get; }

        /// <summary>Why the password is refused (set with Cancel).</summary>
        public System.Exception FailureInformation { get; set; }
    }
}
