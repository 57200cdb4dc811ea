// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
    /// <summary>An item of a ListBoxControl being drawn; Handled skips the default drawing.</summary>
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Cache = cache; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state;
        }

        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public AppearanceObject Appearance { get; private set; }
        public Rectangle Bounds { get; private set; }
        public object Item { get; private set; }
        public int Index { get; private set; }
        public DrawItemState State { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>A list box (over WinForms' ListBox) whose items a DrawItem handler may colour or draw.</summary>
    public class ListBoxControl : BaseControl
    {
        private readonly ListBox list;
        private readonly AppearanceObject appearance = new AppearanceObject();

        public ListBoxControl()
        {
            list = new ListBox();
            list.Dock = DockStyle.Fill;
            list.IntegralHeight = false;
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.DrawItem += OnListDrawItem;
            list.SelectedIndexChanged += delegate (object s, EventArgs e) { OnSelectedIndexChanged(e); };
            list.Click += delegate (object s, EventArgs e) { OnClick(e); };
            list.DoubleClick += delegate (object s, EventArgs e) { OnDoubleClick(e); };
            list.MouseClick += delegate (object s, MouseEventArgs e) { OnMouseClick(e); };
            list.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
            list.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
            list.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            Controls.Add(list);
            Size = new Size(120, 95);
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public ListBox.ObjectCollection Items { get { return list.Items; } }

        public int ItemCount { get { return list.Items.Count; } }

        public int SelectedIndex { get { return list.SelectedIndex; } set { list.SelectedIndex = value; } }

        public object SelectedItem { get { return list.SelectedItem; } set { list.SelectedItem = value; } }

        public object SelectedValue { get { return list.SelectedValue; } }

        public bool HorizontalScrollbar { get { return list.HorizontalScrollbar; } set { list.HorizontalScrollbar = value; } }

        public int ItemHeight { get { return list.ItemHeight; } set { list.ItemHeight = value; } }

        public SelectionMode SelectionMode { get { return list.SelectionMode; } set { list.SelectionMode = value; } }

        public ListBox.SelectedObjectCollection SelectedItems { get { return list.SelectedItems; } }

        public int IndexFromPoint(Point p) { return list.IndexFromPoint(p); }

        public void BeginUpdate() { list.BeginUpdate(); }

        public void EndUpdate() { list.EndUpdate(); }

        public event ListBoxDrawItemEventHandler DrawItem;

        public event EventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            EventHandler h = SelectedIndexChanged;
            if (h != null) h(this, e);
        }

        /// <summary>The text an item shows.</summary>
        protected virtual string GetItemText(object item) { return list.GetItemText(item); }

        /// <summary>Draws an item: DrawItem first, then (unless handled) its text in the item's appearance.</summary>
        protected virtual void DrawListItem(ListBoxDrawItemEventArgs e)
        {
            ListBoxDrawItemEventHandler h = DrawItem;
            if (h != null) h(this, e);
            if (e.Handled) return;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color back = selected ? SystemColors.Highlight : e.Appearance.Options.UseBackColor ? e.Appearance.BackColor : list.BackColor;
            Color fore = selected ? SystemColors.HighlightText : e.Appearance.Options.UseForeColor ? e.Appearance.ForeColor : list.ForeColor;
            e.Cache.FillRectangle(back, e.Bounds);
            TextRenderer.DrawText(e.Graphics, GetItemText(e.Item), e.Appearance.Options.UseFont ? e.Appearance.Font : list.Font, e.Bounds, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
        }

        private void OnListDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= list.Items.Count) return;
            AppearanceObject a = new AppearanceObject();
            a.Assign(appearance);
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
                DrawListItem(new ListBoxDrawItemEventArgs(cache, a, e.Bounds, list.Items[e.Index], e.Index, e.State));
        }
    }

    /// <summary>A list of colours, each drawn as a swatch and its name; Items holds Color values.</summary>
    public class ColorListBox : ListBoxControl
    {
        protected override void DrawListItem(ListBoxDrawItemEventArgs e)
        {
            if (!(e.Item is Color)) { base.DrawListItem(e); return; }
            Color c = (Color)e.Item;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            e.Cache.FillRectangle(selected ? SystemColors.Highlight : SystemColors.Window, e.Bounds);
            Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 22, Math.Max(4, e.Bounds.Height - 4));
            e.Cache.FillRectangle(c, swatch);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
            Rectangle text = new Rectangle(swatch.Right + 4, e.Bounds.Y, e.Bounds.Width - swatch.Width - 8, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, DevExpress.XtraEditors.Repository.RepositoryItemColorEdit.ColorName(c), Font, text,
                selected ? SystemColors.HighlightText : SystemColors.WindowText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
