// Stand-in for DevExpress (DevExpress.Utils.Menu): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>A component that supplies the context menus of editors (a BarManager).</summary>
    public interface IDXMenuManager
    {
    }

    /// <summary>A command of a context menu; Click runs its handler.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() : this(string.Empty) { }
        public DXMenuItem(string caption) : this(caption, null, null) { }
        public DXMenuItem(string caption, EventHandler click) : this(caption, click, null) { }

        public DXMenuItem(string caption, EventHandler click, Image image)
        {
            Caption = caption;
            Image = image;
            Enabled = true;
            Visible = true;
            if (click != null) Click += click;
        }

        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;

        public void GenerateClickEvent()
        {
            EventHandler h = Click;
            if (h != null) h(this, EventArgs.Empty);
        }

        /// <summary>The WinForms menu item that shows this item.</summary>
        internal virtual ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem mi = new ToolStripMenuItem(Caption, Image);
            mi.Enabled = Enabled;
            mi.Click += delegate { GenerateClickEvent(); };
            return mi;
        }
    }

    public class DXMenuItemCollection : IEnumerable<DXMenuItem>, IEnumerable
    {
        private readonly List<DXMenuItem> items = new List<DXMenuItem>();
        public int Count { get { return items.Count; } }
        public DXMenuItem this[int index] { get { return items[index]; } }
        public void Add(DXMenuItem item) { items.Add(item); }
        public void Insert(int index, DXMenuItem item) { items.Insert(index, item); }
        public void Remove(DXMenuItem item) { items.Remove(item); }
        public void Clear() { items.Clear(); }
        public IEnumerator<DXMenuItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A menu item with sub-items.</summary>
    public class DXSubMenuItem : DXMenuItem
    {
        private readonly DXMenuItemCollection items = new DXMenuItemCollection();

        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get { return items; } }

        internal override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem mi = new ToolStripMenuItem(Caption, Image);
            mi.Enabled = Enabled;
            AddItems(mi.DropDownItems, items);
            return mi;
        }

        internal static void AddItems(ToolStripItemCollection target, DXMenuItemCollection source)
        {
            foreach (DXMenuItem item in source)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item.CreateToolStripItem());
            }
        }
    }

    /// <summary>A context menu that controls build and show at the mouse.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public DXPopupMenu(string caption) : base(caption) { }

        public ContextMenuStrip CreateContextMenuStrip()
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            AddItems(strip.Items, Items);
            return strip;
        }

        public void ShowPopup(Control control, Point location)
        {
            if (control == null || Items.Count == 0) return;
            ContextMenuStrip strip = CreateContextMenuStrip();
            strip.Closed += delegate { control.BeginInvoke(new MethodInvoker(strip.Dispose)); };
            strip.Show(control, location);
        }
    }
}
