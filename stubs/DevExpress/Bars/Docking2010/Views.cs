// Stand-in for DevExpress (DevExpress.XtraBars.Docking2010.Views): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Customization;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);
    public delegate void QueryControlEventHandler(object sender, QueryControlEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void ShowingDockGuidesEventHandler(object sender, ShowingDockGuidesEventArgs e);

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document)
        {
            Document = document;
        }

        public BaseDocument Document { get; private set; }
    }

    public class DocumentCancelEventArgs : DocumentEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document) : base(document) { }

        public bool Cancel { get; set; }
    }

    /// <summary>Asks the handler for the control of a document that has none yet.</summary>
    public class QueryControlEventArgs : DocumentEventArgs
    {
        public QueryControlEventArgs(BaseDocument document) : base(document) { }

        public Control Control { get; set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        private readonly BaseDocument _document;

        public PopupMenuShowingEventArgs(BaseViewControllerMenu menu, BaseDocument document)
        {
            Menu = menu;
            _document = document;
        }

        public BaseViewControllerMenu Menu { get; private set; }

        public BaseDocument GetDocument()
        {
            return _document;
        }
    }

    /// <summary>Which dock guides may show while a document is dragged; none are drawn here.</summary>
    public class DockGuidesConfiguration
    {
        public bool AllGuidesDisabled { get; private set; }

        public void DisableAllGuides()
        {
            AllGuidesDisabled = true;
        }
    }

    public class ShowingDockGuidesEventArgs : EventArgs
    {
        public ShowingDockGuidesEventArgs(BaseDocument document)
        {
            Document = document;
            Configuration = new DockGuidesConfiguration();
        }

        public BaseDocument Document { get; private set; }
        public DockGuidesConfiguration Configuration { get; private set; }
    }

    public class BaseDocumentProperties
    {
        public BaseDocumentProperties()
        {
            AllowClose = AllowFloat = AllowAnimation = true;
        }

        public bool AllowClose { get; set; }
        public bool AllowFloat { get; set; }
        public bool AllowAnimation { get; set; }
    }

    /// <summary>A document of a view: a caption and the control it shows.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseDocument : Component
    {
        private string _caption = string.Empty;
        private Control _control;

        public BaseDocument() { }

        public BaseView View { get; internal set; }
        public DocumentManager Manager { get { return View != null ? View.Manager : null; } }
        public string ControlName { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }

        /// <summary>The form of a document hosted in a window of its own; null for tabbed ones.</summary>
        public Form Form { get; internal set; }

        public bool IsDockPanel { get { return _control is DockPanel; } }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? string.Empty;
                if (View != null) View.OnDocumentChanged(this);
            }
        }

        public Control Control
        {
            get { return _control; }
            internal set
            {
                if (_control != null) _control.Disposed -= OnControlDisposed;
                _control = value;
                if (_control != null) _control.Disposed += OnControlDisposed;
            }
        }

        /// <summary>A document whose control its owner disposes leaves its view.</summary>
        private void OnControlDisposed(object sender, EventArgs e)
        {
            if (View != null) View.RemoveDisposed(this);
        }
    }

    public class Document : BaseDocument
    {
    }

    public class DocumentCollection : IEnumerable<BaseDocument>
    {
        private readonly List<BaseDocument> _list = new List<BaseDocument>();

        public int Count { get { return _list.Count; } }

        public BaseDocument this[int index] { get { return _list[index]; } }

        public int IndexOf(BaseDocument document)
        {
            return _list.IndexOf(document);
        }

        public bool Contains(BaseDocument document)
        {
            return _list.Contains(document);
        }

        internal void Add(BaseDocument document)
        {
            _list.Add(document);
        }

        internal void Remove(BaseDocument document)
        {
            _list.Remove(document);
        }

        public IEnumerator<BaseDocument> GetEnumerator()
        {
            return new List<BaseDocument>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Activates and closes the documents of a view.</summary>
    public class BaseViewController
    {
        private readonly BaseView _view;

        internal BaseViewController(BaseView view)
        {
            _view = view;
        }

        public bool Activate(BaseDocument document)
        {
            return _view.ActivateDocument(document);
        }

        public bool Close(BaseDocument document)
        {
            return _view.CloseDocument(document);
        }

        public void CloseAll()
        {
            foreach (BaseDocument document in _view.Documents) _view.CloseDocument(document);
        }

        public void CloseAllButThis(BaseDocument document)
        {
            foreach (BaseDocument other in _view.Documents)
                if (other != document) _view.CloseDocument(other);
        }
    }

    /// <summary>
    /// Shows documents on the manager's host. On a plain container each document is a page of a
    /// TabControl; on an MDI parent each is a borderless MDI child form that fills the MDI area,
    /// with a tool strip of tabs to switch between them. A document gets its control from
    /// QueryControl the first time it is activated.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private readonly DocumentCollection _documents = new DocumentCollection();
        private readonly DocumentCollection _floatDocuments = new DocumentCollection();
        private readonly BaseViewController _controller;
        private readonly BaseDocumentProperties _documentProperties = new BaseDocumentProperties();
        private readonly TabControl _tabs = new TabControl();
        private readonly ToolStrip _mdiTabs = new ToolStrip();
        private Control _host;
        private bool _mdi;
        private BaseDocument _activeDocument;
        private int _updateCount;
        private bool _adding;

        protected BaseView()
        {
            _controller = new BaseViewController(this);
            _tabs.Dock = DockStyle.Fill;
            _tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
            _tabs.MouseUp += Tabs_MouseUp;
            _mdiTabs.Dock = DockStyle.Top;
            _mdiTabs.GripStyle = ToolStripGripStyle.Hidden;
        }

        public event DocumentEventHandler DocumentActivated;
        public event DocumentEventHandler DocumentDeactivated;
        public event DocumentCancelEventHandler DocumentClosing;
        public event DocumentEventHandler DocumentClosed;
        public event DocumentEventHandler DocumentAdded;
        public event QueryControlEventHandler QueryControl;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public DocumentManager Manager { get; internal set; }
        public DocumentCollection Documents { get { return _documents; } }
        public DocumentCollection FloatDocuments { get { return _floatDocuments; } }
        public BaseViewController Controller { get { return _controller; } }
        public BaseDocument ActiveDocument { get { return _activeDocument; } }
        public DefaultBoolean UseLoadingIndicator { get; set; }

        public virtual BaseDocumentProperties DocumentProperties { get { return _documentProperties; } }

        protected TabControl Tabs { get { return _tabs; } }
        protected ToolStrip MdiTabs { get { return _mdiTabs; } }

        public void BeginInit() { }

        public void EndInit() { }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
        }

        /// <summary>Adds a document whose control is asked for through QueryControl.</summary>
        public BaseDocument AddDocument(string caption, string controlName)
        {
            Document document = new Document();
            document.ControlName = controlName;
            document.Caption = caption;
            return Add(document);
        }

        public BaseDocument AddDocument(Control control)
        {
            Document document = new Document();
            document.Control = control;
            document.ControlName = control.Name;
            document.Caption = control.Text;
            return Add(document);
        }

        private BaseDocument Add(BaseDocument document)
        {
            document.View = this;
            _documents.Add(document);
            TabPage page = new TabPage(document.Caption);
            page.Tag = document;
            // The first page selects itself; the document is activated (and its control asked
            // for) only by Activate, after the caller has set it up.
            _adding = true;
            try { _tabs.TabPages.Add(page); }
            finally { _adding = false; }
            HostDocument(document);
            RefreshMdiTabs();
            DocumentEventHandler handler = DocumentAdded;
            if (handler != null) handler(this, new DocumentEventArgs(document));
            return document;
        }

        /// <summary>Removes the document that shows this control, without asking.</summary>
        public void RemoveDocument(Control control)
        {
            foreach (BaseDocument document in _documents)
                if (document.Control == control) Remove(document);
        }

        public bool ActivateDocument(Control control)
        {
            foreach (BaseDocument document in _documents)
                if (document.Control == control) return ActivateDocument(document);
            return false;
        }

        internal bool ActivateDocument(BaseDocument document)
        {
            if (document == null || !_documents.Contains(document)) return false;
            TabPage page = PageOf(document);
            if (_tabs.SelectedTab != page) _tabs.SelectedTab = page;
            SetActive(document);
            if (_mdi && document.Form != null && !document.Form.IsDisposed)
            {
                document.Form.BringToFront();
                document.Form.Activate();
            }
            return true;
        }

        internal bool CloseDocument(BaseDocument document)
        {
            if (document == null || !_documents.Contains(document)) return false;
            DocumentCancelEventArgs e = new DocumentCancelEventArgs(document);
            DocumentCancelEventHandler closing = DocumentClosing;
            if (closing != null) closing(this, e);
            if (e.Cancel) return false;
            Control control = document.Control;
            Remove(document);
            DocumentEventHandler closed = DocumentClosed;
            if (closed != null) closed(this, new DocumentEventArgs(document));
            if (control != null && !control.IsDisposed) control.Dispose();
            document.Dispose();
            return true;
        }

        internal void RemoveDisposed(BaseDocument document)
        {
            if (_documents.Contains(document)) Remove(document);
        }

        private void Remove(BaseDocument document)
        {
            UnhostDocument(document);
            TabPage page = PageOf(document);
            _documents.Remove(document);
            if (page != null)
            {
                _tabs.TabPages.Remove(page);
                page.Dispose();
            }
            RefreshMdiTabs();
            if (_activeDocument == document)
            {
                _activeDocument = null;
                BaseDocument next = _tabs.SelectedTab != null ? _tabs.SelectedTab.Tag as BaseDocument : null;
                if (next != null) ActivateDocument(next);
            }
        }

        internal void OnDocumentChanged(BaseDocument document)
        {
            TabPage page = PageOf(document);
            if (page != null) page.Text = document.Caption;
            if (document.Form != null && !document.Form.IsDisposed) document.Form.Text = document.Caption;
            RefreshMdiTabs();
        }

        /// <summary>Writes the captions and control names of the documents as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("View");
                foreach (BaseDocument document in _documents)
                {
                    writer.WriteStartElement("Document");
                    writer.WriteAttributeString("Caption", document.Caption);
                    writer.WriteAttributeString("ControlName", document.ControlName ?? string.Empty);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Moves the documents onto the manager's (new) host.</summary>
        internal void AttachTo(Control host)
        {
            if (host == _host) return;
            foreach (BaseDocument document in _documents) UnhostDocument(document);
            if (_host != null)
            {
                _host.Controls.Remove(_tabs);
                _host.Controls.Remove(_mdiTabs);
            }
            _host = host;
            _mdi = host is Form && ((Form)host).IsMdiContainer;
            if (host == null) return;
            if (_mdi)
            {
                host.Controls.Add(_mdiTabs);
                foreach (Control child in host.Controls)
                    if (child is MdiClient) child.Resize += delegate { FitMdiForms(); };
            }
            else
            {
                host.Controls.Add(_tabs);
                _tabs.BringToFront();
            }
            foreach (BaseDocument document in _documents) HostDocument(document);
            RefreshMdiTabs();
            if (_activeDocument != null) ActivateDocument(_activeDocument);
        }

        /// <summary>Puts the document's control in its tab page, or in an MDI child form.</summary>
        private void HostDocument(BaseDocument document)
        {
            if (!_mdi)
            {
                TabPage page = PageOf(document);
                if (page != null && document.Control != null && document.Control.Parent != page)
                {
                    document.Control.Dock = DockStyle.Fill;
                    page.Controls.Add(document.Control);
                }
                return;
            }
            Form form = document.Form;
            if (form == null || form.IsDisposed)
            {
                form = new Form();
                form.FormBorderStyle = FormBorderStyle.None;
                form.ControlBox = false;
                form.ShowInTaskbar = false;
                form.Text = document.Caption;
                form.MdiParent = (Form)_host;
                form.Dock = DockStyle.Fill;
                BaseDocument owner = document;
                form.Activated += delegate { if (_mdi && _documents.Contains(owner)) SetActive(owner); };
                document.Form = form;
            }
            if (document.Control != null && document.Control.Parent != form)
            {
                document.Control.Dock = DockStyle.Fill;
                form.Controls.Add(document.Control);
                form.ActiveControl = document.Control;
            }
            if (!form.Visible) form.Show();
            FitMdiForms();
        }

        /// <summary>Makes the document forms fill the MDI area.</summary>
        private void FitMdiForms()
        {
            if (!_mdi) return;
            MdiClient client = null;
            foreach (Control child in _host.Controls)
                if (child is MdiClient) client = (MdiClient)child;
            if (client == null) return;
            foreach (BaseDocument document in _documents)
                if (document.Form != null && !document.Form.IsDisposed) document.Form.Bounds = client.ClientRectangle;
        }

        private void UnhostDocument(BaseDocument document)
        {
            Form form = document.Form;
            if (form != null)
            {
                if (document.Control != null && document.Control.Parent == form) form.Controls.Remove(document.Control);
                document.Form = null;
                if (!form.IsDisposed) form.Dispose();
            }
            TabPage page = PageOf(document);
            if (page != null && document.Control != null && document.Control.Parent == page) page.Controls.Remove(document.Control);
        }

        /// <summary>One checked button per document on the MDI tab strip.</summary>
        private void RefreshMdiTabs()
        {
            if (!_mdi) return;
            foreach (ToolStripItem old in new System.Collections.ArrayList(_mdiTabs.Items)) ((ToolStripItem)old).Dispose();
            _mdiTabs.Items.Clear();
            foreach (BaseDocument document in _documents)
            {
                ToolStripButton button = new ToolStripButton(document.Caption, document.Image);
                button.Checked = document == _activeDocument;
                BaseDocument target = document;
                button.Click += delegate { ActivateDocument(target); };
                button.MouseUp += delegate(object s, MouseEventArgs e)
                {
                    if (e.Button == MouseButtons.Right) ShowDocumentMenu(target, _mdiTabs, _mdiTabs.PointToClient(Control.MousePosition));
                };
                _mdiTabs.Items.Add(button);
            }
            OnMdiTabsRefreshed();
        }

        internal virtual void OnMdiTabsRefreshed() { }

        private TabPage PageOf(BaseDocument document)
        {
            foreach (TabPage page in _tabs.TabPages)
                if (page.Tag == document) return page;
            return null;
        }

        /// <summary>Gives the document its control through QueryControl if it has none.</summary>
        private void EnsureControl(BaseDocument document)
        {
            if (document.Control != null) return;
            QueryControlEventArgs e = new QueryControlEventArgs(document);
            QueryControlEventHandler handler = QueryControl;
            if (handler != null) handler(this, e);
            if (e.Control == null) return;
            document.Control = e.Control;
            HostDocument(document);
        }

        private void SetActive(BaseDocument document)
        {
            if (document == _activeDocument) return;
            BaseDocument old = _activeDocument;
            _activeDocument = document;
            if (document != null) EnsureControl(document);
            foreach (ToolStripItem item in _mdiTabs.Items)
            {
                ToolStripButton button = item as ToolStripButton;
                if (button != null) button.Checked = document != null && button.Text == document.Caption;
            }
            if (old != null)
            {
                DocumentEventHandler deactivated = DocumentDeactivated;
                if (deactivated != null) deactivated(this, new DocumentEventArgs(old));
            }
            if (document != null)
            {
                DocumentEventHandler activated = DocumentActivated;
                if (activated != null) activated(this, new DocumentEventArgs(document));
            }
        }

        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_mdi || _adding) return;
            SetActive(_tabs.SelectedTab != null ? _tabs.SelectedTab.Tag as BaseDocument : null);
        }

        /// <summary>A right click on a tab shows the document menu.</summary>
        private void Tabs_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            for (int i = 0; i < _tabs.TabCount; i++)
                if (_tabs.GetTabRect(i).Contains(e.Location)) ShowDocumentMenu(_tabs.TabPages[i].Tag as BaseDocument, _tabs, e.Location);
        }

        private void ShowDocumentMenu(BaseDocument document, Control control, Point location)
        {
            if (document == null) return;
            BaseViewControllerMenu menu = new BaseViewControllerMenu();
            if (DocumentProperties.AllowClose)
            {
                menu.Items.Add(new DXMenuItem("Close", delegate { _controller.Close(document); }));
                menu.Items.Add(new DXMenuItem("Close All But This", delegate { _controller.CloseAllButThis(document); }));
                menu.Items.Add(new DXMenuItem("Close All", delegate { _controller.CloseAll(); }));
            }
            PopupMenuShowingEventHandler handler = PopupMenuShowing;
            if (handler != null) handler(this, new PopupMenuShowingEventArgs(menu, document));
            menu.ShowPopup(control, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _tabs.Dispose();
                _mdiTabs.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class DocumentProperties : BaseDocumentProperties
    {
    }

    public class DocumentGroupProperties
    {
        private readonly TabbedView _view;
        private DevExpress.XtraTab.TabHeaderLocation _headerLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
        private bool _showTabHeader = true;

        internal DocumentGroupProperties(TabbedView view)
        {
            _view = view;
        }

        public DevExpress.XtraTab.TabHeaderLocation HeaderLocation
        {
            get { return _headerLocation; }
            set { _headerLocation = value; _view.ApplyHeader(); }
        }

        public bool ShowTabHeader
        {
            get { return _showTabHeader; }
            set { _showTabHeader = value; _view.ApplyHeader(); }
        }
    }

    public class DocumentSelectorProperties
    {
        public bool ShowPreview { get; set; }
    }

    /// <summary>Documents as tabs.</summary>
    public class TabbedView : BaseView
    {
        private readonly DocumentProperties _documentProperties = new DocumentProperties();
        private readonly DocumentGroupProperties _documentGroupProperties;
        private readonly DocumentSelectorProperties _documentSelectorProperties = new DocumentSelectorProperties();

        public TabbedView()
        {
            _documentGroupProperties = new DocumentGroupProperties(this);
        }

        public TabbedView(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public event DocumentEventHandler EndDocking;
        public event ShowingDockGuidesEventHandler ShowingDockGuides;

        public override BaseDocumentProperties DocumentProperties { get { return _documentProperties; } }
        public DocumentGroupProperties DocumentGroupProperties { get { return _documentGroupProperties; } }
        public DocumentSelectorProperties DocumentSelectorProperties { get { return _documentSelectorProperties; } }
        public DefaultBoolean UseDocumentSelector { get; set; }

        internal override void OnMdiTabsRefreshed()
        {
            MdiTabs.Visible = DocumentGroupProperties.ShowTabHeader;
        }

        internal void ApplyHeader()
        {
            switch (_documentGroupProperties.HeaderLocation)
            {
                case DevExpress.XtraTab.TabHeaderLocation.Bottom: MdiTabs.Dock = DockStyle.Bottom; break;
                case DevExpress.XtraTab.TabHeaderLocation.Left: MdiTabs.Dock = DockStyle.Left; break;
                case DevExpress.XtraTab.TabHeaderLocation.Right: MdiTabs.Dock = DockStyle.Right; break;
                default: MdiTabs.Dock = DockStyle.Top; break;
            }
            MdiTabs.LayoutStyle = MdiTabs.Dock == DockStyle.Left || MdiTabs.Dock == DockStyle.Right
                ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            MdiTabs.Visible = _documentGroupProperties.ShowTabHeader;
            switch (_documentGroupProperties.HeaderLocation)
            {
                case DevExpress.XtraTab.TabHeaderLocation.Bottom: Tabs.Alignment = TabAlignment.Bottom; break;
                case DevExpress.XtraTab.TabHeaderLocation.Left: Tabs.Alignment = TabAlignment.Left; break;
                case DevExpress.XtraTab.TabHeaderLocation.Right: Tabs.Alignment = TabAlignment.Right; break;
                default: Tabs.Alignment = TabAlignment.Top; break;
            }
            if (_documentGroupProperties.ShowTabHeader)
            {
                Tabs.Appearance = TabAppearance.Normal;
                Tabs.SizeMode = TabSizeMode.Normal;
            }
            else
            {
                Tabs.Appearance = TabAppearance.FlatButtons;
                Tabs.ItemSize = new Size(0, 1);
                Tabs.SizeMode = TabSizeMode.Fixed;
            }
        }

        protected virtual void OnEndDocking(BaseDocument document)
        {
            DocumentEventHandler handler = EndDocking;
            if (handler != null) handler(this, new DocumentEventArgs(document));
        }

        protected virtual void OnShowingDockGuides(ShowingDockGuidesEventArgs e)
        {
            ShowingDockGuidesEventHandler handler = ShowingDockGuides;
            if (handler != null) handler(this, e);
        }
    }
}
