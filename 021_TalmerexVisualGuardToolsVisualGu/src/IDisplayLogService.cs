/*
 * Contract for a log display: clear it, add entries one at a time or in bulk, and show or hide it.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{

    interface IDisplayLogService
    {
        void Clear();
        void AddItem(LogNode node);
        void AddRange(LogNode[] nodes);
        void ShowLog();
        void HideLog();
    }
}
