using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Thrown when the FIPS compliance changes of a repository fail; StatusCode tells at which step.</summary>
    public class VGFIPSComplianceException : Exception
    {
        public VGFIPSComplianceException(VGFIPSComplianceStatusCodes statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }

        public VGFIPSComplianceException(VGFIPSComplianceStatusCodes statusCode, string message, Exception innerException) : base(message, innerException)
        {
            StatusCode = statusCode;
        }

        public VGFIPSComplianceStatusCodes StatusCode { get; }
    }
}
