using System;

namespace Talmerex.PACS.Runtime
{
    /// <summary>The licence server could not be reached or refused the request.</summary>
    public class PACSException : Exception
    {
        public PACSException(string message) : base(message)
        {
        }

        public PACSException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
