// Stand-in for DevExpress (DevExpress.XtraBars.Docking): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars.Docking
{
    public class DockingOptions
    {
        public DockingOptions()
        {
            FloatOnDblClick = ShowCloseButton = ShowMaximizeButton = true;
        }

        public bool ShowCaptionImage { get; set; }
        public bool FloatOnDblClick { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
    }

    public class DockPanelCollection : IEnumerable<DockPanel>
    {
        private readonly List<DockPanel> _list = new List<DockPanel>();
        private readonly DockManager _manager;

        internal DockPanelCollection(DockManager manager)
        {
            _manager = manager;
        }

        public int Count { get { return _list.Count; } }

        public DockPanel this[int index] { get { return _list[index]; } }

        /// <summary>The panel with this ID, or null.</summary>
        public DockPanel this[Guid id] { get { return _list.Find(p => p.ID == id); } }

        public DockPanel this[string name] { get { return _list.Find(p => p.Name == name); } }

        public bool Contains(DockPanel panel)
        {
            return _list.Contains(panel);
        }

        public int IndexOf(DockPanel panel)
        {
            return _list.IndexOf(panel);
        }

        /// <summary>Gives designer-made panels to the manager, which places them by their Dock.</summary>
        public void AddRange(DockPanel[] panels)
        {
            foreach (DockPanel panel in panels) _manager.AddExistingPanel(panel);
        }

        internal void Add(DockPanel panel)
        {
            if (!_list.Contains(panel)) _list.Add(panel);
        }

        internal void Remove(DockPanel panel)
        {
            _list.Remove(panel);
        }

        public IEnumerator<DockPanel> GetEnumerator()
        {
            return new List<DockPanel>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Creates and hosts dock panels: floating ones in a FloatForm each, docked ones on a side of
    /// Form. It tracks the active panel and raises the closing, closed and menu events.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        private readonly DockPanelCollection _panels;
        private readonly DockingOptions _dockingOptions = new DockingOptions();
        private readonly StringCollection _topZIndexControls = new StringCollection();
        private ContainerControl _form;
        private DockPanel _activePanel;
        private int _initCount;

        public DockManager()
        {
            _panels = new DockPanelCollection(this);
        }

        public DockManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public DockManager(ContainerControl form) : this()
        {
            Form = form;
        }

        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler ClosedPanel;
        public event DockPanelEventHandler Expanded;
        public event DockPanelEventHandler Collapsed;
        public event DockPanelCancelEventHandler StartDocking;
        public event EndDockingEventHandler EndDocking;
        public event ActivePanelChangedEventHandler ActivePanelChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public DockPanelCollection Panels { get { return _panels; } }
        public DockPanelCollection RootPanels { get { return _panels; } }
        public DockingOptions DockingOptions { get { return _dockingOptions; } }
        public StringCollection TopZIndexControls { get { return _topZIndexControls; } }
        public BarAndDockingController Controller { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        /// <summary>The container that docked panels sit on; floating panels belong to its form.</summary>
        public ContainerControl Form
        {
            get { return _form; }
            set
            {
                _form = value;
                if (value == null) return;
                foreach (DockPanel panel in _panels)
                    if (panel.Dock != DockingStyle.Float) Place(panel);
            }
        }

        protected bool IsInitialized { get { return _initCount == 0; } }

        public DockPanel ActivePanel
        {
            get { return _activePanel; }
            set
            {
                if (_activePanel == value) return;
                DockPanel old = _activePanel;
                _activePanel = value;
                if (old != null && !old.IsDisposed) old.Invalidate();
                if (value != null)
                {
                    value.Invalidate();
                    if (value.FloatForm != null && value.FloatForm.Visible && !value.FloatForm.ContainsFocus) value.FloatForm.Activate();
                }
                ActivePanelChangedEventHandler handler = ActivePanelChanged;
                if (handler != null) handler(this, new ActivePanelChangedEventArgs(value, old));
            }
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0) PlaceAll();
        }

        public void ForceInitialize()
        {
            if (_initCount == 0) return;
            _initCount = 0;
            PlaceAll();
        }

        private void PlaceAll()
        {
            foreach (DockPanel panel in _panels) Place(panel);
        }

        /// <summary>Creates a panel at a side of the form, or floating.</summary>
        public DockPanel AddPanel(DockingStyle dock)
        {
            DockPanel panel = new DockPanel();
            panel.Text = "dockPanel" + (_panels.Count + 1);
            panel.Name = panel.Text;
            AddPanel(panel, dock);
            return panel;
        }

        internal void AddExistingPanel(DockPanel panel)
        {
            if (panel == null || _panels.Contains(panel)) return;
            AddPanel(panel, panel.Dock);
        }

        private void AddPanel(DockPanel panel, DockingStyle dock)
        {
            Control form = _form;
            if (form != null) SuspendRedraw(form);
            try
            {
                panel.DockManager = this;
                _panels.Add(panel);
                if (panel.Dock != dock) panel.Dock = dock;
                else Place(panel);
            }
            finally
            {
                if (form != null) ResumeRedraw(form);
            }
        }

        public void RemovePanel(DockPanel panel)
        {
            if (panel == null || !_panels.Contains(panel)) return;
            _panels.Remove(panel);
            if (_activePanel == panel) ActivePanel = null;
            panel.DockManager = null;
            if (panel.Parent != null && !(panel.Parent is FloatForm)) panel.Parent.Controls.Remove(panel);
            panel.Dispose();
        }

        /// <summary>Removes every panel.</summary>
        public void Clear()
        {
            foreach (DockPanel panel in _panels) RemovePanel(panel);
        }

        /// <summary>Puts the panel where its Dock says.</summary>
        internal void Place(DockPanel panel)
        {
            if (!IsInitialized) return;
            if (panel.Dock == DockingStyle.Float)
            {
                panel.MakeFloat();
                return;
            }
            if (_form == null) return;
            DockStyle side;
            switch (panel.Dock)
            {
                case DockingStyle.Top: side = DockStyle.Top; break;
                case DockingStyle.Bottom: side = DockStyle.Bottom; break;
                case DockingStyle.Left: side = DockStyle.Left; break;
                case DockingStyle.Right: side = DockStyle.Right; break;
                default: side = DockStyle.Fill; break;
            }
            panel.DockOn(_form, side);
            if (side != DockStyle.Fill) panel.SendToBack();
            else panel.BringToFront();
        }

        /// <summary>Moves a panel to another place after StartDocking lets it.</summary>
        internal void StartDock(DockPanel panel, DockingStyle dock)
        {
            DockPanelCancelEventArgs e = new DockPanelCancelEventArgs(panel);
            DockPanelCancelEventHandler handler = StartDocking;
            if (handler != null) handler(this, e);
            if (e.Cancel) return;
            panel.Dock = dock;
            EndDockingEventHandler end = EndDocking;
            if (end != null) end(this, new EndDockingEventArgs(panel, false));
        }

        internal void RaiseClosingPanel(DockPanelCancelEventArgs e)
        {
            DockPanelCancelEventHandler handler = ClosingPanel;
            if (handler != null) handler(this, e);
        }

        internal void RaiseClosedPanel(DockPanelEventArgs e)
        {
            DockPanelEventHandler handler = ClosedPanel;
            if (handler != null) handler(this, e);
        }

        /// <summary>The caption menu of a panel: float or dock, and close.</summary>
        internal void ShowPanelMenu(DockPanel panel, Point location)
        {
            DXPopupMenu menu = new DXPopupMenu();
            if (panel.Dock == DockingStyle.Float)
            {
                if (panel.Options.AllowDockLeft) menu.Items.Add(new DXMenuItem("Dock Left", delegate { StartDock(panel, DockingStyle.Left); }));
                if (panel.Options.AllowDockRight) menu.Items.Add(new DXMenuItem("Dock Right", delegate { StartDock(panel, DockingStyle.Right); }));
                if (panel.Options.AllowDockTop) menu.Items.Add(new DXMenuItem("Dock Top", delegate { StartDock(panel, DockingStyle.Top); }));
                if (panel.Options.AllowDockBottom) menu.Items.Add(new DXMenuItem("Dock Bottom", delegate { StartDock(panel, DockingStyle.Bottom); }));
            }
            else if (panel.Options.AllowFloating)
            {
                menu.Items.Add(new DXMenuItem("Floating", delegate { StartDock(panel, DockingStyle.Float); }));
            }
            if (panel.Options.ShowCloseButton && _dockingOptions.ShowCloseButton)
            {
                DXMenuItem close = new DXMenuItem("Close", delegate { panel.Close(); });
                close.BeginGroup = true;
                menu.Items.Add(close);
            }
            PopupMenuShowingEventHandler handler = PopupMenuShowing;
            if (handler != null) handler(this, new PopupMenuShowingEventArgs(panel, menu));
            menu.ShowPopup(panel, location);
        }

        /// <summary>Stops a control from redrawing while panels are moved.</summary>
        protected virtual void SuspendRedraw(Control control)
        {
            if (control != null && IsInitialized) SetRedraw(control, false);
        }

        protected virtual void ResumeRedraw(Control control)
        {
            if (control != null && IsInitialized) SetRedraw(control, true);
        }

        /// <summary>Pauses or resumes the layout of a control.</summary>
        private void SetRedraw(Control control, bool value)
        {
            if (value) control.ResumeLayout(true);
            else control.SuspendLayout();
        }

        protected virtual void OnExpanded(DockPanel panel)
        {
            DockPanelEventHandler handler = Expanded;
            if (handler != null) handler(this, new DockPanelEventArgs(panel));
        }

        protected virtual void OnCollapsed(DockPanel panel)
        {
            DockPanelEventHandler handler = Collapsed;
            if (handler != null) handler(this, new DockPanelEventArgs(panel));
        }

        /// <summary>Writes each panel's ID, name, caption, place, size and visibility as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("DockManager");
                foreach (DockPanel panel in _panels)
                {
                    writer.WriteStartElement("Panel");
                    writer.WriteAttributeString("ID", panel.ID.ToString());
                    writer.WriteAttributeString("Name", panel.Name ?? string.Empty);
                    writer.WriteAttributeString("Text", panel.Text ?? string.Empty);
                    writer.WriteAttributeString("Dock", panel.Dock.ToString());
                    writer.WriteAttributeString("Visibility", panel.Visibility.ToString());
                    writer.WriteAttributeString("Bounds", ToText(panel.Bounds));
                    writer.WriteAttributeString("Float", ToText(new Rectangle(panel.FloatLocation, panel.FloatSize)));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Replaces the panels with those of a layout written by SaveLayoutToStream; their content is the caller's.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            Clear();
            foreach (XmlElement element in document.SelectNodes("/DockManager/Panel"))
            {
                DockPanel panel = new DockPanel();
                panel.ID = new Guid(element.GetAttribute("ID"));
                panel.Name = element.GetAttribute("Name");
                panel.Text = element.GetAttribute("Text");
                Rectangle floatBounds = FromText(element.GetAttribute("Float"));
                panel.FloatLocation = floatBounds.Location;
                panel.FloatSize = floatBounds.Size;
                Rectangle bounds = FromText(element.GetAttribute("Bounds"));
                panel.Size = bounds.Size;
                DockVisibility visibility;
                if (!Enum.TryParse(element.GetAttribute("Visibility"), out visibility)) visibility = DockVisibility.Visible;
                panel.Visibility = visibility;
                DockingStyle dock;
                if (!Enum.TryParse(element.GetAttribute("Dock"), out dock)) dock = DockingStyle.Float;
                AddPanel(panel, dock);
            }
        }

        private static string ToText(Rectangle r)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", r.X, r.Y, r.Width, r.Height);
        }

        private static Rectangle FromText(string text)
        {
            string[] parts = (text ?? string.Empty).Split(',');
            if (parts.Length != 4) return Rectangle.Empty;
            int[] v = new int[4];
            for (int i = 0; i < 4; i++) int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out v[i]);
            return new Rectangle(v[0], v[1], v[2], v[3]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Clear();
            base.Dispose(disposing);
        }
    }
}
