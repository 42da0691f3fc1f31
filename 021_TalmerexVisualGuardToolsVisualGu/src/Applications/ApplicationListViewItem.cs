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
            // The description and the secured assembly's path fill the list's other columns and
            // follow the application's changes.
            SubItems.Add(string.Empty);
            SubItems.Add(string.Empty);
            ShowDetails();
            application.Changed += (sender, e) => ShowDetails();
        }

        private void ShowDetails()
        {
            SubItems[1].Text = Application.Description ?? string.Empty;
            SubItems[2].Text = Application.SecuredAssemblyPath == null ? string.Empty : Application.SecuredAssemblyPath.Path;
        }

        /// <summary>The application node the row stands for.</summary>
        public ApplicationNode Application { get; }
    }
}
