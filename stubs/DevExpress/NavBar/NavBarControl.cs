// Stand-in for DevExpress (DevExpress.XtraNavBar): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; private set; }
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; }
        public bool ShowOverflowPanel { get; set; }
        public bool ShowSplitter { get; set; }
        public bool ShowOverflowButton { get; set; }
        public DevExpress.Utils.Controls.ExpandButtonMode ExpandButtonMode { get; set; }
    }

    /// <summary>A command of a nav bar; a click on one of its links raises LinkClicked.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class NavBarItem : Component
    {
        private bool _visible = true;

        public NavBarItem()
        {
            Name = string.Empty;
            Caption = string.Empty;
        }

        public NavBarItem(string caption) : this()
        {
            Caption = caption;
        }

        public event NavBarLinkEventHandler LinkClicked;

        public string Name { get; set; }
        public string Caption { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public Image SmallImage { get; set; }
        public NavBarControl NavBar { get; internal set; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (NavBar != null) NavBar.Rebuild();
            }
        }

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            NavBarLinkEventHandler handler = LinkClicked;
            if (handler != null) handler(NavBar, new NavBarLinkEventArgs(link));
        }
    }

    /// <summary>An item as shown in a group.</summary>
    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }

        /// <summary>Raises the item's LinkClicked as a click on the link would.</summary>
        public void PerformClick()
        {
            if (Group != null) Group.SelectedLink = this;
            Item.RaiseLinkClicked(this);
        }
    }

    public class NavBarItemLinkCollection : IEnumerable<NavBarItemLink>
    {
        private readonly List<NavBarItemLink> _list = new List<NavBarItemLink>();
        private readonly NavBarGroup _group;

        internal NavBarItemLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        public int Count { get { return _list.Count; } }

        public NavBarItemLink this[int index] { get { return _list[index]; } }

        public NavBarItemLink Add(NavBarItem item)
        {
            NavBarItemLink link = new NavBarItemLink(item);
            Add(link);
            return link;
        }

        public void Add(NavBarItemLink link)
        {
            link.Group = _group;
            _list.Add(link);
            _group.Changed();
        }

        public void AddRange(NavBarItemLink[] links)
        {
            foreach (NavBarItemLink link in links) Add(link);
        }

        public void Clear()
        {
            _list.Clear();
            _group.Changed();
        }

        public int IndexOf(NavBarItemLink link)
        {
            return _list.IndexOf(link);
        }

        public IEnumerator<NavBarItemLink> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The panel that a ControlContainer group shows.</summary>
    [ToolboxItem(false)]
    public class NavBarGroupControlContainer : Panel
    {
    }

    /// <summary>A group: a header and either its links or its control container.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class NavBarGroup : Component
    {
        private readonly NavBarItemLinkCollection _itemLinks;
        private bool _expanded;
        private string _caption = string.Empty;

        public NavBarGroup()
        {
            _itemLinks = new NavBarItemLinkCollection(this);
            Name = string.Empty;
            NavigationPaneVisible = true;
        }

        public NavBarGroup(string caption) : this()
        {
            _caption = caption;
        }

        public string Name { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public int GroupClientHeight { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public bool NavigationPaneVisible { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public NavBarItemLinkCollection ItemLinks { get { return _itemLinks; } }
        public NavBarControl NavBar { get; internal set; }
        internal NavBarItemLink SelectedLink { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; Changed(); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; Changed(); }
        }

        public int SelectedLinkIndex
        {
            get { return SelectedLink != null ? _itemLinks.IndexOf(SelectedLink) : -1; }
            set
            {
                SelectedLink = value >= 0 && value < _itemLinks.Count ? _itemLinks[value] : null;
                Changed();
            }
        }

        internal void Changed()
        {
            if (NavBar != null) NavBar.Rebuild();
        }
    }

    public class NavBarGroupCollection : IEnumerable<NavBarGroup>
    {
        private readonly List<NavBarGroup> _list = new List<NavBarGroup>();
        private readonly NavBarControl _owner;

        internal NavBarGroupCollection(NavBarControl owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public NavBarGroup this[int index] { get { return _list[index]; } }

        public NavBarGroup Add(NavBarGroup group)
        {
            _list.Add(group);
            group.NavBar = _owner;
            _owner.Rebuild();
            return group;
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup group in groups) Add(group);
        }

        public IEnumerator<NavBarGroup> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NavBarItemCollection : IEnumerable<NavBarItem>
    {
        private readonly List<NavBarItem> _list = new List<NavBarItem>();
        private readonly NavBarControl _owner;

        internal NavBarItemCollection(NavBarControl owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public NavBarItem this[int index] { get { return _list[index]; } }

        public NavBarItem Add(NavBarItem item)
        {
            _list.Add(item);
            item.NavBar = _owner;
            return item;
        }

        public void AddRange(NavBarItem[] items)
        {
            foreach (NavBarItem item in items) Add(item);
        }

        public IEnumerator<NavBarItem> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A bar of groups: a header button per group and, below, the content of the active group
    /// (its control container, or a link label per visible item).
    /// </summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        private readonly NavBarGroupCollection _groups;
        private readonly NavBarItemCollection _items;
        private readonly OptionsNavPane _optionsNavPane = new OptionsNavPane();
        private NavBarGroup _activeGroup;
        private int _initCount;

        public NavBarControl()
        {
            _groups = new NavBarGroupCollection(this);
            _items = new NavBarItemCollection(this);
        }

        public NavBarGroupCollection Groups { get { return _groups; } }
        public NavBarItemCollection Items { get { return _items; } }
        public OptionsNavPane OptionsNavPane { get { return _optionsNavPane; } }
        public NavBarViewKind PaintStyleKind { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }

        public NavBarGroup ActiveGroup
        {
            get { return _activeGroup; }
            set
            {
                _activeGroup = value;
                Rebuild();
            }
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            Rebuild();
        }

        internal void Rebuild()
        {
            if (_initCount > 0 || IsDisposed) return;
            if (InvokeRequired)
            {
                if (IsHandleCreated) BeginInvoke((MethodInvoker)Rebuild);
                return;
            }
            SuspendLayout();
            List<Control> keep = new List<Control>();
            foreach (NavBarGroup group in _groups)
                if (group.ControlContainer != null) keep.Add(group.ControlContainer);
            foreach (Control old in new ArrayList(Controls))
            {
                if (keep.Contains(old)) continue;
                Controls.Remove(old);
                old.Dispose();
            }
            NavBarGroup active = _activeGroup ?? (_groups.Count > 0 ? _groups[0] : null);
            foreach (NavBarGroup group in _groups)
            {
                if (group.ControlContainer == null) continue;
                group.ControlContainer.Visible = group == active;
                group.ControlContainer.Dock = DockStyle.Fill;
                if (group.ControlContainer.Parent != this) Controls.Add(group.ControlContainer);
                if (group == active) group.ControlContainer.BringToFront();
            }
            if (active != null && active.ControlContainer == null)
            {
                FlowLayoutPanel links = new FlowLayoutPanel();
                links.Dock = DockStyle.Fill;
                links.FlowDirection = FlowDirection.TopDown;
                links.WrapContents = false;
                links.AutoScroll = true;
                foreach (NavBarItemLink link in active.ItemLinks)
                {
                    if (!link.Item.Visible) continue;
                    LinkLabel label = new LinkLabel();
                    label.Text = link.Item.Caption;
                    label.AutoSize = true;
                    label.Margin = new Padding(8, 4, 4, 4);
                    if (link == active.SelectedLink) label.Font = new Font(Font, FontStyle.Bold);
                    NavBarItemLink clicked = link;
                    label.LinkClicked += delegate { clicked.PerformClick(); Rebuild(); };
                    links.Controls.Add(label);
                }
                Controls.Add(links);
                links.BringToFront();
            }
            for (int i = _groups.Count - 1; i >= 0; i--)
            {
                NavBarGroup group = _groups[i];
                Button header = new Button();
                header.Text = group.Caption;
                header.Dock = DockStyle.Top;
                header.FlatStyle = FlatStyle.Flat;
                header.Font = group == active ? new Font(Font, FontStyle.Bold) : Font;
                NavBarGroup target = group;
                header.Click += delegate { ActiveGroup = target; };
                Controls.Add(header);
                header.SendToBack();
            }
            ResumeLayout(true);
        }
    }
}
