// Stand-in for DevExpress (DevExpress.XtraVerticalGrid): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>A vertical grid over a data source: each list item is a record, each row a field.</summary>
    public class VGridControl : VGridControlBase
    {
        private readonly VGridOptionsBehavior _optionsBehavior = new VGridOptionsBehavior();
        private object _dataSource;
        private IList _list;

        public VGridControl()
        {
            _optionsBehavior.Owner = this;
        }

        internal override VGridOptionsBehavior OptionsBehaviorCore
        {
            get { return _optionsBehavior; }
        }

        /// <summary>The records: a DataTable, DataView, IListSource, IList or a single object.</summary>
        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                IBindingList old = _list as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                _dataSource = value;
                _list = value == null ? null : (ListBindingHelper.GetList(value) as IList ?? new object[] { value });
                IBindingList bl = _list as IBindingList;
                if (bl != null) bl.ListChanged += OnListChanged;
                RefreshRecords();
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(new MethodInvoker(RefreshRecords));
            else RefreshRecords();
        }

        /// <summary>Shows the records again; a grid without rows gets one per field of the first record.</summary>
        private void RefreshRecords()
        {
            if (Rows.Count == 0 && _list != null && _list.Count > 0)
            {
                BeginUpdate();
                PopulateRows(_list[0]);
                EndUpdate();
            }
            else
            {
                LayoutChanged();
            }
        }

        protected override int RecordCount
        {
            get { return _list != null ? _list.Count : 0; }
        }

        protected override object GetRecord(int recordIndex)
        {
            return _list != null && recordIndex >= 0 && recordIndex < _list.Count ? _list[recordIndex] : null;
        }
    }

    /// <summary>A vertical grid that shows the properties of one object, one row per property.</summary>
    public class PropertyGridControl : VGridControlBase
    {
        private readonly PGridOptionsBehavior _optionsBehavior = new PGridOptionsBehavior();
        private object _selectedObject;

        public PropertyGridControl()
        {
            _optionsBehavior.Owner = this;
            LayoutStyle = LayoutViewStyle.SingleRecordView;
        }

        internal override VGridOptionsBehavior OptionsBehaviorCore
        {
            get { return _optionsBehavior; }
        }

        public new PGridOptionsBehavior OptionsBehavior
        {
            get { return _optionsBehavior; }
        }

        /// <summary>The object shown; rows are made from its properties when its type differs from the last one's (not when a layout file gave them).</summary>
        [DefaultValue(null)]
        public object SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                Type oldType = _selectedObject != null ? _selectedObject.GetType() : null;
                _selectedObject = value;
                if (value != null && !RowsFromLayout && (value.GetType() != oldType || Rows.Count == 0))
                {
                    BeginUpdate();
                    PopulateRows(value);
                    EndUpdate();
                }
                else
                {
                    LayoutChanged();
                }
            }
        }

        protected override int RecordCount
        {
            get { return 1; }
        }

        protected override object GetRecord(int recordIndex)
        {
            return recordIndex == 0 ? _selectedObject : null;
        }
    }

    public enum LayoutViewStyle
    {
        BandsView,
        SingleRecordView,
        MultiRecordView
    }

    public enum ScrollVisibility
    {
        Never,
        Horizontal,
        Vertical,
        Both,
        Auto
    }

    public enum PropertySort
    {
        NoSort,
        Alphabetical,
        Categorized
    }

    public enum HitInfoTypeEnum
    {
        None,
        HeaderCell,
        ValueCell,
        ExpandButton
    }

    public class VGridOptionsBehavior
    {
        private bool _editable = true;
        internal VGridControlBase Owner;

        public bool Editable
        {
            get { return _editable; }
            set { _editable = value; if (Owner != null) Owner.LayoutChanged(); }
        }
    }

    public class PGridOptionsBehavior : VGridOptionsBehavior
    {
        /// <summary>Kept; rows stay in property order.</summary>
        public PropertySort PropertySort { get; set; } = PropertySort.Categorized;
    }

    public class VGridOptionsView
    {
        private readonly VGridControlBase _owner;
        private bool _autoScaleBands;

        internal VGridOptionsView(VGridControlBase owner)
        {
            _owner = owner;
        }

        /// <summary>Stretches the record columns over the grid's width.</summary>
        public bool AutoScaleBands
        {
            get { return _autoScaleBands; }
            set { _autoScaleBands = value; _owner.LayoutChanged(); }
        }
    }

    public class VGridAppearanceCollection
    {
        public AppearanceObject BandBorder { get; } = new AppearanceObject();
    }

    /// <summary>The row and part of it under a point.</summary>
    public class VGridHitInfo
    {
        public VGridHitInfo(BaseRow row, HitInfoTypeEnum hitInfoType)
        {
            Row = row;
            HitInfoType = hitInfoType;
        }

        public BaseRow Row { get; private set; }
        public HitInfoTypeEnum HitInfoType { get; private set; }
    }
}
