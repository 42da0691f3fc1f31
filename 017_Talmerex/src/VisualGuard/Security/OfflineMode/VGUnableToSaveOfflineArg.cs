using System;

namespace Talmerex.VisualGuard.Security.OfflineMode
{
    /// <summary>The user's security could not be kept for a logon without the repository.</summary>
    public class VGUnableToSaveOfflineArg : EventArgs
    {
        public VGUnableToSaveOfflineArg(string userName, Exception error)
        {
            UserName = userName;
            Error = error;
        }

        public string UserName { get; }
        public Exception Error { get; }
    }
}
