using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Thrown when the configuration file is missing or wrong.</summary>
    public class VGConfigurationException : Exception
    {
        public VGConfigurationException(string message) : base(message)
        {
        }
    }
}
