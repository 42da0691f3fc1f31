/*
 * Per-component flags for which of create, read, update, delete and execute are granted;
 * CrudMatrix groups them per permission extension.
 */
namespace Talmerex.VisualGuard.Security.PowerServer.Model
{
    internal sealed class VGPSCRUD
    {
        public string ComponentName { get; set; }
        public bool CanCreate { get; set; }
        public bool CanRead { get; set; }
        public bool CanUpdate { get; set; }
        public bool CanDelete { get; set; }
        public bool CanExecute { get; set; }
    }
}
