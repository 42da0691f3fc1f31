// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
namespace Microsoft.SharePoint
{
    /// <summary>Runs code with the rights of the application pool's account.</summary>
    public static class SPSecurity
    {
        public delegate void CodeToRunElevated();

        /// <summary>Runs the code (this process has the rights of its own account already).</summary>
        public static void RunWithElevatedPrivileges(CodeToRunElevated secureCode)
        {
            secureCode();
        }
    }
}
