namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>Writes log entries through the current runtime.</summary>
    public static class VGLogger
    {
        public static void Write(VGLogEntry entry)
        {
            VGSecurityManager.WriteLog(entry);
        }
    }
}
