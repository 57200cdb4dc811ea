// Stand-in for DevExpress (DevExpress.XtraGrid): written from this project's calls; not the vendor's code.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A control that shows its DataSource through its MainView. It hosts a DataGridView that the
    /// main view fills; the grid's mouse and key events are raised by this control and by the view.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>The handle of "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridHost _grid;
        private BaseView _mainView;
        private object _dataSource;
        private InfoCollection _availableViews;
        private int _initCount;

        public GridControl()
        {
            ViewCollection = new BaseViewCollection();
            RepositoryItems = new RepositoryItemCollection();
            _grid = new GridHost();
            _grid.Dock = DockStyle.Fill;
            _grid.VirtualMode = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AutoGenerateColumns = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = false;
            _grid.BackgroundColor = SystemColors.Window;
            _grid.BorderStyle = BorderStyle.None;
            _grid.RowHeadersWidth = 24;
            _grid.Click += delegate (object s, EventArgs e) { OnClick(e); };
            _grid.DoubleClick += delegate (object s, EventArgs e) { OnDoubleClick(e); };
            _grid.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(Translate(e)); };
            _grid.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(Translate(e)); };
            _grid.MouseMove += delegate (object s, MouseEventArgs e) { OnMouseMove(Translate(e)); };
            _grid.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            _grid.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
            _grid.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            Controls.Add(_grid);
            Size = new Size(400, 200);
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + _grid.Left, e.Y + _grid.Top, e.Delta);
        }

        /// <summary>The DataGridView the main view fills.</summary>
        internal DataGridView Grid
        {
            get { return _grid; }
        }

        /// <summary>The rows to show: a DataTable, DataView, IListSource or IList.</summary>
        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                bool same = ReferenceEquals(_dataSource, value);
                _dataSource = value;
                BaseView view = MainView;
                if (view == null || IsInitializing) return;
                // Setting the same source again re-reads its rows (lists without change events).
                if (same) view.RefreshData();
                else view.OnDataSourceChanged();
            }
        }

        /// <summary>The shown view; a default view is created when none was set.</summary>
        public BaseView MainView
        {
            get
            {
                if (_mainView == null && !IsDisposed && !Disposing)
                    MainView = CreateDefaultView() ?? new GridView();
                return _mainView;
            }
            set
            {
                if (_mainView == value) return;
                BaseView old = _mainView;
                _mainView = value;
                if (old != null) old.OnAttachedChanged(false);
                if (value == null) return;
                if (value.GridControl != this) value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.OnAttachedChanged(true);
            }
        }

        internal BaseView MainViewCore
        {
            get { return _mainView; }
        }

        /// <summary>The views that belong to the grid.</summary>
        public BaseViewCollection ViewCollection { get; private set; }

        /// <summary>Editors shared by the views' columns.</summary>
        public RepositoryItemCollection RepositoryItems { get; private set; }

        /// <summary>The controller whose hints the grid's owner shows over the cells.</summary>
        [DefaultValue(null)]
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        /// <summary>The registered kinds of view, filled by RegisterAvailableViewsCore.</summary>
        protected InfoCollection AvailableViews
        {
            get
            {
                if (_availableViews == null)
                {
                    _availableViews = new InfoCollection();
                    RegisterAvailableViewsCore(_availableViews);
                }
                return _availableViews;
            }
        }

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
        }

        protected virtual BaseView CreateDefaultView()
        {
            return CreateView("GridView");
        }

        /// <summary>Creates a view of a registered kind; null when no registrator has that name.</summary>
        public BaseView CreateView(string name)
        {
            BaseInfoRegistrator info = AvailableViews[name];
            return info != null ? info.CreateView(this) : null;
        }

        /// <summary>The painter of the registrator whose ViewName is the view's type name (or a base type's).</summary>
        internal BaseViewPainter CreatePainterFor(BaseView view)
        {
            for (Type t = view.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                BaseInfoRegistrator info = AvailableViews[t.Name];
                if (info != null) return info.CreatePainter(view);
            }
            return null;
        }

        internal bool IsInitializing
        {
            get { return _initCount > 0; }
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0 && _mainView != null) _mainView.OnDataSourceChanged();
        }

        /// <summary>Holds back layout updates of the shown view until EndUpdate.</summary>
        public void BeginUpdate()
        {
            if (MainView != null) MainView.BeginUpdate();
        }

        public void EndUpdate()
        {
            if (_mainView != null) _mainView.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BaseView view = _mainView;
                _mainView = null;
                if (view != null) view.OnAttachedChanged(false);
            }
            base.Dispose(disposing);
        }

        /// <summary>The hosted DataGridView, double-buffered.</summary>
        private sealed class GridHost : DataGridView
        {
            public GridHost()
            {
                DoubleBuffered = true;
            }
        }
    }

    /// <summary>The views of a grid.</summary>
    public class BaseViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            if (views == null) return;
            foreach (BaseView view in views) if (!Contains(view)) Add(view);
        }
    }
}
