// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Drawing;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view of a GridControl's data. The grid shows its MainView; the view keeps the columns,
    /// options and events, and raises the mouse events of the grid with itself as sender.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        private int _lockUpdate;
        private int _initCount;
        private BaseViewPainter _painter;

        public GridControl GridControl
        {
            get { return _gridControl; }
            set { SetGridControl(value); }
        }

        /// <summary>Ties the view to a grid; the grid shows it when it has no main view yet.</summary>
        protected internal virtual void SetGridControl(GridControl newControl)
        {
            if (_gridControl == newControl) return;
            GridControl old = _gridControl;
            _gridControl = newControl;
            if (old != null && old.MainView == this) old.MainView = null;
            _painter = null;
            if (newControl != null)
            {
                if (!newControl.ViewCollection.Contains(this)) newControl.ViewCollection.Add(this);
                if (newControl.MainViewCore == null) newControl.MainView = this;
            }
        }

        public string Name { get; set; } = string.Empty;

        public object Tag { get; set; }

        /// <summary>True while the view is the grid's shown view.</summary>
        protected internal bool IsAttached
        {
            get { return _gridControl != null && _gridControl.MainViewCore == this; }
        }

        protected bool IsLockUpdate
        {
            get { return _lockUpdate > 0 || _initCount > 0 || (_gridControl != null && _gridControl.IsInitializing); }
        }

        /// <summary>The painter from the grid's registrator for this view's type.</summary>
        protected internal BaseViewPainter Painter
        {
            get
            {
                if (_painter == null)
                    _painter = _gridControl != null ? _gridControl.CreatePainterFor(this) : null;
                if (_painter == null) _painter = CreateDefaultPainter();
                return _painter;
            }
        }

        protected virtual BaseViewPainter CreateDefaultPainter()
        {
            return new BaseViewPainter(this);
        }

        public virtual void BeginUpdate()
        {
            _lockUpdate++;
        }

        public virtual void EndUpdate()
        {
            if (_lockUpdate > 0) _lockUpdate--;
            if (_lockUpdate == 0) LayoutChanged();
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0) LayoutChanged();
        }

        /// <summary>Brings the shown grid in line with columns and options.</summary>
        public virtual void LayoutChanged()
        {
        }

        /// <summary>Reads the rows of the grid's data source again.</summary>
        public virtual void RefreshData()
        {
        }

        /// <summary>Called by the grid when this view starts (true) or stops (false) being shown.</summary>
        protected internal virtual void OnAttachedChanged(bool attached)
        {
        }

        /// <summary>Called by the grid when its DataSource changes.</summary>
        protected internal virtual void OnDataSourceChanged()
        {
        }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;

        protected internal virtual void RaiseClick(EventArgs e)
        {
            if (Click != null) Click(this, e);
        }

        protected internal virtual void RaiseDoubleClick(EventArgs e)
        {
            if (DoubleClick != null) DoubleClick(this, e);
        }

        protected internal virtual void RaiseMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null) MouseDown(this, e);
        }

        protected internal virtual void RaiseMouseMove(MouseEventArgs e)
        {
            if (MouseMove != null) MouseMove(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _gridControl != null)
            {
                GridControl grid = _gridControl;
                _gridControl = null;
                if (grid.MainViewCore == this) grid.MainView = null;
                grid.ViewCollection.Remove(this);
            }
            base.Dispose(disposing);
        }
    }
}
