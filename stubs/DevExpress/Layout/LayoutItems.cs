// Stand-in for DevExpress (DevExpress.XtraLayout): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public enum LayoutType { Horizontal, Vertical }

    public enum InsertType { Left, Right, Top, Bottom }

    public delegate void LayoutGroupEventHandler(object sender, LayoutGroupEventArgs e);

    public class LayoutGroupEventArgs : EventArgs
    {
        public LayoutGroupEventArgs(LayoutGroup group)
        {
            Group = group;
        }

        public LayoutGroup Group { get; private set; }
    }

    /// <summary>Space around an item or group, given as left, right, top, bottom.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width { get { return Left + Right; } }
        public int Height { get { return Top + Bottom; } }

        public static Padding Empty { get { return new Padding(0); } }

        public Rectangle Deflate(Rectangle r)
        {
            return new Rectangle(r.X + Left, r.Y + Top, Math.Max(0, r.Width - Width), Math.Max(0, r.Height - Height));
        }
    }

    /// <summary>The items of a group, in order.</summary>
    public class BaseItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly List<BaseLayoutItem> _list = new List<BaseLayoutItem>();
        private readonly LayoutGroup _owner;

        public BaseItemCollection(LayoutGroup owner)
        {
            _owner = owner;
        }

        protected BaseItemCollection() { }

        public int Count { get { return _list.Count; } }

        public BaseLayoutItem this[int index] { get { return _list[index]; } }

        public BaseLayoutItem this[string name] { get { return _list.Find(i => i.Name == name); } }

        public void Add(BaseLayoutItem item)
        {
            if (item == null || _list.Contains(item)) return;
            if (_owner != null && item.Parent != null && item.Parent != _owner) item.Parent.Items.Remove(item);
            _list.Add(item);
            OnItemAdded(item);
        }

        protected virtual void OnItemAdded(BaseLayoutItem item)
        {
            if (_owner != null) _owner.OnItemAdded(item);
        }

        protected virtual void OnItemRemoved(BaseLayoutItem item)
        {
            if (_owner != null) _owner.OnItemRemoved(item);
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items) Add(item);
        }

        public bool Remove(BaseLayoutItem item)
        {
            if (!_list.Remove(item)) return false;
            OnItemRemoved(item);
            return true;
        }

        public void RemoveAt(int index)
        {
            Remove(_list[index]);
        }

        public bool Contains(BaseLayoutItem item)
        {
            return _list.Contains(item);
        }

        public int IndexOf(BaseLayoutItem item)
        {
            return _list.IndexOf(item);
        }

        public void Clear()
        {
            foreach (BaseLayoutItem item in _list.ToArray()) Remove(item);
        }

        public IEnumerator<BaseLayoutItem> GetEnumerator()
        {
            return new List<BaseLayoutItem>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInLayoutControl }

    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
    }

    /// <summary>
    /// An item of a layout: a rectangle (Location and Size, relative to its group's content)
    /// with an optional caption. Setting a property that moves or shows it lays the control out again.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string _text = string.Empty;
        private Point _location;
        private Size _size;
        private Size _minSize;
        private Size _maxSize;
        private Utils.Padding _padding = new Utils.Padding(2);
        private Utils.Padding _spacing = Utils.Padding.Empty;
        private bool _textVisible = true;
        private Locations _textLocation = Locations.Default;
        private Size _textSize;
        private int _textToControlDistance = 3;
        private LayoutVisibility _visibility = LayoutVisibility.Always;
        private readonly AppearanceObject _appearanceItemCaption = new AppearanceObject();
        private readonly BaseLayoutItemOptionsToolTip _optionsToolTip = new BaseLayoutItemOptionsToolTip();

        protected BaseLayoutItem()
        {
            Name = string.Empty;
            CustomizationFormText = string.Empty;
            AllowHotTrack = true;
            _appearanceItemCaption.Changed += delegate { Changed(); };
        }

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public bool AllowHotTrack { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public AppearanceObject AppearanceItemCaption { get { return _appearanceItemCaption; } }
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get { return _optionsToolTip; } }

        /// <summary>The group that holds the item, or null.</summary>
        public LayoutGroup Parent { get; internal set; }

        /// <summary>The layout control the item is shown by, or null.</summary>
        public virtual LayoutControl Owner { get { return Parent != null ? Parent.Owner : null; } }

        /// <summary>Set when the item was made in code and gets its place at the next layout.</summary>
        internal BaseLayoutItem PlaceRelativeTo { get; set; }
        internal InsertType PlaceInsertType { get; set; }
        internal bool AutoPlace { get; set; }
        internal bool HiddenToCustomization { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Changed(); }
        }

        public Point Location
        {
            get { return _location; }
            set { _location = value; Changed(); }
        }

        public Size Size
        {
            get { return _size; }
            set { _size = value; Changed(); }
        }

        public int Width
        {
            get { return _size.Width; }
            set { Size = new Size(value, _size.Height); }
        }

        public int Height
        {
            get { return _size.Height; }
            set { Size = new Size(_size.Width, value); }
        }

        public Rectangle Bounds { get { return new Rectangle(_location, _size); } }

        public Size MinSize
        {
            get { return _minSize; }
            set { _minSize = value; Changed(); }
        }

        public Size MaxSize
        {
            get { return _maxSize; }
            set { _maxSize = value; Changed(); }
        }

        public Utils.Padding Padding
        {
            get { return _padding; }
            set { _padding = value; Changed(); }
        }

        public Utils.Padding Spacing
        {
            get { return _spacing; }
            set { _spacing = value; Changed(); }
        }

        public bool TextVisible
        {
            get { return _textVisible; }
            set { _textVisible = value; Changed(); }
        }

        public Locations TextLocation
        {
            get { return _textLocation; }
            set { _textLocation = value; Changed(); }
        }

        public Size TextSize
        {
            get { return _textSize; }
            set { _textSize = value; Changed(); }
        }

        public int TextToControlDistance
        {
            get { return _textToControlDistance; }
            set { _textToControlDistance = value; Changed(); }
        }

        public LayoutVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                if (_visibility == value) return;
                _visibility = value;
                Changed();
            }
        }

        /// <summary>True when the item and the groups around it are shown.</summary>
        public bool Visible
        {
            get
            {
                if (!IsShownInLayout) return false;
                for (LayoutGroup group = Parent; group != null; group = group.Parent)
                {
                    if (!group.IsShownInLayout) return false;
                    if (!group.Expanded && group != this) return false;
                }
                return Owner != null;
            }
        }

        internal bool IsShownInLayout
        {
            get
            {
                if (HiddenToCustomization) return false;
                if (_visibility == LayoutVisibility.Never || _visibility == LayoutVisibility.OnlyInCustomization) return false;
                LayoutControl owner = Owner;
                return owner == null || !owner.HiddenItems.Contains(this);
            }
        }

        public virtual bool Expanded
        {
            get { return true; }
            set { }
        }

        public virtual void BeginInit() { }

        public virtual void EndInit()
        {
            Changed();
        }

        /// <summary>Takes the item out of the layout (the customization list holds it).</summary>
        public void HideToCustomization()
        {
            HiddenToCustomization = true;
            Changed();
        }

        public void RestoreFromCustomization()
        {
            HiddenToCustomization = false;
            Changed();
        }

        /// <summary>
        /// Shows the item again, beside the given item when it has no place of its own (made in code,
        /// or taken from the customization list).
        /// </summary>
        public void RestoreFromCustomization(BaseLayoutItem baseItem, InsertType insertType)
        {
            HiddenToCustomization = false;
            LayoutControl owner = baseItem != null ? baseItem.Owner : null;
            bool listed = owner != null && owner.HiddenItems.Contains(this);
            if (listed) owner.HiddenItems.Remove(this);
            if (baseItem != null && baseItem != this && (_size.IsEmpty || listed))
            {
                if (baseItem.Parent != null && Parent != baseItem.Parent) baseItem.Parent.Items.Add(this);
                PlaceRelativeTo = baseItem;
                PlaceInsertType = insertType;
                AutoPlace = true;
            }
            Changed();
        }

        internal void SetBoundsCore(Point location, Size size)
        {
            _location = location;
            _size = size;
        }

        protected void Changed()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.RequestLayout();
        }

        internal virtual void OnOwnerChanged(LayoutControl owner)
        {
        }
    }

    /// <summary>An item that shows a control, with its Text as the caption.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;
        private bool _contentVisible = true;

        public LayoutControlItem() { }

        public LayoutControlItem(LayoutControl layoutControl, Control control) : this()
        {
            if (layoutControl != null)
            {
                AutoPlace = true;
                layoutControl.Root.Items.Add(this);
            }
            Control = control;
        }

        public ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; }

        /// <summary>The caption appearance used to paint the item.</summary>
        public AppearanceObject PaintAppearanceItemCaption { get { return AppearanceItemCaption; } }

        public Control Control
        {
            get { return _control; }
            set
            {
                _control = value;
                DesignedControlHeight = 0;
                LayoutControl owner = Owner;
                if (owner != null && value != null && value.Parent != owner) owner.Controls.Add(value);
                Changed();
            }
        }

        public bool ContentVisible
        {
            get { return _contentVisible; }
            set { _contentVisible = value; Changed(); }
        }

        internal bool ControlHiddenByLayout { get; set; }

        /// <summary>The control's height before a layout first placed it: its designed one.</summary>
        internal int DesignedControlHeight { get; set; }

        internal bool ControlDisabledByLayout { get; set; }

        internal override void OnOwnerChanged(LayoutControl owner)
        {
            if (owner != null && _control != null && _control.Parent != owner) owner.Controls.Add(_control);
        }
    }

    /// <summary>Empty room in a layout.</summary>
    public class EmptySpaceItem : LayoutControlItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }
    }

    /// <summary>An item that shows only its Text.</summary>
    public class SimpleLabelItem : BaseLayoutItem
    {
    }

    /// <summary>A divider between items; drawn as a thin line.</summary>
    public class SplitterItem : LayoutControlItem
    {
        public SplitterItem()
        {
            TextVisible = false;
        }
    }

    public class OptionsItemText
    {
        private readonly LayoutGroup _owner;
        private int _textToControlDistance = 3;

        internal OptionsItemText(LayoutGroup owner)
        {
            _owner = owner;
        }

        public int TextToControlDistance
        {
            get { return _textToControlDistance; }
            set
            {
                _textToControlDistance = value;
                foreach (BaseLayoutItem item in _owner.Items) item.TextToControlDistance = value;
            }
        }

        public TextAlignModeItem TextAlignMode { get; set; }
    }

    /// <summary>A group of items with an optional frame, caption and expand button.</summary>
    public class LayoutGroup : BaseLayoutItem
    {
        internal const int CaptionHeight = 20;
        private readonly BaseItemCollection _items;
        private readonly AppearanceObject _appearanceGroup = new AppearanceObject();
        private readonly OptionsItemText _optionsItemText;
        private bool _groupBordersVisible = true;
        private bool _expanded = true;
        private bool _enabled = true;
        private bool _expandButtonVisible;
        private LayoutControl _owner;

        public LayoutGroup()
        {
            _items = new BaseItemCollection(this);
            _optionsItemText = new OptionsItemText(this);
            Padding = new Utils.Padding(5);
            ExpandOnDoubleClick = true;
            _appearanceGroup.Changed += delegate { Changed(); };
        }

        public event EventHandler Hidden;
        public event EventHandler Hiding;
        public event EventHandler Showing;
        public event EventHandler Shown;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        public BaseItemCollection Items { get { return _items; } }
        public AppearanceObject AppearanceGroup { get { return _appearanceGroup; } }
        public OptionsItemText OptionsItemText { get { return _optionsItemText; } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public ExpandButtonMode ExpandButtonMode { get; set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public bool ExpandOnDoubleClick { get; set; }
        public Image CaptionImage { get; set; }
        public GroupElementLocation CaptionImageLocation { get; set; }
        public Utils.Padding CaptionImagePadding { get; set; }
        public LayoutType DefaultLayoutType { get; set; }

        public override LayoutControl Owner { get { return _owner ?? base.Owner; } }

        public bool GroupBordersVisible
        {
            get { return _groupBordersVisible; }
            set { _groupBordersVisible = value; Changed(); }
        }

        public bool ExpandButtonVisible
        {
            get { return _expandButtonVisible; }
            set { _expandButtonVisible = value; Changed(); }
        }

        /// <summary>A collapsed group shows its caption only, an expanded one its content; the change raises GroupExpandChanged.</summary>
        public override bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                LayoutControl owner = Owner;
                if (owner != null) owner.FitGroupHeight(this);
                if (owner != null) owner.RaiseGroupExpandChanged(this);
                Changed();
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed(); }
        }

        internal bool ShowsFrame { get { return _groupBordersVisible; } }

        internal bool ShowsCaption { get { return _groupBordersVisible && TextVisible; } }

        /// <summary>Where the items start inside the group.</summary>
        internal Rectangle ContentRectangle(Rectangle bounds)
        {
            int top = ShowsFrame ? (ShowsCaption ? CaptionHeight : 2) : 0;
            int side = ShowsFrame ? 2 : 0;
            Rectangle r = new Rectangle(bounds.X + side, bounds.Y + top, Math.Max(0, bounds.Width - 2 * side), Math.Max(0, bounds.Height - top - side));
            return Padding.Deflate(r);
        }

        /// <summary>Makes this group the root of a layout control.</summary>
        internal void AttachOwner(LayoutControl owner)
        {
            _owner = owner;
            NotifyOwner(this, owner);
        }

        private static void NotifyOwner(LayoutGroup group, LayoutControl owner)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                item.OnOwnerChanged(owner);
                LayoutGroup child = item as LayoutGroup;
                if (child != null) NotifyOwner(child, owner);
            }
        }

        internal void OnItemAdded(BaseLayoutItem item)
        {
            item.Parent = this;
            LayoutControl owner = Owner;
            if (owner != null)
            {
                item.OnOwnerChanged(owner);
                LayoutGroup group = item as LayoutGroup;
                if (group != null) NotifyOwner(group, owner);
            }
            Changed();
        }

        internal void OnItemRemoved(BaseLayoutItem item)
        {
            item.Parent = null;
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem != null && controlItem.Control != null && !controlItem.Control.IsDisposed) controlItem.Control.Visible = false;
            Changed();
        }

        public void Add(BaseLayoutItem item)
        {
            _items.Add(item);
        }

        /// <summary>Adds a new item below the group's items.</summary>
        public LayoutControlItem AddItem()
        {
            LayoutControlItem item = new LayoutControlItem();
            item.AutoPlace = true;
            _items.Add(item);
            return item;
        }

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            if (item.Size.IsEmpty) item.AutoPlace = true;
            _items.Add(item);
            return item;
        }

        public LayoutControlItem AddItem(string text, Control control)
        {
            LayoutControlItem item = AddItem();
            item.Text = text;
            item.Control = control;
            return item;
        }

        public LayoutControlGroup AddGroup()
        {
            LayoutControlGroup group = new LayoutControlGroup();
            group.AutoPlace = true;
            _items.Add(group);
            return group;
        }

        public LayoutControlGroup AddGroup(BaseLayoutItem baseItem, InsertType insertType)
        {
            LayoutControlGroup group = AddGroup();
            group.PlaceRelativeTo = baseItem;
            group.PlaceInsertType = insertType;
            return group;
        }

        public void BeginUpdate()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.BeginUpdate();
        }

        public void EndUpdate()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.EndUpdate();
        }

        internal void RaiseMouse(bool down, MouseEventArgs e)
        {
            MouseEventHandler handler = down ? MouseDown : MouseUp;
            if (handler != null) handler(this, e);
        }

        internal void RaiseShowHide(bool show, bool after)
        {
            EventHandler handler = show ? (after ? Shown : Showing) : (after ? Hidden : Hiding);
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { }
    }
}
