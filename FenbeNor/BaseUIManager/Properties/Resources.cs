using System.Drawing;
using System.Drawing.Imaging;

namespace FenbeNor.BaseUIManager.Properties
{
    /// <summary>
    /// The images of the main window. The image files are not part of the source, so each one is
    /// a blank (transparent) bitmap: the ribbon's application icon, the connection states of the
    /// status bar, the market phase marks and the expand/collapse buttons of the panel headers.
    /// As with generated resources, each call returns a new bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap dws { get { return Blank(32, 32); } }
        internal static Bitmap Disconnect { get { return Blank(16, 16); } }
        internal static Bitmap SSLEnabled { get { return Blank(16, 16); } }
        internal static Bitmap SSLDisabled { get { return Blank(16, 16); } }
        internal static Bitmap Phase_Green { get { return Blank(16, 16); } }
        internal static Bitmap Phase_Red { get { return Blank(16, 16); } }
        internal static Bitmap expand_more { get { return Blank(16, 16); } }
        internal static Bitmap expand_less { get { return Blank(16, 16); } }

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height, PixelFormat.Format32bppArgb);
        }
    }
}
