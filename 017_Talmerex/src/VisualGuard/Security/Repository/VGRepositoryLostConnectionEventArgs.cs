using System;

namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>The repository was reachable and no longer is.</summary>
    public class VGRepositoryLostConnectionEventArgs : EventArgs
    {
        public VGRepositoryLostConnectionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        /// <summary>Whether the repository's place cannot be reached (its folder or files are gone or locked).</summary>
        public bool IsConnectionOffline => Exception is System.IO.IOException || Exception is UnauthorizedAccessException;

        /// <summary>Whether the session's token ran out (server repositories; a file repository gives no token).</summary>
        public bool IsTokenExpired => Exception is TimeoutException;
    }
}
