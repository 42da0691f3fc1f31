namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>Category of a log event.</summary>
    public enum VGLogCategory
    {
        Application,
        AccountLogon,
        AccountManagement,
        RepositoryManagement,
        WorkflowManagement
    }
}
