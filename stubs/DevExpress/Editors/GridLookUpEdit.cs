// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A lookup whose dropdown is a grid (Properties.CreateGrid) showing Properties.View over the data
    /// source. Typed text filters the grid (the view's find filter); the focused row is accepted with
    /// Enter or a click.
    /// </summary>
    public class GridLookUpEditBase : LookUpEditBase
    {
        private GridControl popupGrid;

        public override string EditorTypeName { get { return "GridLookUpEditBase"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEditBase Properties { get { return (RepositoryItemGridLookUpEditBase)base.Properties; } }

        protected override PopupBaseForm CreatePopupForm() { return new PopupGridLookUpEditForm(this); }

        protected override Control CreatePopupControl()
        {
            popupGrid = Properties.CreatePopupGrid();
            popupGrid.Click += delegate
            {
                if (IsRowHandle(Properties.View.FocusedRowHandle)) OnPopupItemChosen();
            };
            popupGrid.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter) { e.Handled = true; ClosePopup(); }
                else if (e.KeyCode == Keys.Escape) { e.Handled = true; CancelPopup(); }
            };
            return popupGrid;
        }

        private bool IsRowHandle(int handle) { return Properties.View.IsDataRow(handle); }

        protected override void UpdatePopupControl(Control popup)
        {
            GridControl grid = (GridControl)popup;
            GridView view = Properties.View;
            if (grid.MainView != view) grid.MainView = view;
            if (!ReferenceEquals(grid.DataSource, Properties.DataSource)) grid.DataSource = Properties.DataSource;
            else view.RefreshData();
            view.ApplyFindFilter(FilterText);
            int handle = FindHandle(GetSelectedDataRow());
            if (handle < 0 && FilterText.Length > 0 && view.DataRowCount > 0) handle = 0;
            if (handle >= 0) view.FocusedRowHandle = handle;
        }

        private int FindHandle(object row)
        {
            if (row == null) return -1;
            GridView view = Properties.View;
            for (int h = 0; h < view.DataRowCount; h++)
            {
                object r = view.GetRow(h);
                if (r == row || (r != null && r.Equals(row))) return h;
            }
            return -1;
        }

        protected override void RefreshPopup()
        {
            if (popupGrid != null) UpdatePopupControl(popupGrid);
        }

        protected override object GetPopupValue(Control popup)
        {
            GridView view = Properties.View;
            int h = view.FocusedRowHandle;
            return IsRowHandle(h) ? Properties.GetRowKey(view.GetRow(h)) : EditValue;
        }

        protected override bool ProcessPopupKey(Control popup, KeyEventArgs e)
        {
            GridView view = Properties.View;
            int count = view.DataRowCount;
            if (count == 0) return false;
            int h = view.FocusedRowHandle;
            if (!IsRowHandle(h)) h = -1;
            switch (e.KeyCode)
            {
                case Keys.Up: h = Math.Max(0, h - 1); break;
                case Keys.Down: h = Math.Min(count - 1, h + 1); break;
                case Keys.PageUp: h = Math.Max(0, h - 10); break;
                case Keys.PageDown: h = Math.Min(count - 1, h + 10); break;
                default: return false;
            }
            view.FocusedRowHandle = h;
            return true;
        }

        /// <summary>Typed text is matched against the rows in any visible column of the view.</summary>
        protected override object FindFirstRowStartingWith(string text)
        {
            if (IsPopupOpen)
            {
                GridView view = Properties.View;
                if (IsRowHandle(view.FocusedRowHandle)) return view.GetRow(view.FocusedRowHandle);
            }
            return base.FindFirstRowStartingWith(text);
        }
    }

    public class GridLookUpEdit : GridLookUpEditBase
    {
        public override string EditorTypeName { get { return "GridLookUpEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
    }

    /// <summary>A grid lookup whose dropdown filters its rows by the typed text.</summary>
    public class SearchLookUpEdit : GridLookUpEditBase
    {
        private bool loaded;

        public override string EditorTypeName { get { return "SearchLookUpEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }

        /// <summary>Called once when the editor is first shown on its form.</summary>
        protected virtual void OnLoaded() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!loaded)
            {
                loaded = true;
                OnLoaded();
            }
        }
    }
}
