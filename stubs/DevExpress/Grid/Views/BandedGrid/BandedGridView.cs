// Stand-in for DevExpress (DevExpress.XtraGrid.Views.BandedGrid): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// A grid view whose columns sit in bands. The stand-in shows the columns of the visible bands,
    /// band by band (child bands in place), without the band headers.
    /// </summary>
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this, null);
        }

        public GridBandCollection Bands { get; private set; }

        protected internal override GridColumn CreateColumn()
        {
            return new BandedGridColumn();
        }

        protected override List<GridColumn> GetDisplayColumns()
        {
            if (Bands.Count == 0) return base.GetDisplayColumns();
            List<GridColumn> list = new List<GridColumn>();
            AddBandColumns(Bands, list);
            return list;
        }

        private void AddBandColumns(GridBandCollection bands, List<GridColumn> list)
        {
            foreach (GridBand band in bands)
            {
                if (!band.Visible) continue;
                if (band.Children.Count > 0) { AddBandColumns(band.Children, list); continue; }
                List<BandedGridColumn> columns = new List<BandedGridColumn>();
                foreach (BandedGridColumn c in band.Columns)
                    if (c.Visible && c.GroupIndex < 0 && Columns.Contains(c)) columns.Add(c);
                columns.Sort(delegate (BandedGridColumn a, BandedGridColumn b)
                {
                    int r = a.VisibleIndex.CompareTo(b.VisibleIndex);
                    return r != 0 ? r : band.Columns.IndexOf(a).CompareTo(band.Columns.IndexOf(b));
                });
                list.AddRange(columns.ToArray());
            }
        }
    }

    /// <summary>A column of a banded view, held by a band.</summary>
    public class BandedGridColumn : GridColumn
    {
        internal GridBand OwnerBand;
    }

    /// <summary>A band: a caption over a group of columns, or over child bands.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridBand : Component
    {
        private bool _visible = true;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection(null, this);
            AppearanceHeader = new AppearanceObject();
        }

        public string Name { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public int Width { get; set; } = 75;

        public bool Visible
        {
            get { return _visible; }
            set { if (_visible == value) return; _visible = value; Changed(); }
        }

        internal GridBand ParentBand;

        internal BandedGridView View;

        public GridBandCollection Children { get; private set; }

        public GridBandColumnCollection Columns { get; private set; }

        public AppearanceObject AppearanceHeader { get; private set; }

        internal void Changed()
        {
            BandedGridView view = View;
            for (GridBand b = ParentBand; view == null && b != null; b = b.ParentBand) view = b.View;
            if (view != null) view.OnColumnsChanged();
        }
    }

    /// <summary>Bands of a view, or child bands of a band; the string indexer finds a band by Name.</summary>
    public class GridBandCollection : IEnumerable<GridBand>
    {
        private readonly List<GridBand> _list = new List<GridBand>();
        private readonly BandedGridView _view;
        private readonly GridBand _owner;

        internal GridBandCollection(BandedGridView view, GridBand owner)
        {
            _view = view;
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public GridBand this[int index] { get { return _list[index]; } }

        public GridBand this[string name]
        {
            get
            {
                foreach (GridBand b in _list)
                {
                    if (b.Name == name) return b;
                    GridBand child = b.Children[name];
                    if (child != null) return child;
                }
                return null;
            }
        }

        public void Add(GridBand band)
        {
            if (band == null || _list.Contains(band)) return;
            _list.Add(band);
            band.View = _view;
            band.ParentBand = _owner;
            band.Changed();
        }

        public void AddRange(GridBand[] bands)
        {
            if (bands == null) return;
            foreach (GridBand b in bands) Add(b);
        }

        public IEnumerator<GridBand> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>The columns a band holds.</summary>
    public class GridBandColumnCollection : IEnumerable<BandedGridColumn>
    {
        private readonly List<BandedGridColumn> _list = new List<BandedGridColumn>();
        private readonly GridBand _band;

        internal GridBandColumnCollection(GridBand band)
        {
            _band = band;
        }

        public int Count { get { return _list.Count; } }

        public BandedGridColumn this[int index] { get { return _list[index]; } }

        public int IndexOf(BandedGridColumn column)
        {
            return _list.IndexOf(column);
        }

        public void Add(BandedGridColumn column)
        {
            if (column == null || _list.Contains(column)) return;
            if (column.OwnerBand != null) column.OwnerBand.Columns._list.Remove(column);
            _list.Add(column);
            column.OwnerBand = _band;
            _band.Changed();
        }

        public IEnumerator<BandedGridColumn> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
