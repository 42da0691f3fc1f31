// Stand-in for DevExpress.XtraTab: a tab control whose pages switch as the Windows Forms
// TabControl's do, with the DevExpress page-changing events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }



    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader }

    public class XtraTabPageCollection
    {
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => owner.TabControlPages.Count;
        public XtraTabPage this[int index] => (XtraTabPage)owner.TabControlPages[index];
        public void Add(XtraTabPage page) => owner.TabControlPages.Add(page);
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page) => owner.TabControlPages.Insert(index, page);
        public void Remove(XtraTabPage page) => owner.TabControlPages.Remove(page);
        public void RemoveAt(int index) => owner.TabControlPages.RemoveAt(index);
        public void Clear() => owner.TabControlPages.Clear();
        public bool Contains(XtraTabPage page) => owner.TabControlPages.Contains(page);
        public int IndexOf(XtraTabPage page) => owner.TabControlPages.IndexOf(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => owner.TabControlPages.Cast<XtraTabPage>().GetEnumerator();
    }

    /// <summary>A tab control: SelectedTabPage switches the shown page; hidden pages (PageVisible false) are taken out of the strip.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private XtraTabPage previous;
        internal readonly List<XtraTabPage> hiddenPages = new List<XtraTabPage>();

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        internal TabPageCollection TabControlPages => base.TabPages;
        public new XtraTabPageCollection TabPages { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// This is only stored: no close buttons are drawn in any mode, whereas DevExpress shows
        /// them on the headers the mode names.
        /// </summary>
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public object Images { get => ImageList; set => ImageList = value as ImageList ?? (value is ImageCollection c ? c.ToImageList() : null); }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => (XtraTabPage)SelectedTab;
            set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; }
        }

        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            var next = e.TabPage as XtraTabPage;
            if (next != null && !next.PageEnabled) { e.Cancel = true; return; }
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            var now = SelectedTabPage;
            var prev = previous;
            previous = now;
            base.OnSelectedIndexChanged(e);
            if (prev != now) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (previous == null) previous = SelectedTabPage;
        }

        /// <summary>
        /// Hiding a page takes it out of TabPages as well as out of the strip, so Count, the
        /// indexer and IndexOf skip it; DevExpress keeps hidden pages in TabPages. When shown
        /// again, a page returns to its index among the pages shown at that moment. For example,
        /// hiding A then B from A, B, C and then showing A then B gives B, A, C.
        /// </summary>
        internal void SetPageVisible(XtraTabPage page, bool visible)
        {
            if (visible)
            {
                if (!base.TabPages.Contains(page))
                {
                    int index = Math.Min(page.OriginalIndex, base.TabPages.Count);
                    base.TabPages.Insert(Math.Max(0, index), page);
                    hiddenPages.Remove(page);
                }
            }
            else if (base.TabPages.Contains(page))
            {
                page.OriginalIndex = base.TabPages.IndexOf(page);
                hiddenPages.Add(page);
                base.TabPages.Remove(page);
            }
        }
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        private bool pageEnabled = true;
        internal int OriginalIndex;

        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }

        public PageAppearance Appearance { get; } = new PageAppearance();
        public Image Image { get; set; }
        public TabPageImageOptions ImageOptions { get; } = new TabPageImageOptions();
        public string Tooltip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public DefaultBoolean ShowCloseButton { get; set; } = DefaultBoolean.Default;
        public XtraTabControl TabControl => (Parent as XtraTabControl) ?? ownerWhenHidden;
        private XtraTabControl ownerWhenHidden;

        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                var owner = TabControl;
                // A page that is in no control only keeps the flag, so a page set hidden before it
                // is added still shows once added; DevExpress keeps its header hidden.
                if (owner == null) return;
                if (!value) ownerWhenHidden = owner;
                owner.SetPageVisible(this, value);
            }
        }

        public bool PageEnabled { get => pageEnabled; set { pageEnabled = value; Enabled = value; } }
    }

    public class TabPageImageOptions { public Image Image { get; set; } public int ImageIndex { get; set; } = -1; }
}
