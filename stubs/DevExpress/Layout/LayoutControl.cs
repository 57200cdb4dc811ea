// Stand-in for DevExpress (DevExpress.XtraLayout): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Painting;
using DevExpress.XtraLayout.Registrator;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.ViewInfo;

namespace DevExpress.XtraLayout
{
    public class OptionsView
    {
        public bool HighlightFocusedItem { get; set; }
        public bool UseDefaultDragAndDropRendering { get; set; }
        public bool DrawItemBorders { get; set; }
        public AutoSizeMode AutoSizeModeInLayoutControl { get; set; }
    }

    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; }
        public bool AllowFocusControlOnLabelClick { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>The items hidden from a layout (the customization list).</summary>
    public class HiddenItemsCollection : BaseItemCollection
    {
        private readonly LayoutControl _owner;

        internal HiddenItemsCollection(LayoutControl owner)
        {
            _owner = owner;
        }

        protected override void OnItemAdded(BaseLayoutItem item)
        {
            _owner.RequestLayout();
        }

        protected override void OnItemRemoved(BaseLayoutItem item)
        {
            _owner.RequestLayout();
        }
    }

    /// <summary>Every item of a layout control, the root's nested items and the hidden ones.</summary>
    public class ReadOnlyItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly List<BaseLayoutItem> _list;

        internal ReadOnlyItemCollection(List<BaseLayoutItem> list)
        {
            _list = list;
        }

        public int Count { get { return _list.Count; } }

        public BaseLayoutItem this[int index] { get { return _list[index]; } }

        public BaseLayoutItem FindByName(string name)
        {
            return _list.Find(i => i.Name == name);
        }

        public IEnumerator<BaseLayoutItem> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Places the controls of its items. Each item keeps the rectangle the designer gave it; when
    /// the control is larger or smaller than the root group, the extra room goes to the columns
    /// and rows that hold only stretchable items (an item with a MaxSize, or a row of one-line
    /// editors, keeps its size). Captions, group frames and item backgrounds are painted here.
    /// </summary>
    public class LayoutControl : ContainerControl, ISupportInitialize, ILayoutControlOwner, ISupportLookAndFeel, IStyleController
    {
        private readonly UserLookAndFeel _lookAndFeel;
        private readonly HiddenItemsCollection _hiddenItems;
        private readonly OptionsView _optionsView = new OptionsView();
        private readonly OptionsFocus _optionsFocus = new OptionsFocus();
        private readonly OptionsCustomizationForm _optionsCustomizationForm = new OptionsCustomizationForm();
        private readonly List<PaintedItem> _painted = new List<PaintedItem>();
        private readonly Dictionary<LayoutGroup, bool> _groupShown = new Dictionary<LayoutGroup, bool>();
        private LayoutControlGroup _root;
        private LayoutControlImplementor _implementor;
        private int _updateCount;
        private bool _layoutPending;
        private bool _inLayout;

        public LayoutControl()
        {
            _lookAndFeel = new UserLookAndFeel(this);
            _lookAndFeel.StyleChanged += delegate { Invalidate(); };
            _hiddenItems = new HiddenItemsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            LayoutControlGroup root = new LayoutControlGroup();
            root.Name = "Root";
            root.Text = "Root";
            root.TextVisible = false;
            root.GroupBordersVisible = false;
            Root = root;
        }

        public event LayoutGroupEventHandler GroupExpandChanged;

        public UserLookAndFeel LookAndFeel { get { return _lookAndFeel; } }
        public bool IgnoreChildren { get { return false; } }
        public HiddenItemsCollection HiddenItems { get { return _hiddenItems; } }
        public OptionsView OptionsView { get { return _optionsView; } }
        public OptionsFocus OptionsFocus { get { return _optionsFocus; } }
        public OptionsCustomizationForm OptionsCustomizationForm { get { return _optionsCustomizationForm; } }
        public bool AllowCustomizationMenu { get; set; }

        public LayoutControlGroup Root
        {
            get { return _root; }
            set
            {
                if (value == null || value == _root) return;
                if (_root != null) _root.AttachOwner(null);
                _root = value;
                _root.AttachOwner(this);
                RequestLayout();
            }
        }

        /// <summary>All items: those in the root and its groups, and the hidden ones.</summary>
        public ReadOnlyItemCollection Items
        {
            get
            {
                List<BaseLayoutItem> list = new List<BaseLayoutItem>();
                if (_root != null) Collect(_root, list);
                foreach (BaseLayoutItem item in _hiddenItems)
                    if (!list.Contains(item)) list.Add(item);
                return new ReadOnlyItemCollection(list);
            }
        }

        private static void Collect(LayoutGroup group, List<BaseLayoutItem> list)
        {
            list.Add(group);
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutGroup child = item as LayoutGroup;
                if (child != null) Collect(child, list);
                else list.Add(item);
            }
        }

        /// <summary>The implementor that holds the paint styles; made on first use.</summary>
        protected internal LayoutControlImplementor Implementor
        {
            get { return _implementor ?? (_implementor = CreateILayoutControlImplementorCore()); }
        }

        protected virtual LayoutControlImplementor CreateILayoutControlImplementorCore()
        {
            return new LayoutControlImplementor(this);
        }

        public ISupportLookAndFeel GetISupportLookAndFeel()
        {
            return this;
        }

        public LayoutControlGroup AddGroup()
        {
            return _root.AddGroup();
        }

        public LayoutControlGroup AddGroup(BaseLayoutItem baseItem, InsertType insertType)
        {
            return _root.AddGroup(baseItem, insertType);
        }

        public LayoutControlItem AddItem()
        {
            return _root.AddItem();
        }

        public LayoutControlItem AddItem(string text, Control control)
        {
            return _root.AddItem(text, control);
        }

        public void BeginInit()
        {
            _updateCount++;
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public virtual void BeginUpdate()
        {
            _updateCount++;
        }

        public virtual void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0) RequestLayout();
        }

        internal void RaiseGroupExpandChanged(LayoutGroup group)
        {
            if (_updateCount > 0) return;
            LayoutGroupEventHandler handler = GroupExpandChanged;
            if (handler != null) handler(this, new LayoutGroupEventArgs(group));
        }

        /// <summary>Lays the items out now, or after EndUpdate.</summary>
        internal void RequestLayout()
        {
            if (_updateCount > 0 || _inLayout)
            {
                _layoutPending = true;
                return;
            }
            if (InvokeRequired)
            {
                if (IsHandleCreated) BeginInvoke((MethodInvoker)RequestLayout);
                else _layoutPending = true;
                return;
            }
            DoLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_updateCount == 0 && !_inLayout) DoLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_layoutPending) RequestLayout();
        }

        /// <summary>Writes each item's name, place, size and visibility as XML.</summary>
        public virtual void SaveLayoutToXml(string xmlFile)
        {
            using (FileStream stream = File.Create(xmlFile)) SaveLayoutToStream(stream);
        }

        public virtual void SaveLayoutToStream(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("Layout");
                foreach (BaseLayoutItem item in Items)
                {
                    if (string.IsNullOrEmpty(item.Name)) continue;
                    writer.WriteStartElement("Item");
                    writer.WriteAttributeString("Name", item.Name);
                    writer.WriteAttributeString("Bounds", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2},{3}", item.Location.X, item.Location.Y, item.Size.Width, item.Size.Height));
                    writer.WriteAttributeString("Visibility", item.Visibility.ToString());
                    writer.WriteAttributeString("Hidden", (_hiddenItems.Contains(item) || item.HiddenToCustomization).ToString());
                    writer.WriteAttributeString("Expanded", item.Expanded.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Applies a layout written by SaveLayoutToXml to the items of the same names.</summary>
        public virtual void RestoreLayoutFromXml(string xmlFile)
        {
            if (!File.Exists(xmlFile)) return;
            using (FileStream stream = File.OpenRead(xmlFile)) RestoreLayoutFromStream(stream);
        }

        public virtual void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(stream);
            }
            catch (XmlException)
            {
                return;
            }
            XmlNodeList nodes = document.SelectNodes("/Layout/Item");
            if (nodes == null || nodes.Count == 0) return;
            Dictionary<string, BaseLayoutItem> byName = new Dictionary<string, BaseLayoutItem>();
            foreach (BaseLayoutItem item in Items)
                if (!string.IsNullOrEmpty(item.Name) && !byName.ContainsKey(item.Name)) byName.Add(item.Name, item);
            BeginUpdate();
            try
            {
                foreach (XmlElement element in nodes)
                {
                    BaseLayoutItem item;
                    if (!byName.TryGetValue(element.GetAttribute("Name"), out item) && (item = AddRestoredItem(element)) == null) continue;
                    string[] b = element.GetAttribute("Bounds").Split(',');
                    int x, y, w, h;
                    if (b.Length == 4 && int.TryParse(b[0], out x) && int.TryParse(b[1], out y) && int.TryParse(b[2], out w) && int.TryParse(b[3], out h))
                        item.SetBoundsCore(new Point(x, y), new Size(w, h));
                    LayoutVisibility visibility;
                    if (Enum.TryParse(element.GetAttribute("Visibility"), out visibility)) item.Visibility = visibility;
                    bool hidden;
                    if (bool.TryParse(element.GetAttribute("Hidden"), out hidden))
                    {
                        item.HiddenToCustomization = hidden && !_hiddenItems.Contains(item);
                        // An item taken from the customization list goes into the layout, at its Bounds.
                        if (!hidden && _hiddenItems.Contains(item) && item.Parent == null) _root.AddItem(item);
                        if (!hidden) _hiddenItems.Remove(item);
                    }
                    bool expanded;
                    if (item is LayoutGroup && bool.TryParse(element.GetAttribute("Expanded"), out expanded)) item.Expanded = expanded;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// An item of a layout that the designer did not make: one whose Control attribute names a control of
        /// this layout control that no item holds yet (as a saved DevExpress layout brings such items along).
        /// Text gives its caption; without it the caption is hidden.
        /// </summary>
        private BaseLayoutItem AddRestoredItem(XmlElement element)
        {
            string controlName = element.GetAttribute("Control");
            if (controlName.Length == 0 || _root == null) return null;
            Control control = null;
            foreach (Control child in Controls)
                if (child.Name == controlName) control = child;
            if (control == null) return null;
            foreach (BaseLayoutItem existing in Items)
                if (existing is LayoutControlItem && ((LayoutControlItem)existing).Control == control) return null;
            LayoutControlItem item = new LayoutControlItem();
            item.Name = element.GetAttribute("Name");
            item.Control = control;
            item.Text = element.GetAttribute("Text");
            item.TextVisible = item.Text.Length > 0;
            string[] b = element.GetAttribute("Bounds").Split(',');
            int x, y, w, h;
            if (b.Length == 4 && int.TryParse(b[0], out x) && int.TryParse(b[1], out y) && int.TryParse(b[2], out w) && int.TryParse(b[3], out h))
                item.SetBoundsCore(new Point(x, y), new Size(w, h));
            _root.AddItem(item);
            return item;
        }

        #region Layout

        private sealed class PaintedItem
        {
            public BaseLayoutItem Item;
            public Rectangle Bounds;
            public Rectangle TextBounds;
            public Rectangle ExpandButton;
        }

        private sealed class Placed
        {
            public BaseLayoutItem Item;
            public Rectangle Design;
        }

        /// <summary>Maps a design coordinate to the current one, one axis.</summary>
        private sealed class AxisMap
        {
            private readonly List<int> _points = new List<int>();
            private readonly List<double> _mapped = new List<double>();

            public AxisMap(List<int> points, List<bool> fixedIntervals, List<bool> emptyIntervals, int designExtent, int actualExtent)
            {
                _points.AddRange(points);
                int count = fixedIntervals.Count;
                int[] lengths = new int[count];
                for (int i = 0; i < count; i++) lengths[i] = points[i + 1] - points[i];
                // A band that shows no item (a hidden one's place) gives its room to the nearest stretchable piece before it, else after it.
                for (int i = 0; i < count; i++)
                {
                    if (!emptyIntervals[i]) continue;
                    int j = i - 1;
                    while (j >= 0 && (fixedIntervals[j] || emptyIntervals[j])) j--;
                    if (j < 0) for (j = i + 1; j < count && (fixedIntervals[j] || emptyIntervals[j]); j++) { }
                    if (j >= count) continue;
                    lengths[j] += lengths[i];
                    lengths[i] = 0;
                }
                int flexible = 0;
                for (int i = 0; i < count; i++)
                    if (!fixedIntervals[i]) flexible += lengths[i];
                double extra = actualExtent - designExtent;
                double position = points[0];
                _mapped.Add(position);
                for (int i = 0; i < count; i++)
                {
                    double length = lengths[i];
                    if (!fixedIntervals[i] && flexible > 0) length = Math.Max(0, length + extra * length / flexible);
                    position += length;
                    _mapped.Add(position);
                }
            }

            public int Map(int value)
            {
                if (_points.Count == 0) return value;
                if (value <= _points[0]) return (int)Math.Round(_mapped[0] + value - _points[0]);
                for (int i = 1; i < _points.Count; i++)
                {
                    if (value > _points[i]) continue;
                    double span = _points[i] - _points[i - 1];
                    double t = span > 0 ? (value - _points[i - 1]) / span : 0;
                    return (int)Math.Round(_mapped[i - 1] + t * (_mapped[i] - _mapped[i - 1]));
                }
                return (int)Math.Round(_mapped[_mapped.Count - 1] + value - _points[_points.Count - 1]);
            }
        }

        private void DoLayout()
        {
            if (_root == null || IsDisposed) return;
            _inLayout = true;
            _layoutPending = false;
            try
            {
                SuspendLayout();
                ResolveAutoItems(_root);
                FitLabels(_root);
                Size design = _root.Size;
                if (design.Width <= 0 || design.Height <= 0) design = ClientSize;
                List<Placed> groups = new List<Placed>();
                List<Placed> leaves = new List<Placed>();
                List<BaseLayoutItem> hidden = new List<BaseLayoutItem>();
                Collect(_root, new Rectangle(Point.Empty, design), true, groups, leaves, hidden);
                // The customization list's items are out of the layout: their controls are not shown.
                foreach (BaseLayoutItem item in _hiddenItems)
                {
                    if (item is LayoutGroup) HideAll((LayoutGroup)item, hidden);
                    else hidden.Add(item);
                }

                AxisMap mapX = BuildMap(leaves, groups, design.Width, ClientSize.Width, true);
                AxisMap mapY = BuildMap(leaves, groups, design.Height, ClientSize.Height, false);

                _painted.Clear();
                foreach (Placed group in groups)
                {
                    if (group.Item == _root) continue;
                    LayoutGroup g = (LayoutGroup)group.Item;
                    Rectangle r = MapRect(group.Design, mapX, mapY);
                    PaintedItem painted = new PaintedItem { Item = g, Bounds = r };
                    if (g.ShowsCaption)
                    {
                        painted.TextBounds = new Rectangle(r.X + 4, r.Y, r.Width - 8, LayoutGroup.CaptionHeight);
                        if (g.ExpandButtonVisible)
                            painted.ExpandButton = new Rectangle(r.Right - LayoutGroup.CaptionHeight, r.Y, LayoutGroup.CaptionHeight, LayoutGroup.CaptionHeight);
                    }
                    _painted.Add(painted);
                }
                foreach (Placed leaf in leaves)
                {
                    Rectangle r = MapRect(leaf.Design, mapX, mapY);
                    PaintedItem painted = new PaintedItem { Item = leaf.Item, Bounds = r };
                    _painted.Add(painted);
                    Rectangle content = leaf.Item.Padding.Deflate(r);
                    Rectangle text = Rectangle.Empty;
                    if (leaf.Item.TextVisible && leaf.Item.Text.Length > 0)
                    {
                        Size textSize = MeasureCaption(leaf.Item);
                        int distance = leaf.Item.TextToControlDistance;
                        switch (leaf.Item.TextLocation)
                        {
                            case Locations.Top:
                                text = new Rectangle(content.X, content.Y, content.Width, textSize.Height);
                                content = new Rectangle(content.X, content.Y + textSize.Height + distance, content.Width, Math.Max(0, content.Height - textSize.Height - distance));
                                break;
                            case Locations.Bottom:
                                text = new Rectangle(content.X, content.Bottom - textSize.Height, content.Width, textSize.Height);
                                content = new Rectangle(content.X, content.Y, content.Width, Math.Max(0, content.Height - textSize.Height - distance));
                                break;
                            case Locations.Right:
                                text = new Rectangle(content.Right - textSize.Width, content.Y, textSize.Width, content.Height);
                                content = new Rectangle(content.X, content.Y, Math.Max(0, content.Width - textSize.Width - distance), content.Height);
                                break;
                            default:
                                text = new Rectangle(content.X, content.Y, textSize.Width, content.Height);
                                content = new Rectangle(content.X + textSize.Width + distance, content.Y, Math.Max(0, content.Width - textSize.Width - distance), content.Height);
                                break;
                        }
                    }
                    painted.TextBounds = text;
                    LayoutControlItem controlItem = leaf.Item as LayoutControlItem;
                    if (controlItem == null || controlItem.Control == null) continue;
                    Control control = controlItem.Control;
                    if (control.Parent != this) Controls.Add(control);
                    if (controlItem.DesignedControlHeight == 0) controlItem.DesignedControlHeight = control.Height;
                    control.Bounds = content;
                    if (_orphans.Remove(control)) control.Visible = true;
                    if (controlItem.ControlHiddenByLayout || !controlItem.ContentVisible)
                    {
                        control.Visible = controlItem.ContentVisible;
                        controlItem.ControlHiddenByLayout = !controlItem.ContentVisible;
                    }
                    // A disabled group disables its controls and enabling it gives them back; a
                    // control the code itself disabled stays disabled.
                    bool enabled = EnabledInGroups(controlItem);
                    if (!enabled && control.Enabled) { control.Enabled = false; controlItem.ControlDisabledByLayout = true; }
                    else if (enabled && controlItem.ControlDisabledByLayout) { control.Enabled = true; controlItem.ControlDisabledByLayout = false; }
                }
                foreach (BaseLayoutItem item in hidden)
                {
                    LayoutControlItem controlItem = item as LayoutControlItem;
                    if (controlItem == null || controlItem.Control == null || controlItem.Control.Parent != this) continue;
                    if (controlItem.Control.Visible)
                    {
                        controlItem.Control.Visible = false;
                        controlItem.ControlHiddenByLayout = true;
                    }
                }
                HideOrphans();
                UpdateGroupEvents(groups);
            }
            finally
            {
                ResumeLayout(false);
                _inLayout = false;
            }
            Invalidate();
        }

        /// <summary>
        /// A control put into the layout control's Controls that no item holds is not shown, as DevExpress lists
        /// it among the hidden items; it shows again once an item takes it.
        /// </summary>
        private void HideOrphans()
        {
            HashSet<Control> held = new HashSet<Control>();
            foreach (BaseLayoutItem item in Items)
            {
                LayoutControlItem controlItem = item as LayoutControlItem;
                if (controlItem != null && controlItem.Control != null) held.Add(controlItem.Control);
            }
            foreach (Control control in Controls)
            {
                if (held.Contains(control) || !control.Visible) continue;
                control.Visible = false;
                _orphans.Add(control);
            }
        }

        private readonly HashSet<Control> _orphans = new HashSet<Control>();

        /// <summary>Gives items made in code a size and a place.</summary>
        private void ResolveAutoItems(LayoutGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutGroup child = item as LayoutGroup;
                if (child != null) ResolveAutoItems(child);
                if (!item.AutoPlace && !item.Size.IsEmpty) continue;
                Size size = item.Size;
                if (size.IsEmpty) size = AutoSize(item);
                Point location = item.Location;
                if (item.AutoPlace)
                {
                    BaseLayoutItem target = item.PlaceRelativeTo;
                    if (target != null && target.Parent == group)
                    {
                        switch (item.PlaceInsertType)
                        {
                            case InsertType.Left:
                                location = target.Location;
                                Shift(group, item, target.Location.X, size.Width, true);
                                break;
                            case InsertType.Top:
                                location = target.Location;
                                Shift(group, item, target.Location.Y, size.Height, false);
                                break;
                            case InsertType.Right:
                                location = new Point(target.Bounds.Right, target.Location.Y);
                                break;
                            default:
                                location = new Point(target.Location.X, target.Bounds.Bottom);
                                break;
                        }
                    }
                    else
                    {
                        int bottom = 0;
                        foreach (BaseLayoutItem other in group.Items)
                            if (other != item && !other.AutoPlace && other.IsShownInLayout) bottom = Math.Max(bottom, other.Bounds.Bottom);
                        location = new Point(0, bottom);
                    }
                }
                item.SetBoundsCore(location, size);
                item.AutoPlace = false;
                item.PlaceRelativeTo = null;
            }
        }

        /// <summary>
        /// A label that sizes itself to its text widens its item to the text, as an item is never narrower than its
        /// control's minimum: the items after it on its row move right, and the widest of them gives up the room.
        /// </summary>
        private static void FitLabels(LayoutGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutGroup) FitLabels((LayoutGroup)item);
                LabelControl label = FittedLabel(item);
                if (label == null || !item.IsShownInLayout) continue;
                int by = label.GetPreferredSize(Size.Empty).Width + item.Padding.Width - item.Size.Width;
                BaseLayoutItem donor = null;
                foreach (BaseLayoutItem other in group.Items)
                    if (other.Location.Y == item.Location.Y && other.Location.X >= item.Bounds.Right && (donor == null || other.Size.Width > donor.Size.Width)) donor = other;
                if (by <= 0 || donor == null || donor.Size.Width - by < donor.MinSize.Width) continue;
                foreach (BaseLayoutItem other in group.Items)
                    if (other.Location.Y == item.Location.Y && other.Location.X >= item.Bounds.Right && other.Location.X <= donor.Location.X)
                        other.SetBoundsCore(new Point(other.Location.X + by, other.Location.Y), new Size(other.Size.Width - (other == donor ? by : 0), other.Size.Height));
                item.SetBoundsCore(item.Location, new Size(item.Size.Width + by, item.Size.Height));
            }
        }

        /// <summary>The label of an item that sizes itself to its text across, else null.</summary>
        private static LabelControl FittedLabel(BaseLayoutItem item)
        {
            LayoutControlItem controlItem = item as LayoutControlItem;
            LabelControl label = controlItem != null ? controlItem.Control as LabelControl : null;
            return label != null && label.AutoSizeMode != LabelAutoSizeMode.None && label.AutoSizeMode != LabelAutoSizeMode.Vertical ? label : null;
        }

        private static void Shift(LayoutGroup group, BaseLayoutItem inserted, int from, int by, bool horizontal)
        {
            foreach (BaseLayoutItem other in group.Items)
            {
                if (other == inserted || other.AutoPlace) continue;
                Point p = other.Location;
                if (horizontal && p.X >= from) other.SetBoundsCore(new Point(p.X + by, p.Y), other.Size);
                if (!horizontal && p.Y >= from) other.SetBoundsCore(new Point(p.X, p.Y + by), other.Size);
            }
        }

        /// <summary>
        /// An expanded group takes its content's height, a collapsed one its caption's: the items below it move
        /// and the groups around it grow or shrink by as much.
        /// </summary>
        internal void FitGroupHeight(LayoutGroup group)
        {
            if (group.Size.IsEmpty) return;
            int frame = group.Size.Height - group.ContentRectangle(new Rectangle(Point.Empty, group.Size)).Height;
            int by = (group.Expanded ? AutoSize(group).Height : frame) - group.Size.Height;
            for (BaseLayoutItem item = group; by != 0 && item != null; item = item.Parent)
            {
                if (item.Parent != null) Shift(item.Parent, item, item.Bounds.Bottom, by, false);
                item.SetBoundsCore(item.Location, new Size(item.Size.Width, item.Size.Height + by));
            }
        }

        /// <summary>The size of an item made in code: its MinSize, else what its control and caption need.</summary>
        private Size AutoSize(BaseLayoutItem item)
        {
            LayoutGroup group = item as LayoutGroup;
            if (group != null)
            {
                Rectangle box = Rectangle.Empty;
                foreach (BaseLayoutItem child in group.Items)
                    if (child.IsShownInLayout) box = box.IsEmpty ? child.Bounds : Rectangle.Union(box, child.Bounds);
                Rectangle content = group.ContentRectangle(new Rectangle(0, 0, 1000, 1000));
                return new Size(box.Right + content.Left + (1000 - content.Right), box.Bottom + content.Top + (1000 - content.Bottom));
            }
            if (!item.MinSize.IsEmpty) return item.MinSize;
            Size size = new Size(100, 20);
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem != null && controlItem.Control != null) size = controlItem.Control.Size;
            size = new Size(size.Width + item.Padding.Width, size.Height + item.Padding.Height);
            if (item.TextVisible && item.Text.Length > 0)
            {
                Size text = MeasureCaption(item);
                if (item.TextLocation == Locations.Top || item.TextLocation == Locations.Bottom) size.Height += text.Height + item.TextToControlDistance;
                else size.Width += text.Width + item.TextToControlDistance;
            }
            return size;
        }

        private void Collect(LayoutGroup group, Rectangle design, bool shown, List<Placed> groups, List<Placed> leaves, List<BaseLayoutItem> hidden)
        {
            groups.Add(new Placed { Item = group, Design = design });
            Rectangle content = group.ContentRectangle(design);
            bool childrenShown = shown && group.Expanded;
            foreach (BaseLayoutItem item in group.Items)
            {
                bool itemShown = childrenShown && item.IsShownInLayout;
                Rectangle r = new Rectangle(content.X + item.Location.X, content.Y + item.Location.Y, item.Size.Width, item.Size.Height);
                LayoutGroup child = item as LayoutGroup;
                if (child != null)
                {
                    if (itemShown) Collect(child, r, true, groups, leaves, hidden);
                    else HideAll(child, hidden);
                }
                else if (itemShown) leaves.Add(new Placed { Item = item, Design = r });
                else hidden.Add(item);
            }
        }

        private static void HideAll(LayoutGroup group, List<BaseLayoutItem> hidden)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutGroup child = item as LayoutGroup;
                if (child != null) HideAll(child, hidden);
                else hidden.Add(item);
            }
        }

        /// <summary>Splits an axis at every item edge; a piece stays fixed when a fixed item spans it.</summary>
        private static AxisMap BuildMap(List<Placed> leaves, List<Placed> groups, int designExtent, int actualExtent, bool horizontal)
        {
            SortedSet<int> edges = new SortedSet<int> { 0, designExtent };
            foreach (Placed p in leaves)
            {
                edges.Add(horizontal ? p.Design.Left : p.Design.Top);
                edges.Add(horizontal ? p.Design.Right : p.Design.Bottom);
            }
            List<Rectangle> fixedBands = new List<Rectangle>();
            foreach (Placed p in groups)
            {
                LayoutGroup g = (LayoutGroup)p.Item;
                Rectangle content = g.ContentRectangle(p.Design);
                if (horizontal)
                {
                    edges.Add(p.Design.Left); edges.Add(content.Left); edges.Add(content.Right); edges.Add(p.Design.Right);
                    fixedBands.Add(new Rectangle(p.Design.Left, 0, content.Left - p.Design.Left, 1));
                    fixedBands.Add(new Rectangle(content.Right, 0, p.Design.Right - content.Right, 1));
                }
                else
                {
                    edges.Add(p.Design.Top); edges.Add(content.Top); edges.Add(content.Bottom); edges.Add(p.Design.Bottom);
                    fixedBands.Add(new Rectangle(0, p.Design.Top, 1, content.Top - p.Design.Top));
                    fixedBands.Add(new Rectangle(0, content.Bottom, 1, p.Design.Bottom - content.Bottom));
                }
            }
            List<int> points = new List<int>(edges);
            List<bool> fixedIntervals = new List<bool>(), emptyIntervals = new List<bool>();
            for (int i = 0; i + 1 < points.Count; i++)
            {
                int a = points[i], b = points[i + 1];
                bool isFixed = false, covered = false;
                foreach (Placed p in leaves.Concat(groups.Where(q => q.Item.Parent != null)))
                {
                    int start = horizontal ? p.Design.Left : p.Design.Top;
                    int end = horizontal ? p.Design.Right : p.Design.Bottom;
                    if (start > a || end < b) continue;
                    covered = true;
                    if (!(p.Item is LayoutGroup) && IsFixed(p, horizontal)) { isFixed = true; break; }
                }
                if (!isFixed)
                {
                    foreach (Rectangle band in fixedBands)
                    {
                        int start = horizontal ? band.Left : band.Top;
                        int end = horizontal ? band.Right : band.Bottom;
                        if (start <= a && end >= b && end > start) { isFixed = true; break; }
                    }
                }
                fixedIntervals.Add(isFixed);
                emptyIntervals.Add(!covered && !isFixed);
            }
            return new AxisMap(points, fixedIntervals, emptyIntervals, designExtent, actualExtent);
        }

        /// <summary>An item keeps its size on an axis when its MaxSize says so, across when it holds a label fitted to its text, or (down) when it holds a one-line control (one designed at most 30 px high, without scroll bars).</summary>
        private static bool IsFixed(Placed p, bool horizontal)
        {
            BaseLayoutItem item = p.Item;
            int max = horizontal ? item.MaxSize.Width : item.MaxSize.Height;
            int size = horizontal ? p.Design.Width : p.Design.Height;
            if (max > 0 && max <= size) return true;
            // A label as wide as its text (FitLabels) keeps that width.
            LabelControl label = FittedLabel(item);
            if (horizontal) return label != null && label.GetPreferredSize(Size.Empty).Width + item.Padding.Width >= size;
            if (item is SimpleLabelItem || item is SplitterItem) return true;
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem == null || controlItem.Control == null) return false;
            Control control = controlItem.Control;
            int height = controlItem.DesignedControlHeight > 0 ? controlItem.DesignedControlHeight : control.Height;
            // Rows to scroll through are more than a line: the IPO details' address section holds a vertical grid.
            return height <= 30 && !(control is ScrollableControl && control.Controls.Count > 1) && !HoldsScrollBar(control);
        }

        private static bool HoldsScrollBar(Control control)
        {
            foreach (Control child in control.Controls)
                if (child is ScrollBar || HoldsScrollBar(child)) return true;
            return false;
        }

        private static Rectangle MapRect(Rectangle r, AxisMap mapX, AxisMap mapY)
        {
            int left = mapX.Map(r.Left), right = mapX.Map(r.Right);
            int top = mapY.Map(r.Top), bottom = mapY.Map(r.Bottom);
            return new Rectangle(left, top, Math.Max(0, right - left), Math.Max(0, bottom - top));
        }

        private Size MeasureCaption(BaseLayoutItem item)
        {
            Font font = item.AppearanceItemCaption.Options.UseFont ? item.AppearanceItemCaption.Font : Font;
            Size measured = TextRenderer.MeasureText(item.Text, font);
            int width = item.TextSize.Width > 0 && item.TextAlignMode != TextAlignModeItem.AutoSize ? item.TextSize.Width : measured.Width;
            int height = item.TextSize.Height > 0 ? item.TextSize.Height : measured.Height;
            return new Size(width, height);
        }

        private static bool EnabledInGroups(BaseLayoutItem item)
        {
            for (LayoutGroup group = item.Parent; group != null; group = group.Parent)
                if (!group.Enabled) return false;
            return true;
        }

        private void UpdateGroupEvents(List<Placed> shownGroups)
        {
            HashSet<LayoutGroup> shown = new HashSet<LayoutGroup>();
            foreach (Placed p in shownGroups) shown.Add((LayoutGroup)p.Item);
            foreach (LayoutGroup group in new List<LayoutGroup>(_groupShown.Keys))
            {
                bool now = shown.Contains(group);
                if (_groupShown[group] == now) continue;
                group.RaiseShowHide(now, false);
                _groupShown[group] = now;
                group.RaiseShowHide(now, true);
            }
            foreach (LayoutGroup group in shown)
                if (!_groupShown.ContainsKey(group)) _groupShown[group] = true;
        }

        #endregion

        #region Painting and mouse

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_painted.Count == 0) return;
            LayoutPaintStyle style = Implementor.GetActivePaintStyle();
            LayoutControlItemSkinPainter painter = style != null ? style.GetItemPainter() : new LayoutControlItemSkinPainter();
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
            {
                foreach (PaintedItem painted in _painted)
                {
                    LayoutGroup group = painted.Item as LayoutGroup;
                    if (group != null)
                    {
                        PaintGroup(e.Graphics, group, painted);
                        continue;
                    }
                    LayoutControlItem controlItem = painted.Item as LayoutControlItem;
                    if (controlItem != null && painter != null)
                        painter.Draw(new LayoutControlItemViewInfo(controlItem, cache, painted.Bounds));
                    if (painted.Item is SplitterItem)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.ControlDark, painted.Bounds);
                        continue;
                    }
                    if (painted.TextBounds.IsEmpty) continue;
                    AppearanceObject appearance = painted.Item.AppearanceItemCaption;
                    Font font = appearance.Options.UseFont ? appearance.Font : Font;
                    Color color = appearance.Options.UseForeColor ? appearance.ForeColor : ForeColor;
                    if (!Enabled || !EnabledInGroups(painted.Item)) color = SystemColors.GrayText;
                    TextFormatFlags flags = appearance.TextOptions.GetTextFormatFlags(HorzAlignment.Near, VertAlignment.Center) | TextFormatFlags.EndEllipsis;
                    TextRenderer.DrawText(e.Graphics, painted.Item.Text, font, painted.TextBounds, color, flags);
                }
            }
        }

        private void PaintGroup(Graphics g, LayoutGroup group, PaintedItem painted)
        {
            if (!group.ShowsFrame) return;
            Rectangle r = painted.Bounds;
            if (r.Width <= 1 || r.Height <= 1) return;
            ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (painted.TextBounds.IsEmpty) return;
            Rectangle caption = new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, LayoutGroup.CaptionHeight - 1);
            g.FillRectangle(SystemBrushes.ControlLight, caption);
            AppearanceObject appearance = group.AppearanceGroup;
            Font font = appearance.Options.UseFont ? appearance.Font : Font;
            Color color = appearance.Options.UseForeColor ? appearance.ForeColor : ForeColor;
            Rectangle text = painted.TextBounds;
            if (group.CaptionImage != null)
            {
                g.DrawImage(group.CaptionImage, new Rectangle(text.X, text.Y + 2, 16, 16));
                text = new Rectangle(text.X + 20, text.Y, Math.Max(0, text.Width - 20), text.Height);
            }
            TextFormatFlags flags = appearance.TextOptions.GetTextFormatFlags(HorzAlignment.Near, VertAlignment.Center) | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(g, group.Text, font, text, color, flags);
            if (!painted.ExpandButton.IsEmpty)
                TextRenderer.DrawText(g, group.Expanded ? "-" : "+", font, painted.ExpandButton, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private LayoutGroup GroupAt(Point point)
        {
            LayoutGroup found = null;
            foreach (PaintedItem painted in _painted)
            {
                LayoutGroup group = painted.Item as LayoutGroup;
                if (group != null && painted.Bounds.Contains(point)) found = group;
            }
            return found ?? _root;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            LayoutGroup group = GroupAt(e.Location);
            if (group != null) group.RaiseMouse(true, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            foreach (PaintedItem painted in _painted)
            {
                if (!painted.ExpandButton.IsEmpty && painted.ExpandButton.Contains(e.Location) && e.Button == MouseButtons.Left)
                {
                    painted.Item.Expanded = !painted.Item.Expanded;
                    return;
                }
            }
            LayoutGroup group = GroupAt(e.Location);
            if (group != null) group.RaiseMouse(false, e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            foreach (PaintedItem painted in _painted)
            {
                LayoutGroup group = painted.Item as LayoutGroup;
                if (group == null || painted.TextBounds.IsEmpty || !painted.TextBounds.Contains(e.Location)) continue;
                if (group.ExpandButtonVisible && group.ExpandOnDoubleClick) group.Expanded = !group.Expanded;
                return;
            }
        }

        #endregion
    }
}
