/*
 * Carries the exception from a failed attempt to reach a repository to its handlers; Error returns
 * the same object as Exception.
 */
using System;

namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>The repository could not be reached.</summary>
    public class VGRepositoryConnectionErrorEventArgs : EventArgs
    {
        public VGRepositoryConnectionErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public Exception Error => Exception;
    }
}
