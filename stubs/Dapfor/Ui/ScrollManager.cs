// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
namespace Dapfor.Net.Ui
{
    /// <summary>
    /// A grid's scroll position: VerticalPosition is the index of the first row shown.
    /// </summary>
    public class ScrollManager
    {
        readonly Grid _grid;

        internal ScrollManager(Grid grid)
        {
            _grid = grid;
        }

        public int VerticalPosition
        {
            get { return _grid.VerticalPosition; }
            set { _grid.VerticalPosition = value; }
        }
    }
}
