// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button at the side of a ButtonEdit (combo arrow, ellipsis, plus...).</summary>
    public class EditorButton
    {
        private ButtonPredefines kind;
        private string caption = string.Empty;
        private int width = -1;
        private bool enabled = true, visible = true, isLeft;
        private Image image;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { this.kind = kind; Appearance = new SerializableAppearanceObject(); }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            this.kind = kind; this.caption = caption ?? string.Empty; this.width = width; this.enabled = enabled;
            this.visible = visible; this.isLeft = isLeft; this.image = image;
            ImageLocation = imageLocation; Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
            Appearance = appearance ?? new SerializableAppearanceObject();
        }

        internal event EventHandler Changed;

        private void OnChanged() { EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); }

        public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
        public int Width { get { return width; } set { width = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public bool IsLeft { get { return isLeft; } set { isLeft = value; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public ImageLocation ImageLocation { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; }

        /// <summary>The text a plain button shows for this kind.</summary>
        public string DisplayCaption
        {
            get
            {
                if (caption.Length > 0 || image != null) return caption;
                switch (kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "\u25BC";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B2";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "X";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Search: return "?";
                    default: return string.Empty;
                }
            }
        }
    }

    public class EditorButtonCollection : IEnumerable<EditorButton>, IEnumerable
    {
        private readonly List<EditorButton> items = new List<EditorButton>();

        public event EventHandler CollectionChanged;

        public int Count { get { return items.Count; } }

        /// <summary>
        /// True while the collection holds only the editor's default button: buttons then given by
        /// Add or AddRange (designer code lists the default button itself) replace it, unless the
        /// default button was used first.
        /// </summary>
        internal bool DefaultsPending { get; set; }

        public EditorButton this[int index] { get { DefaultsPending = false; return items[index]; } }

        private void DropPendingDefaults()
        {
            if (!DefaultsPending) return;
            DefaultsPending = false;
            foreach (EditorButton b in items) b.Changed -= OnButtonChanged;
            items.Clear();
        }

        public int Add(EditorButton button)
        {
            DropPendingDefaults();
            items.Add(button);
            Hook(button);
            OnChanged();
            return items.Count - 1;
        }

        public void AddRange(EditorButton[] buttons)
        {
            DropPendingDefaults();
            foreach (EditorButton b in buttons) { items.Add(b); Hook(b); }
            OnChanged();
        }

        public void Insert(int index, EditorButton button) { items.Insert(index, button); Hook(button); OnChanged(); }

        public void Remove(EditorButton button) { if (items.Remove(button)) { button.Changed -= OnButtonChanged; OnChanged(); } }

        public void RemoveAt(int index) { Remove(items[index]); }

        public void Clear()
        {
            DefaultsPending = false;
            foreach (EditorButton b in items) b.Changed -= OnButtonChanged;
            items.Clear();
            OnChanged();
        }

        public int IndexOf(EditorButton button) { return items.IndexOf(button); }

        public void Assign(EditorButtonCollection source)
        {
            Clear();
            foreach (EditorButton b in source.items) { items.Add(b); Hook(b); }
            OnChanged();
        }

        private void Hook(EditorButton b) { b.Changed -= OnButtonChanged; b.Changed += OnButtonChanged; }

        private void OnButtonChanged(object sender, EventArgs e) { OnChanged(); }

        private void OnChanged()
        {
            for (int i = 0; i < items.Count; i++) items[i].Index = i;
            EventHandler h = CollectionChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        public IEnumerator<EditorButton> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}
