/*
 * Paging bar for a results grid: the host subscribes to its events, loads rows and then calls
 * SetPagingControlValues with the total record count, which works out the page count and redraws
 * the numbered links. Page numbers are shown five at a time, with "..." links that only move
 * between sections. The buttons, page links and page-size list update CurrentPage, raise the
 * matching event and refresh the enabled state of the buttons. The host reads PageIndex and
 * PageSize, or a PagingEventArgs, to pick the rows to load.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    public partial class ucPaging : UserControl
    {
        // intialise the NextPageSection tag
        private const string NEXTPAGESECTION = "...";
        /// <summary>
        /// The previous and next section links share the same text, so lnkbtnPage_Click tells them
        /// apart only by their PREVPAGETAG or NEXTPAGETAG tag.
        /// </summary>
        private const string PREVPAGESECTION = "...";
        private const string NEXTPAGETAG = "NEXT";
        private const string PREVPAGETAG = "PREV";
        /// <summary>
        /// Number of page links in one section; btnLast_Click also uses a literal 5 for the same
        /// arithmetic.
        /// </summary>
        private const int MAXPAGECOUNT_ON_PAGE = 5;
        /// <summary>
        /// Highest page number drawn in the current section, set by CreateLinkButtonForPages and
        /// used by the "..." links to find the neighbouring section.
        /// </summary>
        private int LastPageForCurrentPageSection;       
        /// <summary>
        /// Raw record count last passed to SetPagingControlValues.
        /// </summary>
        internal int TotalRecordsCount { get; private set; }

        internal int PageSize
        {
            // Items come from resources as strings, so the selected text is parsed; the
            // constructor selects index 0 so there is always an item.
            get { return Convert.ToInt32(cboRecordsPerPage.SelectedItem); }
        }

        /// <summary>
        /// Selects a page size without raising RecordsPerPageChanged or resetting CurrentPage; a
        /// size that is not in the list is ignored.
        /// </summary>
        internal void SetPageSize(int pagesize)
        {
            var text = pagesize.ToString();
            if (cboRecordsPerPage.SelectedItem == (object)text)
                return ;
            if (cboRecordsPerPage.Items.Contains(text))
            {
                // The handler is detached while setting the value so that this call does not count
                // as a user change.
                cboRecordsPerPage.SelectedIndexChanged -= cboRecordsPerPage_SelectedIndexChanged;
                cboRecordsPerPage.SelectedItem = text;
                cboRecordsPerPage.SelectedIndexChanged += cboRecordsPerPage_SelectedIndexChanged;
            }

         
        }
        // create the Property for CurrentPageIndex
        internal int PageIndex
        {
            // Zero-based index of CurrentPage, e.g. page 3 gives 2.
            get { return this.CurrentPage - 1; }
        }
        // create Property for ZeroBasedTotalPageCount
        internal int ZeroBasedTotalPageCount
        {
            // Is -1 when there are no pages.
            get { return this.TotalPageCount - 1; }
        }

        // create Property for TotalPageCount
        private int TotalPageCount { get; set; }
        // create private variable CurrentPage 
        private int _CurrentPage = new int();
        // Create Property CurrentPage
        internal int CurrentPage
        {
            get
            {
                return _CurrentPage;
            }
            set
            {
                _CurrentPage = value;
                // Keeps the read-only page box in step with every change, including the ++ and --
                // in the button handlers.
                this.txtCurrentPage.Text = _CurrentPage.ToString();
            }
        }
       

        /// <summary>
        /// Raised with null sender and null arguments, so handlers must read CurrentPage, PageIndex
        /// or PageSize from this control.
        /// </summary>
        internal event EventHandler NextClicked;

        internal event EventHandler PrevClicked;

        internal event EventHandler FirstClicked;

        internal event EventHandler LastClicked;

        internal event EventHandler RecordsPerPageChanged;

        /// <summary>
        /// The only event that carries arguments: the zero-based page index and the page size.
        /// </summary>
        internal event EventHandler<PagingEventArgs> GridPageClicked;

        public ucPaging()
        {
            InitializeComponent();
            CurrentPage = 1;
            // No handler is subscribed yet at this point, so this selection raises no
            // RecordsPerPageChanged.
            cboRecordsPerPage.SelectedIndex = 0;
        }
        // function calls onFirstBtnClick Event of the grid  
        private void btnFirst_Click_1(object sender, EventArgs e)
        {
            // Every button handler does nothing at all, not even changing CurrentPage, when nobody
            // is subscribed to its event.
            if (this.FirstClicked != null)
            {
                this.CurrentPage = 1;                             
                this.FirstClicked(null, null);
                this.CreateLinkButtonForPages(TotalPageCount,1);
                this.EnableDisableButtons();
            }
        }
        // function calls onLastBtnClick Event of the grid  
        private void btnLast_Click(object sender, EventArgs e)
        {
            if (this.LastClicked != null)
            {
                this.CurrentPage = TotalPageCount;
                this.LastClicked(null, null);
                int intStartPage = 0;
                // Finds the first page of the last section. With 12 pages: 12 % 5 = 2 and 12 / 5 =
                // 2, so the start is 11. With 10 pages: the remainder is 0, so the start is (2 -
                // 1) * 5 + 1 = 6.
                int modVal = TotalPageCount % 5;
                int divisibleVal = TotalPageCount / 5;

                if (modVal != 0)
                {
                    intStartPage = divisibleVal * MAXPAGECOUNT_ON_PAGE;
                    intStartPage++;
                }
                else
                {
                    intStartPage = (divisibleVal - 1) * 5;
                    intStartPage++;
                }
                                
                this.CreateLinkButtonForPages(TotalPageCount, intStartPage);
                this.EnableDisableButtons();
            }
        }

        

        // function calls onPrevBtnClick Event of the grid  
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (this.PrevClicked != null)
            {
                // Keeps the page at or above 1, but the event is raised even when the page did not
                // change; the page links are not redrawn here.
                if (CurrentPage > 1)
                {
                    this.CurrentPage--;
                }
                this.PrevClicked(null, null);
                this.EnableDisableButtons();
            }
        }

        // function calls onNextBtnClick Event of the grid  
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.NextClicked != null)
            {
                // Keeps the page at or below TotalPageCount; like Prev, it raises the event anyway
                // and leaves the links as they are.
                if (CurrentPage < TotalPageCount)
                {
                    this.CurrentPage++;
                }
                this.NextClicked(null, null);
                this.EnableDisableButtons();
            }
        }

        // function calls onrecordsperpageindexchanged  Event of the grid  
        private void cboRecordsPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.RecordsPerPageChanged != null)
            {
                // A new page size changes the page count, so the view returns to page 1 before the
                // host reloads.
                this.CurrentPage = 1;                
                this.RecordsPerPageChanged(null, null);
                this.EnableDisableButtons();
            }
        }


        // click on a specific page index
        private void lnkbtnPage_Click(object sender, EventArgs e)
        {
            LinkLabel lnkbtnPageToGo = (LinkLabel)sender;
            if (lnkbtnPageToGo.Tag != null)
            {
                // if the page is the next page section '...'
                if (lnkbtnPageToGo.Tag.ToString() == NEXTPAGETAG)
                {
                    // compute the pageIndex of the next page section
                    int nextPageSectionindex = LastPageForCurrentPageSection / MAXPAGECOUNT_ON_PAGE;
                    // Next section starts one past the last multiple of five at or below the
                    // current last page: a last page of 10 gives 10 / 5 * 5 + 1 = 11.
                    nextPageSectionindex = (nextPageSectionindex * MAXPAGECOUNT_ON_PAGE) + 1;
                    // draw page section which is next to current
                    this.CreateLinkButtonForPages(TotalPageCount, nextPageSectionindex);

                }
                // if the page is the previous page section '...'
                else if (lnkbtnPageToGo.Tag.ToString() == PREVPAGETAG)
                {   
                    // compute the pageIndex of the prev page section
                    int prevPageSectionindex;
                    // A full section ends on a multiple of five, so it steps back two blocks: a
                    // last page of 10 gives (2 - 2) * 5 + 1 = 1. A partial section such as 11..13
                    // steps back one: (13 / 5 - 1) * 5 + 1 = 6.
                    if (LastPageForCurrentPageSection % MAXPAGECOUNT_ON_PAGE == 0)
                    {
                        prevPageSectionindex = LastPageForCurrentPageSection / MAXPAGECOUNT_ON_PAGE;
                        prevPageSectionindex = prevPageSectionindex - 2;
                        prevPageSectionindex = (prevPageSectionindex * MAXPAGECOUNT_ON_PAGE) + 1;
                    }
                    else
                    {   
                        prevPageSectionindex = LastPageForCurrentPageSection / MAXPAGECOUNT_ON_PAGE;
                        prevPageSectionindex --;
                        prevPageSectionindex = (prevPageSectionindex * MAXPAGECOUNT_ON_PAGE) + 1;
                    }
                    // draw page section which is previous of the current
                    this.CreateLinkButtonForPages(TotalPageCount, prevPageSectionindex);
                }
                // if the page is a valid number
                else
                {
                    // The tag holds the page number as text; the event receives it as a zero-based
                    // index.
                    this.CurrentPage = Convert.ToInt16(lnkbtnPageToGo.Tag);
                    // if gridpageclicked event is not null 
                    if (this.GridPageClicked != null)
                    {
                        // call the trigger
                        PagingEventArgs args = new PagingEventArgs(Convert.ToInt16(lnkbtnPageToGo.Tag) - 1, this.PageSize);
                        this.GridPageClicked(null, args);
                    }
                    this.EnableDisableButtons();
                }
            }
        }


        // this function sets various values to Pagecontrol
        internal void SetPagingControlValues(int TotalCount)
        {
            // Call after each data load; it rebuilds the links around the current page.
            TotalRecordsCount = TotalCount;
            // compute the TotalPageCount
            this.TotalPageCount = TotalCount % PageSize == 0 ? TotalCount / PageSize : TotalCount / PageSize + 1;
            // check if !CurrentPage < = TotalPageCount then make CurrentPage = 1
            if (CurrentPage > TotalPageCount && CurrentPage != 1)
            {
                // Only a page beyond the new page count is reset. Page 1 is kept even when there
                // are no pages, and the host is told to reload from page 1.
                this.CurrentPage = 1;
                // raise the pagination event
                if (this.RecordsPerPageChanged != null)
                {
                    this.RecordsPerPageChanged(null, null);
                }
            }
            // compute first page to display based on the current page
            int intStartPage = 0;
            // Start of the section holding the current page: page 5 gives (1 - 1) * 5 + 1 = 1,
            // page 7 gives 1 * 5 + 1 = 6.
            if (CurrentPage % MAXPAGECOUNT_ON_PAGE == 0)
            {
                intStartPage = (((CurrentPage / MAXPAGECOUNT_ON_PAGE) - 1) * MAXPAGECOUNT_ON_PAGE) + 1;
            }
            else
            {
                intStartPage = ((CurrentPage / MAXPAGECOUNT_ON_PAGE) * MAXPAGECOUNT_ON_PAGE) + 1;
            }
            this.CreateLinkButtonForPages(TotalPageCount, intStartPage);
            this.EnableDisableButtons();

        }

        /// <summary>
        /// Rebuilds the link panel from scratch. With one page or none it stays empty and
        /// LastPageForCurrentPageSection keeps its old value.
        /// </summary>
        private void CreateLinkButtonForPages(int intTotalPageCount, int intStartPage)
        {
            // clear the controls on panel for links
            pnlPagesLink.Controls.Clear();
            // won't create any label if the page count is less than 2
            if (intTotalPageCount > 1)
            {
                // compute LastPage for current page section
                int lastPageForCurrentSection;
                // if totalpagecount is greater than  4 + current index then we need to display next page section
                if (intTotalPageCount > (MAXPAGECOUNT_ON_PAGE - 1) + intStartPage)
                {
                    // The section ends at start + 4 or at the last page, whichever is lower: 12
                    // pages from 6 show 6..10, and from 11 show 11..12.
                    lastPageForCurrentSection = (MAXPAGECOUNT_ON_PAGE - 1) + intStartPage;
                }
                else
                {
                    // else last index of page will be total pahe count
                    lastPageForCurrentSection = intTotalPageCount;
                }
                                
                // if we are not sitting on first page section then we need to draw prev section
                if (intStartPage > MAXPAGECOUNT_ON_PAGE)
                {
                    LinkLabel lnkbtnPreviousPageSection = new LinkLabel();
                    lnkbtnPreviousPageSection.Text = PREVPAGESECTION;
                    lnkbtnPreviousPageSection.AutoSize = true;
                    lnkbtnPreviousPageSection.Tag = PREVPAGETAG;
                    lnkbtnPreviousPageSection.Click += new System.EventHandler(lnkbtnPage_Click);
                    this.pnlPagesLink.Controls.Add(lnkbtnPreviousPageSection);
                }

                for (int i = intStartPage; i <= lastPageForCurrentSection; i++)
                {
                    LinkLabel lnkbtnPage = new LinkLabel();
                    lnkbtnPage.Text = i.ToString();
                    lnkbtnPage.AutoSize = true;
                    lnkbtnPage.Tag = i.ToString();
                    lnkbtnPage.Click += new System.EventHandler(lnkbtnPage_Click);
                    this.pnlPagesLink.Controls.Add(lnkbtnPage);

                    if (lastPageForCurrentSection == i)
                    {
                        // Records the last number drawn; this is the value the "..." handlers
                        // calculate from.
                        LastPageForCurrentPageSection = i;
                    }
                }

                // Same test as above: a next-section link appears only when pages remain after
                // this section.
                if (intTotalPageCount > (MAXPAGECOUNT_ON_PAGE - 1) + intStartPage)
                {
                    LinkLabel lnkbtnNextPageSection = new LinkLabel();
                    lnkbtnNextPageSection.Text = NEXTPAGESECTION;
                    lnkbtnNextPageSection.AutoSize = true;
                    lnkbtnNextPageSection.Tag = NEXTPAGETAG;
                    lnkbtnNextPageSection.Click += new System.EventHandler(lnkbtnPage_Click);
                    this.pnlPagesLink.Controls.Add(lnkbtnNextPageSection);
                }
            }
        }

        private void EnableDisableButtons()
        {
            // Last is enabled only when there is more than one page and the last one is not
            // showing. Next is enabled below the last page, and Prev and First above page 1.
            if (TotalPageCount > 1)
            {
                if (TotalPageCount == CurrentPage)
                {
                    btnLast.Enabled = false;
                }
                else
                {
                    btnLast.Enabled = true;
                }
            }
            else
            {
                btnLast.Enabled = false;
            }
            if (CurrentPage < TotalPageCount)
            {
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
            }
            if (CurrentPage > 1)
            {
                btnPrev.Enabled = true;
                btnFirst.Enabled = true;
            }
            else
            {
                btnFirst.Enabled = false;
                btnPrev.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Carries the zero-based page index and page size of a clicked page link to GridPageClicked
    /// subscribers.
    /// </summary>
    internal class PagingEventArgs : EventArgs
    {
        internal PagingEventArgs(int intPageIndex, int intPagesize)
        {
            this.PageIndex = intPageIndex;
            this.PageSize = intPagesize;
        }
        internal int PageIndex { get; set; }
        internal int PageSize { get; set; }
    }
}
