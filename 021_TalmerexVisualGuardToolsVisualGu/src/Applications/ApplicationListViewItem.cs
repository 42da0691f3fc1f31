using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// An application shown in a list view (the repository's application list, the deployment
    /// wizard); the row follows its node like any node item.
    /// </summary>
    public class ApplicationListViewItem : VGListViewItem
    {
        public ApplicationListViewItem(ApplicationNode application) : base(application)
        {
            Application = application;
        }

        /// <summary>The application node the row stands for.</summary>
        public ApplicationNode Application { get; }
    }
}
