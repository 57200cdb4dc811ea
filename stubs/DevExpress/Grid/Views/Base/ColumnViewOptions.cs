// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base): written from this project's calls; not the vendor's code.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Base of the view option groups: setters that change what is shown call Changed.</summary>
    public class ViewBaseOptions
    {
        internal Action Changed;

        protected void OnChanged()
        {
            if (Changed != null) Changed();
        }
    }

    public class ColumnViewOptionsBehavior : ViewBaseOptions
    {
        private bool _editable = true;

        /// <summary>False makes every cell read-only.</summary>
        public bool Editable
        {
            get { return _editable; }
            set { if (_editable == value) return; _editable = value; OnChanged(); }
        }

        /// <summary>Whether a view without columns creates them from the data source's fields.</summary>
        public bool AutoPopulateColumns { get; set; } = true;
    }

    /// <summary>Find panel settings (kept; ApplyFindFilter filters the rows).</summary>
    public class ColumnViewOptionsFind : ViewBaseOptions
    {
        public int FindDelay { get; set; } = 1000;
    }
}
