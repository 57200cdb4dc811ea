using System.Drawing;
using System.Drawing.Imaging;

namespace FenbeNor.InvestmentBaseUI.Properties
{
    /// <summary>
    /// The images of the IPO and mutual fund screens. The image files are not part of the source,
    /// so each one is a blank (transparent) 16x16 bitmap: the refresh, export and history buttons
    /// of the book headers and the cancel and modify marks of the order book rows. As with
    /// generated resources, each call returns a new bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap refresh { get { return Blank(16, 16); } }
        internal static Bitmap export { get { return Blank(16, 16); } }
        internal static Bitmap paper_plane__pencil { get { return Blank(16, 16); } }
        internal static Bitmap delete { get { return Blank(16, 16); } }
        internal static Bitmap EditTask_16x16 { get { return Blank(16, 16); } }

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height, PixelFormat.Format32bppArgb);
        }
    }
}
