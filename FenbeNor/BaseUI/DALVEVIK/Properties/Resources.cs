using System.Drawing;
using System.Drawing.Imaging;

namespace FenbeNor.BaseUI.DALVEVIK.Properties
{
    /// <summary>
    /// The images of the exchange screens. The image files are not part of the source, so each
    /// one is a blank (transparent) 16x16 bitmap. As with generated resources, each call returns a
    /// new bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Add_Script { get { return Blank(16, 16); } }
        internal static Bitmap arrow_circle_double_135 { get { return Blank(16, 16); } }
        internal static Bitmap arrow_down_red { get { return Blank(16, 16); } }
        internal static Bitmap arrow_up_green { get { return Blank(16, 16); } }
        internal static Bitmap asterisk_orange { get { return Blank(16, 16); } }
        internal static Bitmap check { get { return Blank(16, 16); } }
        internal static Bitmap Close_all { get { return Blank(16, 16); } }
        internal static Bitmap cross_circle_frame { get { return Blank(16, 16); } }
        internal static Bitmap delete { get { return Blank(16, 16); } }
        internal static Bitmap export { get { return Blank(16, 16); } }
        internal static Bitmap fire__minus { get { return Blank(16, 16); } }
        internal static Bitmap fire__plus { get { return Blank(16, 16); } }
        internal static Bitmap font_go { get { return Blank(16, 16); } }
        internal static Bitmap modify { get { return Blank(16, 16); } }
        internal static Bitmap order { get { return Blank(16, 16); } }
        internal static Bitmap paper_plane__plus { get { return Blank(16, 16); } }
        internal static Bitmap refresh { get { return Blank(16, 16); } }
        internal static Bitmap Refresh_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap save_accept { get { return Blank(16, 16); } }

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height, PixelFormat.Format32bppArgb);
        }
    }
}
