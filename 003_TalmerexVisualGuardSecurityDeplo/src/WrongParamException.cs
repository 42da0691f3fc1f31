using System;

namespace Talmerex.VisualGuard.Security.Deployment
{
    /// <summary>
    /// Exception indicating that an initialize parameter was not set properly.
    /// </summary>
    internal sealed class WrongParamException : Exception
    {
        private string msg;

        /// <summary>
        /// The text is kept only in this class's own field. The base Exception is built without a
        /// message.
        /// </summary>
        public WrongParamException(string msg)
        {
            this.msg = msg;
        }
        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        public new string Message
        {
            get
            {
                return msg;
            }
        }

    }
}
