// Stand-in for DevExpress (DevExpress.XtraBars.Docking2010): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton, Separator }

    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);

    /// <summary>What a header button shows.</summary>
    public class ButtonProperties
    {
        private readonly BaseButton _owner;
        private Image _image;

        internal ButtonProperties(BaseButton owner)
        {
            _owner = owner;
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; _owner.RaiseChanged(); }
        }
    }

    /// <summary>A button of a header; its look is in Properties.</summary>
    public class BaseButton
    {
        private readonly ButtonProperties _properties;

        public BaseButton()
        {
            _properties = new ButtonProperties(this);
            Visible = true;
            GroupIndex = -1;
        }

        internal event EventHandler Changed;

        public ButtonProperties Properties { get { return _properties; } }
        public string Caption { get; set; }
        public ButtonStyle Style { get; set; }
        public int GroupIndex { get; set; }
        public bool UseCaption { get; set; }
        public bool UseImage { get; set; }
        public bool Visible { get; set; }
        public object Tag { get; set; }

        public Image Image
        {
            get { return _properties.Image; }
            set { _properties.Image = value; }
        }

        internal void RaiseChanged()
        {
            EventHandler handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(BaseButton button)
        {
            Button = button;
        }

        public BaseButton Button { get; private set; }
    }

    public class ViewCollection : IEnumerable<BaseView>
    {
        private readonly List<BaseView> _list = new List<BaseView>();
        private readonly DocumentManager _manager;

        internal ViewCollection(DocumentManager manager)
        {
            _manager = manager;
        }

        public int Count { get { return _list.Count; } }

        public BaseView this[int index] { get { return _list[index]; } }

        public void Add(BaseView view)
        {
            if (view == null || _list.Contains(view)) return;
            _list.Add(view);
            view.Manager = _manager;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) Add(view);
        }

        public IEnumerator<BaseView> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Hosts documents in its view on ContainerControl, or on MdiParent when that is set.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        private readonly ViewCollection _viewCollection;
        private BaseView _view;
        private ContainerControl _containerControl;
        private Form _mdiParent;

        public DocumentManager()
        {
            _viewCollection = new ViewCollection(this);
        }

        public DocumentManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public ViewCollection ViewCollection { get { return _viewCollection; } }
        public BarAndDockingController BarAndDockingController { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public BaseView View
        {
            get { return _view; }
            set
            {
                _view = value;
                if (value != null)
                {
                    _viewCollection.Add(value);
                    value.Manager = this;
                    value.AttachTo(Host);
                }
            }
        }

        public ContainerControl ContainerControl
        {
            get { return _containerControl; }
            set
            {
                _containerControl = value;
                if (_view != null) _view.AttachTo(Host);
            }
        }

        public Form MdiParent
        {
            get { return _mdiParent; }
            set
            {
                _mdiParent = value;
                if (_view != null) _view.AttachTo(Host);
            }
        }

        internal Control Host { get { return (Control)_mdiParent ?? _containerControl; } }

        public void BeginInit() { }

        public void EndInit()
        {
            if (_view != null) _view.AttachTo(Host);
        }

        public void ForceInitialize()
        {
            EndInit();
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Customization
{
    /// <summary>The menu of a document tab.</summary>
    public class BaseViewControllerMenu : DXPopupMenu
    {
        public BaseViewControllerMenu() { }
    }
}
