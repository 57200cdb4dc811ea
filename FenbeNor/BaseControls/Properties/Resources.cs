using System.Drawing;
using System.Drawing.Imaging;

namespace FenbeNor.BaseControls.Properties
{
    /// <summary>
    /// The images of this library. The image files are not part of the source, so each one is a
    /// blank (transparent) bitmap of its kind and size: the skin backgrounds of the index and
    /// turnover panels, the up/down arrows and the filter marks of the grid headers. As with
    /// generated resources, each call returns a new bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap DevExpressDarkStyle { get { return Blank(200, 60); } }
        internal static Bitmap Office2010Blue { get { return Blank(200, 60); } }
        internal static Bitmap VS2010Back { get { return Blank(200, 60); } }
        internal static Bitmap McSkin { get { return Blank(200, 60); } }
        internal static Bitmap arrow_up_green { get { return Blank(16, 16); } }
        internal static Bitmap arrow_down_red { get { return Blank(16, 16); } }
        internal static Bitmap FilterNormal { get { return Blank(16, 16); } }
        internal static Bitmap Filtered { get { return Blank(16, 16); } }

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height, PixelFormat.Format32bppArgb);
        }
    }
}
