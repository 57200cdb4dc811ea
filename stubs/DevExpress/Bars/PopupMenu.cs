// Stand-in for DevExpress (DevExpress.XtraBars): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    /// <summary>A context menu: each ShowPopup builds a ContextMenuStrip from the current links.</summary>
    public class PopupMenu : Component, IBarLinkOwner, ISupportInitialize, DevExpress.XtraEditors.IDXDropDownControl
    {
        private readonly BarItemLinkCollection _itemLinks;
        private readonly LinksInfo _linksPersistInfo;
        private BarManager _manager;
        private RibbonControl _ribbon;
        private ContextMenuStrip _strip;

        public PopupMenu()
        {
            _itemLinks = new BarItemLinkCollection(this);
            _linksPersistInfo = new LinksInfo(_itemLinks);
            Name = string.Empty;
        }

        public PopupMenu(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public PopupMenu(BarManager manager) : this()
        {
            Manager = manager;
        }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get { return _itemLinks; } }
        public LinksInfo LinksPersistInfo { get { return _linksPersistInfo; } }

        public BarManager Manager
        {
            get { return _manager; }
            set
            {
                _manager = value;
                if (value != null) _itemLinks.AssignManager(value);
            }
        }

        public RibbonControl Ribbon
        {
            get { return _ribbon; }
            set
            {
                _ribbon = value;
                if (value != null) Manager = value.Manager;
            }
        }

        public bool Visible { get { return _strip != null && !_strip.IsDisposed && _strip.Visible; } }

        public bool Opened { get { return Visible; } }

        public BarItemLink AddItem(BarItem item)
        {
            return _itemLinks.Add(item);
        }

        public void ClearLinks()
        {
            _itemLinks.Clear();
            _linksPersistInfo.Clear();
        }

        public void BeginUpdate() { }

        public void EndUpdate() { }

        public void BeginInit() { }

        public void EndInit() { }

        void IBarLinkOwner.OnLinksChanged() { }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point point)
        {
            if (_strip == null || _strip.IsDisposed)
            {
                _strip = new ContextMenuStrip();
                // Leaving the menu (not into one of its open submenus) clears the highlighted link.
                _strip.MouseLeave += delegate
                {
                    if (_manager == null) return;
                    foreach (ToolStripItem view in _strip.Items)
                    {
                        ToolStripDropDownItem dropDownItem = view as ToolStripDropDownItem;
                        if (dropDownItem != null && dropDownItem.DropDown.Visible) return;
                    }
                    _manager.SetHighlightedLink(null);
                };
                _strip.Closed += delegate
                {
                    if (_manager != null) _manager.SetHighlightedLink(null);
                    EventHandler closeUp = CloseUp;
                    if (closeUp != null) closeUp(this, EventArgs.Empty);
                };
            }
            else
            {
                _strip.Close();
                BarLinksView.Clear(_strip.Items);
            }
            BarLinksView.Fill(_strip.Items, _itemLinks, true);
            foreach (ToolStripItem view in _strip.Items)
            {
                BarItemLink link = view.Tag as BarItemLink;
                if (link != null) view.MouseEnter += delegate { if (_manager != null) _manager.SetHighlightedLink(link); };
            }
            EventHandler popup = Popup;
            if (popup != null) popup(this, EventArgs.Empty);
            if (_strip.Items.Count > 0) _strip.Show(point);
        }

        public void ShowPopup(BarManager manager, Point point)
        {
            if (manager != null && _manager == null) Manager = manager;
            ShowPopup(point);
        }

        /// <summary>Shown by a DropDownButton: under the button (pos is in the button's coordinates).</summary>
        void DevExpress.XtraEditors.IDXDropDownControl.Show(DevExpress.Utils.Menu.IDXMenuManager manager, Control control, Point pos)
        {
            ShowPopup(manager as BarManager, control != null ? control.PointToScreen(pos) : pos);
        }

        public void HidePopup()
        {
            if (_strip != null && !_strip.IsDisposed) _strip.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _strip != null)
            {
                // Mono's WinForms keeps a closed menu (or its open submenu) as the window that takes the
                // keyboard until the next click or menu; a disposed one there fails the next key (Escape closing the panel).
                if (!_strip.IsDisposed && _strip.Visible) _strip.Close();
                PropertyInfo capture = typeof(Application).GetProperty("KeyboardCapture", BindingFlags.Static | BindingFlags.NonPublic);
                ToolStrip held = capture != null ? capture.GetValue(null, null) as ToolStrip : null;
                while (held is ToolStripDropDown && held != _strip && ((ToolStripDropDown)held).OwnerItem != null) held = ((ToolStripDropDown)held).OwnerItem.Owner;
                if (held == _strip) capture.SetValue(null, null, null);
                BarLinksView.Clear(_strip.Items);
                _strip.Dispose();
                _strip = null;
            }
            base.Dispose(disposing);
        }
    }
}
