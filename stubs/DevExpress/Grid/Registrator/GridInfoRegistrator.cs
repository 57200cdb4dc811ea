// Stand-in for DevExpress (DevExpress.XtraGrid.Registrator): written from this project's calls; not the vendor's code.
using System;
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;

namespace DevExpress.XtraGrid.Registrator
{
    /// <summary>A kind of view a grid can create: its name, how to create it and its painter.</summary>
    public abstract class BaseInfoRegistrator
    {
        public abstract string ViewName { get; }

        public abstract BaseView CreateView(GridControl grid);

        public abstract BaseViewPainter CreatePainter(BaseView view);
    }

    /// <summary>The GridView kind.</summary>
    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName
        {
            get { return "GridView"; }
        }

        public override BaseView CreateView(GridControl grid)
        {
            return new GridView(grid);
        }

        public override BaseViewPainter CreatePainter(BaseView view)
        {
            return new GridPainter((GridView)view);
        }
    }

    /// <summary>The registrators of a grid; a later one with the same name wins.</summary>
    public class InfoCollection : Collection<BaseInfoRegistrator>
    {
        public BaseInfoRegistrator this[string viewName]
        {
            get
            {
                for (int i = Count - 1; i >= 0; i--)
                    if (string.Equals(this[i].ViewName, viewName, StringComparison.Ordinal)) return this[i];
                return null;
            }
        }
    }
}
