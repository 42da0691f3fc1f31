using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>A list of log entries.</summary>
    public class VGLogEntryCollection : List<VGLogEntry>
    {
    }
}
