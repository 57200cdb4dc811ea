// Stand-in for DevExpress (DevExpress.XtraTab): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public enum ClosePageButtonShowMode
    {
        Default, InActiveTabPageHeader, InActiveTabPageHeaderAndOnMouseHover, InAllTabPageHeaders,
        InAllTabPagesAndTabControlHeader, InTabControlHeader
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }

    /// <summary>Raised (as the EventArgs of CloseButtonClick) when a page's close button is clicked.</summary>
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }

    /// <summary>The appearances of a page or of all pages; Header is the tab's own.</summary>
    public class PageAppearance
    {
        private readonly AppearanceObject _header = new AppearanceObject();
        private readonly AppearanceObject _pageClient = new AppearanceObject();

        public AppearanceObject Header { get { return _header; } }
        public AppearanceObject PageClient { get { return _pageClient; } }
    }

    /// <summary>A page of an XtraTabControl.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class XtraTabPage : TabPage
    {
        private readonly PageAppearance _appearance = new PageAppearance();
        private bool _pageVisible = true;
        private bool _pageEnabled = true;
        private DefaultBoolean _showCloseButton = DefaultBoolean.Default;

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }

        public XtraTabPage(string text) : this()
        {
            Text = text;
        }

        public PageAppearance Appearance { get { return _appearance; } }

        public XtraTabControl TabControl { get; internal set; }

        public DefaultBoolean ShowCloseButton
        {
            get { return _showCloseButton; }
            set
            {
                _showCloseButton = value;
                if (TabControl != null) TabControl.Invalidate();
            }
        }

        /// <summary>A hidden page keeps its place in TabPages but shows no tab.</summary>
        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (_pageVisible == value) return;
                _pageVisible = value;
                if (TabControl != null) TabControl.SyncPages();
            }
        }

        public bool PageEnabled
        {
            get { return _pageEnabled; }
            set
            {
                _pageEnabled = value;
                Enabled = value;
            }
        }
    }

    /// <summary>All pages of a tab control, the hidden ones too.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>, IEnumerable
    {
        private readonly List<XtraTabPage> _list = new List<XtraTabPage>();
        private readonly XtraTabControl _owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public XtraTabPage this[int index] { get { return _list[index]; } }

        public XtraTabPage Add()
        {
            return Add(string.Empty);
        }

        public XtraTabPage Add(string text)
        {
            XtraTabPage page = new XtraTabPage(text);
            Add(page);
            return page;
        }

        public void Add(XtraTabPage page)
        {
            Insert(_list.Count, page);
        }

        public void Insert(int index, XtraTabPage page)
        {
            if (page == null || _list.Contains(page)) return;
            _list.Insert(Math.Max(0, Math.Min(index, _list.Count)), page);
            page.TabControl = _owner;
            _owner.SyncPages();
            _owner.RaiseTabPageAdded(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages) Add(page);
        }

        public bool Contains(XtraTabPage page)
        {
            return _list.Contains(page);
        }

        public int IndexOf(XtraTabPage page)
        {
            return _list.IndexOf(page);
        }

        public void Remove(XtraTabPage page)
        {
            if (!_list.Remove(page)) return;
            page.TabControl = null;
            _owner.SyncPages();
        }

        public void RemoveAt(int index)
        {
            Remove(_list[index]);
        }

        public void Clear()
        {
            foreach (XtraTabPage page in _list) page.TabControl = null;
            _list.Clear();
            _owner.SyncPages();
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            return new List<XtraTabPage>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Tabs over a WinForms TabControl. TabPages holds every page; the visible ones are the
    /// TabControl's own. A close button is drawn on the tabs that ClosePageButtonShowMode names.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize, ISupportLookAndFeel
    {
        private const int CloseButtonSize = 12;
        private readonly XtraTabPageCollection _tabPages;
        private readonly PageAppearance _appearancePage = new PageAppearance();
        private readonly UserLookAndFeel _lookAndFeel;
        private readonly XtraTabViewInfo _viewInfo;
        private ClosePageButtonShowMode _closePageButtonShowMode;
        private TabHeaderLocation _headerLocation = TabHeaderLocation.Top;
        private DefaultBoolean _showTabHeader = DefaultBoolean.Default;
        private XtraTabPage _selectedPage;
        private XtraTabPage _hotTrackedPage;
        private XtraTabPage _pendingSelection;
        private int _updateCount;
        private bool _syncing;

        public XtraTabControl()
        {
            _tabPages = new XtraTabPageCollection(this);
            _lookAndFeel = new UserLookAndFeel(this);
            _viewInfo = new XtraTabViewInfo(this);
            _appearancePage.Header.Changed += delegate(object s, EventArgs e) { OnAppearanceChanged(s, e); };
            _lookAndFeel.StyleChanged += delegate(object s, EventArgs e) { OnLookAndFeel_StyleChanged(s, e); };
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageEventHandler Selected;
        public event EventHandler CloseButtonClick;

        /// <summary>Every page, hidden ones included.</summary>
        public new XtraTabPageCollection TabPages { get { return _tabPages; } }

        public PageAppearance AppearancePage { get { return _appearancePage; } }
        public UserLookAndFeel LookAndFeel { get { return _lookAndFeel; } }
        public bool IgnoreChildren { get { return false; } }
        public XtraTabViewInfo ViewInfo { get { return _viewInfo; } }
        public XtraTabPage HotTrackedTabPage { get { return _hotTrackedPage; } }
        public DefaultBoolean HeaderAutoFill { get; set; }

        /// <summary>Control.Padding (the TabControl's own Padding is the tab text margin).</summary>
        public new Padding Padding
        {
            get { return ((Control)this).Padding; }
            set { ((Control)this).Padding = value; }
        }

        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get { return _closePageButtonShowMode; }
            set
            {
                _closePageButtonShowMode = value;
                bool draw = value != ClosePageButtonShowMode.Default;
                DrawMode = draw ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                base.Padding = draw ? new Point(CloseButtonSize + 4, 3) : new Point(6, 3);
                Invalidate();
            }
        }

        public TabHeaderLocation HeaderLocation
        {
            get { return _headerLocation; }
            set
            {
                _headerLocation = value;
                switch (value)
                {
                    case TabHeaderLocation.Bottom: Alignment = TabAlignment.Bottom; break;
                    case TabHeaderLocation.Left: Alignment = TabAlignment.Left; break;
                    case TabHeaderLocation.Right: Alignment = TabAlignment.Right; break;
                    default: Alignment = TabAlignment.Top; break;
                }
            }
        }

        /// <summary>False hides the tab headers (the pages still switch through SelectedTabPage).</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return _showTabHeader; }
            set
            {
                _showTabHeader = value;
                if (value == DefaultBoolean.False)
                {
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
                else
                {
                    Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                }
            }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                // Designer code sets the page before it adds the pages; the choice waits for them.
                _pendingSelection = value;
                if (value != null && value.PageVisible && base.TabPages.Contains(value))
                {
                    _pendingSelection = null;
                    SelectedTab = value;
                }
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage != null ? _tabPages.IndexOf(SelectedTabPage) : -1; }
            set
            {
                if (value >= 0 && value < _tabPages.Count) SelectedTabPage = _tabPages[value];
            }
        }

        public void BeginUpdate()
        {
            _updateCount++;
            SuspendLayout();
        }

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            ResumeLayout(true);
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Makes the TabControl's pages the visible pages of TabPages, in order.</summary>
        internal void SyncPages()
        {
            if (_syncing) return;
            _syncing = true;
            try
            {
                XtraTabPage selected = SelectedTabPage;
                int at = 0;
                foreach (XtraTabPage page in _tabPages)
                {
                    if (!page.PageVisible) continue;
                    int current = base.TabPages.IndexOf(page);
                    if (current != at)
                    {
                        if (current >= 0) base.TabPages.Remove(page);
                        base.TabPages.Insert(at, page);
                    }
                    at++;
                }
                for (int i = base.TabPages.Count - 1; i >= 0; i--)
                {
                    XtraTabPage page = base.TabPages[i] as XtraTabPage;
                    if (page == null || !_tabPages.Contains(page) || !page.PageVisible) base.TabPages.RemoveAt(i);
                }
                if (_pendingSelection != null && base.TabPages.Contains(_pendingSelection)) selected = _pendingSelection;
                if (selected != null && base.TabPages.Contains(selected))
                {
                    _pendingSelection = null;
                    if (SelectedTab != selected) SelectedTab = selected;
                }
            }
            finally
            {
                _syncing = false;
            }
            CheckSelection();
        }

        internal void RaiseTabPageAdded(XtraTabPage page)
        {
            OnTabPageAdded(page);
        }

        protected virtual void OnTabPageAdded(XtraTabPage page)
        {
        }

        protected virtual void OnAppearanceChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected virtual void OnLookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>Raises SelectedPageChanged.</summary>
        protected virtual void OnSelectedPageChanged(object sender, ViewInfoTabPageChangedEventArgs e)
        {
            TabPageChangedEventHandler handler = SelectedPageChanged;
            if (handler != null) handler(this, new TabPageChangedEventArgs(e.PrevPage, e.Page));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_syncing) CheckSelection();
        }

        private void CheckSelection()
        {
            XtraTabPage page = SelectedTabPage;
            if (page == _selectedPage) return;
            XtraTabPage prev = _selectedPage;
            _selectedPage = page;
            OnSelectedPageChanged(this, new ViewInfoTabPageChangedEventArgs(prev, page));
            TabPageEventHandler handler = Selected;
            if (handler != null && page != null) handler(this, new TabPageEventArgs(page));
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            XtraTabPage page = e.TabPage as XtraTabPage;
            if (page != null && !page.PageEnabled) e.Cancel = true;
            base.OnSelecting(e);
        }

        private bool ShowsCloseButton(int index)
        {
            XtraTabPage page = base.TabPages[index] as XtraTabPage;
            if (page == null || page.ShowCloseButton == DefaultBoolean.False) return false;
            switch (_closePageButtonShowMode)
            {
                case ClosePageButtonShowMode.Default:
                case ClosePageButtonShowMode.InTabControlHeader:
                    return false;
                case ClosePageButtonShowMode.InActiveTabPageHeader:
                case ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover:
                    return index == SelectedIndex;
                default:
                    return true;
            }
        }

        private Rectangle CloseButtonBounds(int index)
        {
            Rectangle tab = GetTabRect(index);
            return new Rectangle(tab.Right - CloseButtonSize - 3, tab.Top + (tab.Height - CloseButtonSize) / 2, CloseButtonSize, CloseButtonSize);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= base.TabPages.Count) return;
            TabPage page = base.TabPages[e.Index];
            Rectangle bounds = e.Bounds;
            bool showClose = ShowsCloseButton(e.Index);
            if (showClose) bounds.Width -= CloseButtonSize + 3;
            Font font = page is XtraTabPage && ((XtraTabPage)page).Appearance.Header.Options.UseFont ? ((XtraTabPage)page).Appearance.Header.Font : Font;
            Color color = page.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, page.Text, font, bounds, color,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (showClose)
            {
                Rectangle close = CloseButtonBounds(e.Index);
                using (Pen pen = new Pen(color, 1.5f))
                {
                    e.Graphics.DrawLine(pen, close.Left + 2, close.Top + 2, close.Right - 2, close.Bottom - 2);
                    e.Graphics.DrawLine(pen, close.Right - 2, close.Top + 2, close.Left + 2, close.Bottom - 2);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            for (int i = 0; i < base.TabPages.Count; i++)
            {
                if (!ShowsCloseButton(i) || !CloseButtonBounds(i).Contains(e.Location)) continue;
                EventHandler handler = CloseButtonClick;
                if (handler != null) handler(this, new ClosePageButtonEventArgs(base.TabPages[i] as XtraTabPage));
                return;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            XtraTabPage hot = null;
            for (int i = 0; i < base.TabPages.Count; i++)
                if (GetTabRect(i).Contains(e.Location)) hot = base.TabPages[i] as XtraTabPage;
            _hotTrackedPage = hot;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hotTrackedPage = null;
        }

        /// <summary>The height of the tab row (or width of a side column).</summary>
        internal Rectangle HeaderBounds
        {
            get
            {
                if (base.TabPages.Count == 0 || !IsHandleCreated)
                {
                    int h = ItemSize.Height + 4;
                    return new Rectangle(0, 0, Width, h);
                }
                Rectangle tab = GetTabRect(0);
                switch (Alignment)
                {
                    case TabAlignment.Bottom: return new Rectangle(0, tab.Top, Width, Height - tab.Top);
                    case TabAlignment.Left: return new Rectangle(0, 0, tab.Right, Height);
                    case TabAlignment.Right: return new Rectangle(tab.Left, 0, Width - tab.Left, Height);
                    default: return new Rectangle(0, 0, Width, tab.Bottom);
                }
            }
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class ViewInfoTabPageChangedEventArgs : EventArgs
    {
        public ViewInfoTabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    /// <summary>A part of the tab control and its place.</summary>
    public class TabHeaderViewInfo
    {
        private readonly XtraTabControl _owner;

        internal TabHeaderViewInfo(XtraTabControl owner)
        {
            _owner = owner;
        }

        public Rectangle Bounds { get { return _owner.HeaderBounds; } }
    }

    /// <summary>Where the tab control's parts are.</summary>
    public class XtraTabViewInfo
    {
        private readonly XtraTabControl _owner;

        internal XtraTabViewInfo(XtraTabControl owner)
        {
            _owner = owner;
            HeaderInfo = new TabHeaderViewInfo(owner);
        }

        public Rectangle Bounds { get { return _owner.IsHandleCreated ? _owner.ClientRectangle : Rectangle.Empty; } }
        public TabHeaderViewInfo HeaderInfo { get; private set; }
    }
}
