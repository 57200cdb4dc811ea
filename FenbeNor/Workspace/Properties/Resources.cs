using System.Drawing;
using System.Drawing.Imaging;

namespace FenbeNor.Workspace.Properties
{
    /// <summary>
    /// The images of the workspace. The image files are not part of the source, so each one is a
    /// blank (transparent) bitmap of its size: the icon of the market watch tabs and of the books.
    /// As with generated resources, each call returns a new bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap EditTask_16x16 { get { return new Bitmap(16, 16, PixelFormat.Format32bppArgb); } }
    }
}
