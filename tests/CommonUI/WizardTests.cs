/*
 * Tests drive a Wizard with the pages first, skipped, second and last, placed on a form that is
 * never shown, and log each page event. Show events log the page; close events also log the page
 * named in e.Page as the destination. Start runs in the constructor, and xUnit builds a new
 * instance for each test, so every test begins on the first page with a fresh log.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Xunit;

namespace Program.Tests.CommonUI
{
    /// <summary>
    /// The page order of the wizard: Next, Back, pages to skip, redirection by the page events,
    /// and Finish.
    /// </summary>
    public class WizardTests
    {
        private readonly Form form = new Form();
        private readonly Wizard wizard = new Wizard();
        private readonly WizardPage first = new WizardPage { Name = "first" };
        /// <summary>
        /// Marked to be skipped, so Next from first goes straight to second.
        /// </summary>
        private readonly WizardPage skipped = new WizardPage { Name = "skipped", IsToSkipThisPage = true };
        private readonly WizardPage second = new WizardPage { Name = "second" };
        /// <summary>
        /// The finish page: Next on it closes the form instead of moving on.
        /// </summary>
        private readonly WizardPage last = new WizardPage { Name = "last", IsFinishPage = true };
        private readonly List<string> events = new List<string>();

        public WizardTests()
        {
            form.Controls.Add(wizard);
            wizard.Pages.AddRange(new[] { first, skipped, second, last });
            foreach (WizardPage page in wizard.Pages)
            {
                WizardPage p = page;
                p.ShowFromNext += (s, e) => events.Add("ShowFromNext " + p.Name);
                p.ShowFromBack += (s, e) => events.Add("ShowFromBack " + p.Name);
                // e.Page is the destination the wizard plans to move to; a handler can change it,
                // and "null" is logged when there is none.
                p.CloseFromNext += (s, e) => events.Add("CloseFromNext " + p.Name + " -> " + (e.Page == null ? "null" : e.Page.Name));
                p.CloseFromBack += (s, e) => events.Add("CloseFromBack " + p.Name + " -> " + (e.Page == null ? "null" : e.Page.Name));
            }
            // Shows the first page, so every log starts with "ShowFromNext first".
            wizard.Start();
        }

        [Fact]
        public void NextPassesPagesToSkipAndBackReturnsToThePageItCameFrom()
        {
            wizard.Next();
            Assert.Same(second, wizard.Page);
            Assert.True(wizard.BackEnabled);

            wizard.Back();
            Assert.Same(first, wizard.Page);
            // The skipped page raises no event at all, and Back fires CloseFromBack aimed at
            // first, then ShowFromBack, because first is the page that second came from.
            Assert.Equal(new[]
            {
                "ShowFromNext first",
                "CloseFromNext first -> second",
                "ShowFromNext second",
                "CloseFromBack second -> first",
                "ShowFromBack first"
            }, events);
        }

        /// <summary>
        /// Without Start, Next still moves from the first page to the second one and records the
        /// page it came from.
        /// </summary>
        [Fact]
        public void NextBeforeTheWizardStartsLeavesTheFirstPage()
        {
            Wizard fresh = new Wizard();
            WizardPage one = new WizardPage();
            WizardPage two = new WizardPage();
            fresh.Pages.AddRange(new[] { one, two });

            fresh.Next();

            Assert.Same(two, fresh.Page);
            Assert.Same(one, two.PriorPage);
        }

        /// <summary>
        /// The first Next is cancelled, so the wizard stays on first. The second one redirects to
        /// last, so Back later returns to first rather than second. On the finish page the Next
        /// button reads "&amp;Finish".
        /// </summary>
        [Fact]
        public void CloseFromNextHandlerChoosesTheNextPageOrKeepsTheCurrentOne()
        {
            bool cancel = true;
            first.CloseFromNext += (s, e) =>
            {
                if (cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Page = last;
                }
            };

            wizard.Next();
            Assert.Same(first, wizard.Page);

            cancel = false;
            wizard.Next();
            Assert.Same(last, wizard.Page);
            Assert.Same(first, last.PriorPage);
            Assert.Equal("&Finish", wizard.NextButton.Text);

            wizard.Back();
            Assert.Same(first, wizard.Page);
        }

        /// <summary>
        /// NextTo jumps straight to last. Next there raises CloseFromNext: if it is cancelled,
        /// DialogResult stays None and the page stays; otherwise the hosting form gets OK.
        /// </summary>
        [Fact]
        public void FinishClosesTheFormWithOkUnlessTheLastPageCancels()
        {
            wizard.NextTo(last);
            bool cancel = true;
            last.CloseFromNext += (s, e) => e.Cancel = cancel;

            wizard.Next();
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Same(last, wizard.Page);

            cancel = false;
            wizard.Next();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }
}
