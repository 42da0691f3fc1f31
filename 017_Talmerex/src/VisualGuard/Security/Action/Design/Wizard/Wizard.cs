using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Properties;

namespace Talmerex.VisualGuard.Security.Action.Design.Wizard
{
    /// <summary>
    /// Steps through its pages with Back, Next (Finish on a finish page) and Cancel.
    /// Next raises CloseFromNext on the current page with the next page in the list (pages to skip
    /// passed over); a handler may pick another page or cancel. The wizard then shows that page,
    /// which remembers where it came from (PriorPage) and gets ShowFromNext and AfterShowFromNext.
    /// Back goes to the PriorPage the same way with CloseFromBack and ShowFromBack. On a finish
    /// page Next closes the form with OK unless the handler cancels; Cancel closes it with Cancel
    /// unless CloseFromCancel is cancelled.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly PageCollection pages;
        private readonly System.Windows.Forms.Panel buttonPanel;
        private readonly Label separator;
        private readonly Button backButton;
        private readonly Button nextButton;
        private readonly Button cancelButton;
        private WizardPage page;

        public Wizard()
        {
            this.pages = new PageCollection(this);

            this.buttonPanel = new System.Windows.Forms.Panel();
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 44;

            this.separator = new Label();
            this.separator.Dock = DockStyle.Top;
            this.separator.Height = 2;
            this.separator.BorderStyle = BorderStyle.Fixed3D;

            this.backButton = CreateButton(Resources.BackButtonText);
            this.nextButton = CreateButton(Resources.NextButtonText);
            this.cancelButton = CreateButton(Resources.CancelButtonText);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.backButton.Click += new EventHandler(OnBackClick);
            this.nextButton.Click += new EventHandler(OnNextClick);
            this.cancelButton.Click += new EventHandler(OnCancelClick);

            this.buttonPanel.Controls.Add(this.separator);
            this.buttonPanel.Controls.Add(this.backButton);
            this.buttonPanel.Controls.Add(this.nextButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Resize += new EventHandler(OnButtonPanelResize);
            this.Controls.Add(this.buttonPanel);
            this.Dock = DockStyle.Fill;
            LayoutButtons();
        }

        private static Button CreateButton(string text)
        {
            Button button = new Button();
            button.Text = text;
            button.Size = new Size(80, 25);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button.UseVisualStyleBackColor = true;
            return button;
        }

        private void OnButtonPanelResize(object sender, EventArgs e)
        {
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            int top = (this.buttonPanel.Height - this.nextButton.Height) / 2 + 1;
            int right = this.buttonPanel.Width - 10;
            this.cancelButton.Location = new Point(right - this.cancelButton.Width, top);
            this.nextButton.Location = new Point(this.cancelButton.Left - 12 - this.nextButton.Width, top);
            this.backButton.Location = new Point(this.nextButton.Left - this.backButton.Width, top);
        }

        /// <summary>
        /// Raised when the user cancels the wizard; cancelling the event keeps the wizard open.
        /// </summary>
        public event CancelEventHandler CloseFromCancel;

        /// <summary>
        /// The pages, in the order Next goes through them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PageCollection Pages
        {
            get { return this.pages; }
        }

        /// <summary>
        /// The page shown.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WizardPage Page
        {
            get { return this.page; }
        }

        [Browsable(false)]
        public Button BackButton
        {
            get { return this.backButton; }
        }

        [Browsable(false)]
        public Button NextButton
        {
            get { return this.nextButton; }
        }

        [Browsable(false)]
        public Button CancelButton
        {
            get { return this.cancelButton; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BackEnabled
        {
            get { return this.backButton.Enabled; }
            set { this.backButton.Enabled = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NextEnabled
        {
            get { return this.nextButton.Enabled; }
            set { this.nextButton.Enabled = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CancelEnabled
        {
            get { return this.cancelButton.Enabled; }
            set { this.cancelButton.Enabled = value; }
        }

        /// <summary>
        /// Shows the first page before the Load handlers run, so that they find the wizard started.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (this.page == null && !this.DesignMode)
            {
                Start();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Shows the first page (passing pages to skip), as if the wizard came to it with Next.
        /// </summary>
        public void Start()
        {
            WizardPage first = FindNextPage(-1);
            if (first != null)
            {
                ActivatePage(first, true);
            }
        }

        /// <summary>
        /// Goes to the next page, as if the user clicked Next (or finishes on a finish page); a
        /// wizard not started yet starts on its first page first.
        /// </summary>
        public void Next()
        {
            if (this.page == null)
            {
                Start();
                if (this.page == null)
                {
                    return;
                }
            }
            MoveNext();
        }

        /// <summary>
        /// Goes back, as if the user clicked Back.
        /// </summary>
        public void Back()
        {
            if (this.page == null)
            {
                return;
            }
            WizardPage target = this.page.PriorPage ?? FindPreviousPage(this.pages.IndexOf(this.page));
            PageEventArgs e = new PageEventArgs(target);
            this.page.OnCloseFromBack(e);
            if (e.Cancel || e.Page == null)
            {
                return;
            }
            ActivatePage(e.Page, false);
        }

        /// <summary>
        /// Goes to the page directly, as if it came next; the page remembers the current one as the
        /// page to go back to.
        /// </summary>
        public void NextTo(WizardPage nextPage)
        {
            if (nextPage == null)
            {
                return;
            }
            if (this.page != null && this.page != nextPage)
            {
                nextPage.PriorPage = this.page;
            }
            ActivatePage(nextPage, true);
        }

        /// <summary>
        /// Goes back to the page directly.
        /// </summary>
        public void BackTo(WizardPage priorPage)
        {
            if (priorPage == null)
            {
                return;
            }
            ActivatePage(priorPage, false);
        }

        private void MoveNext()
        {
            PageEventArgs e = new PageEventArgs(this.page.IsFinishPage ? null : FindNextPage(this.pages.IndexOf(this.page)));
            this.page.OnCloseFromNext(e);
            if (e.Cancel)
            {
                return;
            }
            // The form's result is given only once the last page lets it close: a modal form
            // closes as soon as it has one.
            if (this.page.IsFinishPage)
            {
                Form form = FindForm();
                if (form != null)
                {
                    form.DialogResult = DialogResult.OK;
                }
                return;
            }
            if (e.Page == null)
            {
                return;
            }
            if (e.Page != this.page)
            {
                e.Page.PriorPage = this.page;
            }
            ActivatePage(e.Page, true);
        }

        private WizardPage FindNextPage(int index)
        {
            for (int i = index + 1; i < this.pages.Count; i++)
            {
                if (!this.pages[i].IsToSkipThisPage)
                {
                    return this.pages[i];
                }
            }
            return null;
        }

        private WizardPage FindPreviousPage(int index)
        {
            for (int i = index - 1; i >= 0; i--)
            {
                if (!this.pages[i].IsToSkipThisPage)
                {
                    return this.pages[i];
                }
            }
            return null;
        }

        private void ActivatePage(WizardPage newPage, bool fromNext)
        {
            if (!this.Controls.Contains(newPage))
            {
                this.Controls.Add(newPage);
            }
            WizardPage oldPage = this.page;
            this.page = newPage;

            PageEventArgs e = new PageEventArgs(newPage);
            UpdateButtons();
            if (fromNext)
            {
                newPage.OnShowFromNext(e);
            }
            else
            {
                newPage.OnShowFromBack(e);
            }
            if (this.page != newPage)
            {
                // A handler already moved the wizard on to another page.
                return;
            }

            SuspendLayout();
            foreach (WizardPage other in this.pages)
            {
                if (other != newPage)
                {
                    other.Visible = false;
                }
            }
            if (oldPage != null && oldPage != newPage && !this.pages.Contains(oldPage))
            {
                oldPage.Visible = false;
            }
            newPage.Dock = DockStyle.Fill;
            newPage.Visible = true;
            newPage.BringToFront();
            this.buttonPanel.SendToBack();
            ResumeLayout(true);

            if (fromNext)
            {
                newPage.OnAfterShowFromNext(EventArgs.Empty);
            }
            else
            {
                newPage.OnAfterShowFromBack(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Back is enabled when there is a page to go back to; Next reads Finish on a finish page.
        /// </summary>
        private void UpdateButtons()
        {
            int index = this.pages.IndexOf(this.page);
            this.backButton.Enabled = this.page.PriorPage != null || FindPreviousPage(index) != null;
            this.nextButton.Enabled = true;
            this.cancelButton.Enabled = true;
            if (this.page.IsFinishPage)
            {
                this.nextButton.Text = Resources.FinishButtonText;
            }
            else
            {
                this.nextButton.Text = Resources.NextButtonText;
            }
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            if (this.page == null)
            {
                return;
            }
            MoveNext();
        }

        private void OnBackClick(object sender, EventArgs e)
        {
            Back();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            if (this.CloseFromCancel != null)
            {
                this.CloseFromCancel(this, args);
            }
            if (args.Cancel)
            {
                Form form = FindForm();
                if (form != null)
                {
                    form.DialogResult = DialogResult.None;
                }
            }
        }

        /// <summary>
        /// The pages of a wizard; a page added is placed in the wizard, hidden until it is shown.
        /// </summary>
        public class PageCollection : Collection<WizardPage>
        {
            private readonly Wizard owner;

            internal PageCollection(Wizard owner)
            {
                this.owner = owner;
            }

            public void AddRange(WizardPage[] pages)
            {
                foreach (WizardPage page in pages)
                {
                    Add(page);
                }
            }

            protected override void InsertItem(int index, WizardPage item)
            {
                base.InsertItem(index, item);
                if (!this.owner.Controls.Contains(item))
                {
                    this.owner.Controls.Add(item);
                }
                if (item != this.owner.page)
                {
                    item.Visible = false;
                }
            }
        }
    }
}
