using System;

namespace Talmerex.VisualGuard.Security.Exceptions
{
    /// <summary>
    /// A PowerBuilder client's request refused: a parameter it must give is missing, or its
    /// authentication or token is refused. The message is what the client is answered.
    /// </summary>
    public class VGPBRequestException : Exception
    {
        public VGPBRequestException(string message) : base(message)
        {
        }
    }
}
