// Stand-in for DevExpress (DevExpress.XtraBars): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Holds the items, bars and popup menus of one form. Bars are shown as tool strips in the
    /// BarDockControl of their side; the status bar as a status strip and the main menu as a
    /// menu strip. Every click raises the item's ItemClick and then the manager's.
    /// </summary>
    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private readonly BarManagerItems _items;
        private readonly Bars _bars;
        private readonly BarDockControls _dockControls;
        private readonly Dictionary<Control, PopupMenu> _contextMenus = new Dictionary<Control, PopupMenu>();
        private Control _form;
        private int _initCount;
        private Bar _mainMenu;
        private Bar _statusBar;

        public BarManager()
        {
            _items = new BarManagerItems(this);
            _bars = new Bars(this);
            _dockControls = new BarDockControls(this);
            AllowCustomization = AllowQuickCustomization = AllowShowToolbarsPopup = AllowMoveBarOnToolbar = true;
            BarShortcutFilter.Register(this);
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public event ItemClickEventHandler ItemClick;
        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

        /// <summary>The menu link under the mouse, or null.</summary>
        public BarItemLink HighlightedLink { get; private set; }

        internal void SetHighlightedLink(BarItemLink link)
        {
            if (link == HighlightedLink) return;
            HighlightedLinkChangedEventArgs e = new HighlightedLinkChangedEventArgs(HighlightedLink, link);
            HighlightedLink = link;
            HighlightedLinkChangedEventHandler handler = HighlightedLinkChanged;
            if (handler != null) handler(this, e);
        }

        public BarManagerItems Items { get { return _items; } }
        public Bars Bars { get { return _bars; } }
        public BarDockControls DockControls { get { return _dockControls; } }

        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public BarAndDockingController Controller { get; set; }
        public DockManager DockManager { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool ShowFullMenus { get; set; }
        public bool HideBarsWhenMerging { get; set; }

        /// <summary>The control whose bars this manager shows; dock controls go onto it.</summary>
        public Control Form
        {
            get { return _form; }
            set
            {
                if (_form == value) return;
                _form = value;
                RequestLayout();
            }
        }

        public Bar MainMenu
        {
            get { return _mainMenu; }
            set
            {
                _mainMenu = value;
                if (value != null && !_bars.Contains(value)) _bars.Add(value);
                RequestLayout();
            }
        }

        public Bar StatusBar
        {
            get { return _statusBar; }
            set
            {
                _statusBar = value;
                if (value != null && !_bars.Contains(value)) _bars.Add(value);
                RequestLayout();
            }
        }

        internal bool IsInitializing { get { return _initCount > 0; } }

        /// <summary>The control in which this manager's item shortcuts work.</summary>
        internal virtual Control ShortcutScope
        {
            get { return _form == null || _form is ContainerControl ? _form : (Control)_form.FindForm() ?? _form; }
        }

        /// <summary>Runs the enabled item whose shortcut is the key; true when one ran.</summary>
        internal bool ProcessShortcut(Keys key)
        {
            foreach (BarItem item in _items)
            {
                if (item.ItemShortcut == null || item.ItemShortcut.Key != key || !item.Enabled) continue;
                item.OnClick(null);
                return true;
            }
            return false;
        }

        public int GetNewItemId()
        {
            return MaxItemId++;
        }

        /// <summary>Shows the popup menu when the control is clicked with the right button.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            if (_contextMenus.ContainsKey(control))
            {
                if (menu == null)
                {
                    _contextMenus.Remove(control);
                    control.MouseUp -= ContextControl_MouseUp;
                }
                else
                {
                    _contextMenus[control] = menu;
                }
                return;
            }
            if (menu == null) return;
            _contextMenus.Add(control, menu);
            if (menu.Manager == null) menu.Manager = this;
            control.MouseUp += ContextControl_MouseUp;
        }

        public PopupMenu GetPopupContextMenu(Control control)
        {
            PopupMenu menu;
            return control != null && _contextMenus.TryGetValue(control, out menu) ? menu : null;
        }

        private void ContextControl_MouseUp(object sender, MouseEventArgs e)
        {
            PopupMenu menu;
            if (e.Button == MouseButtons.Right && _contextMenus.TryGetValue((Control)sender, out menu))
                menu.ShowPopup(Control.MousePosition);
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            RequestLayout();
        }

        public virtual void BeginUpdate()
        {
            BeginInit();
        }

        public virtual void EndUpdate()
        {
            EndInit();
        }

        protected internal virtual void RaiseItemClick(ItemClickEventArgs e)
        {
            ItemClickEventHandler handler = ItemClick;
            if (handler != null) handler(this, e);
        }

        /// <summary>Rebuilds the dock controls once the bars or their links have changed.</summary>
        internal void RequestLayout()
        {
            if (IsInitializing) return;
            if (_form != null)
            {
                foreach (Bar bar in _bars)
                {
                    DockStyle side = BarDockControl.ToDockStyle(bar.DockStyle);
                    if (side != DockStyle.None && _dockControls.Find(side) == null)
                    {
                        BarDockControl dock = new BarDockControl();
                        dock.Dock = side;
                        _dockControls.Add(dock);
                        AddDockControl(dock);
                    }
                }
            }
            foreach (BarDockControl dock in _dockControls) dock.RequestRebuild();
        }

        /// <summary>Puts a dock control on the form (or, when Form is a plain control such as a ribbon, on its form).</summary>
        private void AddDockControl(BarDockControl dock)
        {
            Control host = _form is ContainerControl ? _form : (Control)_form.FindForm() ?? _form;
            if (host.InvokeRequired) host.BeginInvoke((MethodInvoker)delegate { host.Controls.Add(dock); });
            else host.Controls.Add(dock);
        }

        /// <summary>The image at the index of an ImageList or ImageCollection, or null.</summary>
        internal static Image GetImage(object images, int index)
        {
            if (images == null || index < 0) return null;
            ImageList imageList = images as ImageList;
            if (imageList != null) return index < imageList.Images.Count ? imageList.Images[index] : null;
            ImageCollection collection = images as ImageCollection;
            if (collection != null) return index < collection.Images.Count ? collection.Images[index] : null;
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in new List<Control>(_contextMenus.Keys)) control.MouseUp -= ContextControl_MouseUp;
                _contextMenus.Clear();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Sends a key press to the item shortcuts of the managers whose control holds the focus,
    /// the innermost first (a form's manager also serves its MDI children).
    /// </summary>
    internal sealed class BarShortcutFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
        private static readonly List<WeakReference> Managers = new List<WeakReference>();
        private static BarShortcutFilter _instance;

        internal static void Register(BarManager manager)
        {
            lock (Managers)
            {
                Managers.RemoveAll(w => !w.IsAlive);
                Managers.Add(new WeakReference(manager));
                if (_instance != null) return;
                _instance = new BarShortcutFilter();
            }
            Application.AddMessageFilter(_instance);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
            Keys key = ((Keys)(int)m.WParam.ToInt64() & Keys.KeyCode) | Control.ModifierKeys;
            if ((key & Keys.KeyCode) == Keys.ControlKey || (key & Keys.KeyCode) == Keys.ShiftKey || (key & Keys.KeyCode) == Keys.Menu) return false;
            Control focused = Control.FromChildHandle(m.HWnd);
            if (focused == null) return false;
            List<KeyValuePair<int, BarManager>> candidates = new List<KeyValuePair<int, BarManager>>();
            lock (Managers)
            {
                foreach (WeakReference reference in Managers)
                {
                    BarManager manager = reference.Target as BarManager;
                    if (manager == null) continue;
                    int depth = Depth(manager.ShortcutScope, focused);
                    if (depth >= 0) candidates.Add(new KeyValuePair<int, BarManager>(depth, manager));
                }
            }
            candidates.Sort((a, b) => b.Key.CompareTo(a.Key));
            foreach (KeyValuePair<int, BarManager> candidate in candidates)
                if (candidate.Value.ProcessShortcut(key)) return true;
            return false;
        }

        /// <summary>How deep the scope lies above the focused control, or -1 when it does not hold it.</summary>
        private static int Depth(Control scope, Control focused)
        {
            if (scope == null || scope.IsDisposed) return -1;
            if (scope == focused || scope.Contains(focused))
            {
                int depth = 0;
                for (Control c = scope; c != null; c = c.Parent) depth++;
                return depth;
            }
            Form scopeForm = scope as Form;
            Form focusedForm = focused.FindForm();
            if (scopeForm != null && focusedForm != null && (focusedForm.MdiParent == scopeForm || focusedForm.Owner == scopeForm)) return 0;
            return -1;
        }
    }

    /// <summary>The items of a manager; found by name through the string indexer.</summary>
    public class BarManagerItems : IEnumerable<BarItem>
    {
        private readonly List<BarItem> _list = new List<BarItem>();
        private readonly BarManager _owner;

        internal BarManagerItems(BarManager owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public BarItem this[int index] { get { return _list[index]; } }

        /// <summary>The item with this Name, or null.</summary>
        public BarItem this[string name]
        {
            get { return _list.Find(i => i.Name == name); }
        }

        public void Add(BarItem item)
        {
            if (item == null || _list.Contains(item)) return;
            _list.Add(item);
            if (item.Manager != _owner) item.Manager = _owner;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) Add(item);
        }

        public void Remove(BarItem item)
        {
            if (!_list.Remove(item)) return;
            if (item.Manager == _owner) item.Manager = null;
        }

        public bool Contains(BarItem item)
        {
            return _list.Contains(item);
        }

        public int IndexOf(BarItem item)
        {
            return _list.IndexOf(item);
        }

        public void Clear()
        {
            foreach (BarItem item in _list.ToArray()) Remove(item);
        }

        public IEnumerator<BarItem> GetEnumerator()
        {
            return new List<BarItem>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Bars : IEnumerable<Bar>
    {
        private readonly List<Bar> _list = new List<Bar>();
        private readonly BarManager _owner;

        internal Bars(BarManager owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public Bar this[int index] { get { return _list[index]; } }

        public Bar this[string barName] { get { return _list.Find(b => b.BarName == barName); } }

        public void Add(Bar bar)
        {
            if (bar == null || _list.Contains(bar)) return;
            _list.Add(bar);
            bar.Manager = _owner;
            _owner.RequestLayout();
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars) Add(bar);
        }

        public void Remove(Bar bar)
        {
            if (_list.Remove(bar)) _owner.RequestLayout();
        }

        public bool Contains(Bar bar)
        {
            return _list.Contains(bar);
        }

        public void Clear()
        {
            _list.Clear();
            _owner.RequestLayout();
        }

        public IEnumerator<Bar> GetEnumerator()
        {
            return new List<Bar>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class BarDockControls : IEnumerable<BarDockControl>
    {
        private readonly List<BarDockControl> _list = new List<BarDockControl>();
        private readonly BarManager _owner;

        internal BarDockControls(BarManager owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public BarDockControl this[int index] { get { return _list[index]; } }

        public void Add(BarDockControl control)
        {
            if (control == null || _list.Contains(control)) return;
            _list.Add(control);
            control.Manager = _owner;
            control.RequestRebuild();
        }

        internal BarDockControl Find(DockStyle side)
        {
            return _list.Find(c => c.Dock == side);
        }

        public IEnumerator<BarDockControl> GetEnumerator()
        {
            return new List<BarDockControl>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>One side of a form: shows the manager's bars docked there, one strip per bar.</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Control
    {
        private bool _rebuildPending;

        public BarDockControl()
        {
            TabStop = false;
            SetStyle(ControlStyles.Selectable, false);
        }

        internal BarManager Manager { get; set; }

        internal static DockStyle ToDockStyle(BarDockStyle style)
        {
            switch (style)
            {
                case BarDockStyle.Top: return DockStyle.Top;
                case BarDockStyle.Bottom: return DockStyle.Bottom;
                case BarDockStyle.Left: return DockStyle.Left;
                case BarDockStyle.Right: return DockStyle.Right;
                default: return DockStyle.None;
            }
        }

        internal void RequestRebuild()
        {
            if (Manager == null) return;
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
            if (IsDisposed || Manager == null) return;
            SuspendLayout();
            foreach (Control old in new ArrayList(Controls))
            {
                ToolStrip strip = old as ToolStrip;
                if (strip != null) BarLinksView.Clear(strip.Items);
                old.Dispose();
            }
            List<Bar> bars = new List<Bar>();
            foreach (Bar bar in Manager.Bars)
                if (bar.Visible && ToDockStyle(bar.DockStyle) == Dock) bars.Add(bar);
            bars.Sort((a, b) => a.DockRow != b.DockRow ? b.DockRow.CompareTo(a.DockRow) : b.DockCol.CompareTo(a.DockCol));
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int extent = 0;
            foreach (Bar bar in bars)
            {
                ToolStrip strip = bar.CreateStrip(vertical);
                Controls.Add(strip);
                extent += vertical ? strip.PreferredSize.Width : strip.PreferredSize.Height;
            }
            if (vertical) Width = extent;
            else Height = extent;
            ResumeLayout(true);
        }
    }

    /// <summary>Shared look settings of bars and dock panels; kept, not drawn.</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }

        public BarAndDockingController(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
