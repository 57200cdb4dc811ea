// Stand-in for DevExpress (DevExpress.XtraBars): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A command shown by bars, menus, the ribbon and status bars. Each place shows it through a
    /// link; every tool strip item made for it is kept in step with its properties.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarItem : Component
    {
        private string _caption = string.Empty;
        private string _hint = string.Empty;
        private BarShortcut _itemShortcut;
        private bool _enabled = true;
        private int _imageIndex = -1;
        private BarItemVisibility _visibility = BarItemVisibility.Always;
        private BarManager _manager;
        private AppearanceObject _appearance;
        private SuperToolTip _superTip;
        private readonly List<ToolStripItem> _views = new List<ToolStripItem>();

        public BarItem()
        {
            ItemShortcut = BarShortcut.Empty;
            Description = string.Empty;
            Name = string.Empty;
            ImageIndexDisabled = LargeImageIndex = LargeImageIndexDisabled = -1;
        }

        /// <summary>Creates the item and registers it in the manager's items.</summary>
        public BarItem(BarManager manager, string caption) : this()
        {
            _caption = caption ?? string.Empty;
            Manager = manager;
        }

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public int ImageIndexDisabled { get; set; }
        public int LargeImageIndex { get; set; }
        public int LargeImageIndexDisabled { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        /// <summary>The item's key; its menu entries show the new one at once.</summary>
        public BarShortcut ItemShortcut
        {
            get { return _itemShortcut; }
            set { _itemShortcut = value; UpdateViews(); }
        }
        public string ShortcutKeyDisplayString { get; set; }

        /// <summary>The manager whose Items hold this item; setting it registers the item there.</summary>
        public BarManager Manager
        {
            get { return _manager; }
            set
            {
                if (_manager == value) return;
                BarManager old = _manager;
                _manager = value;
                if (old != null) old.Items.Remove(this);
                if (value != null && !value.Items.Contains(this)) value.Items.Add(this);
                OnManagerChanged();
            }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; UpdateViews(); }
        }

        public string Hint
        {
            get { return _hint; }
            set { _hint = value ?? string.Empty; UpdateViews(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; UpdateViews(); }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; UpdateViews(); }
        }

        public BarItemVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; UpdateViews(); }
        }

        public AppearanceObject Appearance
        {
            get { return _appearance ?? (_appearance = new AppearanceObject()); }
        }

        public Font Font
        {
            get { return _appearance != null && _appearance.Font != null ? _appearance.Font : Control.DefaultFont; }
        }

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set { _superTip = value; UpdateViews(); }
        }

        public void ResetSuperTip()
        {
            _superTip = null;
        }

        /// <summary>Raises ItemClick as a click on the item itself would.</summary>
        public void PerformClick()
        {
            OnClick(null);
        }

        /// <summary>Redraws every place that shows the item.</summary>
        public virtual void Refresh()
        {
            UpdateViews();
        }

        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            ItemClickEventHandler handler = ItemClick;
            // The item's handlers get its manager as the sender, as the manager's handlers do.
            if (handler != null) handler(Manager ?? (object)this, e);
            if (Manager != null) Manager.RaiseItemClick(e);
        }

        protected virtual void OnManagerChanged()
        {
        }

        internal bool IsShown
        {
            get { return Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime; }
        }

        internal Image GetImage()
        {
            return Manager != null ? BarManager.GetImage(Manager.Images, ImageIndex) : null;
        }

        /// <summary>Makes the tool strip item that shows this item's link.</summary>
        internal ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = CreateToolStripItem(link, inMenu);
            view.Tag = link;
            _views.Add(view);
            view.Disposed += delegate { _views.Remove(view); };
            ApplyTo(view, link);
            return view;
        }

        protected virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += delegate { OnClick(link); };
            return view;
        }

        protected virtual void ApplyTo(ToolStripItem view, BarItemLink link)
        {
            view.Text = link != null ? link.Caption : Caption;
            view.Enabled = Enabled;
            view.Visible = IsShown;
            view.ToolTipText = _superTip != null && !_superTip.IsEmpty ? _superTip.ToString() : Hint;
            if (_appearance != null && _appearance.Font != null) view.Font = _appearance.Font;
            if (_appearance != null && !_appearance.ForeColor.IsEmpty) view.ForeColor = _appearance.ForeColor;
            Image image = GetImage();
            if (image != null && PaintStyle != BarItemPaintStyle.Caption) view.Image = image;
            if (!(view is ToolStripMenuItem))
            {
                view.DisplayStyle = image == null || PaintStyle == BarItemPaintStyle.CaptionGlyph || PaintStyle == BarItemPaintStyle.Caption
                    ? (image == null || PaintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText)
                    : ToolStripItemDisplayStyle.Image;
            }
            // A left item keeps the side its strip gave it (the ribbon's header sets its links right).
            if (Alignment == BarItemLinkAlignment.Right) view.Alignment = ToolStripItemAlignment.Right;
            ToolStripMenuItem menuItem = view as ToolStripMenuItem;
            if (menuItem != null)
            {
                string keys = ShortcutKeyDisplayString;
                if (string.IsNullOrEmpty(keys) && ItemShortcut != null && ItemShortcut.IsExist) keys = ItemShortcut.ToString();
                menuItem.ShortcutKeyDisplayString = keys;
            }
        }

        protected void UpdateViews()
        {
            foreach (ToolStripItem view in _views.ToArray())
            {
                if (view.IsDisposed) continue;
                Control owner = view.Owner;
                if (owner != null && owner.InvokeRequired)
                {
                    ToolStripItem v = view;
                    owner.BeginInvoke((MethodInvoker)delegate { if (!v.IsDisposed) ApplyTo(v, v.Tag as BarItemLink); });
                }
                else
                {
                    ApplyTo(view, view.Tag as BarItemLink);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _manager != null)
            {
                _manager.Items.Remove(this);
                _manager = null;
            }
            base.Dispose(disposing);
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
    }

    /// <summary>A button that toggles Checked on each click.</summary>
    public class BarCheckItem : BarItem
    {
        private bool _checked;

        public BarCheckItem() { }

        public BarCheckItem(BarManager manager, bool check) : base(manager, string.Empty)
        {
            _checked = check;
        }

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                UpdateViews();
                ItemClickEventHandler handler = CheckedChanged;
                if (handler != null) handler(this, new ItemClickEventArgs(this, null));
            }
        }

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.OnClick(link);
        }

        protected override void ApplyTo(ToolStripItem view, BarItemLink link)
        {
            base.ApplyTo(view, link);
            ToolStripMenuItem menuItem = view as ToolStripMenuItem;
            if (menuItem != null) menuItem.Checked = Checked;
            ToolStripButton button = view as ToolStripButton;
            if (button != null) button.Checked = Checked;
        }
    }

    /// <summary>Appearances of an item per state; only Normal is used.</summary>
    public class BarItemAppearances
    {
        private readonly AppearanceObject _normal = new AppearanceObject();

        public AppearanceObject Normal { get { return _normal; } }
    }

    /// <summary>A text that is shown, not clicked (status bar panes).</summary>
    public class BarStaticItem : BarItem
    {
        private readonly BarItemAppearances _itemAppearance = new BarItemAppearances();

        public BarStaticItem() { }

        public StringAlignment TextAlignment { get; set; }

        public bool AutoSize { get; set; }

        public int Width { get; set; }

        public BarItemAppearances ItemAppearance { get { return _itemAppearance; } }

        protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripStatusLabel label = new ToolStripStatusLabel();
            label.Click += delegate { OnClick(link); };
            return label;
        }

        protected override void ApplyTo(ToolStripItem view, BarItemLink link)
        {
            base.ApplyTo(view, link);
            view.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            if (_itemAppearance.Normal.Font != null) view.Font = _itemAppearance.Normal.Font;
            if (!_itemAppearance.Normal.ForeColor.IsEmpty) view.ForeColor = _itemAppearance.Normal.ForeColor;
            if (Width > 0)
            {
                view.AutoSize = false;
                view.Width = Width;
            }
        }
    }

    /// <summary>An item that holds links to other items (a submenu).</summary>
    public class BarCustomContainerItem : BarItem, IBarLinkOwner
    {
        private readonly BarItemLinkCollection _itemLinks;

        public BarCustomContainerItem()
        {
            _itemLinks = new BarItemLinkCollection(this);
        }

        public BarCustomContainerItem(BarManager manager, string caption) : base(manager, caption)
        {
            _itemLinks = new BarItemLinkCollection(this);
        }

        public BarItemLinkCollection ItemLinks { get { return _itemLinks; } }

        BarManager IBarLinkOwner.Manager { get { return Manager; } }

        void IBarLinkOwner.OnLinksChanged()
        {
            UpdateViews();
        }

        public BarItemLink AddItem(BarItem item)
        {
            return _itemLinks.Add(item);
        }

        public void RemoveLink(BarItemLink link)
        {
            _itemLinks.Remove(link);
        }

        public void ClearLinks()
        {
            _itemLinks.Clear();
        }

        protected override void OnManagerChanged()
        {
            // The base constructor sets the manager before this class's links exist.
            if (Manager == null || _itemLinks == null) return;
            foreach (BarItemLink link in _itemLinks)
                if (link.Item != null && link.Item.Manager == null) link.Item.Manager = Manager;
        }

        protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            view.Click += delegate { base.OnClick(link); };
            return view;
        }

        protected override void ApplyTo(ToolStripItem view, BarItemLink link)
        {
            base.ApplyTo(view, link);
            ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
            if (dropDown == null) return;
            BarLinksView.Clear(dropDown.DropDownItems);
            BarLinksView.Fill(dropDown.DropDownItems, _itemLinks, true);
        }
    }

    /// <summary>A container item whose links can be given as LinkPersistInfo.</summary>
    public class BarLinkContainerItem : BarCustomContainerItem
    {
        private readonly LinksInfo _linksPersistInfo;

        public BarLinkContainerItem()
        {
            _linksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarLinkContainerItem(BarManager manager, string caption) : base(manager, caption)
        {
            _linksPersistInfo = new LinksInfo(ItemLinks);
        }

        public LinksInfo LinksPersistInfo { get { return _linksPersistInfo; } }
    }

    /// <summary>A submenu: shows its links in a drop-down.</summary>
    public class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }

        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { }
    }
}
