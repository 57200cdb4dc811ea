// Stand-in for DevExpress (DevExpress.XtraBars): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>What holds links: a bar, a popup menu, a submenu, a ribbon group or status bar.</summary>
    public interface IBarLinkOwner
    {
        BarManager Manager { get; }

        void OnLinksChanged();
    }

    /// <summary>One place where an item is shown.</summary>
    public class BarItemLink
    {
        private string _caption;

        protected internal BarItemLink(BarItem item)
        {
            Item = item;
            Visible = true;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; set; }

        public string KeyTip { get; set; }

        public bool Visible { get; set; }

        /// <summary>The link's own caption, or the item's while none is set.</summary>
        public string Caption
        {
            get { return _caption ?? (Item != null ? Item.Caption : string.Empty); }
            set { _caption = value; }
        }

        public void PerformClick()
        {
            if (Item != null) Item.OnClick(this);
        }

        internal static BarItemLink Create(BarItem item)
        {
            return item is BarEditItem ? new BarEditItemLink(item) : new BarItemLink(item);
        }
    }

    public class BarEditItemLink : BarItemLink
    {
        protected internal BarEditItemLink(BarItem item) : base(item) { }

        public object EditValue
        {
            get { return ((BarEditItem)Item).EditValue; }
            set { ((BarEditItem)Item).EditValue = value; }
        }
    }

    /// <summary>The ordered links of one owner.</summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> _links = new List<BarItemLink>();
        private readonly IBarLinkOwner _owner;

        public BarItemLinkCollection(IBarLinkOwner owner)
        {
            _owner = owner;
        }

        public int Count { get { return _links.Count; } }

        public BarItemLink this[int index] { get { return _links[index]; } }

        public BarItemLink Add(BarItem item)
        {
            return Insert(_links.Count, item, false, null);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            return Insert(_links.Count, item, beginGroup, null);
        }

        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip)
        {
            return Insert(_links.Count, item, beginGroup, keyTip);
        }

        public BarItemLink Add(BarItem item, string keyTip)
        {
            return Insert(_links.Count, item, false, keyTip);
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            return Insert(index, item, false, null);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) Add(item);
        }

        private BarItemLink Insert(int index, BarItem item, bool beginGroup, string keyTip)
        {
            if (item == null) throw new ArgumentNullException("item");
            BarItemLink link = BarItemLink.Create(item);
            link.BeginGroup = beginGroup;
            link.KeyTip = keyTip;
            if (item.Manager == null && _owner != null && _owner.Manager != null) item.Manager = _owner.Manager;
            _links.Insert(Math.Max(0, Math.Min(index, _links.Count)), link);
            Changed();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (_links.Remove(link)) Changed();
        }

        /// <summary>Removes every link of the item.</summary>
        public void Remove(BarItem item)
        {
            if (_links.RemoveAll(l => l.Item == item) > 0) Changed();
        }

        public void RemoveAt(int index)
        {
            _links.RemoveAt(index);
            Changed();
        }

        public bool Contains(BarItem item)
        {
            return _links.Exists(l => l.Item == item);
        }

        public int IndexOf(BarItemLink link)
        {
            return _links.IndexOf(link);
        }

        public void Clear()
        {
            if (_links.Count == 0) return;
            _links.Clear();
            Changed();
        }

        /// <summary>Gives the owner's manager to items that have none.</summary>
        internal void AssignManager(BarManager manager)
        {
            foreach (BarItemLink link in _links)
                if (link.Item != null && link.Item.Manager == null) link.Item.Manager = manager;
        }

        private void Changed()
        {
            if (_owner != null) _owner.OnLinksChanged();
        }

        public IEnumerator<BarItemLink> GetEnumerator()
        {
            return new List<BarItemLink>(_links).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A link as designer code lists it: the item and whether a group begins there.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; private set; }
    }

    /// <summary>Adding a LinkPersistInfo adds the link to the owner's ItemLinks at once.</summary>
    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        private readonly List<LinkPersistInfo> _infos = new List<LinkPersistInfo>();
        private readonly BarItemLinkCollection _links;

        public LinksInfo(BarItemLinkCollection links)
        {
            _links = links;
        }

        public int Count { get { return _infos.Count; } }

        public void Add(LinkPersistInfo info)
        {
            _infos.Add(info);
            if (info.Item != null) _links.Add(info.Item, info.BeginGroup);
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos) Add(info);
        }

        public void Clear()
        {
            _infos.Clear();
        }

        public IEnumerator<LinkPersistInfo> GetEnumerator()
        {
            return _infos.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Turns links into tool strip items.</summary>
    internal static class BarLinksView
    {
        internal static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, bool inMenu)
        {
            bool first = true;
            foreach (BarItemLink link in links)
            {
                if (link.Item == null || !link.Visible) continue;
                if (link.BeginGroup && !first) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(link, inMenu));
                first = false;
            }
        }

        internal static void Clear(ToolStripItemCollection target)
        {
            ToolStripItem[] old = new ToolStripItem[target.Count];
            target.CopyTo(old, 0);
            target.Clear();
            foreach (ToolStripItem item in old) item.Dispose();
        }
    }
}
