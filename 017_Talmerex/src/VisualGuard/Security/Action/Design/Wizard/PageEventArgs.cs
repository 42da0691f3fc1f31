using System.ComponentModel;

namespace Talmerex.VisualGuard.Security.Action.Design.Wizard
{
    /// <summary>
    /// Data of a page event of the <see cref="Wizard"/>: the page the wizard goes to (a handler of
    /// CloseFromNext or CloseFromBack may change it) and Cancel to stay on the current page.
    /// </summary>
    public class PageEventArgs : CancelEventArgs
    {
        private WizardPage page;

        public PageEventArgs(WizardPage page)
        {
            this.page = page;
        }

        /// <summary>
        /// The page the wizard goes to.
        /// </summary>
        public WizardPage Page
        {
            get { return this.page; }
            set { this.page = value; }
        }
    }
}
