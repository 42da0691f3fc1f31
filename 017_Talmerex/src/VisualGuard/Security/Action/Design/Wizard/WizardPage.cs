using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Security.Action.Design.Wizard
{
    /// <summary>
    /// A page of a <see cref="Wizard"/>. Leaving it raises CloseFromNext or CloseFromBack (the
    /// handler may pick the page to go to, or cancel); arriving on it raises ShowFromNext or
    /// ShowFromBack, then AfterShowFromNext once it is shown. On a finish page the Next button
    /// finishes the wizard.
    /// </summary>
    [ToolboxItem(false)]
    public class WizardPage : System.Windows.Forms.Panel
    {
        public WizardPage()
        {
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// When true, the Next button finishes the wizard on this page.
        /// </summary>
        [DefaultValue(false)]
        public bool IsFinishPage { get; set; }

        /// <summary>
        /// When true, the wizard passes this page when it goes to the next or previous page by itself.
        /// </summary>
        [DefaultValue(false)]
        public bool IsToSkipThisPage { get; set; }

        /// <summary>
        /// The page Back returns to; the wizard sets it to the page it came from.
        /// </summary>
        [DefaultValue(null)]
        public WizardPage PriorPage { get; set; }

        public event PageEventHandler ShowFromNext;

        public event PageEventHandler ShowFromBack;

        public event PageEventHandler CloseFromNext;

        public event PageEventHandler CloseFromBack;

        public event EventHandler AfterShowFromNext;

        public event EventHandler AfterShowFromBack;

        protected internal virtual void OnShowFromNext(PageEventArgs e)
        {
            if (this.ShowFromNext != null)
            {
                this.ShowFromNext(this, e);
            }
        }

        protected internal virtual void OnShowFromBack(PageEventArgs e)
        {
            if (this.ShowFromBack != null)
            {
                this.ShowFromBack(this, e);
            }
        }

        protected internal virtual void OnCloseFromNext(PageEventArgs e)
        {
            if (this.CloseFromNext != null)
            {
                this.CloseFromNext(this, e);
            }
        }

        protected internal virtual void OnCloseFromBack(PageEventArgs e)
        {
            if (this.CloseFromBack != null)
            {
                this.CloseFromBack(this, e);
            }
        }

        protected internal virtual void OnAfterShowFromNext(EventArgs e)
        {
            if (this.AfterShowFromNext != null)
            {
                this.AfterShowFromNext(this, e);
            }
        }

        protected internal virtual void OnAfterShowFromBack(EventArgs e)
        {
            if (this.AfterShowFromBack != null)
            {
                this.AfterShowFromBack(this, e);
            }
        }
    }
}
