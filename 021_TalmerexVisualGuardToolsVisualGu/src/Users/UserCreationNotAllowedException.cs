/*
 * An exception type for refusing user creation, which carries only a message and an optional inner
 * exception. The constructor that takes SerializationInfo lets the runtime rebuild the exception
 * when it is deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    [Serializable]
    public sealed class UserCreationNotAllowedException : Exception
    {
        /// <summary>
        /// Passes null as the inner exception on to the two-argument constructor.
        /// </summary>
        public UserCreationNotAllowedException(string errorMessage) : this(errorMessage, null)
        { 
        
        }
        public UserCreationNotAllowedException(string errorMessage, Exception innerException)
            : base(errorMessage, innerException)
        {
        }

        public UserCreationNotAllowedException(SerializationInfo info,
                                StreamingContext context)
            : base(info, context)
        {
        }
    }
}
