// Stand-in for DevExpress (DevExpress.XtraBars): written from this project's calls; not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class OptionsBar
    {
        public OptionsBar()
        {
            AllowQuickCustomization = DrawDragBorder = MultiLine = true;
        }

        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar, main menu or status bar of a BarManager.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Bar : Component, IBarLinkOwner
    {
        private readonly BarItemLinkCollection _itemLinks;
        private readonly LinksInfo _linksPersistInfo;
        private readonly OptionsBar _optionsBar = new OptionsBar();
        private BarManager _manager;
        private BarDockStyle _dockStyle = BarDockStyle.Top;
        private bool _visible = true;
        private string _text = string.Empty;

        public Bar()
        {
            _itemLinks = new BarItemLinkCollection(this);
            _linksPersistInfo = new LinksInfo(_itemLinks);
            BarName = string.Empty;
            CanDockStyle = BarCanDockStyle.All;
        }

        public Bar(BarManager manager, string name) : this()
        {
            BarName = name;
            _text = name;
            if (manager != null) manager.Bars.Add(this);
        }

        public string BarName { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public OptionsBar OptionsBar { get { return _optionsBar; } }
        public BarItemLinkCollection ItemLinks { get { return _itemLinks; } }
        public LinksInfo LinksPersistInfo { get { return _linksPersistInfo; } }

        public BarManager Manager
        {
            get { return _manager; }
            internal set
            {
                _manager = value;
                if (value != null) _itemLinks.AssignManager(value);
            }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Changed(); }
        }

        public BarDockStyle DockStyle
        {
            get { return _dockStyle; }
            set { _dockStyle = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public BarItemLink AddItem(BarItem item)
        {
            return _itemLinks.Add(item);
        }

        public void ClearLinks()
        {
            _itemLinks.Clear();
            _linksPersistInfo.Clear();
        }

        void IBarLinkOwner.OnLinksChanged()
        {
            Changed();
        }

        private void Changed()
        {
            if (_manager != null) _manager.RequestLayout();
        }

        /// <summary>A menu strip for the main menu, a status strip for the status bar, else a tool strip.</summary>
        internal ToolStrip CreateStrip(bool vertical)
        {
            bool isMainMenu = _manager != null && _manager.MainMenu == this;
            bool isStatusBar = _manager != null && _manager.StatusBar == this;
            ToolStrip strip = isMainMenu ? new MenuStrip() : isStatusBar ? new StatusStrip() : new ToolStrip();
            strip.Text = _text;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = vertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
            if (vertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            else if (isMainMenu && _optionsBar.MultiLine) strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            BarLinksView.Fill(strip.Items, _itemLinks, isMainMenu);
            return strip;
        }
    }
}
