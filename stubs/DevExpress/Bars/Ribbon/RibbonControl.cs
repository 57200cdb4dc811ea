// Stand-in for DevExpress (DevExpress.XtraBars.Ribbon): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(RibbonHitInfo hitInfo)
        {
            HitInfo = hitInfo;
            ShowCustomizationMenu = true;
        }

        public RibbonHitInfo HitInfo { get; private set; }
        public BarItemLink Link { get { return HitInfo != null ? HitInfo.Item : null; } }
        public bool ShowCustomizationMenu { get; set; }
    }

    /// <summary>The bar manager inside a ribbon: it owns the ribbon's items.</summary>
    public class RibbonBarManager : BarManager
    {
        internal RibbonBarManager(RibbonControl ribbon)
        {
            Ribbon = ribbon;
        }

        public RibbonControl Ribbon { get; private set; }

        /// <summary>A ribbon's shortcuts work anywhere on its form.</summary>
        internal override Control ShortcutScope
        {
            get { return Ribbon != null ? (Control)Ribbon.FindForm() ?? Ribbon : null; }
        }
    }

    /// <summary>The quick access toolbar: links shown beside the page headers.</summary>
    public class RibbonQuickAccessToolbar : IBarLinkOwner
    {
        private readonly RibbonControl _ribbon;
        private readonly BarItemLinkCollection _itemLinks;

        internal RibbonQuickAccessToolbar(RibbonControl ribbon)
        {
            _ribbon = ribbon;
            _itemLinks = new BarItemLinkCollection(this);
        }

        public BarItemLinkCollection ItemLinks { get { return _itemLinks; } }

        BarManager IBarLinkOwner.Manager { get { return _ribbon.Manager; } }

        void IBarLinkOwner.OnLinksChanged()
        {
            _ribbon.RequestRebuild();
        }

        /// <summary>Writes the names of the toolbar's items, one per line.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            List<string> names = new List<string>();
            foreach (BarItemLink link in _itemLinks) names.Add(link.Item.Name);
            System.IO.File.WriteAllLines(xmlFile, names.ToArray());
        }

        /// <summary>Puts back the items named in a file written by SaveLayoutToXml.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!System.IO.File.Exists(xmlFile)) return;
            _itemLinks.Clear();
            foreach (string name in System.IO.File.ReadAllLines(xmlFile))
            {
                BarItem item = _ribbon.Items[name];
                if (item != null) _itemLinks.Add(item);
            }
        }
    }

    /// <summary>
    /// The ribbon, shown as a menu strip: each visible page is a menu whose groups follow one
    /// another, split by separators. The page header links sit at the right of that strip; the
    /// quick access toolbar is a tool strip below it.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private readonly RibbonBarManager _manager;
        private readonly RibbonPageCollection _pages;
        private readonly RibbonQuickAccessToolbar _toolbar;
        private readonly BarItemLinkCollection _pageHeaderItemLinks;
        private readonly BarButtonItem _expandCollapseItem;
        private readonly RepositoryItemCollection _repositoryItems = new RepositoryItemCollection();
        private readonly MenuStrip _pageStrip = new MenuStrip();
        private readonly ToolStrip _toolbarStrip = new ToolStrip();
        private readonly RibbonViewInfo _viewInfo;
        private bool _rebuildPending;
        private int _initCount;
        private RibbonStatusBar _statusBar;

        public RibbonControl()
        {
            _manager = new RibbonBarManager(this);
            _pages = new RibbonPageCollection(this);
            _toolbar = new RibbonQuickAccessToolbar(this);
            _pageHeaderItemLinks = new BarItemLinkCollection(new HeaderLinksOwner(this));
            _expandCollapseItem = new BarButtonItem(_manager, "^");
            _expandCollapseItem.Name = "ExpandCollapseItem";
            _expandCollapseItem.ItemClick += delegate { Minimized = !Minimized; };
            _viewInfo = new RibbonViewInfo(this);
            Dock = DockStyle.Top;
            _pageStrip.Dock = DockStyle.Top;
            _toolbarStrip.Dock = DockStyle.Top;
            _pageStrip.GripStyle = _toolbarStrip.GripStyle = ToolStripGripStyle.Hidden;
            _pageStrip.ShowItemToolTips = true;
            _pageStrip.MouseUp += Strip_MouseUp;
            _toolbarStrip.MouseUp += Strip_MouseUp;
            _pageStrip.MouseDoubleClick += delegate(object s, MouseEventArgs e) { OnMouseDoubleClick(ToRibbon((Control)s, e)); };
            Controls.Add(_toolbarStrip);
            Controls.Add(_pageStrip);
            ShowExpandCollapseButton = ShowApplicationButton = DefaultBoolean.Default;
            RequestRebuild();
        }

        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

        public RibbonBarManager Manager { get { return _manager; } }
        public BarManagerItems Items { get { return _manager.Items; } }
        public RibbonPageCollection Pages { get { return _pages; } }
        public RibbonQuickAccessToolbar Toolbar { get { return _toolbar; } }
        public BarItemLinkCollection PageHeaderItemLinks { get { return _pageHeaderItemLinks; } }
        public BarButtonItem ExpandCollapseItem { get { return _expandCollapseItem; } }
        public RepositoryItemCollection RepositoryItems { get { return _repositoryItems; } }
        public RibbonViewInfo ViewInfo { get { return _viewInfo; } }

        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public bool AutoSizeItems { get; set; }
        public bool TransparentEditors { get; set; }
        public Image ApplicationIcon { get; set; }
        public object LargeImages { get; set; }

        public object Images
        {
            get { return _manager.Images; }
            set { _manager.Images = value; RequestRebuild(); }
        }

        public int MaxItemId
        {
            get { return _manager.MaxItemId; }
            set { _manager.MaxItemId = value; }
        }

        public RibbonStatusBar StatusBar
        {
            get { return _statusBar; }
            set
            {
                _statusBar = value;
                if (value != null && value.Ribbon != this) value.Ribbon = this;
            }
        }

        /// <summary>The pages show as menus either way; the quick access toolbar stays when minimized.</summary>
        public bool Minimized { get; set; }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            RequestRebuild();
        }

        /// <summary>The link under a point of the ribbon.</summary>
        public RibbonHitInfo CalcHitInfo(Point point)
        {
            foreach (ToolStrip strip in new ToolStrip[] { _pageStrip, _toolbarStrip })
            {
                if (!strip.Visible || !strip.Bounds.Contains(point)) continue;
                ToolStripItem view = strip.GetItemAt(new Point(point.X - strip.Left, point.Y - strip.Top));
                BarItemLink link = view != null ? view.Tag as BarItemLink : null;
                if (link != null)
                    return new RibbonHitInfo(strip == _toolbarStrip ? RibbonHitTest.QatBar : RibbonHitTest.RibbonPageItem, link);
                if (view != null) return new RibbonHitInfo(RibbonHitTest.PageHeader, null);
            }
            return new RibbonHitInfo(RibbonHitTest.None, null);
        }

        internal void RequestRebuild()
        {
            if (_initCount > 0) return;
            if (!IsHandleCreated)
            {
                _rebuildPending = true;
                return;
            }
            if (_rebuildPending) return;
            _rebuildPending = true;
            BeginInvoke((MethodInvoker)Rebuild);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_rebuildPending) Rebuild();
        }

        private void Rebuild()
        {
            _rebuildPending = false;
            if (IsDisposed) return;
            _pageStrip.SuspendLayout();
            BarLinksView.Clear(_pageStrip.Items);
            foreach (RibbonPage page in _pages)
            {
                if (!page.Visible) continue;
                ToolStripMenuItem pageItem = new ToolStripMenuItem(page.Text);
                pageItem.Name = page.Name;
                pageItem.Tag = page;
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (!group.Visible || group.ItemLinks.Count == 0) continue;
                    if (pageItem.DropDownItems.Count > 0) pageItem.DropDownItems.Add(new ToolStripSeparator());
                    int start = pageItem.DropDownItems.Count;
                    BarLinksView.Fill(pageItem.DropDownItems, group.ItemLinks, true);
                    if (!group.Enabled)
                        for (int i = start; i < pageItem.DropDownItems.Count; i++) pageItem.DropDownItems[i].Enabled = false;
                }
                _pageStrip.Items.Add(pageItem);
            }
            int headerStart = _pageStrip.Items.Count;
            BarLinksView.Fill(_pageStrip.Items, _pageHeaderItemLinks, false);
            // Right-aligned items run from the strip's right end, so the last link goes in first.
            for (int i = headerStart; i < _pageStrip.Items.Count; i++)
            {
                _pageStrip.Items.Insert(i, _pageStrip.Items[_pageStrip.Items.Count - 1]);
                _pageStrip.Items[i].Alignment = ToolStripItemAlignment.Right;
            }
            _pageStrip.ResumeLayout(true);

            _toolbarStrip.SuspendLayout();
            BarLinksView.Clear(_toolbarStrip.Items);
            BarLinksView.Fill(_toolbarStrip.Items, _toolbar.ItemLinks, false);
            _toolbarStrip.Visible = _toolbarStrip.Items.Count > 0;
            _toolbarStrip.ResumeLayout(true);
            UpdateHeight();
        }

        private void UpdateHeight()
        {
            int height = _pageStrip.PreferredSize.Height;
            if (_toolbarStrip.Visible) height += _toolbarStrip.PreferredSize.Height;
            Height = height;
        }

        internal Rectangle HeaderBounds { get { return _pageStrip.Bounds; } }

        private MouseEventArgs ToRibbon(Control strip, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + strip.Left, e.Y + strip.Top, e.Delta);
        }

        private void Strip_MouseUp(object sender, MouseEventArgs e)
        {
            MouseEventArgs args = ToRibbon((Control)sender, e);
            OnMouseUp(args);
            if (e.Button != MouseButtons.Right) return;
            RibbonCustomizationMenuEventHandler handler = ShowCustomizationMenu;
            if (handler != null) handler(this, new RibbonCustomizationMenuEventArgs(CalcHitInfo(args.Location)));
        }

        private sealed class HeaderLinksOwner : IBarLinkOwner
        {
            private readonly RibbonControl _ribbon;

            internal HeaderLinksOwner(RibbonControl ribbon)
            {
                _ribbon = ribbon;
            }

            public BarManager Manager { get { return _ribbon.Manager; } }

            public void OnLinksChanged()
            {
                _ribbon.RequestRebuild();
            }
        }
    }

    /// <summary>A page of the ribbon: a menu of its groups' links.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RibbonPage : Component
    {
        private readonly RibbonPageGroupCollection _groups;
        private bool _visible = true;
        private string _text = string.Empty;

        public RibbonPage()
        {
            _groups = new RibbonPageGroupCollection(this);
            Name = string.Empty;
        }

        public RibbonPage(string text) : this()
        {
            _text = text;
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public RibbonPageGroupCollection Groups { get { return _groups; } }
        public RibbonControl Ribbon { get; internal set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        internal void Changed()
        {
            if (Ribbon != null) Ribbon.RequestRebuild();
        }
    }

    /// <summary>A group of links on a page.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RibbonPageGroup : Component, IBarLinkOwner
    {
        private readonly BarItemLinkCollection _itemLinks;
        private bool _visible = true;
        private bool _enabled = true;

        public RibbonPageGroup()
        {
            _itemLinks = new BarItemLinkCollection(this);
            Name = string.Empty;
            Text = string.Empty;
        }

        public RibbonPageGroup(string text) : this()
        {
            Text = text;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool ShowCaptionButton { get; set; }
        public BarItemLinkCollection ItemLinks { get { return _itemLinks; } }
        public RibbonPage Page { get; internal set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnLinksChanged(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnLinksChanged(); }
        }

        public BarManager Manager
        {
            get { return Page != null && Page.Ribbon != null ? Page.Ribbon.Manager : null; }
        }

        public void OnLinksChanged()
        {
            if (Page != null) Page.Changed();
        }
    }

    public class RibbonPageCollection : IEnumerable<RibbonPage>
    {
        private readonly List<RibbonPage> _list = new List<RibbonPage>();
        private readonly RibbonControl _ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            _ribbon = ribbon;
        }

        public int Count { get { return _list.Count; } }

        public RibbonPage this[int index] { get { return _list[index]; } }

        /// <summary>The page with this Name (or, failing that, this Text), or null.</summary>
        public RibbonPage this[string name]
        {
            get { return _list.Find(p => p.Name == name) ?? _list.Find(p => p.Text == name); }
        }

        public void Add(RibbonPage page)
        {
            if (page == null || _list.Contains(page)) return;
            _list.Add(page);
            page.Ribbon = _ribbon;
            foreach (RibbonPageGroup group in page.Groups) group.ItemLinks.AssignManager(_ribbon.Manager);
            _ribbon.RequestRebuild();
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages) Add(page);
        }

        public void Insert(int index, RibbonPage page)
        {
            Add(page);
            _list.Remove(page);
            _list.Insert(Math.Max(0, Math.Min(index, _list.Count)), page);
        }

        public void Remove(RibbonPage page)
        {
            if (!_list.Remove(page)) return;
            page.Ribbon = null;
            _ribbon.RequestRebuild();
        }

        public bool Contains(RibbonPage page)
        {
            return _list.Contains(page);
        }

        public void Clear()
        {
            foreach (RibbonPage page in _list) page.Ribbon = null;
            _list.Clear();
            _ribbon.RequestRebuild();
        }

        public IEnumerator<RibbonPage> GetEnumerator()
        {
            return new List<RibbonPage>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        private readonly List<RibbonPageGroup> _list = new List<RibbonPageGroup>();
        private readonly RibbonPage _page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            _page = page;
        }

        public int Count { get { return _list.Count; } }

        public RibbonPageGroup this[int index] { get { return _list[index]; } }

        public RibbonPageGroup this[string name]
        {
            get { return _list.Find(g => g.Name == name) ?? _list.Find(g => g.Text == name); }
        }

        public void Add(RibbonPageGroup group)
        {
            if (group == null || _list.Contains(group)) return;
            _list.Add(group);
            group.Page = _page;
            if (_page.Ribbon != null) group.ItemLinks.AssignManager(_page.Ribbon.Manager);
            _page.Changed();
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups) Add(group);
        }

        public void Remove(RibbonPageGroup group)
        {
            if (_list.Remove(group)) _page.Changed();
        }

        public IEnumerator<RibbonPageGroup> GetEnumerator()
        {
            return new List<RibbonPageGroup>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The status bar of a ribbon form: a status strip of its links.</summary>
    public class RibbonStatusBar : Control, IBarLinkOwner
    {
        private readonly BarItemLinkCollection _itemLinks;
        private readonly StatusStrip _strip = new StatusStrip();
        private RibbonControl _ribbon;
        private bool _rebuildPending;

        public RibbonStatusBar()
        {
            _itemLinks = new BarItemLinkCollection(this);
            Dock = DockStyle.Bottom;
            _strip.Dock = DockStyle.Fill;
            _strip.SizingGrip = false;
            Controls.Add(_strip);
            Height = 22;
        }

        public BarItemLinkCollection ItemLinks { get { return _itemLinks; } }

        public RibbonControl Ribbon
        {
            get { return _ribbon; }
            set
            {
                _ribbon = value;
                if (value != null)
                {
                    _itemLinks.AssignManager(value.Manager);
                    if (value.StatusBar != this) value.StatusBar = this;
                }
            }
        }

        public BarManager Manager { get { return _ribbon != null ? _ribbon.Manager : null; } }

        public void OnLinksChanged()
        {
            if (!IsHandleCreated)
            {
                _rebuildPending = true;
                return;
            }
            if (_rebuildPending) return;
            _rebuildPending = true;
            BeginInvoke((MethodInvoker)Rebuild);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_rebuildPending) Rebuild();
        }

        private void Rebuild()
        {
            _rebuildPending = false;
            if (IsDisposed) return;
            BarLinksView.Clear(_strip.Items);
            BarLinksView.Fill(_strip.Items, _itemLinks, false);
            Height = Math.Max(22, _strip.PreferredSize.Height);
        }
    }

    /// <summary>A form that hosts a ribbon and its status bar.</summary>
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        private RibbonControl _ribbon;

        public RibbonForm() { }

        public DefaultBoolean AllowFormGlass { get; set; }

        public RibbonStatusBar StatusBar { get; set; }

        /// <summary>The form's ribbon (designer code adds it to Controls itself).</summary>
        public RibbonControl Ribbon
        {
            get { return _ribbon; }
            set { _ribbon = value; }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public enum RibbonHitTest { None, PageHeader, RibbonPageItem, QatBar, Item }

    public class RibbonHitInfo
    {
        public RibbonHitInfo(RibbonHitTest hitTest, BarItemLink item)
        {
            HitTest = hitTest;
            Item = item;
        }

        public RibbonHitTest HitTest { get; private set; }

        /// <summary>The link under the point, or null.</summary>
        public BarItemLink Item { get; private set; }
    }

    /// <summary>A part of the ribbon and its place.</summary>
    public class RibbonElementViewInfo
    {
        private readonly Func<Rectangle> _bounds;

        internal RibbonElementViewInfo(Func<Rectangle> bounds)
        {
            _bounds = bounds;
        }

        public Rectangle Bounds { get { return _bounds(); } }
    }

    /// <summary>Where the ribbon's parts are: its page header and caption (the form draws the caption).</summary>
    public class RibbonViewInfo
    {
        internal RibbonViewInfo(RibbonControl ribbon)
        {
            Header = new RibbonElementViewInfo(() => ribbon.HeaderBounds);
            Caption = new RibbonElementViewInfo(() => Rectangle.Empty);
        }

        public RibbonElementViewInfo Header { get; private set; }
        public RibbonElementViewInfo Caption { get; private set; }
    }
}
