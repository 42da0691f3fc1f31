/*
 * Exception type that carries a message and an optional inner exception, marked serializable so
 * instances can be serialized and rebuilt.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Versioning;

namespace Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader
{
  [Serializable]
  public class UnableToLoadEditorException : Exception
  {
    /// <summary>
    /// Chains to the two-argument constructor with a null inner exception.
    /// </summary>
    public UnableToLoadEditorException(String errorMessage)
      : this(errorMessage, null)
    {
    }

    public UnableToLoadEditorException(String errorMessage, Exception innerException)
      : base(errorMessage, innerException)
    {
    }

    /// <summary>
    /// Rebuilds the exception from serialized data during deserialization.
    /// </summary>
    public UnableToLoadEditorException(
    SerializationInfo info,
    StreamingContext context)
      : base(info, context)
    {
    }
  }
}
