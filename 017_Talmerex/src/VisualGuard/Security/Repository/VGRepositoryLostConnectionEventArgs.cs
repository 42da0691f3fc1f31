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
    }
}
